// Stand-in for Unity's built-in components (UnityEngine): plain box colliders with trigger events,
// a rigidbody that only adds up torque, the camera, renderers, animation and audio flags, and the
// GUITexture button rectangle. No physics engine, renderer or sound: only the state that scripts read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force }
    public enum RigidbodyConstraints { None, FreezePosition }

    /// <summary> A box (center, size) around its object's position. </summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 Min => transform.position + center - size * 0.5f;
        internal Vector3 Max => transform.position + center + size * 0.5f;
        internal bool Live => !destroyed && enabled && gameObject.activeInHierarchy;
    }

    public class CharacterController : Collider
    {
        /// <summary> No gravity here, so the walker always stands on the ground. </summary>
        public bool isGrounded => true;
        public void Move(Vector3 motion) => transform.position += motion;
    }

    public class Rigidbody : Component
    {
        public float angularDrag;
        public RigidbodyConstraints constraints;
        /// <summary> What the torques add up to; it moves nothing. </summary>
        public Vector3 angularVelocity;

        public void AddTorque(Vector3 torque) => angularVelocity += torque;
        public void AddRelativeTorque(Vector3 torque) => angularVelocity += torque;
        public void AddRelativeTorque(Vector3 torque, ForceMode mode) => angularVelocity += torque;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders(int mask = -1) =>
            Engine.Live().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && (mask & (1 << c.gameObject.layer)) != 0).ToList();

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 a0 = a.Min, a1 = a.Max, b0 = b.Min, b1 = b.Max;
            return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
        }

        /// <summary> After a fixed step: trigger enter and exit for pairs that start or stop overlapping. </summary>
        internal static void Step()
        {
            var all = Colliders();
            var now = new List<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                if (all[i].isTrigger)
                    for (int j = 0; j < all.Count; j++)
                        if ((!all[j].isTrigger || j > i) && all[i].gameObject != (object)all[j].gameObject && Overlap(all[i], all[j]))
                            now.Add((all[i], all[j]));
            var gone = touching.Where(p => !now.Contains(p)).ToList();
            foreach (var p in gone)
            {
                touching.Remove(p);
                if (p.Item1.Live && p.Item2.Live) Send(p, "OnTriggerExit");
            }
            foreach (var p in now.Where(p => touching.Add(p)).ToList()) Send(p, "OnTriggerEnter");
        }

        static void Send((Collider a, Collider b) p, string message)
        {
            foreach (var mb in p.a.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Call(mb, message, p.b);
            foreach (var mb in p.b.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Call(mb, message, p.a);
        }

        /// <summary> The ray runs along +z: the nearest box ahead that holds its x and y. </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            var o = ray.origin;
            var hit = Colliders(layerMask)
                .Where(c => c.Min.x <= o.x && o.x <= c.Max.x && c.Min.y <= o.y && o.y <= c.Max.y && c.Max.z >= o.z && c.Min.z - o.z <= maxDistance)
                .OrderBy(c => c.Min.z).FirstOrDefault();
            if (hit == null) return false;
            hitInfo = new RaycastHit { collider = hit, point = new Vector3(o.x, o.y, System.Math.Max(o.z, hit.Min.z)) };
            return true;
        }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) => Raycast(ray, out _, maxDistance, layerMask);

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) =>
            Colliders(layerMask).Where(c =>
            {
                float dx = System.Math.Max(0, System.Math.Max(c.Min.x - position.x, position.x - c.Max.x));
                float dy = System.Math.Max(0, System.Math.Max(c.Min.y - position.y, position.y - c.Max.y));
                float dz = System.Math.Max(0, System.Math.Max(c.Min.z - position.z, position.z - c.Max.z));
                return dx * dx + dy * dy + dz * dz <= radius * radius;
            }).ToArray();
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
        /// <summary> A tap at (x, y) starts at the camera moved by (x, y) and points along +z. </summary>
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(transform.position + new Vector3(pos.x, pos.y, 0), Vector3.forward);
    }

    public class Texture : Object { }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class Animator : Behaviour { }

    public class Animation : Behaviour
    {
        /// <summary> Notes that it played; nothing is drawn. </summary>
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class AudioSource : Behaviour
    {
        bool playing, paused;
        public float volume = 1f;
        public bool isPlaying => playing && !paused && isActiveAndEnabled;

        public void Play()
        {
            if (!isActiveAndEnabled) return;
            playing = true;
            paused = false;
        }
        public void Pause() => paused = playing;
        public void UnPause() => paused = false;
        public void Stop() => playing = paused = false;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
    }
}
