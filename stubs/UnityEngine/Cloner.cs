// Stand-in for the Unity engine: Object.Instantiate. Clones a GameObject tree with its components and their
// serialized fields (public or [SerializeField], not [NonSerialized]; values of serializable types: primitives,
// strings, enums, structs, UnityEngine.Object references, arrays/List<T> of them, [Serializable] classes).
// References to objects inside the cloned tree point to the clones; references outside are kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, bool place, Vector3 pos, Quaternion rot)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = (Object)CloneShallow(original);
                copy.m_id = new Object().m_id;
                copy.name = original.name + "(Clone)";
                copy.m_destroyed = false;
                if (original.GetType().Assembly != typeof(Object).Assembly) CopyFields(original, copy, new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance));
                copy.OnCloned();
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var root = CloneTree(srcGo.transform, null, map);
            root.name = srcGo.name + "(Clone)";
            var rt = root.transform;
            if (place) { rt.localPosition = pos; rt.localRotation = rot; }
            foreach (var kv in map)
                if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
            Player.SetInScene(root, true);
            if (root.activeInHierarchy) Player.ActivationChanged(root, true);
            return map[original];
        }

        static GameObject CloneTree(Transform src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, false);
            map[src.gameObject] = go; map[src] = go.transform;
            go.m_activeSelf = src.gameObject.m_activeSelf;
            go.layer = src.gameObject.layer; go.tag = src.gameObject.tag; go.isStatic = src.gameObject.isStatic; go.hideFlags = src.gameObject.hideFlags;
            var t = go.transform;
            t.localPosition = src.localPosition; t.localRotation = src.localRotation; t.localScale = src.localScale;
            if (parent != null) { t.m_parent = parent; parent.m_children.Add(t); }
            foreach (var c in src.gameObject.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.m_go = go;
                if (c is Behaviour b) ((Behaviour)nc).m_enabled = b.m_enabled;
                go.m_components.Add(nc);
                map[c] = nc;
            }
            foreach (var ch in src.m_children) if (!ch.m_destroyed) CloneTree(ch, t, map);
            return go;
        }

        static object CloneShallow(object o) { return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null); }

        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

        /// <summary>Serialized fields of a type, bases included (not the engine's own base classes).</summary>
        internal static FieldInfo[] SerializedFields(Type type)
        {
            FieldInfo[] r;
            if (s_fields.TryGetValue(type, out r)) return r;
            var l = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    // The engine's own components keep all their state serialized.
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true) && t.Assembly != typeof(Object).Assembly) continue;
                    if (!Serializable(f.FieldType)) continue;
                    l.Add(f);
                }
            r = l.ToArray();
            s_fields[type] = r;
            return r;
        }

        internal static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // Unity does not serialize nested containers such as jagged arrays or lists of lists,
            // but this check accepts them because it only recurses into the element type.
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract || t == typeof(object) || t.IsPointer) return false;
            // Any struct counts here, while Unity serializes a custom struct only when it carries
            // [Serializable].
            if (t.IsValueType) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            foreach (var f in SerializedFields(src.GetType())) f.SetValue(dst, CopyValue(f.GetValue(src), f.FieldType, map, 0));
        }

        static object CopyValue(object v, Type type, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o)
            {
                if (!o) return null;
                Object m;
                return map.TryGetValue(o, out m) ? m : o;
            }
            var t = v.GetType();
            // Structs are returned unchanged. An object reference inside a serialized struct
            // therefore still points at the original rather than at its clone, and Unity would
            // remap such a reference.
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
            if (depth > 7) return null;
            if (v is Array a)
            {
                var et = t.GetElementType();
                var na = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), et, map, depth + 1), i);
                return na;
            }
            if (v is IList list && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = t.GetGenericArguments()[0];
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var e in list) nl.Add(CopyValue(e, et, map, depth + 1));
                return nl;
            }
            if (!Serializable(t)) return null;
            object n;
            try { n = Activator.CreateInstance(t, true); } catch { n = RuntimeHelpers.GetUninitializedObject(t); }
            foreach (var f in SerializedFields(t)) f.SetValue(n, CopyValue(f.GetValue(v), f.FieldType, map, depth + 1));
            return n;
        }
    }
}
