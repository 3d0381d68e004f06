// Stand-in for Unity's UnityEngine.EventSystems.PointerEventData: where the pointer is.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }
}
