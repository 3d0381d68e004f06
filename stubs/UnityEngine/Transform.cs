// Stand-in for Unity's UnityEngine.Transform: position, rotation and scale kept as set, and the hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> mChildren = new List<Transform>();
        private Transform mParent;

        /// <summary>
        /// Kept as set, unlike Unity, where position is in world space and follows the parent.
        /// </summary>
        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public int childCount { get { return mChildren.Count; } }

        public Transform parent
        {
            get { return mParent; }
            set
            {
                if (mParent != null)
                {
                    mParent.mChildren.Remove(this);
                }
                mParent = value;
                if (value != null)
                {
                    value.mChildren.Add(this);
                }
            }
        }
    }
}
