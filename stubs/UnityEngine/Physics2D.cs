// Stand-in for Unity's 2D physics, as little as the scripts need: a body's velocity (and gravity)
// moves it each frame, and colliders that start or stop overlapping send OnTriggerEnter2D /
// OnTriggerExit2D (or OnCollisionEnter2D where neither is a trigger) to the scripts on both objects.
// Shapes are circles and boxes without rotation; Unity reports contacts only where a body takes part.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        /// <summary>Half the extent of the shape in world units, for the overlap test.</summary>
        internal virtual Vector2 HalfSize
        {
            get { return new Vector2(0.5f, 0.5f); }
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position;
            Vector3 b = other.transform.position;
            Vector2 ha = HalfSize;
            Vector2 hb = other.HalfSize;
            return Math.Abs(a.x - b.x) < ha.x + hb.x && Math.Abs(a.y - b.y) < ha.y + hb.y;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        internal override Vector2 HalfSize
        {
            get { return new Vector2(radius, radius); }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);

        internal override Vector2 HalfSize
        {
            get { return new Vector2(size.x / 2, size.y / 2); }
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f;
    }

    internal static class Physics2D
    {
        private static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Step(IEnumerable<GameObject> live)
        {
            List<GameObject> active = live.Where(g => g.activeInHierarchy).ToList();
            foreach (Rigidbody2D body in active.Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null))
            {
                body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
                body.transform.position += (Vector3)body.velocity * Time.deltaTime;
            }
            List<Collider2D> colliders = active.Select(g => g.GetComponent<Collider2D>()).Where(c => c != null && c.enabled).ToList();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if ((a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null) && a.Overlaps(b))
                        now.Add((a, b));
                }
            // What was left is told before what was entered.
            foreach ((Collider2D a, Collider2D b) in touching.Where(p => !now.Contains(p)).ToList())
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Tell(a, "OnTriggerExit2D", b);
                    Tell(b, "OnTriggerExit2D", a);
                }
            }
            foreach ((Collider2D a, Collider2D b) in now.Where(p => !touching.Contains(p)).ToList())
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Tell(a, "OnTriggerEnter2D", b);
                    Tell(b, "OnTriggerEnter2D", a);
                }
                else
                {
                    Tell(a, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
                    Tell(b, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        private static void Tell(Collider2D to, string message, object arg)
        {
            if (!to.destroyed && !(arg is Collider2D c && c.destroyed))
                foreach (Component component in to.gameObject.components.ToList())
                    if (component is MonoBehaviour)
                        Engine.Send(component, message, arg);
        }
    }
}
