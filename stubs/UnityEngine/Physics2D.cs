// A stand-in for the Unity engine (not the engine's code): rigidbodies that move by their velocity,
// and axis-aligned box colliders that send trigger messages. No other physics.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    /// <summary>A box of size around the object's position moved by offset; the scene sets both.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
        public Vector2 offset { get; set; }

        internal bool Overlaps(Collider2D other)
        {
            Vector2 a = (Vector2)transform.position + offset;
            Vector2 b = (Vector2)other.transform.position + other.offset;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
                && System.Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    internal static class Physics2D
    {
        private static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();

        internal static void Clear() => touching = new List<(Collider2D, Collider2D)>();

        /// <summary>Moves the rigidbodies, then sends Enter, Stay and Exit to the pairs of live colliders.</summary>
        internal static void Step()
        {
            var live = Engine.objects.ToArray().Where(o => o.activeInHierarchy).ToList();
            foreach (var body in live.SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList())
            {
                body.transform.position = (Vector2)body.transform.position + body.velocity * Time.fixedDeltaTime;
            }
            // Unlike Unity, which sends trigger messages only when one collider of a pair is a
            // trigger and one object has a Rigidbody2D, this stub sends them for every pair of
            // enabled colliders that overlap.
            var colliders = live.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var now = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (colliders[i].Overlaps(colliders[j]))
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }
            var before = new HashSet<(Collider2D, Collider2D)>(touching);
            foreach (var pair in now)
            {
                Send(pair, before.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            }
            var stillTouching = new HashSet<(Collider2D, Collider2D)>(now);
            foreach (var pair in touching.Where(p => !stillTouching.Contains(p)))
            {
                Send(pair, "OnTriggerExit2D");
            }
            touching = now.Where(p => Alive(p.Item1) && Alive(p.Item2)).ToList();
        }

        private static bool Alive(Collider2D collider) => !collider.gameObject.destroyed;

        private static void Send((Collider2D a, Collider2D b) pair, string message)
        {
            Deliver(pair.a, pair.b, message);
            Deliver(pair.b, pair.a, message);
        }

        private static void Deliver(Collider2D to, Collider2D other, string message)
        {
            if (!Alive(to) || !Alive(other))
            {
                return;
            }
            foreach (var behaviour in to.gameObject.components.OfType<MonoBehaviour>().ToArray())
            {
                Engine.Send(behaviour, message, other);
            }
        }
    }
}
