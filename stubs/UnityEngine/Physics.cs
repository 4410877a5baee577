// Stand-in for the Unity engine (not Unity itself): plain physics. Every collider is a circle of
// a radius around its transform. Each physics step, bodies fall by gravity, slow by their drag,
// move by their velocity, and are pushed out of the solid colliders of objects with no body (the
// ground, walls); overlapping colliders, one of them a trigger, get the OnTrigger messages (see
// Engine.RunFrame).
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
        public float gravityScale = 1;
        public float drag;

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
        // One physics step (stand-in only). A body's solid collider that overlaps a solid collider
        // with no body is moved out along the line between their centres until the two just touch,
        // and the body loses the part of its velocity that points into it.
        internal static void Step(float step)
        {
            List<Collider2D> walls = Engine.All<Collider2D>().Where(c => !c.isTrigger && c.GetComponent<Rigidbody2D>() == null).ToList();
            foreach (Rigidbody2D body in Engine.All<Rigidbody2D>())
            {
                body.velocity.y -= 9.81f * body.gravityScale * step;
                body.velocity *= 1 / (1 + body.drag * step);
                body.transform.position += (Vector3)(body.velocity * step);
                foreach (Collider2D own in body.gameObject.components.OfType<Collider2D>().Where(c => !c.isTrigger))
                    foreach (Collider2D wall in walls)
                    {
                        Vector2 apart = own.transform.position - wall.transform.position;
                        float depth = own.radius + wall.radius - apart.magnitude;
                        if (depth <= 0) continue;
                        Vector2 normal = apart.normalized;
                        body.transform.position += (Vector3)(normal * depth);
                        float into = body.velocity.x * normal.x + body.velocity.y * normal.y;
                        if (into < 0) body.velocity -= normal * into;
                    }
            }
        }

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
