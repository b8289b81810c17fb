// Stand-in for the engine's player loop: the host's part. The example and the tests build the
// scene objects, then call Frame / Run; the scripts never call EngineHost. Frame runs Start for
// new behaviours, Update, Invoke timers, coroutines, frame hooks (tweens), LateUpdate, the
// end-of-frame destroys and a pending scene load. MouseDown/Drag/Up and Trigger deliver the
// player's input as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal bool done;
        internal int lastFrame = -1;
    }

    public static class EngineHost
    {
        internal class PendingInvoke { public MonoBehaviour owner; public string method; public float due; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

        /// <summary>Plug-ins that move on the engine's frames (tweens) register here.</summary>
        public static event Action<float> frameHooks;
        /// <summary>Plug-ins with their own state clear it here when the world is reset.</summary>
        public static event Action resetHooks;

        /// <summary>Exceptions thrown by scripts; each is also written to the log.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        public static void Frame(float dt = 1f / 60f)
        {
            Time.deltaTime = dt;
            Time.time += dt;
            Time.frameCount++;
            foreach (MonoBehaviour mb in Live())
                if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; Call(mb, "Start", null); }
            // No FixedUpdate pass runs and no OnEnable is sent, unlike Unity's player loop.
            foreach (MonoBehaviour mb in Live()) if (mb.started && mb.isActiveAndEnabled) Call(mb, "Update", null);
            foreach (PendingInvoke inv in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(inv);
                if (inv.owner && inv.owner.gameObject.activeInHierarchy) Call(inv.owner, inv.method, null);
            }
            foreach (Coroutine co in coroutines.ToList()) Step(co);
            frameHooks?.Invoke(dt);
            foreach (MonoBehaviour mb in Live()) if (mb.started && mb.isActiveAndEnabled) Call(mb, "LateUpdate", null);
            foreach (var pair in pendingDestroys.Where(p => p.Value <= Time.time).ToList())
            {
                pendingDestroys.Remove(pair);
                DestroyNow(pair.Key);
            }
            Input.EndFrame();
            SceneManager.LoadPending();
        }

        /// <summary>Runs frames of dt for the given number of seconds.</summary>
        public static void Run(float seconds, float dt = 1f / 60f)
        {
            for (float t = 0; t < seconds - dt / 2; t += dt) Frame(dt);
        }

        /// <summary>Clears the world, timers, prefs, input and scene between runs.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroys.Clear();
            errors.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.frameCount = 0;
            PlayerPrefs.DeleteAll();
            Input.Clear();
            SceneManager.Clear();
            Application.Clear();
            resetHooks?.Invoke();
        }

        /// <summary>The player presses on the object: OnMouseDown, if it has an enabled collider.</summary>
        public static void MouseDown(GameObject go, Vector3 pointer)
        {
            Input.mousePosition = pointer;
            Collider c = go.GetComponent<Collider>();
            Collider2D c2 = go.GetComponent<Collider2D>();
            if ((c && c.enabled) || (c2 && c2.enabled)) go.SendMessage("OnMouseDown");
        }

        public static void MouseDrag(GameObject go, Vector3 pointer)
        {
            Input.mousePosition = pointer;
            go.SendMessage("OnMouseDrag");
        }

        public static void MouseUp(GameObject go, Vector3 pointer)
        {
            Input.mousePosition = pointer;
            go.SendMessage("OnMouseUp");
        }

        /// <summary>Two objects meet: each gets OnTriggerEnter with the other's collider, only while
        /// both colliders are enabled.</summary>
        public static void Trigger(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            // No Rigidbody or trigger flag is needed here, and 2D colliders are ignored. Unity
            // raises OnTriggerEnter only when one collider is a trigger and one object has a
            // Rigidbody.
            if (!ca || !ca.enabled || !cb || !cb.enabled) return;
            a.SendMessage("OnTriggerEnter", cb);
            b.SendMessage("OnTriggerEnter", ca);
        }

        static List<MonoBehaviour> Live()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed) list.Add(mb);
            return list;
        }

        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (methodCache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methodCache[key] = found;
        }

        /// <summary>Calls a message by name; one returning IEnumerator runs as a coroutine.</summary>
        internal static object Call(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null) return null;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
                return result is IEnumerator routine ? StartCoroutine(mb, routine) : result;
            }
            catch (TargetInvocationException e) { Log(e.InnerException); }
            return null;
        }

        static void Log(Exception e)
        {
            errors.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static bool Ready(object wait)
        {
            switch (wait)
            {
                case WaitForSeconds w: return Time.time >= w.until;
                case Coroutine c: return c.done;
                default: return true;
            }
        }

        static void Step(Coroutine co)
        {
            if (co.done) return;
            if (!co.owner || !co.owner.gameObject.activeInHierarchy) { Finish(co); return; }
            if (co.lastFrame == Time.frameCount || !Ready(co.waitingOn)) return;
            co.lastFrame = Time.frameCount;
            co.waitingOn = null;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Log(e); Finish(co); return; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) w.until = Time.time + w.seconds;
                co.waitingOn = y;
                if (y is Coroutine c && c.done) { co.waitingOn = null; continue; }
                return;
            }
            Finish(co);
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            coroutines.Remove(co);
        }

        /// <summary>Stops the coroutines of every behaviour whose object is now inactive.</summary>
        internal static void StopInactiveCoroutines()
        {
            foreach (Coroutine co in coroutines.ToList())
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) Finish(co);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                // Behaviours are only flagged as destroyed. Unity also sends OnDisable and
                // OnDestroy to them, which never happens here.
                foreach (Component c in go.components) c.destroyed = true;
                go.destroyed = true;
                Transform p = go.transform.parent;
                if (p != null) p.children.Remove(go.transform);
                objects.Remove(go);
            }
            else
            {
                obj.destroyed = true;
                if (obj is Component c && c.gameObject) c.gameObject.components.Remove(c);
            }
            coroutines.RemoveAll(co => !co.owner);
        }

        /// <summary>Destroys every object not kept by DontDestroyOnLoad (a scene load).</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject go in objects.ToArray())
                if (go && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            invokes.RemoveAll(i => !i.owner);
        }
    }
}
