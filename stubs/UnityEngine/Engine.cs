// Stand-in for the Unity engine's player loop, and the host's handle on it (Engine is not Unity
// API): the build list, the level builder that scene files would be, frames, and the log of what
// the player would see and hear.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The build list: index = level number.
        public static string[] Levels = new string[0];
        // Creates a level's objects, as a scene file does.
        public static Action<string> BuildLevel;
        // Levels loaded, sounds started, print output, quit, and errors in scripts.
        public static Action<string> Log;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static string levelToLoad;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // An object the host holds outside the scene until it is instantiated.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        // Empties the world and the engine's state, as a fresh start of the player does.
        public static void Reset()
        {
            objects.Clear();
            destroyed.Clear();
            touching.Clear();
            levelToLoad = null;
            Input.Clear();
            GUI.Clear();
            Random.rng = new System.Random(1);
            Time.deltaTime = 0;
            AudioListener.volume = 1;
            Screen.lockCursor = false;
            Application.loadedLevel = 0;
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds * 60); n > 0; n--) Frame(1 / 60f);
        }

        public static void Frame(float dt)
        {
            Time.deltaTime = dt;
            StartNew();
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.enabled)) Call(b, "Update");
            foreach (GameObject o in objects.Where(o => o.live).ToList())
                foreach (Component c in o.components.ToList()) c.Advance(dt);
            Touch();
            GUI.Clear();
            foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.enabled))
            {
                GUI.matrix = Matrix4x4.identity;
                GUI.color = Color.white;
                GUI.depth = 0;
                Call(b, "OnGUI");
            }
            foreach (Object o in destroyed.ToList()) Remove(o);
            destroyed.Clear();
            if (levelToLoad != null) Load();
            Input.EndFrame();
        }

        internal static void Say(string line) => Log?.Invoke(line);

        internal static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Awake for behaviours of active objects that have none yet, then Start before their first Update.
        static void StartNew()
        {
            for (bool again = true; again;)
            {
                again = AwakeNew();
                foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && b.enabled)) { b.started = again = true; Call(b, "Start"); }
            }
        }

        static bool AwakeNew()
        {
            bool any = false;
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken)) { b.awoken = any = true; Call(b, "Awake"); }
            return any;
        }

        static void Load()
        {
            string name = levelToLoad;
            levelToLoad = null;
            foreach (GameObject o in objects.Where(o => !Root(o).kept).ToList()) Remove(o);
            Application.loadedLevel = Array.IndexOf(Levels, name);
            Say($"level {Application.loadedLevel} {name}");
            BuildLevel?.Invoke(name);
            AwakeNew();
            foreach (MonoBehaviour b in Behaviours()) Call(b, "OnLevelWasLoaded", Application.loadedLevel);
        }

        internal static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

        static void Remove(Object o)
        {
            if (o is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
                g.transform.parent?.children.Remove(g.transform);
                g.inScene = false;
                objects.Remove(g);
            }
            else if (o is Component c && !(c is Transform)) c.gameObject.components.Remove(c);
        }

        // Trigger and collision callbacks for collider boxes that start or stop overlapping.
        static void Touch()
        {
            List<Collider> all = objects.Where(o => o.live).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                    if (Root(all[i].gameObject) != Root(all[j].gameObject) && all[i].Overlaps(all[j])) now.Add((all[i], all[j]));
            foreach (var (a, b) in now.Except(touching))
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a.gameObject, "OnTriggerEnter", b);
                    Send(b.gameObject, "OnTriggerEnter", a);
                }
                else
                {
                    Send(a.gameObject, "OnCollisionEnter", new Collision(b));
                    Send(b.gameObject, "OnCollisionEnter", new Collision(a));
                }
            foreach (var (a, b) in touching.Except(now))
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a.gameObject, "OnTriggerExit", b);
                    Send(b.gameObject, "OnTriggerExit", a);
                }
            touching = now;
        }

        // Calls the method of that name on every behaviour of the object.
        internal static void Send(GameObject o, string method, object arg = null)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                if (arg == null) Call(b, method); else Call(b, method, arg);
        }

        // Callbacks are found by name, private ones included; an error in one is logged, as the
        // engine logs it and goes on.
        static void Call(MonoBehaviour b, string method, params object[] args)
        {
            var key = (b.GetType(), method + args.Length);
            if (!methods.TryGetValue(key, out MethodInfo m))
                methods[key] = m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                m?.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Say($"error in {b.GetType().Name}.{method}: {e.InnerException.Message}");
            }
        }
    }
}
