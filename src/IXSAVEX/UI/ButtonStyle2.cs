/*
 * Styles a Button like ButtonStyle1, but colours only its non-Text graphics and shrinks the whole
 * object while it is pressed. Enter and exit events track whether the pointer is inside. Down and
 * up events track the press and may invoke the Button's click directly. updateState applies colour
 * and scale from the interactable and pressed flags. Update calls updateState again when the
 * interactable state changes, or once at startup.
 */
using UnityEngine;
using Blaze.Framework;
using UnityEngine.EventSystems;
using IXSAVEX.UI;
using UnityEngine.UI;

namespace IXSAVEX.UI
{
    /// <summary>
    /// 只对Button的图片部分实现GlobalStyle的Button样式，Button的文字部分不受影响
    /// 原来GlobalStyle的Button样式+缩放动画
    /// </summary>
    public class ButtonStyle2 : ButtonStyleBase, IPointerEnterHandler, IPointerExitHandler
    {
        private bool mIsPointerInside;
        private bool mIsPointerDown;
        private float mScaleFactor = 0.95f;
        private Vector2 mPointerDownPosition;
        private Vector3 mOriginalScale;
        private bool mLastIsInteractable;
        private bool mIsUpdated;
        private UnityEngine.UI.Button mButton;
        private Blaze.Framework.Logging.Logger mLogger = LogManager.GetLogger(typeof(ButtonStyle2));


        /// <summary>
        /// Zero means "use the default". Any other value replaces the 0.95 press scale.
        /// </summary>
        public float OverrideScaleFactor;

        /// <summary>
        /// Example: OverrideScaleFactor 0.9 makes the pressed button 90% of its original scale.
        /// Leaving it at 0 gives 95%.
        /// </summary>
        public float ScaleFactor
        {
            get
            {
                if (OverrideScaleFactor == 0)
                {
                    return mScaleFactor;
                }
                else
                {
                    return OverrideScaleFactor;
                }
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            mIsPointerInside = true;
        }
        public void OnPointerExit(PointerEventData eventData)
        {
            mIsPointerInside = false;
        }

        //@Override
        public override void OnPointerDown(PointerEventData eventData)
        {
            mIsPointerDown = true;
            mPointerDownPosition = eventData.position;
			updateState();
        }

        //@Override
        public override void OnPointerUp(PointerEventData eventData)
        {
            mIsPointerDown = false;
            // The click is sent only when the pointer came up exactly where it went down, the
            // enter/exit tracking reports it as not inside, and at most one touch is active.
            if (mPointerDownPosition == eventData.position &&
                !mIsPointerInside &&
                Input.touchCount <= 1)
            {
                mButton.OnPointerClick(eventData);
            }
			updateState();
        }

        void Awake()
        {
            mButton = GetComponent<UnityEngine.UI.Button>();
            mButton.transition = Selectable.Transition.None;
            // Unlike ButtonStyle1, this starts equal to the current state. The first refresh is
            // instead forced by mIsUpdated being false.
            mLastIsInteractable = mButton.IsInteractable();
            // The scale at Awake is the reference size. Any later change to localScale made
            // elsewhere is overwritten by updateState.
            mOriginalScale = transform.localScale;
        }

        void OnDisable()
        {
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

            var graphics = GetComponentsInChildren<Graphic>();
            for (int i = 0; i < graphics.Length; i++)
            {
                // Objects that carry a Text keep their own colour. If every child graphic has a
                // Text, the scale is never changed either.
                if (graphics[i].gameObject.GetComponent<Text>() != null)
                {
                    continue;
                }
                if (!isInteractable)
                {
                    graphics[i].color = DarkerOnPressedColorBlock.disabledColor;
                    transform.localScale = mOriginalScale;
                }
                else if (mIsPointerDown)
                {
                    graphics[i].color = DarkerOnPressedColorBlock.pressedColor;
                    // The scale is set on this transform once per styled graphic. The value is the
                    // same each time, so the final scale depends only on the state.
                    transform.localScale = mOriginalScale * ScaleFactor;
                }
                else
                {
                    graphics[i].color = DarkerOnPressedColorBlock.normalColor;
                    transform.localScale = mOriginalScale;
                }
            }

            mLastIsInteractable = isInteractable;
            mIsUpdated = true;
        }
    }
}
