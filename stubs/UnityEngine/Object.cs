// Stand-in for the Unity engine's object model (Object, GameObject, Component, MonoBehaviour,
// Transform): objects in a scene, their components, the transform hierarchy, Instantiate,
// Destroy and DontDestroyOnLoad; only what the game's scripts call, written from those calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get => objectName; set => objectName = value; }

        // Takes effect at the end of the frame; null is ignored.
        public static void Destroy(Object obj)
        {
            if (obj != null) Engine.destroyed.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.Root(target is Component c ? c.gameObject : (GameObject)target).kept = true;
        }

        public static Object Instantiate(Object original) => Clone(original, null, Quaternion.identity);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);

        static Object Clone(Object original, Vector3? position, Quaternion rotation)
        {
            GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<object, object>();
            GameObject copy = CloneTree(source, null, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue)
            {
                copy.transform.position = position.Value;
                copy.transform.rotation = rotation;
            }
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, map);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, active = source.active };
            map[source] = copy;
            copy.transform.parent = parent;
            // Only the local position and rotation are copied, so a root copy made without a
            // position takes a parented source's local values as its world ones; Unity keeps the
            // source's world position.
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
                if (!(c is Transform)) map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        // Copies every field, pointing references into the original at their copies.
        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            to.enabled = from.enabled;
            // Every instance field down to Component is copied, private and non-serialized ones
            // included, whereas Unity's Instantiate carries over only serialized fields.
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    // An array is cloned shallowly, so its elements still point into the original,
                    // and a List is not an Array, so original and copy share it; Unity's
                    // Instantiate copies serialized lists and redirects references inside them.
                    if (value is Array array) value = array.Clone();
                    else if (value != null && map.TryGetValue(value, out object mapped)) value = mapped;
                    f.SetValue(to, value);
                }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool active = true;
        internal bool inScene, kept;
        internal readonly List<Component> components = new List<Component>();

        // A new object stands in the loaded level.
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            Attach(new Transform());
            if (inScene) Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        // In the scene, and active along with every parent.
        internal bool live => inScene && active && (transform.parent == null || transform.parent.gameObject.live);

        /// <summary>
        /// Only whole names match, so a path such as "Parent/Child" finds nothing in this stub,
        /// unlike Unity's Find, which also takes slash-separated paths.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.live);

        /// <summary>
        /// A tag that no object carries gives null in this stub, whereas Unity throws when the tag
        /// is not defined in its tag list.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.tag == tag && o.live);

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.type) == null) AddComponent(need.type);
            Component c = Attach((Component)Activator.CreateInstance(type));
            // Serializable class fields are never left null, as the editor would have filled them.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.GetValue(c) == null && f.FieldType.IsDefined(typeof(SerializableAttribute), false) && f.FieldType.GetConstructor(Type.EmptyTypes) != null && !f.FieldType.IsSubclassOf(typeof(Object)))
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            return c;
        }

        internal Component Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
            return c;
        }

        public AudioSource audio => GetComponent<AudioSource>();
        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        public Collider collider => GetComponent<Collider>();
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
        public Camera camera => GetComponent<Camera>();
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken, started;
        public bool enabled = true;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag => owner.tag;
        public override string name { get => owner.name; set => owner.name = value; }

        public T GetComponent<T>() where T : Component => owner.GetComponent<T>();

        public AudioSource audio => owner.audio;
        public Renderer renderer => owner.renderer;
        public Animation animation => owner.animation;
        public Collider collider => owner.collider;
        public Rigidbody rigidbody => owner.GetComponent<Rigidbody>();
        public ParticleSystem particleSystem => owner.particleSystem;
        public Camera camera => owner.camera;

        // What the engine moves on by each frame (sound, animation, agents, bodies).
        internal virtual void Advance(float dt) { }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Engine.Say(message?.ToString());
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;
        public Vector3 right => rotation * Vector3.right;

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public void LookAt(Vector3 worldPosition, Vector3 worldUp) => rotation = Quaternion.LookRotation(worldPosition - position, worldUp);

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            if (relativeTo == Space.World) rotation = Quaternion.Euler(eulerAngles) * rotation;
            else localRotation = localRotation * Quaternion.Euler(eulerAngles);
        }
    }
}
