// Stand-in for Unity's UnityEngine.UI.Selectable: interactable, and how it shows its state.
namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        public enum Transition
        {
            None,
        }

        public Transition transition { get; set; }

        public bool interactable { get; set; } = true;

        public bool IsInteractable()
        {
            return interactable;
        }
    }
}
