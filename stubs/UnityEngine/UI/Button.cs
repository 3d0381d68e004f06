// Stand-in for Unity's UnityEngine.UI.Button: a click runs onClick while enabled and interactable.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Button : Selectable
    {
        public UnityEvent onClick { get; } = new UnityEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (enabled && IsInteractable())
            {
                onClick.Invoke();
            }
        }
    }
}
