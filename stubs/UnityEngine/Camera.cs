// Stand-in for Unity's UnityEngine.Camera: placed by its transform; nothing renders here.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
