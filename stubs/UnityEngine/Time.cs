// Stand-in for Unity's UnityEngine.Time: the host sets the time of each frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; set; }
    }
}
