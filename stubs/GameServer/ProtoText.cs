// Stand-in for the game server (not rebuilt): reads and writes protocol messages field by field through the
// project's own Proto bindings (src/Proto*.cs over libproto), by reflection on their static has_/get_/set_/add_ methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using LitJson;

public static class ProtoText
{
    static readonly Dictionary<string, Type> byPath = new Dictionary<string, Type>();
    static readonly Dictionary<string, List<Type>> byField = new Dictionary<string, List<Type>>();

    static ProtoText()
    {
        foreach (Type t in typeof(Proto).Assembly.GetTypes())
        {
            if (!t.FullName.StartsWith("Proto+") || t.GetMethod("Create", Type.EmptyTypes) == null) continue;
            string path = t.FullName.Substring(6).Replace('+', '.');
            byPath[path] = t;
            string key = Norm(t.Name);
            if (!byField.ContainsKey(key)) byField[key] = new List<Type>();
            byField[key].Add(t);
        }
    }

    static string Norm(string s) { return s.Replace("_", "").ToLowerInvariant(); }

    /// <summary>A message class by its path under Proto, e.g. "Login.Result".</summary>
    public static Type Class(string path)
    {
        Type t;
        if (!byPath.TryGetValue(path, out t)) throw new ArgumentException("no message class Proto." + path);
        return t;
    }

    public static string PathOf(Type t) { return t.FullName.Substring(6).Replace('+', '.'); }

    /// <summary>"Parent.field" to the class path of that sub-message, where its name does not tell it.</summary>
    public static readonly Dictionary<string, string> Hints = new Dictionary<string, string>();

    /// <summary>The class of a sub-message field: a hint, else the nested class of the parent named like the field.</summary>
    public static Type SubClass(Type parent, string field)
    {
        string hint;
        if (Hints.TryGetValue(PathOf(parent) + "." + field, out hint)) return Class(hint);
        List<Type> found;
        return byField.TryGetValue(Norm(field), out found) ? found.FirstOrDefault(t => t.DeclaringType == parent) : null;
    }

