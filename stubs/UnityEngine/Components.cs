// Stand-in for the Unity engine's built-in components and services (sound, animation, particles,
// rendering, cameras, physics, navigation, terrain, Application, Screen): only what the game's
// scripts call, each doing plainly what its name says. Nothing is drawn or heard; sounds and
// clips last their length.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float maxDistance = 500;
        float level = 1, left;

        public float volume { get => level; set => level = Mathf.Clamp(value, 0, 1); }
        public bool isPlaying => left > 0;

        // Plays clip from its start; with no clip there is nothing to play.
        public void Play()
        {
            if (clip == null) return;
            left = clip.length;
            Engine.Say("sound " + clip.name);
        }

        public void Stop() => left = 0;

        internal override void Advance(float dt) => left -= dt;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AnimationEvent
    {
        public string functionName;
        public float time;
    }

    public class AnimationClip : Object
    {
        public float length;
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();

        public void AddEvent(AnimationEvent e) => events.Add(e);
    }

    public class Animation : Component
    {
        public AnimationClip clip;
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        AnimationClip playing;
        float time;

        public void AddClip(AnimationClip c, string newName) => clips[newName] = c;

        public bool Play() => Start(clip);

        public bool Play(string animation) => Start(clips.GetValueOrDefault(animation));

        public bool IsPlaying(string animation) => playing != null && playing == clips.GetValueOrDefault(animation);

        bool Start(AnimationClip c)
        {
            if (c == null) return false;
            playing = c;
            time = 0;
            return true;
        }

        // An event fires the frame the clip passes its time, calling its method on this object.
        internal override void Advance(float dt)
        {
            if (playing == null) return;
            AnimationClip c = playing;
            float from = time;
            time += dt;
            if (time >= c.length) playing = null;
            foreach (AnimationEvent e in c.events.Where(e => (e.time > from || from == 0) && e.time <= time).ToList())
                Engine.Send(gameObject, e.functionName);
        }
    }

    public class ParticleSystem : Component
    {
        public float emissionRate = 10;
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void SetColor(string property, Color color) => values[property] = color;
        public void SetTexture(string property, Texture texture) => values[property] = texture;
        public Texture GetTexture(string property) => values.GetValueOrDefault(property) as Texture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;

        public float aspect => (float)Screen.width / Screen.height;

        // The first camera tagged MainCamera.
        public static Camera main => GameObject.FindWithTag("MainCamera")?.camera;
    }

    // An axis-aligned box around its object's position.
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal Vector3 min => transform.position + center - size / 2;
        internal Vector3 max => transform.position + center + size / 2;

        internal bool Overlaps(Collider o) =>
            min.x <= o.max.x && o.min.x <= max.x && min.y <= o.max.y && o.min.y <= max.y && min.z <= o.max.z && o.min.z <= max.z;
    }

    public class Collision
    {
        public readonly Collider collider;

        internal Collision(Collider other) { collider = other; }

        public GameObject gameObject => collider.gameObject;
    }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeRotation = 112 }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1;
        public RigidbodyConstraints constraints;

        // A force pushes for one physics step of 0.02 s.
        public void AddForce(Vector3 force)
        {
            if ((constraints & RigidbodyConstraints.FreezePosition) == 0) velocity += force * 0.02f / mass;
        }

        public void AddTorque(Vector3 torque)
        {
            if ((constraints & RigidbodyConstraints.FreezeRotation) == 0) angularVelocity += torque * 0.02f / mass;
        }

        /// <summary>
        /// Only velocity moves the object here: this stub adds no gravity and never turns the
        /// object by angularVelocity, unlike Unity, where a body falls under gravity by default and
        /// spins by its angular velocity.
        /// </summary>
        internal override void Advance(float dt)
        {
            if ((constraints & RigidbodyConstraints.FreezePosition) == 0) transform.position += velocity * dt;
        }
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int mask) => new LayerMask { value = mask };
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;

        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        // The nearest enabled box of an active object on a layer in the mask, that the ray enters
        // within distance; a box the ray starts in is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            Vector3 d = direction.normalized;
            foreach (Collider c in Engine.objects.Where(o => o.live && (layerMask & (1 << o.layer)) != 0).SelectMany(o => o.components.OfType<Collider>()))
            {
                if (!c.enabled) continue;
                float near = float.MinValue, far = float.MaxValue;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = origin[axis], v = d[axis], lo = c.min[axis], hi = c.max[axis];
                    if (Math.Abs(v) < 1e-9f)
                    {
                        if (o < lo || o > hi) far = float.MinValue;
                        continue;
                    }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near >= 0 && near <= far && near <= distance && near < hitInfo.distance)
                    hitInfo = new RaycastHit { collider = c, distance = near };
            }
            return hitInfo.collider != null;
        }
    }

    // Walks in a straight line to its destination at its speed.
    public class NavMeshAgent : Component
    {
        public float speed = 3.5f;
        public Vector3 destination;
        bool going;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return going = true;
        }

        internal override void Advance(float dt)
        {
            if (!going) return;
            Vector3 way = destination - transform.position;
            float step = speed * dt;
            transform.position = way.magnitude <= step ? destination : transform.position + way.normalized * step;
        }
    }

    public class TerrainData
    {
        public float wavingGrassStrength;
    }

    public class Terrain : Component
    {
        public TerrainData terrainData = new TerrainData();
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }

    public static class Application
    {
        /// <summary>
        /// Nothing reads this in the stub, since the host steps frames of 1/60 s itself; in Unity
        /// it caps the frame rate.
        /// </summary>
        public static int targetFrameRate;
        public static int loadedLevel;
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "game-saves");

        // Loads at the end of the frame.
        public static void LoadLevel(string name) => Engine.levelToLoad = name;
        public static void LoadLevel(int index) => Engine.levelToLoad = Engine.Levels[index];

        /// <summary>
        /// Only logs the line quit, which the host watches to end its loop; in a Unity player the
        /// call closes the application.
        /// </summary>
        public static void Quit() => Engine.Say("quit");
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920x1080 that nothing updates, unlike Unity, which reports the size of the
        /// player's window.
        /// </summary>
        public static int width = 1920, height = 1080;
        public static bool lockCursor;
    }
}
