// Stand-in for Unity's UnityEngine.Quaternion: a rotation as x, y, z, w.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
        {
            Vector3 axis = Vector3.Cross(fromDirection, toDirection);
            float w = fromDirection.magnitude * toDirection.magnitude + Vector3.Dot(fromDirection, toDirection);
            if (w < 1e-6f)
            {
                // opposite directions: half a turn about the axis square to both and to up
                axis = Vector3.Cross(fromDirection, new Vector3(0f, 1f, 0f));
                w = 0f;
            }
            float length = Mathf.Sqrt(Vector3.Dot(axis, axis) + w * w);
            return new Quaternion(axis.x / length, axis.y / length, axis.z / length, w / length);
        }
    }
}
