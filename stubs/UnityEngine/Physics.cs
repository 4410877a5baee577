// Stand-in for the Unity engine (not Unity itself): plain physics. Every collider is a circle of
// a radius around its transform; there is no gravity and no collision response. Bodies move by
// their velocity each physics step, and overlapping colliders, one of them a trigger, get the
// OnTrigger messages (see Engine.RunFrame).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public abstract class CircleCollider : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Collider2D : CircleCollider { }

    public class Collider : CircleCollider { }

    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            velocity += force / mass * (mode == ForceMode2D.Impulse ? 1 : Time.deltaTime);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class LayerMask
    {
        // Layer names get numbers as they are first named.
        static List<string> layers = new List<string> { "Default" };

        public static int NameToLayer(string layerName)
        {
            if (!layers.Contains(layerName)) layers.Add(layerName);
            return layers.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames) { return layerNames.Aggregate(0, (mask, name) => mask | 1 << NameToLayer(name)); }
    }

    public static class Physics2D
    {
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = -1)
        {
            return Engine.All<Collider2D>().Where(c => (layerMask & 1 << c.gameObject.layer) != 0 && Vector2.Distance(point, c.transform.position) <= radius + c.radius).ToArray();
        }

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = -1) { return OverlapCircleAll(point, radius, layerMask).FirstOrDefault(); }

        public static Collider2D OverlapPoint(Vector2 point) { return OverlapCircle(point, 0); }

        // The nearest circle that the segment from origin along direction for distance reaches.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask = -1)
        {
            Vector2 along = direction.normalized;
            Collider2D nearest = null;
            float nearestStep = float.MaxValue;
            foreach (Collider2D c in OverlapCircleAll(origin, distance, layerMask))
            {
                Vector2 toCentre = (Vector2)c.transform.position - origin;
                float step = System.Math.Clamp(toCentre.x * along.x + toCentre.y * along.y, 0, distance);
                if (Vector2.Distance(origin + along * step, c.transform.position) <= c.radius && step < nearestStep) { nearest = c; nearestStep = step; }
            }
            return new RaycastHit2D { collider = nearest };
        }
    }
}
