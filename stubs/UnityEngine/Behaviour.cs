// Stand-in for Unity's UnityEngine.Behaviour: a component that can be enabled, with Awake,
// OnEnable and OnDisable called as the engine calls them.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool mEnabled = true;
        private bool mAwoken;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled != value)
                {
                    mEnabled = value;
                    if (gameObject.activeSelf)
                    {
                        receive(value ? "OnEnable" : "OnDisable", null);
                    }
                }
            }
        }

        internal void onActiveChanged(bool active)
        {
            if (active && !mAwoken)
            {
                mAwoken = true;
                receive("Awake", null);
            }
            if (mEnabled)
            {
                receive(active ? "OnEnable" : "OnDisable", null);
            }
        }
    }
}
