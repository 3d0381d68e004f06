// Stand-in for Unity's UnityEngine.Input: the host sets how many touches there are.
namespace UnityEngine
{
    public static class Input
    {
        public static int touchCount { get; set; }
    }
}
