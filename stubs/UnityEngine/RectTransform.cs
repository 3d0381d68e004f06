// Stand-in for Unity's UnityEngine.RectTransform: the anchored position and the rect, as the host lays them out.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }

        public Rect rect { get; set; }
    }
}
