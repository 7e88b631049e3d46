// Stand-in for NGUI 2.x's UICamera: the static touch state and event delivery (Notify) of NGUI. Nothing is
// ray-cast: the host names the GameObject a touch lands on and calls the Simulate* helpers below, which send the
// same messages, in the same order, as NGUI's UICamera.ProcessTouch does for a mouse touch on that object.
//
// Host calls (examples/Player):
//   UICamera.SimulateClick(go)                       OnHover(true), OnPress(true), OnPress(false), OnSelect(true), OnClick
//                                                    (OnDoubleClick too when a second click comes within 0.35 s of game time)
//   UICamera.SimulatePress(go, true|false)           one half of it; a release over the pressed object is a click
//   UICamera.SimulateDrag(go, delta[, dropOn, steps]) press on go, OnDrag(delta/steps) steps times, release over dropOn
//                                                    (or go); released over another object it sends OnDrop(go) to that one
//   UICamera.SimulateSelect(go)                      selection change (OnSelect(false) to the old one, OnSelect(true) to go; null clears)
//   UICamera.SimulateInput(text)                     OnInput(text) to the selected object (a UIInput types it; "\n" submits, "\b" erases)
//   UICamera.SimulateKey(key)                        OnKey(key) to the selected object (UIInput: Return submits, Backspace erases)
// Each returns false when nothing was delivered: the object is inactive, its collider is disabled, or it is a
// disabled UIButton / UIImageButton (NGUI's ray cast would not hit it). A null object stands for a touch on
// nothing, which goes to UICamera.fallThrough when that is set (else the press leaves no hovered object and no hit).
// Every message also goes to genericEventHandler (as NGUI's Notify does). UICamera.lastHit.point is the touched
// object's position.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { None, Always, BasedOnDelta }

	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 lastPos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public Camera pressedCam;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
		public float clickTime = -1000f;
		public ClickNotification clickNotification = ClickNotification.Always;
		public bool touchBegan = true;
		public bool pressStarted = false;
		public bool dragStarted = false;
	}

	public bool useMouse = true;
	public bool useTouch = true;
	public bool allowMultiTouch = true;
	public bool useKeyboard = true;
	public bool useController = true;
	public float tooltipDelay = 1f;
	public float mouseDragThreshold = 4f;
	public float mouseClickThreshold = 10f;
	public float touchDragThreshold = 40f;
	public float touchClickThreshold = 40f;

	public static Vector2 lastTouchPosition = Vector2.zero;
	public static RaycastHit lastHit;
	public static UICamera current = null;
	public static Camera currentCamera = null;
	public static int currentTouchID = -1;
	public static MouseOrTouch currentTouch = null;
	public static bool inputHasFocus = false;
	public static GameObject genericEventHandler;
	public static GameObject fallThrough;

	static List<UICamera> mList = new List<UICamera>();
	static GameObject mSel, mHover;
	static MouseOrTouch mMouse = new MouseOrTouch();
	Camera mCam;

	public Camera cachedCamera { get { if (mCam == null) mCam = GetComponent<Camera>(); return mCam; } }

	/// <summary>The first enabled UI camera (NGUI: the one that handles events).</summary>
	public static UICamera eventHandler
	{
		get { foreach (UICamera c in mList) if (c != null && c.enabled && NGUITools.GetActive(c.gameObject)) return c; return null; }
	}

	public static Camera mainCamera { get { UICamera m = eventHandler; return m != null ? m.cachedCamera : null; } }
	public static bool isDragging { get { return currentTouch != null && currentTouch.dragStarted; } }

	public static GameObject hoveredObject
	{
		get { return mHover; }
		set
		{
			if (mHover == value) return;
			if (mHover != null) Notify(mHover, "OnHover", false);
			mHover = value;
			if (mHover != null) Notify(mHover, "OnHover", true);
		}
	}

	/// <summary>The selected object (the one typed input goes to); changing it sends OnSelect(false) / OnSelect(true).</summary>
	public static GameObject selectedObject
	{
		get { return mSel; }
		set
		{
			if (mSel == value) return;
			if (mSel != null) { GameObject old = mSel; mSel = null; Notify(old, "OnSelect", false); }
			mSel = value;
			if (mSel != null) Notify(mSel, "OnSelect", true);
		}
	}

	public static bool IsHighlighted(GameObject go) { return go != null && mHover == go; }

	/// <summary>The UI camera whose culling mask includes the layer.</summary>
	public static UICamera FindCameraForLayer(int layer)
	{
		int mask = 1 << layer;
		foreach (UICamera c in mList)
		{
			Camera cam = c != null ? c.cachedCamera : null;
			if (cam != null && (cam.cullingMask & mask) != 0) return c;
		}
		return null;
	}

	/// <summary>Sends funcName(obj) to go and to genericEventHandler.</summary>
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null) return;
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		if (genericEventHandler != null && genericEventHandler != go)
			genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	void Awake() { if (!mList.Contains(this)) mList.Add(this); }
	void OnDestroy() { mList.Remove(this); }

	/// <summary>Whether NGUI's ray cast could hit the object.</summary>
	public static bool CanTouch(GameObject go)
	{
		if (!NGUITools.GetActive(go)) return false;
		Collider col = go.GetComponent<Collider>();
		if (col != null && !col.enabled) return false;
		UIButton button = go.GetComponent<UIButton>();
		if (button != null && !button.isEnabled) return false;
		UIImageButton image = go.GetComponent<UIImageButton>();
		if (image != null && !image.isEnabled) return false;
		return true;
	}

	static void BeginTouch(GameObject over)
	{
		current = eventHandler;
		currentCamera = current != null ? current.cachedCamera : null;
		currentTouchID = -1;
		currentTouch = mMouse;
		mMouse.current = over;
		if (over != null)
		{
			RaycastHit hit = lastHit;
			hit.point = over.transform.position;
			lastHit = hit;
		}
		lastTouchPosition = mMouse.pos;
	}

	static void EndTouch()
	{
		currentTouch = null;
		current = null;
	}

	public static bool SimulatePress(GameObject go, bool pressed)
	{
		if (pressed)
		{
			if (go == null) go = fallThrough;   // a touch on nothing goes to fallThrough, as in NGUI
			if (go == null) { hoveredObject = null; lastHit = new RaycastHit(); return false; }   // else nothing is hovered or hit
			if (!CanTouch(go)) return false;
			BeginTouch(go);
			hoveredObject = go;
			mMouse.pressed = go;
			mMouse.dragged = go;
			mMouse.pressedCam = currentCamera;
			mMouse.pressStarted = true;
			mMouse.dragStarted = false;
			mMouse.touchBegan = true;
			mMouse.delta = Vector2.zero;
			mMouse.totalDelta = Vector2.zero;
			mMouse.clickNotification = ClickNotification.Always;
			// The old selection loses focus on press; the pressed object gets it on release (NGUI 2.x order).
			if (mSel != null && mSel != go) { GameObject old = mSel; mSel = null; Notify(old, "OnSelect", false); }
			Notify(go, "OnPress", true);
			EndTouch();
			return true;
		}
		GameObject p = mMouse.pressed;
		if (p == null) return false;
		if (go == null) go = fallThrough;
		if (go != null && !CanTouch(go)) go = null;
		BeginTouch(go);
		mMouse.pressStarted = false;
		Notify(p, "OnPress", false);
		if (go == p && !(mMouse.dragStarted && mMouse.clickNotification == ClickNotification.None))
		{
			if (mSel != p) { mSel = p; Notify(p, "OnSelect", true); }
			if (mMouse.clickNotification != ClickNotification.None)
			{
				float time = Time.unscaledTime;
				Notify(p, "OnClick", null);
				if (mMouse.clickTime + 0.35f > time) Notify(p, "OnDoubleClick", null);
				mMouse.clickTime = time;
			}
		}
		else if (mMouse.dragStarted && go != null && go != p)
		{
			Notify(go, "OnDrop", mMouse.dragged);
		}
		mMouse.dragStarted = false;
		mMouse.pressed = null;
		mMouse.dragged = null;
		EndTouch();
		return true;
	}

	public static bool SimulateClick(GameObject go)
	{
		if (!SimulatePress(go, true)) return false;
		SimulatePress(go, false);
		return true;
	}

	/// <summary>Drags from go by delta (screen pixels) in the given number of steps, then releases over dropOn (or go).</summary>
	public static bool SimulateDrag(GameObject go, Vector2 delta, GameObject dropOn = null, int steps = 1)
	{
		if (!SimulatePress(go, true)) return false;
		if (steps < 1) steps = 1;
		Vector2 step = delta / steps;
		for (int i = 0; i < steps; ++i)
		{
			BeginTouch(go);
			mMouse.lastPos = mMouse.pos;
			mMouse.pos += step;
			mMouse.delta = step;
			mMouse.totalDelta += step;
			lastTouchPosition = mMouse.pos;
			if (!mMouse.dragStarted && mMouse.totalDelta.magnitude > 0f) mMouse.dragStarted = true;
			if (mMouse.clickNotification != ClickNotification.None && mMouse.totalDelta.magnitude > mouseClickThresholdStatic)
				mMouse.clickNotification = ClickNotification.None;
			if (mMouse.dragged != null) Notify(mMouse.dragged, "OnDrag", step);
			EndTouch();
		}
		SimulatePress(dropOn != null ? dropOn : go, false);
		return true;
	}

	static float mouseClickThresholdStatic { get { UICamera c = eventHandler; return c != null ? c.mouseClickThreshold : 10f; } }

	public static void SimulateSelect(GameObject go) { selectedObject = go; }

	public static bool SimulateInput(string text)
	{
		if (mSel == null || string.IsNullOrEmpty(text)) return false;
		BeginTouch(mSel);
		Notify(mSel, "OnInput", text);
		EndTouch();
		return true;
	}

	public static bool SimulateKey(KeyCode key)
	{
		if (mSel == null) return false;
		BeginTouch(mSel);
		Notify(mSel, "OnKey", key);
		EndTouch();
		return true;
	}
}
