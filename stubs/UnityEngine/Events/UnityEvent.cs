// Stand-in for Unity's UnityEngine.Events.UnityEvent: listeners called by Invoke.
namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private System.Action mListeners;

        public void AddListener(System.Action call)
        {
            mListeners += call;
        }

        public void Invoke()
        {
            if (mListeners != null)
            {
                mListeners();
            }
        }
    }
}
