// Stand-in for the Unity engine, not Unity itself: objects, components, the hierarchy and the
// script lifecycle, with only the members that src/ and play/ use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;
        public virtual string name { get => objectName; set => objectName = value; }

        // A destroyed object equals null and converts to false, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.All().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();

        public static void Destroy(Object obj)
        {
            if (obj) Engine.doomed.Add(obj);
        }

        // Copies the object with its children and components; references inside the copied
        // hierarchy point at the copies.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Clone(original, null, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object target && map.TryGetValue(target, out var mapped))
                            field.SetValue(component, mapped);
            foreach (var g in Engine.Tree(copy.transform).Where(g => g.activeInHierarchy)) Engine.Enable(g);
            return copy;
        }

        static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name)
                { tag = original.tag, layer = original.layer, isActive = original.isActive };
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var component in original.components.Skip(1))
            {
                var clone = component.Copy();
                clone.owner = copy;
                copy.Attach(clone);
                map[component] = clone;
            }
            foreach (var child in original.transform.children) Clone(child.gameObject, copy.transform, map);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isActive = true;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { owner = this };
            components.Add(transform);
            Engine.roots.Add(transform);
        }

        public bool activeSelf => isActive;
        public bool activeInHierarchy => isActive && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (isActive == value) return;
            var before = Engine.Tree(transform).Where(g => g.activeInHierarchy).ToList();
            isActive = value;
            if (Engine.building) return;
            foreach (var g in Engine.Tree(transform).Where(g => before.Contains(g) != g.activeInHierarchy).ToList())
                if (value) Engine.Enable(g); else Engine.Disable(g);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T GetComponentInParent<T>() => transform.GetComponentInParent<T>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { owner = this };
            Attach(component);
            if (!Engine.building && activeInHierarchy && component is Behaviour b) Engine.Awaken(b);
            return component;
        }

        internal void Attach(Component component)
        {
            components.Add(component);
            if (component is Behaviour b) Engine.behaviours.Add(b);
        }

        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.All().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public override string name { get => owner.name; set => owner.name = value; }

        public T GetComponent<T>() => owner.GetComponent<T>();

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<T>() is T found) return found;
            return default;
        }

        internal virtual Component Copy() => (Component)MemberwiseClone();

        // What `show` prints after the component's type name.
        internal virtual string State() => "";
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, started;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled => isEnabled && !destroyed && gameObject.activeInHierarchy;

        internal override Component Copy()
        {
            var copy = (Behaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }

        // Runs after the coroutines each frame; the video and director stand-ins advance here.
        internal virtual void Tick() { }

        internal override string State() => isEnabled ? "" : " enabled=false";
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

        // The public fields, as the inspector shows them.
        internal override string State() => base.State() + string.Concat(GetType()
            .GetFields(BindingFlags.Instance | BindingFlags.Public)
            .Where(f => !typeof(Events.UnityEvent).IsAssignableFrom(f.FieldType))
            .Select(f => $" {f.Name}={Host.Format(f.GetValue(this))}"));
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T { name = typeof(T).Name };
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Vector3 euler;

        public Transform parent { get => parentTransform; set => SetParent(value, true); }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            var world = position;
            (parentTransform is null ? Engine.roots : parentTransform.children).Remove(this);
            parentTransform = p;
            (p is null ? Engine.roots : p.children).Add(this);
            if (worldPositionStays) position = world;
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        // Parents' rotation and scale are not applied.
        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform is null ? value : value - parentTransform.position;
        }

        public Vector3 eulerAngles { get => euler; set => euler = value; }
        public Quaternion rotation { get => new Quaternion { euler = euler }; set => euler = value.euler; }

        public void Rotate(Vector3 eulers) =>
            euler = new Vector3((euler.x + eulers.x) % 360, (euler.y + eulers.y) % 360, (euler.z + eulers.z) % 360);

        public Vector3 forward
        {
            get
            {
                double yaw = euler.y * Math.PI / 180;
                return new Vector3((float)Math.Sin(yaw), 0, (float)Math.Cos(yaw));
            }
        }
    }
}
