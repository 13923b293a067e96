// Stand-in for the engine's player loop: the frame, the lifecycle messages, coroutines, Invoke, the destroy queue and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        static readonly List<KeyValuePair<double, Action>> timers = new List<KeyValuePair<double, Action>>();
        internal static bool loading, cloning;
        internal static readonly List<GameObject> built = new List<GameObject>();
        static string pendingScene;
        static AsyncOperation pendingOperation;

        /// <summary>Gives the builder of the named scene's objects, or null when there is none. Set by the host.</summary>
        public static Func<string, Action> sceneBuilder;
        /// <summary>Called with every object a scene built, prefabs too, before they wake (the host fills placeholders here).</summary>
        public static Action<IEnumerable<GameObject>> sceneBuilt;
        public static string activeScene = "";

        /// <summary>
        /// The current culture is set to the invariant one here, so number formatting and parsing
        /// do not follow the system locale, whereas a Unity player keeps the machine's culture.
        /// </summary>
        static Engine()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>Drops every object and timer and starts afresh, as a new start of the player does.</summary>
        public static void Reset()
        {
            DestroyObjects(objects.Where(o => o.transform.parent == null).ToArray());
            objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear(); timers.Clear();
            pendingScene = null; pendingOperation = null; activeScene = "";
            Time.Reset(); Input.Reset(); Random.Seed(); PlayerPrefs.Reload(); Application.Reset(); AudioController.Reset(); Facebook.Unity.FB.Reset();
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public static GameObject[] SceneObjects(bool includeInactive = false) { return objects.Where(o => includeInactive || o.activeInHierarchy).ToArray(); }

        /// <summary>Builds a scene now: unloads the current one, builds, fills, wakes. Returns false when there is no builder.</summary>
        public static bool LoadScene(string name)
        {
            Action build = sceneBuilder?.Invoke(name);
            if (build == null) return false;
            DestroyObjects(objects.Where(o => o.transform.parent == null && !o.persistent).ToArray());
            built.Clear();
            loading = true;
            try
            {
                build();
                activeScene = name;
                sceneBuilt?.Invoke(built.ToArray());
            }
            finally { loading = false; }
            foreach (GameObject go in built.ToArray()) if (go.transform.parent == null) Refresh(go);
            built.Clear();
            return true;
        }

        /// <summary>Scene side: makes a built object and its children a prefab, an asset outside the scene that Instantiate copies.</summary>
        public static GameObject MakePrefab(GameObject root)
        {
            foreach (Transform t in root.transform.Subtree())
            {
                t.gameObject.asset = true;
                objects.Remove(t.gameObject);
            }
            return root;
        }

        public static bool IsPrefab(GameObject go) { return go.asset; }

        internal static void RequestScene(string name, AsyncOperation op)
        {
            pendingScene = name;
            pendingOperation = op;
        }

        /// <summary>One fixed frame: pointer, Start, Update, Invoke, coroutines, destroys, scene load.</summary>
        public static void Frame()
        {
            // Start and Update are the only per-frame messages this loop sends; Unity's player
            // loop also sends FixedUpdate and LateUpdate, which this loop does not call.
            Time.Advance();
            Input.Dispatch();
            foreach (MonoBehaviour b in Behaviours()) if (b.live && !b.started) RunStart(b);
            foreach (MonoBehaviour b in Behaviours()) if (b.live && b.started) Call(b, "Update", null, false);
            RunTimers();
            RunCoroutines();
            foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
            destroyQueue.Clear();
            Input.EndFrame();
            // A requested scene with no builder only logs and keeps the current scene, and its
            // operation is still marked done, whereas Unity reports an error for a scene that is
            // not in the build.
            if (pendingScene != null)
            {
                string scene = pendingScene;
                AsyncOperation op = pendingOperation;
                pendingScene = null;
                if (!LoadScene(scene)) Debug.Log("scene " + scene + ": no builder yet, staying in " + activeScene);
                if (op != null) op.isDone = true;
            }
        }

        static MonoBehaviour[] Behaviours()
        {
            return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        }

        static void RunStart(MonoBehaviour b)
        {
            b.started = true;
            MethodInfo m = Method(b.GetType(), "Start", 0);
            if (m == null) return;
            object result = Invoke(b, m, null);
            if (result is IEnumerator routine) StartCoroutine(b, routine, null);
        }

        /// <summary>Wakes, enables and disables the components below an object after its activity or a component changed.</summary>
        internal static void Refresh(GameObject root)
        {
            if (loading || cloning || root == null || root.destroyed) return;
            foreach (Transform t in root.transform.Subtree())
            {
                GameObject go = t.gameObject;
                bool active = go.activeInHierarchy;
                foreach (Component c in go.components.ToArray())
                {
                    if (c.destroyed || go.destroyed) continue;
                    if (active && !c.awoken)
                    {
                        c.awoken = true;
                        if (c is MonoBehaviour) Call(c, "Awake", null, false);
                    }
                    if (!(c is Behaviour b)) continue;
                    bool want = active && b.enabledValue && !c.destroyed;
                    if (want && !b.live)
                    {
                        b.live = true;
                        if (b is MonoBehaviour) Call(b, "OnEnable", null, false);
                    }
                    else if (!want && b.live)
                    {
                        b.live = false;
                        if (b is MonoBehaviour) Call(b, "OnDisable", null, false);
                    }
                    if (!active) StopCoroutines(co => co.owner == c);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go) DestroyObjects(new[] { go });
            else if (obj is Component c)
            {
                if (c is Behaviour b && b.live) { b.live = false; if (b is MonoBehaviour) Call(b, "OnDisable", null, false); }
                if (c.awoken && c is MonoBehaviour) Call(c, "OnDestroy", null, false);
                c.owner.components.Remove(c);
                Forget(c);
            }
            else obj.destroyed = true;
        }

        /// <summary>Every object below the roots is disabled first, then destroyed, so OnDisable still finds the others.</summary>
        static void DestroyObjects(GameObject[] roots)
        {
            Transform[] all = roots.SelectMany(r => r.transform.Subtree()).ToArray();
            foreach (Transform t in all)
                foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToArray())
                    if (b.live) { b.live = false; if (b is MonoBehaviour) Call(b, "OnDisable", null, false); }
            foreach (Transform t in all)
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c.awoken && c is MonoBehaviour) Call(c, "OnDestroy", null, false);
            foreach (GameObject root in roots)
            {
                root.transform.parentValue?.children.Remove(root.transform);
                root.transform.parentValue = null;
            }
            foreach (Transform t in all)
            {
                t.gameObject.destroyed = true;
                objects.Remove(t.gameObject);
                foreach (Component c in t.gameObject.components) Forget(c);
            }
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            StopCoroutines(co => co.owner == c);
            invokes.RemoveAll(i => i.owner == c);
        }

        internal static MethodInfo Method(Type type, string name, int args)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>Calls a message method by name, private ones too; returns whether the component had it.</summary>
        internal static bool Call(Component target, string name, object[] args, bool fallbackToNoArgs)
        {
            args = args ?? Array.Empty<object>();
            MethodInfo m = Method(target.GetType(), name, args.Length);
            if (m == null && fallbackToNoArgs && args.Length > 0) { m = Method(target.GetType(), name, 0); args = Array.Empty<object>(); }
            if (m == null) return false;
            object result = Invoke(target, m, args);
            if (result is IEnumerator routine && target is MonoBehaviour mb && mb.gameObject.activeInHierarchy) StartCoroutine(mb, routine, null);
            return true;
        }

        static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return null;
        }


        internal static void Schedule(double time, Action action) { timers.Add(new KeyValuePair<double, Action>(time, action)); }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new InvokeCall { owner = owner, method = method, time = Time.exact + time, repeat = repeat });
        }

        static void RunTimers()
        {
            foreach (InvokeCall call in invokes.ToArray())
            {
                if (call.time > Time.exact + 1e-4 || !invokes.Contains(call)) continue;
                if (call.repeat > 0f) call.time += call.repeat; else invokes.Remove(call);
                // When the named method is not found, Call just returns false and the call is
                // dropped without a message, whereas Unity logs an error when an Invoke target
                // cannot be called.
                if (call.owner) Call(call.owner, call.method, null, false);
            }
            foreach (var timer in timers.ToArray())
            {
                if (timer.Key > Time.exact + 1e-4) continue;
                timers.Remove(timer);
                try { timer.Value(); } catch (Exception e) { Debug.LogException(e); }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            var co = new Coroutine { owner = owner, routine = routine, method = method };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(Predicate<Coroutine> match)
        {
            foreach (Coroutine co in coroutines.Where(c => match(c)).ToArray()) { co.done = true; coroutines.Remove(co); }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done || !coroutines.Contains(co)) continue;
                if (!co.owner || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
                if (co.Ready()) Step(co);
            }
        }

        static void Step(Coroutine co)
        {
            co.lastFrame = Time.frameCount;
            while (!co.done && co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); break; }
                if (!more) { co.stack.Pop(); if (co.stack.Count == 0) break; continue; }
                object wait = top.Current;
                if (wait is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.Wait(wait);
                return;
            }
            co.done = true;
            coroutines.Remove(co);
        }
    }

    internal sealed class InvokeCall
    {
        public MonoBehaviour owner;
        public string method;
        public double time;
        public float repeat;
    }
}
