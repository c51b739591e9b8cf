// Stands in for the Unity engine's 2D physics: gravity, boxes that push bodies out, touching and
// trigger messages.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        readonly HashSet<Collider2D> triggers = new HashSet<Collider2D>();

        // Falls, moves, is pushed out of solid boxes along the shallower axis, and tells triggers
        // that it enters or leaves.
        internal void Step()
        {
            velocity.y -= 9.81f * Time.deltaTime;
            var box = GetComponent<Collider2D>();
            transform.position += new Vector3(velocity.x * Time.deltaTime, velocity.y * Time.deltaTime, 0f);
            foreach (var other in PlayerLoop.Live<Collider2D>().Where(c => c.gameObject != gameObject))
            {
                float dx = box.Overlap(other, false), dy = box.Overlap(other, true);
                bool inside = dx > 0f && dy > 0f;
                if (other.isTrigger)
                {
                    if (inside ? triggers.Add(other) : triggers.Remove(other))
                    {
                        var message = inside ? "OnTriggerEnter2D" : "OnTriggerExit2D";
                        other.gameObject.SendMessage(message, box);
                        gameObject.SendMessage(message, other);
                    }
                }
                else if (inside && dx < dy)
                {
                    transform.position += new Vector3(transform.position.x < other.transform.position.x ? -dx : dx, 0f, 0f);
                    velocity.x = 0f;
                }
                else if (inside)
                {
                    transform.position += new Vector3(0f, transform.position.y < other.transform.position.y ? -dy : dy, 0f);
                    velocity.y = 0f;
                }
            }
        }
    }

    // A box of the given size centred on its object.
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size = new Vector2(1f, 1f);

        // How deep the two boxes overlap along one axis; below 0, the gap between them.
        internal float Overlap(Collider2D other, bool vertical)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return vertical ? (size.y + other.size.y) / 2f - Math.Abs(a.y - b.y) : (size.x + other.size.x) / 2f - Math.Abs(a.x - b.x);
        }

        public bool IsTouchingLayers(LayerMask layerMask)
        {
            return PlayerLoop.Live<Collider2D>().Any(c => c.gameObject != gameObject && !c.isTrigger && (layerMask & 1 << c.gameObject.layer) != 0
                && Overlap(c, false) > -0.01f && Overlap(c, true) > -0.01f);
        }
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public struct RaycastHit2D
    {
    }
}
