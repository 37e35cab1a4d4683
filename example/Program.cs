// The start: the host's part that the Unity player plays. It sets the build list, builds the boot
// level (level 0; the other levels' scenes are not written, so they load empty) and runs the engine
// on commands from standard input, one a line, printing what the player would see and hear:
//   press BUTTON / release BUTTON   (use, skip, inv, holster, run)
//   key KEYCODE                     (pressed for one frame, e.g. key Escape)
//   axis NAME VALUE                 (Horizontal, Vertical, Mouse X, Mouse Y)
//   click X Y                       (screen pixels of 1920x1080, from the top left)
//   wait SECONDS
using System;
using System.Linq;
using UnityEngine;

Engine.Levels = new[] { "MainMenu", "Scene3", "level2", "HellScene", "level4", "level5", "level6", "level7", "level8",
    "level9", "level10", "level11", "cellarscene", "SpindleScene", "StarScene", "BeginTextScene", "snowscene",
    "rogernotescene", "chapelscene", "hevenscene", "goodendscene" };

// Missing art: blank placeholder textures.
Texture2D Blank(string name) => new Texture2D(1, 1) { name = name };

Engine.BuildLevel = level =>
{
    if (level != "MainMenu") return;
    var menu = new GameObject("MainMenu");
    menu.AddComponent<MenuVariableExchange>();
    menu.AddComponent<PauseMenuScript>();
    new GameObject("Splash").AddComponent<MainMenuScript>().SplashTex = Blank("splash");
    GameObject switchObject = Engine.Prefab("SwitchObject");
    switchObject.AddComponent<SwitchingObjectScript>().btex = Blank("fade");
    new GameObject("BeginGame").AddComponent<BeginGameScript>().pre = switchObject;
};

bool quit = false;
Engine.Log = line =>
{
    Console.WriteLine(line);
    quit |= line == "quit";
};

string shown = "";
void Step(float seconds)
{
    for (int n = Math.Max(1, (int)Math.Round(seconds * 60)); n > 0 && !quit; n--)
    {
        Engine.Frame(1 / 60f);
        string now = $"shows: {string.Join(", ", GUI.Labels.Select(l => '"' + l + '"').Concat(GUI.Textures))}";
        if (now != shown) Console.WriteLine(shown = now);
    }
}

Engine.BuildLevel(Engine.Levels[0]);
string command;
while (!quit && (command = Console.ReadLine()) != null)
{
    string[] w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0) continue;
    string rest = string.Join(" ", w.Skip(1));
    switch (w[0])
    {
        case "press": Input.Press(rest); break;
        case "release": Input.Release(rest); break;
        case "key":
            KeyCode key = Enum.Parse<KeyCode>(rest);
            Input.Press(key);
            Step(0);
            Input.Release(key);
            break;
        case "axis": Input.SetAxis(string.Join(" ", w.Skip(1).SkipLast(1)), float.Parse(w[^1])); break;
        case "click": Input.Click(float.Parse(w[1]), float.Parse(w[2])); break;
        case "wait": Step(float.Parse(rest)); continue;
        default: Console.WriteLine("unknown command: " + command); continue;
    }
    Step(0);
}
