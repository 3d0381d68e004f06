// Stand-in for Unity's UnityEngine.Object: a named engine object, true when not null.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null);
        }
    }
}
