// Stand-in for the Unity engine: values, input, stored settings, scenes and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    /// <summary>Carries a transform's rotation, as Euler angles, into Instantiate.</summary>
    public struct Quaternion
    {
        internal readonly Vector3 eulerAngles;
        internal Quaternion(Vector3 eulerAngles) => this.eulerAngles = eulerAngles;
    }

    public struct Matrix4x4
    {
        float[] m;

        public float this[int row, int column]
        {
            get => m == null ? 0 : m[row * 4 + column];
            set => (m ??= new float[16])[row * 4 + column] = value;
        }

        public float m00 => this[0, 0];

        public static Matrix4x4 Scale(Vector3 v)
        {
            var s = new Matrix4x4();
            s[0, 0] = v.x; s[1, 1] = v.y; s[2, 2] = v.z; s[3, 3] = 1;
            return s;
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            var p = new Matrix4x4();
            for (int i = 0; i < 16; i++)
                for (int k = 0; k < 4; k++) p[i / 4, i % 4] += a[i / 4, k] * b[k, i % 4];
            return p;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public override string ToString() => $"({x}, {y}, {width}, {height})";
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
    }

    /// <summary>One frame is one fixed step: 50 frames make a second.</summary>
    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public static class Screen
    {
        /// <summary>
        /// Unity reports the real window size. This stub always gives 1600 by 900, so GUI rects and
        /// Camera's aspect rest on those numbers.
        /// </summary>
        public static int width => 1600;
        public static int height => 900;
    }

    public enum KeyCode { Space, M, N, R, T }

    /// <summary>What the host gives a frame: the keys pressed in it and a left click at a GUI point.</summary>
    public static class Input
    {
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static (float x, float y)? click;

        /// <summary>
        /// Unity's GetKeyDown is true only in the first frame of a press. Here it matches GetKey,
        /// so a key listed on two frames in a row counts as pressed down on both.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// Unity tracks all mouse buttons and a real press. Here only button 0 is reported, and
        /// only on frames the host gave a click.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && click != null;
    }

    /// <summary>Kept in memory for the run, across scene loads.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static float GetFloat(string key, float defaultValue) => floats.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    /// <summary>Finds the file of that path, whatever its extension, under Resources/ beside the program.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            var dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            var o = (T)Activator.CreateInstance(typeof(T), true);
            o.name = Path.GetFileNameWithoutExtension(file);
            return o;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene replaces every object at the end of this frame.</summary>
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}
