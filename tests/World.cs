/*
 * Base for every test class. The constructor resets the engine and its statics and builds the
 * persistent SwitchObject and MainMenu; the helpers create objects, sounds, texts and textures and
 * step time. Time moves only through Frames, Tap and Key at 1/60 s a frame, or through Engine.Run.
 * The engine's log lines collect in log.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// An empty world on the engine stand-in with the objects every level holds: the persistent
// SwitchObject(Clone) (menu closed) and MainMenu. Tests add what their job looks up.
public abstract class World
{
    /// <summary>
    /// Engine.Log points here, so tests read sounds, loads and quits from this list. Loaded matches
    /// its "level &lt;index&gt; &lt;name&gt;" lines.
    /// </summary>
    protected readonly List<string> log = new List<string>();
    protected SwitchingObjectScript sw;
    protected MenuVariableExchange menu;
    protected GameObject player, cam;
    protected UseButton use;
    protected MyMouseLook look;

    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts from NewGame. SaveTests calls
    /// NewGame again mid-test for a second game.
    /// </summary>
    protected World() => NewGame();

    protected void NewGame()
    {
        Engine.Reset();
        // The array order gives the level index: level8 is 8 and snowscene is 16.
        Engine.Levels = new[] { "MainMenu", "Scene3", "level2", "HellScene", "level4", "level5", "level6", "level7", "level8",
            "level9", "level10", "level11", "cellarscene", "SpindleScene", "StarScene", "BeginTextScene", "snowscene",
            "rogernotescene", "chapelscene", "hevenscene", "goodendscene" };
        Engine.BuildLevel = null;
        Engine.Log = log.Add;
        // These statics outlive a test instance, so they are reset here along with the Engine.
        UseButton.state = 0;
        GunHolster.holstered = GunHolster.playanimation = false;
        FadeIn.fadein = 1;
        MyMouseLook.recoil = 0;
        GameObject pre = Engine.Prefab("SwitchObject");
        pre.AddComponent<SwitchingObjectScript>();
        // sw is the instantiated copy, not the prefab.
        sw = ((GameObject)Object.Instantiate(pre)).GetComponent<SwitchingObjectScript>();
        sw.menuactive = false;
        menu = Obj("MainMenu").AddComponent<MenuVariableExchange>();
        menu.gameObject.AddComponent<PauseMenuScript>();
    }

    // The Player, with the camera (MainCamera, UseButton) as its child looking along +z.
    protected void MakePlayer()
    {
        player = Obj("Player", tag: "Player");
        player.AddComponent<Collider>();
        cam = Obj("PlayerCam", tag: "MainCamera");
        cam.transform.parent = player.transform;
        cam.AddComponent<Camera>();
        use = cam.AddComponent<UseButton>();
        // ~0 sets every bit, so no layer is masked out.
        use.layerMask = ~0;
        look = player.AddComponent<MyMouseLook>();
        look.cam = cam;
    }

    protected static GameObject Obj(string name, float z = 0, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(0, 0, z);
        return o;
    }

    protected static AudioSource Sound(GameObject o, float length = 1)
    {
        AudioSource a = o.AddComponent<AudioSource>();
        a.clip = new AudioClip(o.name, length);
        return a;
    }

    protected static T Text<T>(string name, params string[] dialogue) where T : Component
    {
        T t = Obj(name).AddComponent<T>();
        // T needs a public field named dialogue. With no lines given, the text is "line" then "#".
        t.GetType().GetField("dialogue").SetValue(t, dialogue.Length > 0 ? dialogue : new[] { "line", "#" });
        return t;
    }

    protected static Texture2D Tex(string name) => new Texture2D(1, 1) { name = name };

    protected static void Frames(int n = 1)
    {
        for (; n > 0; n--) Engine.Frame(1 / 60f);
    }

    // A press in one frame and the release in the next.
    protected static void Tap(string button)
    {
        Input.Press(button);
        Frames();
        Input.Release(button);
        Frames();
    }

    /// <summary>
    /// Unlike Tap, no frame runs after the release, so the caller's next frame is the first to see
    /// it.
    /// </summary>
    protected static void Key(KeyCode key)
    {
        Input.Press(key);
        Frames();
        Input.Release(key);
    }

    /// <summary>
    /// Loaded("snowscene") looks for the entry "level 16 snowscene".
    /// </summary>
    protected bool Loaded(string level) => log.Contains($"level {System.Array.IndexOf(Engine.Levels, level)} {level}");
}
