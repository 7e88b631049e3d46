// Stand-in for the Unity engine: smaller types other code (NGUI's stand-in) uses: ScriptableObject, Gizmos,
// TouchScreenKeyboard, text anchors.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(string className) { var t = Player.FindType(className); return t == null ? null : CreateInstance(t); }
        public static ScriptableObject CreateInstance(Type type)
        {
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            o.name = "";
            Messages.CallOn(o, "Awake"); Messages.CallOn(o, "OnEnable");
            return o;
        }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        /// <summary>
        /// Does nothing in this stub; in Unity it marks the object as changed so that the editor
        /// saves it.
        /// </summary>
        public void SetDirty() { }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }

    /// <summary>Editor drawing helpers: nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawWireCube(Vector3 c, Vector3 s) { }
        public static void DrawCube(Vector3 c, Vector3 s) { }
        public static void DrawWireSphere(Vector3 c, float r) { }
        public static void DrawSphere(Vector3 c, float r) { }
        public static void DrawIcon(Vector3 c, string name) { }
        public static void DrawRay(Vector3 from, Vector3 dir) { }
    }

    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    /// <summary>The on-screen keyboard: the host types into the open one with TouchScreenKeyboard.HostType/HostDone.</summary>
    public class TouchScreenKeyboard
    {
        public static TouchScreenKeyboard current { get; private set; }
        public string text { get; set; }
        public bool active { get; set; }
        public bool done { get; private set; }
        public bool wasCanceled { get; private set; }
        public static bool hideInput { get; set; }
        public static bool visible { get { return current != null && current.active; } }
        public static bool isSupported { get { return Application.isMobilePlatform; } }
        /// <summary>
        /// Only the text argument is used: the type, autocorrection, multiline, secure, alert and
        /// placeholder arguments are ignored. Unity passes them on to the platform keyboard.
        /// </summary>
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type = TouchScreenKeyboardType.Default, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
        {
            return current = new TouchScreenKeyboard { text = text ?? "", active = true };
        }
        public static void HostType(string text) { if (current != null) current.text += text; }
        public static void HostDone(bool canceled) { if (current != null) { current.done = true; current.wasCanceled = canceled; current.active = false; } }
    }
}
