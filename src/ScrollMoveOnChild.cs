/*
 * Snaps a ScrollRect or LoopScrollRect with a GridLayoutGroup content to a child position after a
 * drag. The begin-drag position is stored. A new drag stops any running tween. At the end of the
 * drag, a target is chosen: half a cell is added in the drag direction when the drag passes
 * Threshold, and the result is snapped to the nearest child slot and clamped vertically. Update
 * then eases the content toward that target along Curve over Duration and zeroes the scroll
 * velocity when it arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ScrollMoveOnChild : MonoBehaviour, IBeginDragHandler,IEndDragHandler,IDragHandler
{
    public float Duration = 0.5f;
    public float Threshold = 35f;

    /// <summary>
    /// Its y value is subtracted from the content height to give the largest allowed snap y.
    /// </summary>
    public Vector2 gapMax = new Vector2(0, 550);

    public Vector2 gapMin = Vector2.zero;

    public AnimationCurve Curve;
    Vector2 mBeginDragPos;
    RectTransform mContainer;
    bool mIsTweening;
    GridLayoutGroup mGrid;
    Vector2 mTweenBeginPos;
    float mTweenBeginTime;
    Vector2 mTweenEndPos;
    float mTweenProgress;
    ScrollRect mScrollRect;
    LoopScrollRect mLoopScroll;
    static readonly Blaze.Framework.Logging.Logger s_Logger = Blaze.Framework.LogManager.GetLogger(typeof(ScrollMoveOnChild));

    /// <summary>
    /// The velocity is written to whichever scroll component exists. Horizontal and Vertical read
    /// from the ScrollRect if it exists, otherwise from the LoopScrollRect, so one of the two must
    /// be present.
    /// </summary>
    Vector2 Velocity
    {
        set
        {
            if (mScrollRect != null)
            {
                mScrollRect.velocity =value;
            }
            if (mLoopScroll != null)
            {
                mLoopScroll.velocity = value;
            }
        }
    }
    bool Horizontal
    {
        get { return mScrollRect != null? mScrollRect.horizontal : mLoopScroll.horizontal; }
    }

    bool Vertical
    {
        get { return mScrollRect != null? mScrollRect.vertical : mLoopScroll.vertical; }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        mBeginDragPos = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        mIsTweening = false;
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        mIsTweening = true;
        mTweenProgress = 0;
        mTweenBeginPos = mContainer.anchoredPosition;
        mTweenBeginTime = Time.time;

        Vector2 diffDragPosition = eventData.position - mBeginDragPos;//滑动向量
        Vector2 gapPos = new Vector2();

        if (Mathf.Abs(diffDragPosition.x) > Threshold)
        {
            // Example: cellSize.x 200 and a drag of -50 px (past the 35 px threshold) on a
            // horizontal scroll give -100. That half-cell push makes the snap land on the next
            // slot in the drag direction. A disabled axis gets 0.
            gapPos.x = 0.5f * mGrid.cellSize.x * Mathf.Sign(diffDragPosition.x) * (Horizontal? 1 : 0);
        }

        if (Mathf.Abs(diffDragPosition.y) > Threshold)
        {
            gapPos.y = 0.5f * mGrid.cellSize.y * Mathf.Sign(diffDragPosition.y) * (Vertical ? 1f : 0);
        }

        mTweenEndPos = getClosestPos(mContainer.anchoredPosition + gapPos);
    }

    void Awake()
    {
        mScrollRect = GetComponent<ScrollRect>();
        mLoopScroll = GetComponent<LoopScrollRect>();

        if (mScrollRect != null)
        {
            mContainer = mScrollRect.content;
            mGrid = mContainer.GetComponent<GridLayoutGroup>();
            // Movement is set to unrestricted, so the scroll component's own elastic or clamped
            // bounds don't fight the snap tween.
            mScrollRect.movementType = ScrollRect.MovementType.Unrestricted;
        }
        else if (mLoopScroll != null)
        {
            mContainer = mLoopScroll.content;
            mGrid = mContainer.GetComponent<GridLayoutGroup>();
            mLoopScroll.movementType = LoopScrollRect.MovementType.Unrestricted;
        }
        else
        {
            s_Logger.Error("[CenterOnChild]No ScrollRect");
        }
    }

    /// <summary>
    /// Child i is assumed to sit at x = -i*(cell+spacing) and y = i*(cell+spacing). The closest
    /// slot is picked separately on each axis. Example: cell 200 with spacing 20 and a current x of
    /// -300 picks i=1 (x = -220). With no children, (0,0) goes to the clamps.
    /// </summary>
    Vector2 getClosestPos(Vector2 currentPos)
    {
        Vector2 targetPos = new Vector2();
 
        float minX = float.PositiveInfinity;
        float minY = float.PositiveInfinity;

        for (var i = 0; i < mContainer.childCount; i++)
        {
            Vector2 pos = new Vector2();
            pos.x = -i * (mGrid.cellSize.x + mGrid.spacing.x);
            pos.y = i * (mGrid.cellSize.y + mGrid.spacing.y);
            float distanceX = Mathf.Abs(pos.x - currentPos.x);
            float distanceY = Mathf.Abs(pos.y - currentPos.y);
            if (distanceX < minX)
            {
                minX = distanceX;
                targetPos.x = pos.x;
            }
            if (distanceY < minY)
            {
                minY = distanceY;
                targetPos.y = pos.y;
            }
        }

        // Example: content height 1000 with gapMax.y 550 caps y at 450. The minimum clamp runs
        // last, so gapMin.y wins if the two limits cross.
        if (targetPos.y > mContainer.rect.height - this.gapMax.y)
        {
            targetPos.y = mContainer.rect.height - this.gapMax.y;
        }

        if (targetPos.y < this.gapMin.y)
        {
            targetPos.y = this.gapMin.y;
        }

        return targetPos;
    }

    void Start () {
  
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (!mIsTweening)
        {
            return;
        }

        // A zero or negative Duration jumps straight to the target in one frame.
        if (Duration <= 0)
            mTweenProgress = 1;
        else
            mTweenProgress = Mathf.Clamp01((Time.time - mTweenBeginTime) / Duration);

        // Curve must be assigned. Its value at the clamped progress sets the interpolation between
        // the start and target positions.
        mContainer.anchoredPosition = Vector2.Lerp(mTweenBeginPos, mTweenEndPos, Curve.Evaluate(mTweenProgress));

        if (mTweenProgress >= 1f)
        {
            mIsTweening = false;
            Velocity = Vector2.zero;
        }
    }
}
