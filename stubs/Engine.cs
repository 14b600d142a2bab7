// Stand-in for the Unity engine's core (UnityEngine): objects, game objects, components, behaviours,
// coroutines, scenes and the frame loop. It is not Unity; it keeps only the rules that the game's
// scripts rely on, and gives the host what it needs to register scenes, run frames and print.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps scripts' objects, components and behaviours in static lists and calls script methods
    /// by name through reflection, one 1/60 s frame per host call. Unlike Unity, nothing in this
    /// file sends OnEnable, OnDisable, LateUpdate or OnDestroy.
    /// </summary>
    public class Object
    {
        string _name;
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        /// <summary> Unity's rule: a destroyed object compares equal to null. </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        /// <summary>
        /// Unlike Unity, whose Equals treats a destroyed object as equal to null just as == does,
        /// this compares references only.
        /// </summary>
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) => Engine.Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
        /// <summary>
        /// Unity warns and keeps nothing when the target is not on a root object; this stub marks
        /// the root of the target's hierarchy as kept instead.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            go.transform.root.gameObject.kept = true;
        }

        public static Object Instantiate(Object original) => Engine.Copy(original, null);
        /// <summary>
        /// The rotation argument is ignored; Unity gives the copy that rotation.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Copy(original, position);

        public static T FindObjectOfType<T>() where T : Object => (T)Engine.Find(typeof(T)).FirstOrDefault();
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Engine.Find(type).ToArray();
            var array = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, array, found.Length);
            return array;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept, inWorld = true;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && inWorld && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Unity sends OnDisable or OnEnable here; this stub only drops the coroutines of scripts
        /// that are now inactive.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (!value) Engine.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
        }

        public bool CompareTag(string t) => tag == t;

        public T AddComponent<T>() where T : Component => (T)AddComponent(Activator.CreateInstance<T>());
        public Component AddComponent(Type componentType) => AddComponent((Component)Activator.CreateInstance(componentType));
        internal Component AddComponent(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && inWorld)
            {
                Engine.behaviours.Add(mb);
                Engine.Call(mb, "Awake");
            }
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in transform.children)
            {
                var found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default;
        }

        public void SendMessage(string methodName) => SendMessage(methodName, null);
        /// <summary>
        /// Unity's default requires a receiver and logs an error when no script has the method;
        /// this stub stays silent, and SendMessageUpwards ignores its options.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var mb in components.OfType<MonoBehaviour>().ToList()) Engine.Call(mb, methodName, value);
        }
        public void SendMessageUpwards(string methodName) => SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            for (var t = transform; t != null; t = t.parent) t.gameObject.SendMessage(methodName, value);
        }

        /// <summary>
        /// Matches the whole name only; Unity also takes a slash-separated path.
        /// </summary>
        public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
        /// <summary>
        /// A tag that is not defined gives null or an empty array in this stub, unlike Unity, which
        /// throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag => gameObject.tag;
        public bool CompareTag(string t) => gameObject.CompareTag(t);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
    }

    public class Transform : Component
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // World position here is the sum of local positions; Unity also applies each parent's
            // rotation and scale.
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }
        public Transform parent { get => _parent; set => SetParent(value); }
        public Transform root => _parent == null ? this : _parent.root;
        public int childCount => children.Count;

        /// <summary> Keeps the world position, as Unity's SetParent does by default. </summary>
        public void SetParent(Transform p)
        {
            var world = position;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            position = world;
        }
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Searches direct children by exact name only; Unity also follows a slash-separated path.
        /// </summary>
        public Transform Find(string n) => children.FirstOrDefault(c => c.name == n);
        /// <summary>
        /// Ignores rotation; Unity's Translate moves in the object's own space by default.
        /// </summary>
        public void Translate(Vector3 translation) => localPosition += translation;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class SerializeField : Attribute { }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
        internal WWW waitFor;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(c);
            Engine.Step(c);
            return c;
        }
        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
        public void StopCoroutine(IEnumerator routine) => Engine.coroutines.RemoveAll(c => c.routine == routine);
    }

    /// <summary>
    /// The world of the stand-in: what the scenes hold, the frame loop, and what the host calls.
    /// </summary>
    public static class Engine
    {
        public const float FrameSeconds = 1f / 60f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        static List<(Object obj, double at)> timed = new List<(Object, double)>();
        static List<Object> doomed = new List<Object>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static int pendingScene = -1;
        static double fixedTime;
        static int frameCount;
        internal static int activeScene;
        internal static string ActiveSceneName => scenes[activeScene].name;

        /// <summary> The lines printed for outside effects (and script errors), in order. </summary>
        public static readonly List<string> Output = new List<string>();
        public static bool QuitRequested;

        public static void Print(string line)
        {
            Output.Add(line);
            Console.WriteLine(line);
        }

        /// <summary> A fresh engine state: no scenes, objects, saved keys, input or service state. </summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) Remove(go);
            timed = new List<(Object, double)>();
            doomed = new List<Object>();
            scenes.Clear();
            pendingScene = -1;
            fixedTime = 0;
            frameCount = 0;
            Output.Clear();
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.DeleteAll();
            QualitySettings.SetQualityLevel(0, true);
            Physics.touching.Clear();
            Social.Reset();
            Random.Source = new System.Random(0);
            admob.Admob.Reset();
            Advertisements.Advertisement.Reset();
        }

        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);
        internal static void RequestLoad(int index) => pendingScene = index;

        /// <summary> Loads a scene at once (the start); scripts load at the end of the frame. </summary>
        public static void LoadScene(int index)
        {
            foreach (var go in objects.Where(g => !g.transform.root.gameObject.kept).ToList()) Remove(go);
            activeScene = index;
            scenes[index].build();
        }

        /// <summary> Takes an object (and its children) out of the scene, to be copied by Instantiate. </summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (var g in Tree(go))
            {
                objects.Remove(g);
                g.inWorld = false;
                behaviours.RemoveAll(b => b.gameObject == (object)g);
            }
            return go;
        }

        public static IEnumerable<GameObject> Objects => objects.Where(g => !g.destroyed).ToList();
        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();
        internal static IEnumerable<Object> Find(Type type) =>
            Live().SelectMany(g => g.components).Where(type.IsInstanceOfType).Cast<Object>();

        static IEnumerable<GameObject> Tree(GameObject go) =>
            new[] { go }.Concat(go.transform.children.SelectMany(c => Tree(c.gameObject)));

        /// <summary> One frame of 1/60 s real time: starts, fixed steps with triggers, updates, coroutines, destroys, scene load. </summary>
        public static void Frame()
        {
            frameCount++;
            float dt = FrameSeconds * Time.timeScale;
            Time.now += dt;
            Time.deltaTime = dt;
            foreach (var b in Running()) StartOnce(b);
            while (fixedTime + Time.fixedDeltaTime <= Time.now)
            {
                fixedTime += Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (var b in Running()) { StartOnce(b); Call(b, "FixedUpdate"); }
                Physics.Step();
            }
            Time.deltaTime = dt;
            // Unity follows Update with LateUpdate; this stub has no such pass.
            foreach (var b in Running()) { StartOnce(b); if (b.isActiveAndEnabled && !b.destroyed) Call(b, "Update"); }
            foreach (var c in coroutines.ToList())
            {
                if (!coroutines.Contains(c)) continue;
                if (c.frame < frameCount && (c.waitFor != null ? c.waitFor.isDone : Time.now >= c.resumeAt)) Step(c);
            }
            foreach (var t in timed.Where(t => t.at <= Time.now).ToList()) { timed.Remove(t); doomed.Add(t.obj); }
            foreach (var o in doomed.ToList()) Kill(o);
            doomed.Clear();
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                LoadScene(index);
            }
        }

        /// <summary> The app loses or regains focus. </summary>
        public static void SetFocus(bool focus)
        {
            foreach (var b in Running())
            {
                Call(b, "OnApplicationPause", !focus);
                Call(b, "OnApplicationFocus", focus);
            }
        }

        static List<MonoBehaviour> Running() => behaviours.Where(b => !b.destroyed && b.isActiveAndEnabled).ToList();

        static void StartOnce(MonoBehaviour b)
        {
            if (b.started || !b.isActiveAndEnabled) return;
            b.started = true;
            Call(b, "Start");
        }

        internal static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); return; }
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Error(c.owner, e); more = false; }
            if (!more) { coroutines.Remove(c); return; }
            c.waitFor = c.routine.Current as WWW;
            c.frame = frameCount;
            c.resumeAt = Time.now + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        /// <summary> Calls a script's method by name; one that takes no parameter is called even when a value is sent. </summary>
        internal static void Call(MonoBehaviour b, string name, object value = null)
        {
            var m = Method(b.GetType(), name);
            if (m == null) return;
            try { m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e) { Error(b, e.InnerException); }
        }

        static void Error(MonoBehaviour b, Exception e) => Print($"error in {b.GetType().Name} on {b.name}: {e.GetType().Name}: {e.Message}");

        internal static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null)) return;
            if (t > 0) timed.Add((obj, Time.now + t));
            else doomed.Add(obj);
        }

        /// <summary>
        /// Unity sends OnDestroy to each script that goes; here scripts are only marked and
        /// dropped.
        /// </summary>
        static void Kill(Object o)
        {
            if (o is GameObject go) Remove(go);
            else if (o is Component c && !c.destroyed)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour mb) Forget(mb);
            }
        }

        static void Remove(GameObject go)
        {
            go.transform.parent?.children.Remove(go.transform);
            foreach (var g in Tree(go).ToList())
            {
                g.destroyed = true;
                objects.Remove(g);
                foreach (var c in g.components)
                {
                    c.destroyed = true;
                    if (c is MonoBehaviour mb) Forget(mb);
                }
            }
        }

        static void Forget(MonoBehaviour mb)
        {
            behaviours.Remove(mb);
            coroutines.RemoveAll(c => c.owner == (object)mb);
        }

        /// <summary> Instantiate: a copy of the object with its children and components in the active scene. </summary>
        internal static Object Copy(Object original, Vector3? position)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(source, null, map);
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
                foreach (var f in Fields(c.GetType()))
                    if (f.GetValue(c) is Object v && map.TryGetValue(v, out var mapped)) f.SetValue(c, mapped);
            if (position.HasValue) copy.transform.position = position.Value;
            // Unity delays Awake on an inactive copy until it is activated; this stub wakes every
            // copied script at once.
            foreach (var mb in map.Values.OfType<MonoBehaviour>()) Call(mb, "Awake");
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag, layer = source.layer, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            foreach (var c in source.components.Skip(1))
            {
                // MemberwiseClone copies every field shallowly, so lists and arrays stay shared
                // with the original; Unity copies serialized fields into new containers.
                var clone = (Component)MemberwiseCopy.Invoke(c, null);
                if (clone is MonoBehaviour mb) mb.started = false;
                clone.gameObject = copy;
                copy.components.Add(clone);
                if (clone is MonoBehaviour m) behaviours.Add(m);
                map[c] = clone;
            }
            if (parent != null) copy.transform.SetParent(parent);
            foreach (var child in source.transform.children.ToList()) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static readonly MethodInfo MemberwiseCopy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != null && type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }
    }
}
