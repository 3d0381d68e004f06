// Stand-in for the LoopScrollRect library's LoopScrollRect: its content and settings; the host moves the content.
namespace UnityEngine.UI
{
    public class LoopScrollRect : MonoBehaviour
    {
        public enum MovementType
        {
            Unrestricted,
            Elastic,
        }

        public RectTransform content { get; set; }

        public Vector2 velocity { get; set; }

        public bool horizontal { get; set; } = true;

        public bool vertical { get; set; } = true;

        public MovementType movementType { get; set; } = MovementType.Elastic;
    }
}
