// Stand-in for the Unity engine: AndroidJavaClass / AndroidJavaObject. The Java side is played by plain C# objects.
//
// Host API:
//   AndroidJavaClass.Register(string className, object javaSide)   registers the stand-in for a Java class.
//   new AndroidJavaClass(name) finds it (else AndroidJavaException). GetStatic<T>(name) reads a public field or
//   property of it, CallStatic/CallStatic<T>(name, args) calls a public method of it; AndroidJavaObject.Get/Call
//   do the same on a wrapped object. A T of AndroidJavaObject wraps the returned object (null stays null).
//   The Java side answers the game with AndroidJavaClass.UnitySendMessage(objectName, method, arg), which is
//   GameObject.Find(objectName).SendMessage(method, arg).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    public class AndroidJavaObject : IDisposable
    {
        internal object m_obj;
        internal AndroidJavaObject() { }
        internal AndroidJavaObject(object javaSide) { m_obj = javaSide; }
        /// <summary>Makes a new instance: calls the registered class object's public method "New"(args) if it has one, else its constructor.</summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            var cls = AndroidJavaClass.Lookup(className);
            var t = cls.GetType();
            if (t.GetMethod("New") != null) m_obj = JavaCall(cls, "New", args);
            else
            {
                try { m_obj = Activator.CreateInstance(t, Unwrap(args)); }
                catch (MissingMethodException) { throw new AndroidJavaException("java.lang.NoSuchMethodError: no constructor of " + className); }
            }
        }
        /// <summary>The C# object playing the Java side.</summary>
        public object JavaSide { get { return m_obj; } }
        /// <summary>
        /// Does nothing, whereas Unity's Dispose releases the object's JNI global reference.
        /// </summary>
        public void Dispose() { }
        /// <summary>
        /// Gives IntPtr.Zero here, as GetRawClass does. In Unity both return the live JNI
        /// references of the object and its class.
        /// </summary>
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }

        public void Call(string methodName, params object[] args) { JavaCall(m_obj, methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return Convert<T>(JavaCall(m_obj, methodName, args)); }
        public T Get<T>(string fieldName) { return Convert<T>(JavaGet(m_obj, fieldName)); }
        public void Set<T>(string fieldName, T value) { JavaSet(m_obj, fieldName, value); }
        /// <summary>
        /// Runs any public method of the wrapped object that matches by name and argument count,
        /// whether instance or static. Unity's CallStatic only calls a static method of the
        /// object's Java class.
        /// </summary>
        public void CallStatic(string methodName, params object[] args) { JavaCall(m_obj, methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Convert<T>(JavaCall(m_obj, methodName, args)); }
        public T GetStatic<T>(string fieldName) { return Convert<T>(JavaGet(m_obj, fieldName)); }
        public void SetStatic<T>(string fieldName, T value) { JavaSet(m_obj, fieldName, value); }

        internal static T Convert<T>(object v)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return v == null ? default(T) : (T)(object)(v as AndroidJavaObject ?? new AndroidJavaObject(v));
            if (v == null) return default(T);
            if (v is T t) return t;
            if (v is AndroidJavaObject jo && jo.m_obj is T inner) return inner;
            return (T)System.Convert.ChangeType(v, typeof(T));
        }
        static object[] Unwrap(object[] args)
        {
            if (args == null) return new object[0];
            var r = (object[])args.Clone();
            for (int i = 0; i < r.Length; i++) if (r[i] is AndroidJavaObject jo) r[i] = jo.m_obj;
            return r;
        }
        static Type TypeOf(object target) { return target as Type ?? target.GetType(); }

        internal static object JavaCall(object target, string name, object[] args)
        {
            if (target == null) throw new AndroidJavaException("java.lang.NullPointerException");
            var a = Unwrap(args);
            foreach (var m in TypeOf(target).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                if (m.Name != name) continue;
                var ps = m.GetParameters();
                if (ps.Length != a.Length) continue;
                bool ok = true;
                var conv = new object[a.Length];
                for (int i = 0; i < a.Length && ok; i++)
                {
                    var pt = ps[i].ParameterType;
                    if (a[i] == null) { ok = !pt.IsValueType; continue; }
                    if (pt.IsInstanceOfType(a[i])) conv[i] = a[i];
                    else if (a[i] is IConvertible && (pt.IsPrimitive || pt == typeof(string))) { try { conv[i] = System.Convert.ChangeType(a[i], pt); } catch { ok = false; } }
                    else ok = false;
                }
                if (!ok) continue;
                try { return m.Invoke(m.IsStatic ? null : target, conv); }
                catch (TargetInvocationException e) { throw new AndroidJavaException(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
            }
            throw new AndroidJavaException("java.lang.NoSuchMethodError: no method with name='" + name + "' and " + a.Length + " arguments in " + TypeOf(target).Name);
        }
        internal static object JavaGet(object target, string name)
        {
            if (target == null) throw new AndroidJavaException("java.lang.NullPointerException");
            var t = TypeOf(target);
            const BindingFlags f = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            var fi = t.GetField(name, f);
            if (fi != null) return fi.GetValue(fi.IsStatic ? null : target);
            var pi = t.GetProperty(name, f);
            if (pi != null && pi.CanRead) return pi.GetValue(pi.GetGetMethod().IsStatic ? null : target);
            throw new AndroidJavaException("java.lang.NoSuchFieldError: no field with name='" + name + "' in " + t.Name);
        }
        internal static void JavaSet(object target, string name, object value)
        {
            if (target == null) throw new AndroidJavaException("java.lang.NullPointerException");
            var t = TypeOf(target);
            const BindingFlags f = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
            if (value is AndroidJavaObject jo) value = jo.m_obj;
            var fi = t.GetField(name, f);
            if (fi != null) { fi.SetValue(fi.IsStatic ? null : target, value); return; }
            var pi = t.GetProperty(name, f);
            if (pi != null && pi.CanWrite) { pi.SetValue(pi.GetSetMethod().IsStatic ? null : target, value); return; }
            throw new AndroidJavaException("java.lang.NoSuchFieldError: no field with name='" + name + "' in " + t.Name);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        internal static readonly Dictionary<string, object> s_registry = new Dictionary<string, object>();
        /// <summary>Registers the C# object that stands in for a Java class (a System.Type registers its static members).</summary>
        public static void Register(string className, object javaSide) { s_registry[className] = javaSide; }
        public static void Unregister(string className) { s_registry.Remove(className); }
        internal static object Lookup(string className)
        {
            object o;
            if (className == null || !s_registry.TryGetValue(className.Replace('/', '.'), out o))
                throw new AndroidJavaException("java.lang.ClassNotFoundException: " + className);
            return o;
        }
        public AndroidJavaClass(string className) : base() { m_obj = Lookup(className); }

        /// <summary>What the Java side calls to message the game (UnityPlayer.UnitySendMessage).</summary>
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            // Delivers the message at once on the calling thread, while Unity queues a message
            // sent from Java and hands it to the object on the main thread. A missing object only
            // gives a warning here.
            var go = GameObject.Find(objectName);
            if (go == null) { Debug.LogWarning("UnitySendMessage: object " + objectName + " not found"); return; }
            go.SendMessage(methodName, message ?? "");
        }
    }

    public static class AndroidJNI
    {
        /// <summary>
        /// Returns 0 without attaching anything, as DetachCurrentThread does. Unity attaches the
        /// calling thread to the Java VM.
        /// </summary>
        public static int AttachCurrentThread() { return 0; }
        public static int DetachCurrentThread() { return 0; }
    }
}
