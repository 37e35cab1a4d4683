// Stand-in for the third-party save system LevelSerializer, which can't be had here. Checkpoint
// writes a save under Application.persistentDataPath: the loaded level, and the positions and
// simple public fields (bool, int, float, string) of the live objects' behaviours. Resume loads
// that level and puts the values back; with no save it does nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;

public static class LevelSerializer
{
    static string SaveFile => Path.Combine(Application.persistentDataPath, "checkpoint.json");

    public static void Checkpoint()
    {
        var save = new Dictionary<string, string> { ["level"] = Application.loadedLevel.ToString() };
        foreach (var (key, o) in Named())
        {
            Vector3 p = o.transform.position;
            save[key] = string.Join(" ", new[] { p.x, p.y, p.z }.Select(f => f.ToString("R", CultureInfo.InvariantCulture)));
            foreach (var (field, b, f) in Fields(key, o))
                save[field] = Convert.ToString(f.GetValue(b), CultureInfo.InvariantCulture);
        }
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(SaveFile, JsonSerializer.Serialize(save));
    }

    public static void Resume()
    {
        if (!File.Exists(SaveFile)) return;
        var save = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(SaveFile));
        // The kept objects get their values before the level loads, the level's own after.
        Restore(save);
        Application.LoadLevel(int.Parse(save["level"]));
        var restorer = new GameObject("LevelSerializer");
        UnityEngine.Object.DontDestroyOnLoad(restorer);
        restorer.AddComponent<Restorer>().save = save;
    }

    class Restorer : MonoBehaviour
    {
        public Dictionary<string, string> save;

        void OnLevelWasLoaded(int level)
        {
            Restore(save);
            Destroy(gameObject);
        }
    }

    static void Restore(Dictionary<string, string> save)
    {
        foreach (var (key, o) in Named())
        {
            if (!save.TryGetValue(key, out string position)) continue;
            float[] p = position.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            o.transform.position = new Vector3(p[0], p[1], p[2]);
            foreach (var (field, b, f) in Fields(key, o))
                if (save.TryGetValue(field, out string value))
                    f.SetValue(b, Convert.ChangeType(value, f.FieldType, CultureInfo.InvariantCulture));
        }
    }

    // Live objects keyed by name and their place among those of the same name.
    static IEnumerable<(string, GameObject)> Named() =>
        Engine.objects.Where(o => o.live).GroupBy(o => o.name).SelectMany(g => g.Select((o, i) => (g.Key + "#" + i, o))).ToList();

    static IEnumerable<(string, MonoBehaviour, FieldInfo)> Fields(string key, GameObject o) =>
        o.components.OfType<MonoBehaviour>().GroupBy(b => b.GetType()).SelectMany(g => g.Select((b, i) => (b, i)))
            .SelectMany(x => x.b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
                .Where(f => f.FieldType == typeof(bool) || f.FieldType == typeof(int) || f.FieldType == typeof(float) || f.FieldType == typeof(string))
                .Select(f => ($"{key}/{x.b.GetType().Name}#{x.i}.{f.Name}", (MonoBehaviour)x.b, f)));
}
