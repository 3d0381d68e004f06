// Stand-in for Unity's UnityEngine.Canvas: the camera it is drawn for.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }
}
