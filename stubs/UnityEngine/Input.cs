// Stand-in for the Unity engine: Input, fed by the host.
//
// Host API (each change shows from the next Player.Frame on; "Down"/"Up" states last exactly one frame):
//   Input.SetKey(KeyCode, bool held)      Input.PressKey(KeyCode)  (down this frame, released the next)
//   Input.SetMousePosition(Vector3)       Input.SetMouseButton(int button, bool held)   Input.Click(int button)
//   Input.SetTouches(params Touch[])      (the touches of the next frame; empty array for none)
//   Input.SetAxis(string, float)          Input.SetButton(string, bool)   Input.TypeText(string) (inputString)
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public Touch(int fingerId, Vector2 position, TouchPhase phase) : this() { this.fingerId = fingerId; this.position = position; this.phase = phase; tapCount = 1; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32, Exclaim = 33, DoubleQuote = 34,
        Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41, Asterisk = 42, Plus = 43, Comma = 44,
        Minus = 45, Period = 46, Slash = 47, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64, LeftBracket = 91, Backslash = 92,
        RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadPeriod = 266,
        KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269, KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
        Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        RightAlt = 307, LeftAlt = 308, RightCommand = 309, RightApple = 309, LeftCommand = 310, LeftApple = 310, LeftWindows = 311,
        RightWindows = 312, AltGr = 313, Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
    }

    public enum IMECompositionMode { Auto, On, Off }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>(), s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, bool> s_pendingKeys = new Dictionary<KeyCode, bool>();
        static readonly List<KeyCode> s_releaseNext = new List<KeyCode>();
        static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();
        static readonly HashSet<string> s_buttons = new HashSet<string>(), s_buttonsDown = new HashSet<string>(), s_buttonsUp = new HashSet<string>();
        static readonly Dictionary<string, bool> s_pendingButtons = new Dictionary<string, bool>();
        static Touch[] s_touches = new Touch[0], s_pendingTouches;
        static string s_inputString = "", s_pendingText = "";
        static Vector3 s_mouse;

        public static Vector3 mousePosition { get { return s_mouse; } }
        public static int touchCount { get { return s_touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
        public static Touch GetTouch(int index) { return s_touches[index]; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static bool touchSupported { get; set; } = true;
        public static bool mousePresent { get; set; } = true;
        public static Vector3 acceleration { get; set; }
        public static DeviceOrientation deviceOrientation { get; set; }
        /// <summary>
        /// These are fixed values, so no IME is ever reported, unlike Unity, which reports the
        /// platform's IME state.
        /// </summary>
        public static bool imeIsSelected { get { return false; } }
        public static string compositionString { get { return ""; } }
        public static Vector2 compositionCursorPos { get; set; }
        public static IMECompositionMode imeCompositionMode { get; set; }
        public static string inputString { get { return s_inputString; } }
        public static bool anyKey { get { return s_held.Count > 0 || s_buttons.Count > 0; } }
        public static bool anyKeyDown { get { return s_down.Count > 0 || s_buttonsDown.Count > 0; } }

        public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
        /// <summary>
        /// A name that does not parse gives KeyCode.None and so reads false here, while Unity
        /// throws an ArgumentException for an unknown key name.
        /// </summary>
        public static bool GetKey(string name) { return GetKey(ParseKey(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(ParseKey(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(ParseKey(name)); }
        public static bool GetMouseButton(int b) { return GetKey(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonDown(int b) { return GetKeyDown(KeyCode.Mouse0 + b); }
        public static bool GetMouseButtonUp(int b) { return GetKeyUp(KeyCode.Mouse0 + b); }
        /// <summary>
        /// An axis the host never set reads 0 here, and GetButton gives false for an unknown name,
        /// whereas Unity throws an ArgumentException when the axis or button is not set up.
        /// </summary>
        public static float GetAxis(string name) { float v; return s_axes.TryGetValue(name, out v) ? v : 0f; }
        /// <summary>
        /// No smoothing is applied, so both calls return the same host value, unlike Unity, where
        /// GetAxis smooths keyboard input.
        /// </summary>
        public static float GetAxisRaw(string name) { return GetAxis(name); }
        public static bool GetButton(string name) { return s_buttons.Contains(name); }
        public static bool GetButtonDown(string name) { return s_buttonsDown.Contains(name); }
        public static bool GetButtonUp(string name) { return s_buttonsUp.Contains(name); }
        /// <summary>
        /// Unity zeroes axes and buttons for one frame. This instead drops the host's axis values
        /// until SetAxis is called again, and it leaves named buttons held.
        /// </summary>
        public static void ResetInputAxes() { s_axes.Clear(); s_held.Clear(); s_down.Clear(); s_up.Clear(); }

        static KeyCode ParseKey(string name)
        {
            if (string.IsNullOrEmpty(name)) return KeyCode.None;
            string n = name.Replace(" ", "");
            KeyCode k;
            if (n.Length == 1 && char.IsDigit(n[0])) return KeyCode.Alpha0 + (n[0] - '0');
            if (n == "enter") return KeyCode.Return;
            if (n == "esc") return KeyCode.Escape;
            // Names are matched against enum member names with spaces removed. Unity names such as
            // up or [1] therefore give None, while left shift gives LeftShift.
            return Enum.TryParse(n, true, out k) ? k : KeyCode.None;
        }

        // ---- host feed ----
        public static void SetKey(KeyCode key, bool held) { s_pendingKeys[key] = held; }
        public static void PressKey(KeyCode key) { s_pendingKeys[key] = true; s_releaseNext.Add(key); }
        public static void SetMousePosition(Vector3 position) { s_mouse = position; }
        public static void SetMouseButton(int button, bool held) { SetKey(KeyCode.Mouse0 + button, held); }
        public static void Click(int button) { PressKey(KeyCode.Mouse0 + button); }
        public static void SetTouches(params Touch[] touches) { s_pendingTouches = touches ?? new Touch[0]; }
        public static void SetAxis(string name, float value) { s_axes[name] = value; }
        public static void SetButton(string name, bool held) { s_pendingButtons[name] = held; }
        public static void TypeText(string text) { s_pendingText += text; }

        internal static void NextFrame()
        {
            s_down.Clear(); s_up.Clear(); s_buttonsDown.Clear(); s_buttonsUp.Clear();
            var pending = new Dictionary<KeyCode, bool>(s_pendingKeys);
            s_pendingKeys.Clear();
            foreach (var k in s_releaseNext.ToArray()) if (!pending.ContainsKey(k) && s_held.Contains(k)) { pending[k] = false; s_releaseNext.Remove(k); }
            foreach (var kv in pending)
            {
                if (kv.Value && s_held.Add(kv.Key)) s_down.Add(kv.Key);
                else if (!kv.Value && s_held.Remove(kv.Key)) s_up.Add(kv.Key);
            }
            foreach (var kv in s_pendingButtons)
            {
                if (kv.Value && s_buttons.Add(kv.Key)) s_buttonsDown.Add(kv.Key);
                else if (!kv.Value && s_buttons.Remove(kv.Key)) s_buttonsUp.Add(kv.Key);
            }
            s_pendingButtons.Clear();
            if (s_pendingTouches != null) { s_touches = s_pendingTouches; s_pendingTouches = null; }
            else if (s_touches.Length > 0)
            {
                // A touch that ended goes away; one that began or moved stays, stationary.
                var l = new List<Touch>();
                foreach (var t in s_touches)
                    if (t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) { var n = t; n.phase = TouchPhase.Stationary; n.deltaPosition = Vector2.zero; l.Add(n); }
                s_touches = l.ToArray();
            }
            s_inputString = s_pendingText; s_pendingText = "";
        }

        internal static void Reset()
        {
            s_held.Clear(); s_down.Clear(); s_up.Clear(); s_pendingKeys.Clear(); s_releaseNext.Clear(); s_axes.Clear();
            s_buttons.Clear(); s_buttonsDown.Clear(); s_buttonsUp.Clear(); s_pendingButtons.Clear();
            s_touches = new Touch[0]; s_pendingTouches = null; s_inputString = ""; s_pendingText = ""; s_mouse = Vector3.zero;
        }
    }
}
