/*
 * Shows the Target object while a pointer is held down on this object and hides it on release, or
 * the opposite when IsReversed is set. Each switch also enables or disables the Target's Lua
 * behaviour registered under "GUI/Controls/ActiveOnFocus", if it has one, so that script follows
 * the object's active state.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using IXSAVEX.UI;
using Blaze.Framework.LuaExtensions;

namespace IXSAVEX.UI
{
    public class ActiveOnPress : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public bool IsReversed;
        public GameObject Target;

        public void OnPointerDown(PointerEventData eventData)
        {
            if (IsReversed)
            {
                setActive(false);
            }
            else
            {
                setActive(true);
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {

            if (IsReversed)
            {
                setActive(true);
            }
            else 
            {
                setActive(false);
            }
        }

        private void setActive(bool isActive)
        {
            // The Lua behaviour is toggled before the object itself. A Target without that
            // behaviour is still shown or hidden. Target must be assigned, or this call fails.
            var lua = Target.GetLuaBehaviour("GUI/Controls/ActiveOnFocus");
            if (lua != null) lua.enabled = isActive;
            Target.SetActive(isActive);
        }

    }
}
