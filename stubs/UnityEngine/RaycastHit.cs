// Stand-in for Unity's UnityEngine.RaycastHit; the scripts read none of it.
namespace UnityEngine
{
    public struct RaycastHit
    {
    }
}
