// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and the object life cycle
// (Awake/OnEnable/Start/OnDisable/OnDestroy, SetActive, deferred Destroy, DontDestroyOnLoad, by-name messages,
// Invoke and coroutines). The frame loop that drives them is Player (Player.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public class Object
    {
        static int s_nextId;
        internal int m_id = ++s_nextId;
        internal bool m_destroyed;
        string m_name;

        public virtual string name { get { return m_name ?? ""; } set { m_name = value; } }
        public HideFlags hideFlags { get; set; }
        /// <summary>After Instantiate made a memberwise copy of a non-GameObject object: unshare mutable state.</summary>
        internal virtual void OnCloned() { }
        public int GetInstanceID() { return m_id; }
        public override int GetHashCode() { return m_id; }
        public override bool Equals(object o) { return Same(this, o as Object) && (o == null || o is Object); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool Same(Object a, Object b)
        {
            bool an = (object)a == null || a.m_destroyed, bn = (object)b == null || b.m_destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator ==(Object a, Object b) { return Same(a, b); }
        public static bool operator !=(Object a, Object b) { return !Same(a, b); }
        public static implicit operator bool(Object o) { return (object)o != null && !o.m_destroyed; }

        public static Object Instantiate(Object original) { return Cloner.Instantiate(original, false, Vector3.zero, Quaternion.identity); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Instantiate(original, true, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (obj) Player.QueueDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored, and nothing separates assets from scene objects, so
        /// any live object is destroyed. Unity refuses to destroy an asset unless the flag is true,
        /// and logs an error instead.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (obj) Player.DestroyNow(obj); }
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component c ? c.gameObject : null);
            if (go) go.transform.root.gameObject.m_dontDestroy = true;
        }
        public static Object FindObjectOfType(Type type) { var a = FindObjectsOfType(type); return a.Length > 0 ? a[0] : null; }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type) { return Player.FindAll(type, false); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
        /// <summary>
        /// Returns only the first match, as a single Object. Unity's FindSceneObjectsOfType returns
        /// an array of every scene object of the type.
        /// </summary>
        public static Object FindSceneObjectsOfType(Type type) { return FindObjectOfType(type); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_activeSelf = true;
        internal bool m_inScene;
        internal bool m_dontDestroy;
        string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true) { foreach (var t in components) AddComponent(t); }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            m_inScene = inScene;
            m_transform = new Transform();
            m_transform.m_go = this;
            m_components.Add(m_transform);
            if (inScene) Player.s_objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return m_transform; } }
        /// <summary>
        /// Any value is stored as given. Unity logs an error for a layer outside 0 to 31.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted, and null becomes "Untagged". Unity throws when the tag is not
        /// defined in its tag list.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
        public bool CompareTag(string t) { return m_tag == t; }
        public bool isStatic { get; set; }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy { get { return m_inScene && ActiveChain; } }
        internal bool ActiveChain { get { for (var t = m_transform; t != null; t = t.m_parent) if (!t.m_go.m_activeSelf) return false; return true; } }
        [Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        [Obsolete] public void SetActiveRecursively(bool state) { foreach (var t in transform.SelfAndDescendants()) t.gameObject.SetActive(state); }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            bool was = activeInHierarchy;
            m_activeSelf = value;
            if (was != activeInHierarchy) Player.ActivationChanged(this, !was);
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            if (type == typeof(Transform)) return m_transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_go = this;
            m_components.Add(c);
            if (activeInHierarchy) Player.AwakeAndEnable(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(string className) { var t = Player.FindType(className); return t == null ? null : AddComponent(t); }

        public Component GetComponent(Type type)
        {
            foreach (var c in m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { foreach (var c in m_components) if (!c.m_destroyed && c is T t) return t; return default(T); }
        public Component GetComponent(string type)
        {
            foreach (var c in m_components) if (!c.m_destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public Component[] GetComponents(Type type) { return m_components.FindAll(c => !c.m_destroyed && type.IsInstanceOfType(c)).ToArray(); }
        public T[] GetComponents<T>() { var l = new List<T>(); foreach (var c in m_components) if (!c.m_destroyed && c is T t) l.Add(t); return l.ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            foreach (var t in m_transform.SelfAndDescendants())
                if (includeInactive || t.m_go.ActiveChain) { var c = t.m_go.GetComponent(type); if (c != null) return c; }
            return null;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { object c = GetComponentInChildren(typeof(T), includeInactive); return c == null ? default(T) : (T)c; }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var l = new List<Component>();
            foreach (var t in m_transform.SelfAndDescendants())
                if (includeInactive || t.m_go.ActiveChain) l.AddRange(t.m_go.GetComponents(type));
            return l.ToArray();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { result.Clear(); result.AddRange(GetComponentsInChildren<T>(includeInactive)); }
        public Component GetComponentInParent(Type type)
        {
            for (var t = m_transform; t != null; t = t.m_parent) if (t.m_go.ActiveChain) { var c = t.m_go.GetComponent(type); if (c != null) return c; }
            return null;
        }
        public T GetComponentInParent<T>() { object c = GetComponentInParent(typeof(T)); return c == null ? default(T) : (T)c; }
        public Component[] GetComponentsInParent(Type type, bool includeInactive = false)
        {
            var l = new List<Component>();
            for (var t = m_transform; t != null; t = t.m_parent) if (includeInactive || t.m_go.ActiveChain) l.AddRange(t.m_go.GetComponents(type));
            return l.ToArray();
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return Array.ConvertAll(GetComponentsInParent(typeof(T), includeInactive), c => (T)(object)c); }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            for (var t = m_transform; t != null; t = t.m_parent) any |= Messages.Send(t.m_go, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, object value) { BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool any = false;
            foreach (var t in m_transform.SelfAndDescendants()) any |= Messages.Send(t.m_go, methodName, parameter);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        // Unity 4 shortcuts.
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

        public static GameObject Find(string name) { return Player.FindGameObject(name); }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) { var a = FindGameObjectsWithTag(tag); return a.Length > 0 ? a[0] : null; }
        /// <summary>
        /// A tag that no object carries gives an empty array here. Unity throws for a tag that is
        /// not defined in its tag list.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Player.s_objects.FindAll(g => !g.m_destroyed && g.activeInHierarchy && g.m_tag == tag).ToArray();
        }
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>(); go.AddComponent<MeshRenderer>();
            // No mesh or material is assigned here, and the colliders differ from Unity's. In
            // Unity a cylinder gets a CapsuleCollider and a plane or quad gets a MeshCollider,
            // while here all three get a BoxCollider.
            if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider>();
            else if (type == PrimitiveType.Capsule) go.AddComponent<CapsuleCollider>();
            else go.AddComponent<BoxCollider>();
            return go;
        }
    }

    public class Component : Object
    {
        internal GameObject m_go;
        public GameObject gameObject { get { return m_go; } }
        public Transform transform { get { return m_go == null ? null : m_go.m_transform; } }
        public override string name { get { return m_go == null ? base.name : m_go.name; } set { if (m_go != null) m_go.name = value; else base.name = value; } }
        public string tag { get { return m_go.tag; } set { m_go.tag = value; } }
        public bool CompareTag(string t) { return m_go.CompareTag(t); }

        public Component GetComponent(Type type) { return m_go.GetComponent(type); }
        public T GetComponent<T>() { return m_go.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_go.GetComponent(type); }
        public Component[] GetComponents(Type type) { return m_go.GetComponents(type); }
        public T[] GetComponents<T>() { return m_go.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { m_go.GetComponents(results); }
        public Component GetComponentInChildren(Type t) { return m_go.GetComponentInChildren(t); }
        public Component GetComponentInChildren(Type t, bool includeInactive) { return m_go.GetComponentInChildren(t, includeInactive); }
        public T GetComponentInChildren<T>() { return m_go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_go.GetComponentInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type t) { return m_go.GetComponentsInChildren(t); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return m_go.GetComponentsInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_go.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { m_go.GetComponentsInChildren(includeInactive, result); }
        public Component GetComponentInParent(Type t) { return m_go.GetComponentInParent(t); }
        public T GetComponentInParent<T>() { return m_go.GetComponentInParent<T>(); }
        public Component[] GetComponentsInParent(Type t, bool includeInactive = false) { return m_go.GetComponentsInParent(t, includeInactive); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return m_go.GetComponentsInParent<T>(includeInactive); }

        public void SendMessage(string m) { m_go.SendMessage(m); }
        public void SendMessage(string m, object v) { m_go.SendMessage(m, v); }
        public void SendMessage(string m, SendMessageOptions o) { m_go.SendMessage(m, o); }
        public void SendMessage(string m, object v, SendMessageOptions o) { m_go.SendMessage(m, v, o); }
        public void SendMessageUpwards(string m) { m_go.SendMessageUpwards(m); }
        public void SendMessageUpwards(string m, object v) { m_go.SendMessageUpwards(m, v); }
        public void SendMessageUpwards(string m, SendMessageOptions o) { m_go.SendMessageUpwards(m, o); }
        public void SendMessageUpwards(string m, object v, SendMessageOptions o) { m_go.SendMessageUpwards(m, v, o); }
        public void BroadcastMessage(string m) { m_go.BroadcastMessage(m); }
        public void BroadcastMessage(string m, object v) { m_go.BroadcastMessage(m, v); }
        public void BroadcastMessage(string m, SendMessageOptions o) { m_go.BroadcastMessage(m, o); }
        public void BroadcastMessage(string m, object v, SendMessageOptions o) { m_go.BroadcastMessage(m, v, o); }

        public Renderer renderer { get { return m_go.renderer; } }
        public Collider collider { get { return m_go.collider; } }
        public Camera camera { get { return m_go.camera; } }
        public AudioSource audio { get { return m_go.audio; } }
        public Animation animation { get { return m_go.animation; } }
        public Rigidbody rigidbody { get { return m_go.rigidbody; } }
        public Light light { get { return m_go.light; } }
        public ParticleSystem particleSystem { get { return m_go.particleSystem; } }

        // Built-in components that do per-frame work (NavMeshAgent, Animation, AudioSource) override this.
        internal virtual void EngineUpdate() { }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb && m_go != null && m_go.activeInHierarchy && !m_destroyed) Player.EnabledChanged(mb);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && m_go != null && m_go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started, m_onEnabled;
        public bool useGUILayout { get; set; } = true;
        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Coroutines.Start(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Messages.Find(GetType(), methodName, value);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var r = Messages.Call(this, m, value) as IEnumerator;
            return r == null ? null : Coroutines.Start(this, r, methodName);
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public void StopCoroutine(string methodName) { Coroutines.Stop(this, c => c.m_methodName == methodName); }
        public void StopCoroutine(IEnumerator routine) { Coroutines.Stop(this, c => c.m_routine == routine); }
        public void StopCoroutine(Coroutine routine) { Coroutines.Stop(this, c => c == routine); }
        public void StopAllCoroutines() { Coroutines.Stop(this, c => true); }

        public void Invoke(string methodName, float time) { Player.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Player.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Player.s_invokes.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string methodName) { Player.s_invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
        public bool IsInvoking() { return Player.s_invokes.Exists(i => i.owner == this); }
        public bool IsInvoking(string methodName) { return Player.s_invokes.Exists(i => i.owner == this && i.method == methodName); }
    }

    /// <summary>By-name method calls (messages, Invoke): public and private methods of the class and its bases.</summary>
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> s_cache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] All(Type type, string name)
        {
            MethodInfo[] r;
            if (s_cache.TryGetValue((type, name), out r)) return r;
            var l = new List<MethodInfo>();
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1 && !l.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition())) l.Add(m);
            r = l.ToArray();
            s_cache[(type, name)] = r;
            return r;
        }

        /// <summary>The method to call for a message with this argument: one taking the argument, else one taking none.</summary>
        internal static MethodInfo Find(Type type, string name, object value)
        {
            MethodInfo none = null, any = null;
            foreach (var m in All(type, name))
            {
                var ps = m.GetParameters();
                if (ps.Length == 0) { none = none ?? m; continue; }
                var pt = ps[0].ParameterType;
                if (value == null ? !pt.IsValueType : pt.IsInstanceOfType(value)) return m;
                any = any ?? m;
            }
            if (none != null) return none;
            return value == null ? any : null;
        }

        internal static object Call(Object target, MethodInfo m, object value)
        {
            try
            {
                var ps = m.GetParameters();
                object[] args = ps.Length == 0 ? null : new object[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        /// <summary>Calls a message on one behaviour; a returned IEnumerator runs as a coroutine. False if it has no such method.</summary>
        internal static bool Invoke(MonoBehaviour mb, string name, object value)
        {
            var m = Find(mb.GetType(), name, value);
            if (m == null) return false;
            var r = Call(mb, m, value);
            if (r is IEnumerator e && mb.gameObject != null && mb.gameObject.activeInHierarchy) Coroutines.Start(mb, e, null);
            return true;
        }

        /// <summary>Calls a no-argument message on any object that has it (ScriptableObject).</summary>
        internal static void CallOn(object target, string name)
        {
            for (var t = target.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { try { m.Invoke(target, null); } catch (TargetInvocationException e) { Debug.LogException(e.InnerException); } return; }
            }
        }

        internal static bool Send(GameObject go, string name, object value)
        {
            if (go == null || go.m_destroyed || !go.activeInHierarchy) return false;
            bool any = false;
            foreach (var c in go.m_components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_destroyed) any |= Invoke(mb, name, value);
            return any;
        }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float m_Seconds; public WaitForSeconds(float seconds) { m_Seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// Coroutines.Ready has no case for this wait, so a coroutine that yields it resumes on the
    /// next frame, as after yield return null. In Unity it resumes after the next FixedUpdate.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal string m_methodName;
        internal object m_wait;
        internal int m_resumeFrame;
        internal float m_resumeTime;
        internal bool m_done;
    }

    /// <summary>Coroutine scheduler: a coroutine runs to its first yield inside StartCoroutine, then resumes in Player.Frame.</summary>
    internal static class Coroutines
    {
        internal static readonly List<Coroutine> s_all = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.gameObject == null || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_owner = owner, m_routine = routine, m_methodName = methodName };
            s_all.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            bool more;
            try { more = co.m_routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more || co.m_done)
            {
                co.m_done = true; s_all.Remove(co);
                // A coroutine waiting on this one resumes in the same frame, as in Unity.
                foreach (var p in s_all.ToArray())
                    if (p.m_wait == (object)co && !p.m_done && !p.m_owner.m_destroyed && p.m_owner.gameObject.activeInHierarchy) Step(p);
                return;
            }
            object y = co.m_routine.Current;
            co.m_resumeFrame = Time.frameCount + 1;
            if (y is WaitForSeconds ws) co.m_resumeTime = Time.time + ws.m_Seconds;
            if (y is IEnumerator nested) y = Start(co.m_owner, nested, null);
            co.m_wait = y;
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.m_wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (Time.frameCount < co.m_resumeFrame) return false;
            if (w is WaitForSeconds) return Time.time >= co.m_resumeTime;
            if (w is Coroutine c) return c.m_done;
            if (w is WWW www) return www.isDone;
            if (w is AsyncOperation op) return op.isDone;
            return true;
        }

        /// <summary>Resumes every waiting coroutine whose wait is over (endOfFrame: the WaitForEndOfFrame ones).</summary>
        internal static void Run(bool endOfFrame)
        {
            foreach (var co in s_all.ToArray())
            {
                if (co.m_done) continue;
                var go = co.m_owner.gameObject;
                if (co.m_owner.m_destroyed || go == null || !go.activeInHierarchy) { co.m_done = true; s_all.Remove(co); continue; }
                if (Ready(co, endOfFrame)) Step(co);
            }
        }

        internal static void WaitForDownloads()
        {
            foreach (var co in s_all.ToArray()) if (!co.m_done && co.m_wait is WWW w && !w.isDone) w.WaitUntilDone();
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (var co in s_all.ToArray()) if (co.m_owner == (object)owner && match(co)) { co.m_done = true; s_all.Remove(co); }
        }
    }
}
