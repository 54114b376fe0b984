// Stand-in for the Unity engine's core (namespace UnityEngine), not the engine itself: plain objects,
// components, behaviours and a frame loop that calls their messages by name, as shared/DESIGN.md sets out.
// Only what the game's scripts and the player call is here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>The host side: the scene, the frame loop and the log that the player prints.</summary>
    public static class Engine
    {
        public static Action<string> Log;
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string loadedLevel;
        public static bool quit;
        internal static double clock;
        internal static string pendingLevel;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly Dictionary<Object, double> destroys = new Dictionary<Object, double>();
        static readonly Dictionary<Object, (Func<bool> now, bool before, string name)> watched = new Dictionary<Object, (Func<bool>, bool, string)>();

        /// <summary>Empties the scene and sets every stand-in back to how a fresh start finds it.</summary>
        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); watched.Clear(); Scenes.Clear();
            Physics.touching.Clear();
            clock = 0; pendingLevel = null; loadedLevel = null; quit = false;
            Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
            Application.targetFrameRate = -1;
            Input.Reset();
            Screen.width = 960; Screen.height = 640; Screen.orientation = ScreenOrientation.LandscapeLeft;
            iPhoneSettings.generation = iPhoneGeneration.Unknown;
            AdMobAndroid.bannerUp = false;
            EtceteraAndroid.alertButtons = null;
            EtceteraAndroidManager.alertButtonClickedEvent = null;
            IABAndroid.Reset();
        }

        /// <summary>Removes every object not kept across loads and builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            foreach (var g in objects.Where(o => o.transform.parent == null && !o.keptOnLoad).ToList())
                g.Remove(false);
            Scenes[name]();
            watched.Clear();
            loadedLevel = name;
            Print("scene " + name);
            foreach (var g in objects.ToList()) g.Awaken();
        }

        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Runs frames for the given seconds of game time.</summary>
        public static void Run(float seconds)
        {
            double end = clock + seconds - 1e-6;
            while (clock < end && !quit) Frame();
        }

        /// <summary>One frame, in the engine's order of messages; a button pressed in it acts with the Updates.</summary>
        public static void Frame(Action press = null)
        {
            Time.deltaTime = Time.timeScale / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
            clock += Time.deltaTime;
            Time.frameCount++;
            var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in live) if (!b.started && b.isActiveAndEnabled) { b.started = true; Send(b, "Start"); }
            // FixedUpdate runs exactly once per frame here, unlike Unity, which runs it on its own
            // fixed timestep, zero or more times per frame.
            foreach (var b in live) if (b.started && b.isActiveAndEnabled) Send(b, "FixedUpdate");
            foreach (var b in live) if (b.started && b.isActiveAndEnabled) Send(b, "Update");
            press?.Invoke();
            foreach (var c in coroutines.ToList()) c.Resume();
            foreach (var i in invokes.ToList())
                if (clock + 1e-6 >= i.next)
                {
                    i.next += i.rate;
                    Send(i.owner, i.method);
                }
            foreach (var b in live) if (b.started && b.isActiveAndEnabled) Send(b, "LateUpdate");
            foreach (var g in objects.Where(o => o.activeInHierarchy).ToList())
                g.GetComponent<Animation>()?.Step(Time.deltaTime);
            Physics.Triggers();
            foreach (var d in destroys.Where(d => clock + 1e-6 >= d.Value).ToList())
            {
                destroys.Remove(d.Key);
                if (d.Key is GameObject g) g.Remove(true);
                else if (d.Key is Component c && c.gameObject != null) { c.gameObject.components.Remove(c); c.destroyed = true; }
            }
            foreach (var w in watched.ToList())
                if (!w.Key.destroyed && w.Value.now() != w.Value.before)
                    Print((w.Value.before ? "hidden " : "shown ") + w.Value.name);
            watched.Clear();
            if (pendingLevel != null) { var level = pendingLevel; pendingLevel = null; LoadScene(level); }
        }

        /// <summary>Calls a message method by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Send(Component target, string method)
        {
            // Only a method with no parameters matches, so a message method that takes an
            // argument, as Unity allows, is never called.
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null) return;
            object result;
            try { result = m.Invoke(target, null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine && target is MonoBehaviour b) b.StartCoroutine(routine);
        }

        /// <summary>Notes what a player sees of an object before it changes; the frame's end prints the change.</summary>
        internal static void Watch(Object key, Func<bool> visible, string name)
        {
            if (!watched.ContainsKey(key)) watched[key] = (visible, visible(), name);
        }

        internal static void Print(string line) => Log?.Invoke(line);
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Null(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => Null(a) || Null(b) ? Null(a) && Null(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Null(o);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be cloned here, and a component throws InvalidCastException.
            // Unity accepts a component and clones its whole GameObject.
            var clone = ((GameObject)original).Clone(null);
            clone.name = original.name + "(Clone)";
            clone.Enter();
            Engine.Print("made " + clone.name);
            clone.Awaken();
            return clone;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = (GameObject)Instantiate(original);
            clone.transform.position = position;
            clone.transform.eulerAngles = rotation.eulerAngles;
            return clone;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0);

        /// <summary>The object goes at the end of the frame once the delay has passed; the earliest call counts.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj == null) return;
            double due = Engine.clock + t;
            if (!Engine.destroys.TryGetValue(obj, out var was) || due < was) Engine.destroys[obj] = due;
        }

        /// <summary>
        /// Unity also accepts a component here and keeps its GameObject, while this stub throws on
        /// anything but a GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).keptOnLoad = true;
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, keptOnLoad, inScene;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) { this.inScene = true; Engine.objects.Add(this); }
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable is sent when a component is added here, unlike Unity, which
            // calls Awake at once on an active object.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Camera camera => GetComponent<Camera>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public void SetActiveRecursively(bool state)
        {
            Engine.Watch(this, () => activeInHierarchy, name);
            foreach (var g in Tree()) g.activeSelf = state;
            if (inScene && state) Awaken();
        }

        /// <summary>Calls a method by name on each behaviour of the object, as a button does.</summary>
        public void SendMessage(string method)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, method);
        }

        /// <summary>
        /// Only whole names match here, while Unity's Find also takes a path with slashes.
        /// </summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

        internal IEnumerable<GameObject> Tree() =>
            new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));

        internal GameObject Clone(Transform parent)
        {
            var g = new GameObject(name, false) { tag = tag, activeSelf = activeSelf };
            g.transform.CopyFrom(transform, parent);
            foreach (var c in components.Where(c => !(c is Transform))) g.components.Add(c.CloneFor(g));
            foreach (var child in transform.children) child.gameObject.Clone(g.transform);
            return g;
        }

        internal void Enter()
        {
            foreach (var g in Tree()) { g.inScene = true; Engine.objects.Add(g); }
        }

        /// <summary>Awake, once, for each behaviour that is in the scene and active.</summary>
        internal void Awaken()
        {
            foreach (var b in Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (!b.awoken) { b.awoken = true; Engine.Send(b, "Awake"); }
        }

        internal void Remove(bool print)
        {
            if (destroyed) return;
            transform.parent?.children.Remove(transform);
            foreach (var g in Tree().ToList())
            {
                g.destroyed = true;
                Engine.objects.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
            }
            Engine.coroutines.RemoveAll(c => c.owner.destroyed);
            Engine.invokes.RemoveAll(i => i.owner.destroyed);
            if (print) Engine.Print("removed " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Camera camera => gameObject.camera;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public GUIText guiText => gameObject.GetComponent<GUIText>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);

        internal virtual Component CloneFor(GameObject g)
        {
            // This is a memberwise copy, so lists and arrays stay shared with the original, and
            // references to objects inside the copied tree still point at the original's. Unity
            // copies serialized fields and remaps such references to the clone.
            var c = (Component)MemberwiseClone();
            c.gameObject = g;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && !destroyed && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal override Component CloneFor(GameObject g)
        {
            var b = (MonoBehaviour)base.CloneFor(g);
            b.awoken = b.started = false;
            return b;
        }

        /// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            c.Step();
            if (!c.done) Engine.coroutines.Add(c);
            return c;
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Invocation { owner = this, method = methodName, next = Engine.clock + time, rate = repeatRate });

        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

        public static void print(object message) => Debug.Log(message);
    }

    internal sealed class Invocation
    {
        internal MonoBehaviour owner;
        internal string method;
        internal double next;
        internal float rate;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        object waitFor;
        double until;
        int yieldedFrame;

        internal void Step()
        {
            if (!routine.MoveNext()) { done = true; return; }
            waitFor = routine.Current;
            yieldedFrame = Time.frameCount;
            if (waitFor is WaitForSeconds w) until = Engine.clock + w.seconds;
        }

        /// <summary>Goes on from the last yield once what it waits for has come, never in the frame it yielded.</summary>
        internal void Resume()
        {
            if (done || Time.frameCount <= yieldedFrame) return;
            if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; Engine.coroutines.Remove(this); return; }
            if (waitFor is WaitForSeconds && Engine.clock + 1e-6 < until) return;
            if (waitFor is Coroutine inner && !inner.done) return;
            Step();
            if (done) Engine.coroutines.Remove(this);
        }
    }

    /// <summary>Plain transforms: a child's position and angles are its parent's plus its own.</summary>
    public sealed class Transform : Component
    {
        Vector3 local, localAngles, scale = Vector3.one;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get => local; set => local = value; }
        public Vector3 localScale { get => scale; set => scale = value; }
        public Vector3 localEulerAngles { get => Normal(localAngles); set => localAngles = value; }

        public Vector3 position
        {
            // Parent rotation and scale are ignored here: world position is the parent's position
            // plus the local one, where Unity rotates and scales the local offset by the parent.
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }

        public Vector3 eulerAngles
        {
            // Angles are simply added rather than composed as rotations, which agrees with Unity
            // only when all the rotations turn about one axis.
            get => Normal(parentTransform == null ? localAngles : parentTransform.eulerAngles + localAngles);
            set => localAngles = parentTransform == null ? value : value - parentTransform.eulerAngles;
        }

        /// <summary>A new parent keeps the world position and angles, as in the engine.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var p = position; var e = eulerAngles;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p; eulerAngles = e;
            }
        }

        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
                if ((t = t.children.FirstOrDefault(c => c.gameObject.name == part)) == null) return null;
            return t;
        }

        internal void CopyFrom(Transform t, Transform newParent)
        {
            local = t.local; localAngles = t.localAngles; scale = t.scale;
            parentTransform = newParent;
            newParent?.children.Add(this);
        }

        static Vector3 Normal(Vector3 a) => new Vector3(Mathf.Repeat(a.x, 360), Mathf.Repeat(a.y, 360), Mathf.Repeat(a.z, 360));
    }
}
