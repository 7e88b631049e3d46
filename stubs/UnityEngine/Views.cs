// Stand-in for the Unity engine: views (prefabs). A view is a JSON file that builds a GameObject tree.
//
// Format (every key optional; comments and trailing commas allowed):
//   {
//     "name": "Window",              // default: the file name
//     "active": true,                // activeSelf
//     "layer": 5,                    // number or layer name ("UI")
//     "tag": "Untagged",
//     "position": [0, 0, 0],         // local position; "euler": [x, y, z] or "rotation": [x, y, z, w]; "scale": [1, 1, 1]
//     "components": [
//       { "type": "UILabel",         // class name (simple or full) in any loaded assembly: the game, NGUI, UnityEngine
//         "enabled": true,
//         "fields": { "text": "Hello", "color": [1, 1, 1, 1], "pivot": "Center", "font": "@Fonts:UIFont" } }
//     ],
//     "children": [ { "name": "Title", ... } ]
//   }
// A field name is a field of the class or its bases (any visibility), else a settable property. Values:
//   numbers, strings, booleans; enums by name ("A, B" for flags) or number; Vector2/3/4, Quaternion, Color, Rect as
//   arrays ([r, g, b, a] or "#RRGGBB[AA]" for colors); arrays and List<T> as arrays; [Serializable] classes/structs
//   as objects; "@path" for a GameObject/Transform/component inside this view ("@" is the root, "@A/B" its child A's
//   child B, "@A/B:UILabel" that object's UILabel; without ":Type" the field's type is looked up);
//   any other string for a UnityEngine.Object field is an asset path for Resources.Load (a missing one is a blank
//   placeholder for art, else null); null.
// After the fields are set, every component's unset public (or [SerializeField]) field typed as art (Texture,
// Material, AudioClip, Font, Mesh, Shader, AnimationClip, and the component types in Views.ArtComponentTypes,
// e.g. NGUI's UIAtlas and UIFont) gets a blank placeholder of that type, as the prefab's art would be.
// A loaded view is a template: outside the scene, no Awake/OnEnable; Object.Instantiate clones it into the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Views
    {
        /// <summary>Component class names that are art in a prefab (blank placeholders fill unset fields of these types).</summary>
        public static readonly HashSet<string> ArtComponentTypes = new HashSet<string> { "UIAtlas", "UIFont" };
        internal static bool IsArtComponent(Type t) { return t != null && typeof(Component).IsAssignableFrom(t) && ArtComponentTypes.Contains(t.Name); }

        static readonly JsonDocumentOptions s_opts = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };

        /// <summary>True if the text is a view (a JSON object with "components" or "children").</summary>
        public static bool IsView(string text)
        {
            string t = text.TrimStart();
            if (!t.StartsWith("{")) return false;
            try
            {
                using (var d = JsonDocument.Parse(text, s_opts))
                    return d.RootElement.ValueKind == JsonValueKind.Object && (d.RootElement.TryGetProperty("components", out _) || d.RootElement.TryGetProperty("children", out _));
            }
            catch (JsonException) { return false; }
        }

        /// <summary>
        /// A serialized asset (Unity's .asset): a JSON object {"type": "a ScriptableObject class", "fields": {…}} becomes
        /// an instance of that class with the fields set as in a view. Null for any other content.
        /// </summary>
        public static ScriptableObject ParseAsset(byte[] data, string name)
        {
            string text = TextAsset.Decode(data);
            if (!text.TrimStart().StartsWith("{")) return null;
            try
            {
                using (var d = JsonDocument.Parse(text, s_opts))
                {
                    JsonElement type, fields;
                    if (d.RootElement.ValueKind != JsonValueKind.Object || !d.RootElement.TryGetProperty("type", out type) || !d.RootElement.TryGetProperty("fields", out fields)) return null;
                    var so = ScriptableObject.CreateInstance(type.GetString());
                    if (so == null) return null;
                    so.name = name;
                    foreach (var p in fields.EnumerateObject()) SetMember(so, p.Name, p.Value, null);
                    return so;
                }
            }
            catch (JsonException) { return null; }
        }

        /// <summary>Builds the template GameObject tree a view's JSON describes.</summary>
        public static GameObject Parse(string json, string name)
        {
            using (var doc = JsonDocument.Parse(json, s_opts))
            {
                var sets = new List<Action<GameObject>>();
                var explicitFields = new HashSet<(Component, string)>();
                var root = Build(doc.RootElement, null, name, sets, explicitFields);
                foreach (var s in sets) s(root);
                foreach (var t in root.transform.SelfAndDescendants())
                    foreach (var c in t.gameObject.m_components) FillPlaceholders(c, explicitFields);
                return root;
            }
        }

        static GameObject Build(JsonElement e, Transform parent, string defName, List<Action<GameObject>> sets, HashSet<(Component, string)> explicitFields)
        {
            JsonElement v;
            var go = new GameObject(e.TryGetProperty("name", out v) ? v.GetString() : defName ?? "GameObject", false);
            if (e.TryGetProperty("active", out v)) go.m_activeSelf = v.GetBoolean();
            if (e.TryGetProperty("layer", out v)) go.layer = v.ValueKind == JsonValueKind.Number ? v.GetInt32() : Math.Max(0, LayerMask.NameToLayer(v.GetString()));
            if (e.TryGetProperty("tag", out v)) go.tag = v.GetString();
            var t = go.transform;
            if (e.TryGetProperty("position", out v)) t.localPosition = (Vector3)Convert(v, typeof(Vector3), null);
            if (e.TryGetProperty("euler", out v)) t.localEulerAngles = (Vector3)Convert(v, typeof(Vector3), null);
            if (e.TryGetProperty("rotation", out v)) t.localRotation = (Quaternion)Convert(v, typeof(Quaternion), null);
            if (e.TryGetProperty("scale", out v)) t.localScale = (Vector3)Convert(v, typeof(Vector3), null);
            if (parent != null) { t.m_parent = parent; parent.m_children.Add(t); }
            if (e.TryGetProperty("components", out v))
            {
                var listed = new HashSet<Component>();
                foreach (var ce in v.EnumerateArray())
                {
                    string typeName = ce.GetProperty("type").GetString();
                    var type = Player.FindType(typeName);
                    if (type == null || !typeof(Component).IsAssignableFrom(type)) { Debug.LogWarning("View " + go.name + ": no component class " + typeName); continue; }
                    Component c = null;
                    foreach (var x in go.m_components) if (x.GetType() == type && !listed.Contains(x)) { c = x; break; }   // made by [RequireComponent] or the Transform
                    if (c == null) c = go.AddComponent(type);
                    listed.Add(c);
                    JsonElement f;
                    if (ce.TryGetProperty("enabled", out f))
                    {
                        if (c is Behaviour b) b.m_enabled = f.GetBoolean();
                        else if (c is Renderer r) r.m_Enabled = f.GetBoolean();
                        else if (c is Collider col) col.m_Enabled = f.GetBoolean();
                    }
                    if (ce.TryGetProperty("fields", out f))
                        foreach (var p in f.EnumerateObject())
                        {
                            var comp = c; string fname = p.Name; var val = p.Value.Clone();
                            explicitFields.Add((comp, fname));
                            sets.Add(root => SetMember(comp, fname, val, root));
                        }
                }
            }
            if (e.TryGetProperty("children", out v))
                foreach (var ch in v.EnumerateArray()) Build(ch, t, null, sets, explicitFields);
            return go;
        }

        const BindingFlags kAll = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static void SetMember(object target, string name, JsonElement v, GameObject root)
        {
            try
            {
                for (var t = target.GetType(); t != null; t = t.BaseType)
                {
                    var f = t.GetField(name, kAll | BindingFlags.DeclaredOnly);
                    if (f != null) { f.SetValue(target, Convert(v, f.FieldType, root, f.GetValue(target))); return; }
                }
                var p = target.GetType().GetProperty(name, kAll);
                if (p != null && p.CanWrite) { p.SetValue(target, Convert(v, p.PropertyType, root, p.CanRead ? p.GetValue(target) : null)); return; }
                Debug.LogWarning("View " + (root != null ? root.name : "asset") + ": " + target.GetType().Name + " has no field " + name);
            }
            catch (Exception e)
            {
                Debug.LogWarning("View " + (root != null ? root.name : "asset") + ": " + target.GetType().Name + "." + name + ": " + ((e as TargetInvocationException)?.InnerException ?? e).Message);
            }
        }

        static float F(JsonElement a, int i, float def) { return i < a.GetArrayLength() ? (float)a[i].GetDouble() : def; }

        internal static object Convert(JsonElement v, Type t, GameObject root, object current = null)
        {
            if (v.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (t == typeof(bool)) return v.ValueKind == JsonValueKind.Number ? v.GetDouble() != 0 : v.GetBoolean();
            if (t.IsEnum)
                return v.ValueKind == JsonValueKind.Number ? Enum.ToObject(t, v.GetInt64()) : Enum.Parse(t, v.GetString().Replace('|', ','), true);
            if (t.IsPrimitive || t == typeof(decimal))
                return System.Convert.ChangeType(v.ValueKind == JsonValueKind.String ? double.Parse(v.GetString(), CultureInfo.InvariantCulture) : v.GetDouble(), t, CultureInfo.InvariantCulture);
            if (t == typeof(Vector2)) return new Vector2(F(v, 0, 0), F(v, 1, 0));
            if (t == typeof(Vector3)) return new Vector3(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0));
            if (t == typeof(Vector4)) return new Vector4(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 0));
            if (t == typeof(Quaternion)) return v.GetArrayLength() == 3 ? Quaternion.Euler(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0)) : new Quaternion(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 1));
            if (t == typeof(Rect)) return new Rect(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 0));
            if (t == typeof(Color) || t == typeof(Color32))
            {
                Color c;
                if (v.ValueKind == JsonValueKind.String)
                {
                    string h = v.GetString().TrimStart('#');
                    Func<int, float> hx = i => i + 2 <= h.Length ? int.Parse(h.Substring(i, 2), NumberStyles.HexNumber) / 255f : 1f;
                    c = new Color(hx(0), hx(2), hx(4), hx(6));
                }
                else if (t == typeof(Color32)) c = new Color(F(v, 0, 255) / 255f, F(v, 1, 255) / 255f, F(v, 2, 255) / 255f, F(v, 3, 255) / 255f);
                else c = new Color(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0), F(v, 3, 1));
                return t == typeof(Color) ? (object)c : (Color32)c;
            }
            if (t == typeof(Bounds))
            {
                if (v.ValueKind == JsonValueKind.Array) return new Bounds(new Vector3(F(v, 0, 0), F(v, 1, 0), F(v, 2, 0)), new Vector3(F(v, 3, 0), F(v, 4, 0), F(v, 5, 0)));
                return new Bounds((Vector3)Convert(v.GetProperty("center"), typeof(Vector3), root), (Vector3)Convert(v.GetProperty("size"), typeof(Vector3), root));
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                string s = v.GetString();
                if (s.StartsWith("@")) return Resolve(s, t, root);
                var o = Resources.Load(s, t);
                return o != null ? o : AssetFiles.IsArt(t) ? AssetFiles.Placeholder(t, s) : null;
            }
            if (t.IsArray)
            {
                var et = t.GetElementType();
                var a = Array.CreateInstance(et, v.GetArrayLength());
                for (int i = 0; i < a.Length; i++) a.SetValue(Convert(v[i], et, root), i);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = t.GetGenericArguments()[0];
                var l = (IList)Activator.CreateInstance(t);
                foreach (var x in v.EnumerateArray()) l.Add(Convert(x, et, root));
                return l;
            }
            if (v.ValueKind == JsonValueKind.Object)
            {
                object o = current ?? (t.IsValueType ? Activator.CreateInstance(t) : Activator.CreateInstance(t, true));
                foreach (var p in v.EnumerateObject()) SetMember(o, p.Name, p.Value, root);
                return o;
            }
            throw new FormatException("can't read " + v.GetRawText() + " as " + t.Name);
        }

        static object Resolve(string reference, Type t, GameObject root)
        {
            string path = reference.Substring(1), typeName = null;
            int colon = path.LastIndexOf(':');
            if (colon >= 0) { typeName = path.Substring(colon + 1); path = path.Substring(0, colon); }
            var tr = path.Length == 0 ? root.transform : root.transform.Find(path);
            if (tr == null) throw new ArgumentException("no object " + reference + " in the view");
            if (t == typeof(GameObject)) return tr.gameObject;
            if (t == typeof(Transform)) return tr;
            Component c = typeName != null ? tr.gameObject.GetComponent(typeName) : tr.gameObject.GetComponent(typeof(Component).IsAssignableFrom(t) ? t : typeof(Component));
            if (c == null || !t.IsInstanceOfType(c)) throw new ArgumentException("no " + (typeName ?? t.Name) + " on " + reference);
            return c;
        }

        static void FillPlaceholders(Component c, HashSet<(Component, string)> explicitFields)
        {
            if (c is Transform) return;
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(kAll | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || !typeof(Object).IsAssignableFrom(f.FieldType) || !AssetFiles.IsArt(f.FieldType)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                    if (explicitFields.Contains((c, f.Name)) || (Object)f.GetValue(c) != null) continue;
                    var p = AssetFiles.Placeholder(f.FieldType, f.Name);
                    if (p != null) f.SetValue(c, p);
                }
        }
    }
}
