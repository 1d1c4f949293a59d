// A plain stand-in for the Unity engine's physics: bodies with gravity and velocity, axis-aligned
// box colliders, solid ground and walls, trigger messages, and pins knocked over when hit.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Acceleration }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public bool useGravity = true;
        internal Vector3 acceleration;

        // Added to the velocity in the next step.
        public void AddForce(float x, float y, float z, ForceMode mode) => acceleration += new Vector3(x, y, z);
    }

    // An axis-aligned box around the object's position.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
        public bool isTrigger;

        internal bool body => GetComponent<Rigidbody>() != null;

        internal bool Overlaps(Collider other)
        {
            for (int axis = 0; axis < 3; axis++)
            {
                float gap = System.Math.Abs(transform.position[axis] - other.transform.position[axis]);
                if (gap >= (size[axis] + other.size[axis]) / 2 - 0.001f) return false;
            }
            return true;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    static class Physics
    {
        internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Step()
        {
            List<Collider> colliders = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
            List<Collider> bodies = colliders.Where(c => c.body).ToList();
            foreach (Collider c in bodies)
            {
                Rigidbody rb = c.GetComponent<Rigidbody>();
                if (rb.useGravity) rb.acceleration.y -= 9.81f;
                rb.velocity += new Vector3(rb.acceleration.x * Engine.step, rb.acceleration.y * Engine.step, rb.acceleration.z * Engine.step);
                rb.acceleration = new Vector3();
                // One axis at a time: a body that moves into a solid collider stops on its face.
                for (int axis = 0; axis < 3; axis++)
                {
                    if (rb.velocity[axis] == 0) continue;
                    Vector3 position = c.transform.position;
                    position[axis] += rb.velocity[axis] * Engine.step;
                    c.transform.position = position;
                    foreach (Collider solid in colliders.Where(s => !s.isTrigger && !s.body && c.Overlaps(s)).ToList())
                    {
                        float side = rb.velocity[axis] > 0 ? -1f : 1f;
                        position[axis] = solid.transform.position[axis] + side * (solid.size[axis] + c.size[axis]) / 2;
                        c.transform.position = position;
                        Vector3 velocity = rb.velocity;
                        velocity[axis] = 0;
                        rb.velocity = velocity;
                    }
                }
            }
            var now = new HashSet<(Collider, Collider)>();
            foreach (Collider c in bodies)
                foreach (Collider other in colliders.Where(o => o != c && (o.isTrigger || (o.body && bodies.IndexOf(o) > bodies.IndexOf(c)))))
                    if (c.Overlaps(other)) now.Add((c, other));
            foreach ((Collider c, Collider other) in now.Where(pair => !touching.Contains(pair)))
            {
                if (other.isTrigger)
                {
                    Engine.Send(other.gameObject, "OnTriggerEnter", c);
                    continue;
                }
                bool moving = Moving(c), otherMoving = Moving(other);
                if (!moving && !otherMoving) continue;
                Engine.Send(c.gameObject, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
                Engine.Send(other.gameObject, "OnCollisionEnter", new Collision { gameObject = c.gameObject });
                // The one at rest is knocked over.
                Collider still = moving ? other : c;
                if (!moving || !otherMoving) still.transform.eulerAngles += new Vector3(90f, 0f, 0f);
            }
            foreach ((Collider c, Collider other) in touching.Where(pair => !now.Contains(pair) && pair.Item2.isTrigger))
                Engine.Send(other.gameObject, "OnTriggerExit", c);
            touching = now;
        }

        static bool Moving(Collider c)
        {
            Vector3 v = c.GetComponent<Rigidbody>().velocity;
            return v.x != 0 || v.y != 0 || v.z != 0;
        }
    }
}
