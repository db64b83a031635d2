// Stand-in for the Unity engine: objects, components and transforms.
// In this stand-in parents neither turn nor scale their children: a child's position is its
// parent's position plus its localPosition.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, this stub's Find does not skip flagged objects, so a path or name can still
    /// find them.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }
        public HideFlags hideFlags;
        bool destroyed;

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>
        /// Unity's DestroyImmediate removes the object at once. This stub only sets a flag that
        /// makes the bool conversion false, and the object stays in Engine.Objects.
        /// </summary>
        public static void DestroyImmediate(Object o) => o.destroyed = true;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            // Unlike Unity's Instantiate, this copies only the original's own components. Its
            // children are not cloned.
            foreach (var c in original.components.Where(c => c is not Transform)) c.CopyTo(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void CopyTo(GameObject target)
        {
            var copy = (Component)MemberwiseClone();
            if (copy is Behaviour b) b.started = false;
            target.Add(copy);
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool started;

        public bool enabled
        {
            get => on;
            set
            {
                bool was = on;
                on = value;
                // Unity calls OnEnable when a behaviour is switched back on. This stub sends only
                // OnDisable.
                if (was && !value) Engine.Send(this, "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour { }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(r.requiredComponent.IsInstanceOfType)) AddComponent(r.requiredComponent);
            var c = (Component)Activator.CreateInstance(type);
            Add(c);
            return c;
        }

        internal void Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            Engine.Send(c, "Awake");
        }

        /// <summary>A name finds any object of that name; a path such as "a/b/c" walks down from a root object.</summary>
        public static GameObject Find(string name)
        {
            if (!name.Contains('/')) return Engine.Objects.FirstOrDefault(o => o.name == name);
            GameObject at = null;
            foreach (var part in name.Split('/'))
            {
                at = Engine.Objects.FirstOrDefault(o => o.name == part && o.transform.parent == at?.transform);
                if (at == null) return null;
            }
            return at;
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localEulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 eulerAngles { get => localEulerAngles; set => localEulerAngles = value; }

        public Quaternion rotation { get => new Quaternion(eulerAngles); set => eulerAngles = value.eulerAngles; }

        /// <summary>Moves along this transform's own axes: the step is turned by z, then x, then y.</summary>
        public void Translate(Vector3 step)
        {
            const float rad = Mathf.Deg2Rad;
            float x = step.x, y = step.y, z = step.z, s, c;
            s = Mathf.Sin(eulerAngles.z * rad); c = Mathf.Cos(eulerAngles.z * rad);
            (x, y) = (x * c - y * s, x * s + y * c);
            s = Mathf.Sin(eulerAngles.x * rad); c = Mathf.Cos(eulerAngles.x * rad);
            (y, z) = (y * c - z * s, y * s + z * c);
            s = Mathf.Sin(eulerAngles.y * rad); c = Mathf.Cos(eulerAngles.y * rad);
            (x, z) = (x * c + z * s, z * c - x * s);
            position = position + new Vector3(x, y, z);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type requiredComponent;
        public RequireComponent(Type requiredComponent) => this.requiredComponent = requiredComponent;
    }

    public class ExecuteInEditMode : Attribute { }
}
