// Stand-in for UnityEngine (not the real engine): Application, PlayerPrefs (file PlayerPrefs.txt in the
// working directory), Resources (no assets shipped), Input, Random and Camera.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        public static string version => "1.0";
        /// <summary>The game ends as Unity ends it: every object is disabled and destroyed (OnDisable, OnDestroy).</summary>
        public static void Quit() => Engine.Quit();
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string loadedFrom;

        // One entry per line: kind<TAB>key<TAB>value, with \\, \t, \n, \r escaped.
        static void Load()
        {
            string path = Path.GetFullPath(FileName);
            if (path == loadedFrom) return;
            loadedFrom = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path, Encoding.UTF8))
            {
                var p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), v = Unescape(p[2]);
                values[key] = p[0] switch
                {
                    "i" => int.Parse(v, CultureInfo.InvariantCulture),
                    "f" => float.Parse(v, CultureInfo.InvariantCulture),
                    _ => (object)v,
                };
            }
        }

        public static void Save()
        {
            Load();
            var sb = new StringBuilder();
            foreach (var kv in values)
            {
                string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : (string)kv.Value;
                sb.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(loadedFrom, sb.ToString(), Encoding.UTF8);
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        static void Set(string key, object v) { Load(); values[key] = v; Save(); }
        static T Get<T>(string key, T defaultValue) { Load(); return values.TryGetValue(key, out var v) && v is T t ? t : defaultValue; }

        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static void SetInt(string key, int value) => Set(key, value);
        public static string GetString(string key) => Get(key, "");
        public static int GetInt(string key) => Get(key, 0);
        public static bool HasKey(string key) { Load(); return values.ContainsKey(key); }
        public static void DeleteKey(string key) { Load(); if (values.Remove(key)) Save(); }
        public static void DeleteAll() { Load(); values.Clear(); Save(); }
    }

    public static class Resources
    {
        /// <summary>No assets are shipped: always null (callers check for null).</summary>
        public static T Load<T>(string path) where T : Object => null;
        /// <summary>No assets: always empty (MoonSharp's Unity script loader calls this through reflection).</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance) => new Object[0];
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text ?? ""; }
        public string text { get; }
    }

    public static class Input
    {
        /// <summary>Pointer position in screen pixels; the host sets it (screen == world 1:1).</summary>
        public static Vector3 mousePosition { get; set; }
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>Integer in [minInclusive, maxExclusive); minInclusive when the range is empty.</summary>
        public static int Range(int minInclusive, int maxExclusive) =>
            maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive);
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)rng.NextDouble() * (maxInclusive - minInclusive);
        public static float value => (float)rng.NextDouble();
    }

    public sealed class Camera : Behaviour
    {
        /// <summary>The first enabled Camera on an active object tagged "MainCamera", else the first enabled Camera, or null.</summary>
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (var g in Engine.AllObjects)
                    if (g.activeInHierarchy)
                    {
                        var c = g.GetComponent<Camera>();
                        if (c == null || !c.enabled) continue;
                        if (g.tag == "MainCamera") return c;
                        first ??= c;
                    }
                return first;
            }
        }
        /// <summary>Screen and world coincide (1:1): keeps x and y.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.y, 0);
    }
}
