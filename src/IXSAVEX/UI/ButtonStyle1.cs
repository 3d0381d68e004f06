/*
 * Replaces the Button's built-in colour transition with direct colouring of this object and its
 * children, using the disabled, pressed or normal colour from DarkerOnPressedColorBlock. Pointer
 * events, disabling and focus loss update the pressed flag and then call updateState. Update
 * watches for changes to the Button's interactable state and calls updateState when it changes or
 * when no refresh has run yet.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace IXSAVEX.UI
{
    public class ButtonStyle1 : ButtonStyleBase
    {
        private bool mIsPointerDown;
        private UnityEngine.UI.Button mButton;
        private bool mLastIsInteractable;
        private bool mIsUpdated;

        public override void OnPointerDown(PointerEventData eventData)
        {
            mIsPointerDown = true;
			updateState();
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            mIsPointerDown = false;
			updateState();
        }

        void Awake()
        {
            mButton = GetComponent<UnityEngine.UI.Button>();
            // The Button's own transition is turned off so it cannot overwrite the colours set by
            // updateState.
            mButton.transition = Selectable.Transition.None;
            // Stored inverted on purpose, so the first Update sees a change and applies the
            // colours.
            mLastIsInteractable = !mButton.IsInteractable();
        }

        void OnDisable()
        {
            // A release is not guaranteed once the object is disabled, so the pressed look is
            // cleared here.
            mIsPointerDown = false;
			updateState();
        }

        void OnApplicationFocus(bool b)
        {
            mIsPointerDown = false;
			updateState();
        }

        void Update()
        {
            bool isInteractable = mButton.IsInteractable();
            if (mLastIsInteractable != isInteractable || !mIsUpdated)
            {
				updateState();
            }
        }
		
		private void updateState()
		{
			// 根据mButton上的Interactable状态设置子控件颜色
            bool isInteractable = mButton.IsInteractable();

            // GetComponentsInChildren includes this object's own Graphic and, by default, skips
            // inactive children. Disabled takes priority over pressed, which takes priority over
            // normal.
            var graphics = GetComponentsInChildren<Graphic>();
            for (int i = 0; i < graphics.Length; i++)
            {
			
                if (!isInteractable)
                {
                    graphics[i].color = DarkerOnPressedColorBlock.disabledColor;
                }
                else if (mIsPointerDown)
                {
                    graphics[i].color = DarkerOnPressedColorBlock.pressedColor;
                }
                else
                {
                    graphics[i].color = DarkerOnPressedColorBlock.normalColor;
                }
            }

            mLastIsInteractable = isInteractable;
            mIsUpdated = true;
			
		}
    }
}
