// Stand-in for the Unity engine's input (Input, KeyCode). Besides the calls the game's scripts
// make, the host presses and releases named buttons and keys, sets axes and clicks a point
// (Press, Release, SetAxis, Click are not Unity API): a press or release is seen in the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Return, Escape, Space }

    public static class Input
    {
        static readonly HashSet<object> held = new HashSet<object>(), down = new HashSet<object>(), up = new HashSet<object>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        // Where the mouse was clicked this frame, in screen pixels from the top left.
        internal static Vector3? click;

        public static void Press(string button) => Press((object)button);
        public static void Press(KeyCode key) => Press((object)key);
        public static void Release(string button) => Release((object)button);
        public static void Release(KeyCode key) => Release((object)key);
        public static void SetAxis(string axis, float value) => axes[axis] = value;
        public static void Click(float x, float y) => click = new Vector3(x, y, 0);

        static void Press(object what)
        {
            if (held.Add(what)) down.Add(what);
        }

        static void Release(object what)
        {
            if (held.Remove(what)) up.Add(what);
        }

        public static bool GetButton(string button) => held.Contains(button);
        public static bool GetButtonDown(string button) => down.Contains(button);
        public static bool GetButtonUp(string button) => up.Contains(button);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool anyKeyDown => down.Count > 0;
        public static float GetAxis(string axis) => axes.GetValueOrDefault(axis);

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            click = null;
        }

        internal static void Clear()
        {
            EndFrame();
            held.Clear();
            axes.Clear();
        }
    }
}
