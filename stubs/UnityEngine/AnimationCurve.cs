// Stand-in for Unity's UnityEngine.AnimationCurve: the ease-in-out curve between two keys.
namespace UnityEngine
{
    public class AnimationCurve
    {
        private float mTimeStart;
        private float mValueStart;
        private float mTimeEnd;
        private float mValueEnd;

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve { mTimeStart = timeStart, mValueStart = valueStart, mTimeEnd = timeEnd, mValueEnd = valueEnd };
        }

        public float Evaluate(float time)
        {
            float t = Mathf.Clamp01((time - mTimeStart) / (mTimeEnd - mTimeStart));
            return mValueStart + (mValueEnd - mValueStart) * t * t * (3f - 2f * t);
        }
    }
}
