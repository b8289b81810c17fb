// Stand-in for the game engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour): a plain in-memory world that the host runs frame by frame through
// EngineHost. No drawing and no physics; only what the scripts in src/ call.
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

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>Takes effect at the end of the frame, or t seconds later.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineHost.pendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        public static void DestroyImmediate(Object obj) { EngineHost.DestroyNow(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // The root of the object's hierarchy is kept. Unity only accepts a root object and
            // logs a warning for a child.
            if (go) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<object, object>();
            GameObject copy = source.CloneTree(null, map);
            copy.name = source.name + "(Clone)";
            copy.WakeTree();
            return (T)map[original];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Awake has already run inside this call, at the original's position. In Unity the
            // position and rotation are set before the clone's Awake.
            T copy = Instantiate(original);
            GameObject go = copy as GameObject ?? (copy as Component).gameObject;
            go.transform.position = position;
            go.transform.rotation = rotation;
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in EngineHost.objects.ToArray())
            {
                if (!go || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                Component c = go.GetComponent(type);
                if (c) return c;
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        bool active = true;
        bool awoken;

        public string tag = "Untagged";

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            var t = new Transform();
            t.gameObject = this;
            components.Add(t);
            EngineHost.objects.Add(this);
            foreach (Type type in types) AddComponent(type);
        }

        GameObject(bool cloning) { }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !active) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        /// <summary>
        /// No OnEnable or OnDisable is sent here, unlike Unity, which sends them to the behaviours
        /// when the object's active state changes.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (!activeInHierarchy)
            {
                EngineHost.StopInactiveCoroutines();
                return;
            }
            WakeTree();
        }

        internal void WakeTree()
        {
            if (!activeInHierarchy) return;
            if (!awoken)
            {
                awoken = true;
                foreach (Component c in components.ToArray())
                    if (c is MonoBehaviour mb) mb.AwakeOnce();
            }
            foreach (Transform child in transform.children.ToArray()) child.gameObject.WakeTree();
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type needed in req.types)
                    if (needed != null && GetComponent(needed) == null) AddComponent(needed);
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (awoken && activeInHierarchy && c is MonoBehaviour mb) mb.AwakeOnce();
            else if (!awoken) WakeTree();
            return c;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            // Sent even to an inactive object, and silent when no behaviour has the method. Unity
            // skips inactive objects and by default logs an error when there is no receiver.
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) EngineHost.Call(mb, methodName, value);
        }

        public static GameObject Find(string name)
        {
            // Only the exact name is matched. Unity also accepts a path, such as a parent and
            // child name separated by '/'.
            foreach (GameObject go in EngineHost.objects.ToArray())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineHost.objects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }

        /// <summary>Copies this object, its components (field values copied) and its children.</summary>
        internal GameObject CloneTree(Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(true) { name = name, tag = tag, active = active, keepOnLoad = false };
            map[this] = copy;
            EngineHost.objects.Add(copy);
            var pairs = new List<KeyValuePair<Component, Component>>();
            foreach (Component c in components)
            {
                if (c.destroyed) continue;
                // Every field, private or not, is copied by reference, so a list or dictionary is
                // shared with the original. Unity copies serialized fields only and gives the
                // clone its own arrays and lists.
                var cc = (Component)c.CloneRaw();
                cc.gameObject = copy;
                if (cc is Transform ct) ct.children = new List<Transform>();
                copy.components.Add(cc);
                map[c] = cc;
                pairs.Add(new KeyValuePair<Component, Component>(c, cc));
            }
            Transform t = copy.transform;
            t.parentTransform = parent;
            if (parent != null) parent.children.Add(t);
            foreach (Transform child in transform.children) child.gameObject.CloneTree(t, map);
            foreach (var pair in pairs)
            {
                if (pair.Value is MonoBehaviour mb) mb.ResetRuntimeState();
                for (Type type = pair.Value.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(pair.Value);
                        if (v != null && map.TryGetValue(v, out object mapped)) f.SetValue(pair.Value, mapped);
                    }
            }
            return copy;
        }
    }

    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject { get { return owner; } internal set { owner = value; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }

        internal object CloneRaw() { return MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        bool awake;

        internal void ResetRuntimeState() { started = false; awake = false; }

        internal void AwakeOnce()
        {
            if (awake) return;
            awake = true;
            EngineHost.Call(this, "Awake", null);
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            return EngineHost.Call(this, methodName, value) as Coroutine;
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.invokes.Add(new EngineHost.PendingInvoke { owner = this, method = methodName, due = Time.time + time });
        }

        public static void print(object message) { Debug.Log(message); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type[] types;
        public RequireComponent(Type type) { types = new[] { type }; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
