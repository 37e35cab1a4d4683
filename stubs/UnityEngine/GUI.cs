// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUIStyle, Texture, Font). Nothing is
// drawn: GUI keeps what was drawn in the last frame, labels' text and textures' names and rects
// (Labels, Textures and TextureRects are not Unity API), and a button, toggle or slider answers a
// click that falls in its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Font : Object { }

    public enum TextAnchor { UpperLeft, UpperCenter }

    public class GUIStyleState
    {
        public Color textColor;
    }

    [Serializable]
    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
        public Font font;
        public int fontSize;
        public bool wordWrap;
    }

    public enum EventType { Repaint }

    // The stand-in calls OnGUI once a frame, as Unity's repaint call.
    public class Event
    {
        public static Event current = new Event();
        public EventType type = EventType.Repaint;
    }

    public static class GUI
    {
        public static readonly List<string> Labels = new List<string>(), Textures = new List<string>();
        public static readonly List<Rect> TextureRects = new List<Rect>();
        public static int depth;
        public static Color color = Color.white;
        public static Matrix4x4 matrix = Matrix4x4.identity;

        // Forgets what the last frame drew.
        internal static void Clear()
        {
            Labels.Clear();
            Textures.Clear();
            TextureRects.Clear();
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            if (image == null) return;
            Textures.Add(image.name);
            TextureRects.Add(position);
        }

        public static void Label(Rect position, string text, GUIStyle style) => Labels.Add(text);

        public static bool Button(Rect position, string text)
        {
            if (text != "") Labels.Add(text);
            return Clicked(position) != null;
        }

        public static bool Toggle(Rect position, bool value, string text)
        {
            Labels.Add(text);
            return Clicked(position) != null ? !value : value;
        }

        // A click sets the value by where it falls along the slider.
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Vector3? at = Clicked(position);
            return at == null ? value : leftValue + (rightValue - leftValue) * (at.Value.x - position.x) / position.width;
        }

        // Where in the rect, in GUI units, this frame's click fell.
        static Vector3? Clicked(Rect r)
        {
            if (Input.click == null) return null;
            Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
            Vector3 c = Input.click.Value;
            if (c.x < a.x || c.x > b.x || c.y < a.y || c.y > b.y) return null;
            return new Vector3(r.x + (c.x - a.x) / (b.x - a.x) * r.width, r.y, 0);
        }
    }
}