    static MethodInfo Find(Type t, string name, params Type[] args)
    {
        return t.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m => m.Name == name && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(args));
    }

    static IEnumerable<string> Fields(Type t)
    {
        return t.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name.StartsWith("get_")).Select(m => m.Name.Substring(4)).Distinct();
    }

    /// <summary>One line of text with every present field of a message.</summary>
    public static string Dump(Type t, IntPtr obj)
    {
        var sb = new StringBuilder("{");
        foreach (string f in Fields(t))
        {
            object v;
            MethodInfo size = Find(t, f + "_size", typeof(IntPtr));
            if (size != null)
            {
                int n = Convert.ToInt32(size.Invoke(null, new object[] { obj }));
                MethodInfo at = Find(t, "get_" + f, typeof(IntPtr), typeof(int));
                if (n == 0 || at == null) continue;
                var items = new List<string>();
                for (int i = 0; i < n; i++) items.Add(Value(t, f, at.Invoke(null, new object[] { obj, i })));
                v = "[" + string.Join(", ", items) + "]";
            }
            else
            {
                MethodInfo get = Find(t, "get_" + f, typeof(IntPtr));
                if (get == null || !Present(t, obj, f)) continue;
                v = Value(t, f, get.Invoke(null, new object[] { obj }));
            }
            if (sb.Length > 1) sb.Append(", ");
            sb.Append(f).Append(": ").Append(v);
        }
        return sb.Append("}").ToString();
    }

    /// <summary>
    /// True if field f is present: its has_, or for a sub-message whose has_ src/ does not declare (e.g.
    /// Misc.supply_military_orders), get_ on a copy, which adds the sub-message (the copy grows) only where it is absent.
    /// </summary>
    static bool Present(Type t, IntPtr obj, string f)
    {
        MethodInfo has = Find(t, "has_" + f, typeof(IntPtr)), get = Find(t, "get_" + f, typeof(IntPtr));
        if (has != null) return (bool)has.Invoke(null, new object[] { obj });
        if (get == null || get.ReturnType != typeof(IntPtr)) return false;
        IntPtr copy = (IntPtr)t.GetMethod("Create").Invoke(null, null);
        try
        {
            t.GetMethod("CopyFrom").Invoke(null, new object[] { copy, obj });
            get.Invoke(null, new object[] { copy });
            return Size(t, copy) == Size(t, obj);
        }
        finally { t.GetMethod("Free").Invoke(null, new object[] { copy }); }
    }

    static int Size(Type t, IntPtr obj) { return (int)t.GetMethod("Serialize").Invoke(null, new object[] { obj, IntPtr.Zero, 0 }); }

    static string Value(Type t, string field, object v)
    {
        if (v is IntPtr)
        {
            Type sub = SubClass(t, field);
            return sub == null ? "{?}" : Dump(sub, (IntPtr)v);
        }
        if (v is string) return "\"" + ((string)v).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Sets the fields of a JSON object on a message: a number, string or bool calls set_f; an object is a
    /// sub-message (get_f, its class from "@" or the field name); an array adds to a repeated field (add_f), or is
    /// the bytes of a bytes field (set_f with a buffer and its size, e.g. QuestData.mask).
    /// </summary>
    public static void Fill(Type t, IntPtr obj, JsonData fields)
    {
        foreach (string f in fields.Keys)
        {
            if (f == "@") continue;
            JsonData v = fields[f];
            MethodInfo setBytes = Find(t, "set_" + f, typeof(IntPtr), typeof(IntPtr), typeof(int));
            if (v.IsArray && setBytes != null)
            {
                byte[] bytes = new byte[v.Count];
                for (int i = 0; i < v.Count; i++) bytes[i] = Convert.ToByte(v[i].ToString());
                IntPtr buf = Marshal.AllocHGlobal(Math.Max(1, bytes.Length));
                Marshal.Copy(bytes, 0, buf, bytes.Length);
                setBytes.Invoke(null, new object[] { obj, buf, bytes.Length });
                Marshal.FreeHGlobal(buf);
            }
            else if (v.IsArray)
            {
                for (int i = 0; i < v.Count; i++)
                {
                    if (v[i].IsObject) FillSub(t, f, (IntPtr)Call(t, "add_" + f, obj, null), v[i]);
                    else Call(t, "add_" + f, obj, v[i]);
                }
            }
            else if (v.IsObject) FillSub(t, f, (IntPtr)Call(t, "get_" + f, obj, null), v);
            else Call(t, "set_" + f, obj, v);
        }
    }

    /// <summary>A copy of scenario values with each "$a.b" string put as field b of sub-message a of the request.</summary>
    public static JsonData Bind(JsonData v, Type t, IntPtr obj)
    {
        if (v.IsString && ((string)v).StartsWith("$")) return Get(t, obj, ((string)v).Substring(1));
        if (!v.IsArray && !v.IsObject) return v;
        JsonData copy = new JsonData();
        if (v.IsArray) { copy.SetJsonType(JsonType.Array); foreach (JsonData e in v) copy.Add(Bind(e, t, obj)); }
        else { copy.SetJsonType(JsonType.Object); foreach (string k in v.Keys) copy[k] = Bind(v[k], t, obj); }
        return copy;
    }

    static JsonData Get(Type t, IntPtr obj, string path)
    {
        string[] names = path.Split('.');
        if (!Walk(ref t, ref obj, names, names.Length - 1)) throw new ArgumentException("no " + path + " in the request");
        object v = Call(t, "get_" + names[names.Length - 1], obj, null);
        if (v is string) return new JsonData((string)v);
        if (v is bool) return new JsonData((bool)v);
        return new JsonData(Convert.ToInt64(v));
    }

    /// <summary>Steps into the first count sub-messages of a path ("a.b": b inside a); false where one is absent.</summary>
    public static bool Walk(ref Type t, ref IntPtr obj, string[] path, int count)
    {
        for (int i = 0; i < count; i++)
        {
            if (t == null || !Present(t, obj, path[i])) return false;
            obj = (IntPtr)Call(t, "get_" + path[i], obj, null);
            t = SubClass(t, path[i]);
        }
        return true;
    }

    static void FillSub(Type t, string f, IntPtr sub, JsonData v)
    {
        if (v.Keys.Contains("@")) Hints[PathOf(t) + "." + f] = (string)v["@"];
        Type st = SubClass(t, f);
        if (st == null) throw new ArgumentException("give the class of " + PathOf(t) + "." + f + " with \"@\"");
        Fill(st, sub, v);
    }

    static object Call(Type t, string name, IntPtr obj, JsonData v)
    {
        MethodInfo m = t.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (v == null ? 1 : 2) && x.GetParameters()[0].ParameterType == typeof(IntPtr));
        if (m == null) throw new ArgumentException("no Proto." + PathOf(t) + "." + name);
        if (v == null) return m.Invoke(null, new object[] { obj });
        Type pt = m.GetParameters()[1].ParameterType;
        object arg;
        if (pt == typeof(string)) arg = (string)v;
        else if (pt == typeof(bool)) arg = v.IsBoolean ? (bool)v : Convert.ToInt64(v.ToString()) != 0;
        else if (pt.IsEnum) arg = Enum.ToObject(pt, Convert.ToInt64(v.ToString()));
        else arg = Convert.ChangeType(v.IsBoolean ? ((bool)v ? 1 : 0) : (object)v.ToString(), pt, System.Globalization.CultureInfo.InvariantCulture);
        return m.Invoke(null, new object[] { obj, arg });
    }
}
