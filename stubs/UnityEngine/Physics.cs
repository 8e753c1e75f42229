// Stand-in of the Unity engine, not the engine: every collider is a sphere around its object's position.
namespace UnityEngine
{
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        // The nearest collider of an active object that the ray meets within maxDistance. A ray that
        // starts inside a collider does not hit it, as in the engine.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            direction = direction * (1 / MathF.Sqrt(Vector3.Dot(direction, direction)));
            foreach (Collider collider in Engine.Active<Collider>())
            {
                Vector3 toCentre = collider.transform.position - origin;
                float along = Vector3.Dot(toCentre, direction);
                float apartSquared = Vector3.Dot(toCentre, toCentre) - along * along;
                if (apartSquared > collider.radius * collider.radius)
                {
                    continue;
                }
                float entry = along - MathF.Sqrt(collider.radius * collider.radius - apartSquared);
                if (entry >= 0 && entry <= nearest)
                {
                    nearest = entry;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
