// Stand-in for Unity's UnityEngine.Collider, with one plain shape: a sphere of radius 0.5 around the transform's position.
namespace UnityEngine
{
    public class Collider : Component
    {
        private const float RADIUS = 0.5f;

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 offset = ray.origin - transform.position;
            float along = Vector3.Dot(offset, ray.direction);
            float discriminant = along * along - Vector3.Dot(offset, offset) + RADIUS * RADIUS;
            if (discriminant < 0f)
            {
                return false;
            }
            float distance = -along - Mathf.Sqrt(discriminant);
            return distance >= 0f && distance <= maxDistance;
        }
    }
}
