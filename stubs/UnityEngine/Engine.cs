// Stand-in for the Unity engine: the running part that the host drives. It keeps the scene's
// objects, runs one frame at a time in the engine's order and finds contacts between boxes.
// There is no gravity and no push-back: objects move only where their scripts put them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>What GUI.Label and GUI.Button drew in the last frame.</summary>
        public static readonly List<(Rect rect, string text, Color color)> Drawn = new List<(Rect, string, Color)>();
        public static int FrameCount;
        internal static string pending;
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>Replaces every object with the scene registered under that name.</summary>
        public static void Load(string name)
        {
            if (!Scenes.TryGetValue(name, out var build)) throw new ArgumentException($"No scene is registered as \"{name}\".");
            pending = null;
            Objects.Clear();
            touching.Clear();
            build();
        }

        public static void Frame(IEnumerable<KeyCode> keys, (float x, float y)? click)
        {
            Input.keys = new HashSet<KeyCode>(keys);
            Input.click = click;
            foreach (var b in Behaviours().Where(b => b.enabled && !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
            SendAll("FixedUpdate");
            Contacts();
            SendAll("Update");
            foreach (var camera in Objects.ToList().Select(o => o.GetComponent<Camera>()).Where(c => c != null && c.enabled))
                foreach (var message in new[] { "OnPreCull", "OnPreRender", "OnRenderImage", "OnPostRender" })
                    foreach (var b in camera.gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
                        Send(b, message, new RenderTexture(), new RenderTexture());
            Drawn.Clear();
            SendAll("OnGUI");
            FrameCount++;
            if (pending != null) Load(pending);
        }

        static IEnumerable<MonoBehaviour> Behaviours() => Objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());

        static void SendAll(string message)
        {
            foreach (var b in Behaviours())
                if (b.enabled && b.started) Send(b, message);
        }

        /// <summary>Calls the message's method by name, with the arguments that it takes.</summary>
        internal static void Send(Component target, string message, params object[] args)
        {
            var m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args.Take(m.GetParameters().Length).ToArray(), null);
        }

        /// <summary>Two boxes that begin to overlap, one of them with a Rigidbody, meet: by trigger where either is one, else by collision.</summary>
        static void Contacts()
        {
            var colliders = Objects.ToList().Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null) continue;
                    if (!Overlap(a.transform, b.transform)) { touching.Remove((a, b)); continue; }
                    if (!touching.Add((a, b))) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    foreach (var (self, other) in new[] { (a, b), (b, a) })
                        foreach (var m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                            if (trigger) Send(m, "OnTriggerEnter", other);
                            else Send(m, "OnCollisionEnter", new Collision { collider = other });
                }
        }

        static bool Overlap(Transform a, Transform b)
        {
            Vector3 d = a.position - b.position, s = a.localScale + b.localScale;
            return Math.Abs(d.x) * 2 < s.x && Math.Abs(d.y) * 2 < s.y && Math.Abs(d.z) * 2 < s.z;
        }
    }
}
