using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace IXSAVEX.UI
{
    /// <summary>
    /// The base of the button styles, which tint the button by its state.
    /// </summary>
    public abstract class ButtonStyleBase : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        /// <summary>
        /// White when normal, darker when pressed, grey when disabled.
        /// </summary>
        public static readonly ColorBlock DarkerOnPressedColorBlock = new ColorBlock
        {
            normalColor = Color.white,
            pressedColor = new Color(0.78f, 0.78f, 0.78f, 1f),
            disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f),
        };

        public abstract void OnPointerDown(PointerEventData eventData);

        public abstract void OnPointerUp(PointerEventData eventData);
    }
}
