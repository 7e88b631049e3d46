// Stand-in for NGUI 2.x's layout and scrolling components (UIGrid, UITable, UIDraggablePanel, UIDragPanelContents,
// UICenterOnChild, SpringPosition, SpringPanel, UIDraggableCamera, UIDragCamera). Positions are computed as NGUI
// does, from widget bounds; drags come from UICamera.currentTouch (screen pixels, scaled by the UIRoot). Scrolling
// and springs run on unscaled time, as NGUI's do (SpringPosition on Time.deltaTime unless ignoreTimeScale).
using System.Collections.Generic;
using UnityEngine;

/// <summary>Places its children on a grid of cellWidth x cellHeight cells.</summary>
public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public delegate void OnReposition();

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow = false;
	public bool sorted = false;
	public bool hideInactive = true;
	public OnReposition onReposition;

	bool mStarted = false;

	void Start() { mStarted = true; Reposition(); }
	void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

	public static int SortByName(Transform a, Transform b) { return string.Compare(a.name, b.name); }

	/// <summary>Places the children (active ones when hideInactive; by name when sorted); before Start it waits for Start.</summary>
	public void Reposition()
	{
		if (!mStarted) { repositionNow = true; return; }
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (t && (!hideInactive || NGUITools.GetActive(t.gameObject))) list.Add(t);
		}
		if (sorted) list.Sort(SortByName);
		int x = 0, y = 0;
		foreach (Transform t in list)
		{
			float depth = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ?
				new Vector3(cellWidth * x, -cellHeight * y, depth) :
				new Vector3(cellWidth * y, -cellHeight * x, depth);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
		UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
		if (drag != null) drag.UpdateScrollbars(true);
		if (onReposition != null) onReposition();
	}
}

/// <summary>Places its children in rows of `columns`, each cell as large as its widgets, padded.</summary>
public class UITable : MonoBehaviour
{
	public delegate void OnReposition();
	public enum Direction { Down, Up }

	public int columns = 0;
	public Direction direction = Direction.Down;
	public Vector2 padding = Vector2.zero;
	public bool sorted = false;
	public bool hideInactive = true;
	public bool repositionNow = false;
	public bool keepWithinPanel = false;
	public OnReposition onReposition;

	bool mStarted = false;

	public List<Transform> children
	{
		get
		{
			List<Transform> list = new List<Transform>();
			Transform myTrans = transform;
			for (int i = 0; i < myTrans.childCount; ++i)
			{
				Transform t = myTrans.GetChild(i);
				if (t && t.gameObject && (!hideInactive || NGUITools.GetActive(t.gameObject))) list.Add(t);
			}
			if (sorted) list.Sort(UIGrid.SortByName);
			return list;
		}
	}

	void Start() { mStarted = true; Reposition(); }
	void LateUpdate() { if (repositionNow) { repositionNow = false; Reposition(); } }

	public void Reposition()
	{
		if (!mStarted) { repositionNow = true; return; }
		List<Transform> ch = children;
		if (ch.Count > 0) RepositionVariableSize(ch);
		if (keepWithinPanel)
		{
			UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
			if (panel != null) panel.ConstrainTargetToBounds(transform, true);
			UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
			if (drag != null) drag.UpdateScrollbars(true);
		}
		if (onReposition != null) onReposition();
	}

	void RepositionVariableSize(List<Transform> children)
	{
		float xOffset = 0, yOffset = 0;
		int cols = columns > 0 ? children.Count / columns + 1 : 1;
		int rows = columns > 0 ? columns : children.Count;
		Bounds[,] bounds = new Bounds[cols, rows];
		Bounds[] boundsRows = new Bounds[rows];
		Bounds[] boundsCols = new Bounds[cols];
		int x = 0, y = 0;
		foreach (Transform t in children)
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t);
			Vector3 scale = t.localScale;
			b.min = Vector3.Scale(b.min, scale);
			b.max = Vector3.Scale(b.max, scale);
			bounds[y, x] = b;
			boundsRows[x].Encapsulate(b);
			boundsCols[y].Encapsulate(b);
			if (++x >= columns && columns > 0) { x = 0; ++y; }
		}
		x = 0; y = 0;
		foreach (Transform t in children)
		{
			Bounds b = bounds[y, x], br = boundsRows[x], bc = boundsCols[y];
			Vector3 pos = t.localPosition;
			pos.x = xOffset + b.extents.x - b.center.x + b.min.x - br.min.x + padding.x;
			if (direction == Direction.Down) pos.y = -yOffset - b.extents.y - b.center.y + (b.max.y - b.min.y - bc.max.y + bc.min.y) * 0.5f - padding.y;
			else pos.y = yOffset + b.extents.y - b.center.y + (b.max.y - b.min.y - bc.max.y + bc.min.y) * 0.5f - padding.y;
			xOffset += br.max.x - br.min.x + padding.x * 2f;
			t.localPosition = pos;
			if (++x >= columns && columns > 0) { x = 0; ++y; xOffset = 0f; yOffset += bc.size.y + padding.y * 2f; }
		}
	}
}

/// <summary>
/// Scrolls the content of a clipped UIPanel on the same object: moving the transform moves the clip range the
/// other way, so the visible window stays put while the content slides. Reset, ResetPos, RestrictSpecifyObject and
/// repositionClipping are the game's own additions to NGUI's class (see their comments).
/// </summary>
public class UIDraggablePanel : MonoBehaviour
{
	public enum DragEffect { None, Momentum, MomentumAndSpring }
	public enum ShowCondition { Always, OnlyIfNeeded, WhenDragging }
	public delegate void OnDragFinished();

	public bool restrictWithinPanel = true;
	public bool disableDragIfFits = false;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public Vector3 scale = Vector3.one;
	public float scrollWheelFactor = 0f;
	public float momentumAmount = 35f;
	public Vector2 relativePositionOnReset = Vector2.zero;
	public bool repositionClipping = false;
	public UIScrollBar horizontalScrollBar;
	public UIScrollBar verticalScrollBar;
	/// <summary>
	/// showScrollBars is never read in this stub, so the scroll bars keep whatever alpha they have.
	/// NGUI's UIDraggablePanel fades them in and out each frame according to this setting.
	/// </summary>
	public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
	public OnDragFinished onDragFinished;

	Transform mTrans;
	UIPanel mPanel;
	Vector3 mMomentum = Vector3.zero;
	float mScroll = 0f;
	bool mPressed = false;
	bool mShouldMove = false;
	bool mIgnoreCallbacks = false;
	int mDragID = -10;
	bool mHaveStart = false;
	Vector3 mStartPos;
	Vector4 mStartClip;

	public UIPanel panel { get { if (mPanel == null) mPanel = GetComponent<UIPanel>(); return mPanel; } }
	Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

	/// <summary>Bounds of the content in the panel's own space.</summary>
	public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(cachedTransform, cachedTransform); } }

	public bool shouldMoveHorizontally
	{
		get { float size = bounds.size.x; if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.x * 2f; return size > panel.clipRange.z; }
	}

	public bool shouldMoveVertically
	{
		get { float size = bounds.size.y; if (panel.clipping == UIDrawCall.Clipping.SoftClip) size += panel.clipSoftness.y * 2f; return size > panel.clipRange.w; }
	}

	public bool shouldMove
	{
		get
		{
			if (!disableDragIfFits) return true;
			if (panel == null) return false;
			Vector4 clip = panel.clipRange;
			Bounds b = bounds;
			float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
			if (!Mathf.Approximately(scale.x, 0f) && (b.min.x < clip.x - hx || b.max.x > clip.x + hx)) return true;
			if (!Mathf.Approximately(scale.y, 0f) && (b.min.y < clip.y - hy || b.max.y > clip.y + hy)) return true;
			return false;
		}
	}

	public Vector3 currentMomentum { get { return mMomentum; } set { mMomentum = value; mShouldMove = true; } }

	void Awake() { mTrans = transform; mPanel = GetComponent<UIPanel>(); }

	void Start()
	{
		CaptureStart();
		UpdateScrollbars(true);
		if (horizontalScrollBar != null) horizontalScrollBar.onChange += OnHorizontalBar;
		if (verticalScrollBar != null) verticalScrollBar.onChange += OnVerticalBar;
	}

	void CaptureStart()
	{
		if (mHaveStart || panel == null) return;
		mHaveStart = true;
		mStartPos = cachedTransform.localPosition;
		mStartClip = panel.clipRange;
	}

	void OnHorizontalBar(UIScrollBar sb)
	{
		if (mIgnoreCallbacks) return;
		float x = horizontalScrollBar != null ? horizontalScrollBar.scrollValue : 0f;
		float y = verticalScrollBar != null ? verticalScrollBar.scrollValue : 0f;
		SetDragAmount(x, y, false);
	}

	void OnVerticalBar(UIScrollBar sb) { OnHorizontalBar(sb); }

	/// <summary>Moves the content back inside the clip area (springs there unless instant); returns whether it had to.</summary>
	public bool RestrictWithinBounds(bool instant)
	{
		if (panel == null) return false;
		Bounds b = bounds;
		Vector3 constraint = panel.CalculateConstrainOffset(b.min, b.max);
		if (constraint.magnitude <= 0.001f) return false;
		if (!instant && dragEffect == DragEffect.MomentumAndSpring)
			SpringPanel.Begin(gameObject, cachedTransform.localPosition + constraint, 13f);
		else
		{
			MoveRelative(constraint);
			mMomentum = Vector3.zero;
			mScroll = 0f;
		}
		return true;
	}

	/// <summary>
	/// The game's addition: scrolls so that target (a transform inside the content) lies inside the clip area
	/// with `margin` units to spare, then keeps the content within bounds.
	/// </summary>
	public void RestrictSpecifyObject(Transform target, float margin)
	{
		if (panel == null || target == null) return;
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(cachedTransform, target);
		Vector2 min = new Vector2(b.min.x - margin, b.min.y - margin), max = new Vector2(b.max.x + margin, b.max.y + margin);
		Vector3 offset = panel.CalculateConstrainOffset(min, max);
		if (Mathf.Approximately(scale.x, 0f)) offset.x = 0f;
		if (Mathf.Approximately(scale.y, 0f)) offset.y = 0f;
		DisableSpring();
		mMomentum = Vector3.zero;
		mScroll = 0f;
		if (offset.magnitude > 0.001f) MoveRelative(offset);
		if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None) RestrictWithinBounds(true);
	}

	public void DisableSpring()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
	}

	/// <summary>Sets the scroll bars from the content bounds and the clip area.</summary>
	public void UpdateScrollbars(bool recalculateBounds)
	{
		if (panel == null) return;
		if (recalculateBounds) mShouldMove = shouldMove;
		if (horizontalScrollBar == null && verticalScrollBar == null) return;
		Bounds b = bounds;
		Vector2 bmin = b.min, bmax = b.max;
		if (panel.clipping == UIDrawCall.Clipping.SoftClip) { Vector2 soft = panel.clipSoftness; bmin -= soft; bmax += soft; }
		Vector4 clip = panel.clipRange;
		mIgnoreCallbacks = true;
		if (horizontalScrollBar != null && bmax.x > bmin.x)
		{
			float extents = clip.z * 0.5f, width = bmax.x - bmin.x;
			float min = Mathf.Clamp01((clip.x - extents - bmin.x) / width), max = Mathf.Clamp01((bmax.x - extents - clip.x) / width);
			float sum = min + max;
			horizontalScrollBar.barSize = 1f - sum;
			horizontalScrollBar.scrollValue = sum > 0.001f ? min / sum : 0f;
		}
		if (verticalScrollBar != null && bmax.y > bmin.y)
		{
			float extents = clip.w * 0.5f, height = bmax.y - bmin.y;
			float min = Mathf.Clamp01((clip.y - extents - bmin.y) / height), max = Mathf.Clamp01((bmax.y - extents - clip.y) / height);
			float sum = min + max;
			verticalScrollBar.barSize = 1f - sum;
			verticalScrollBar.scrollValue = sum > 0.001f ? 1f - min / sum : 0f;
		}
		mIgnoreCallbacks = false;
	}

	/// <summary>Scrolls to the relative position x, y (0..1 from the top-left) of the content.</summary>
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		DisableSpring();
		Bounds b = bounds;
		if (b.min.x == b.max.x || b.min.y == b.max.y || panel == null) return;
		Vector4 cr = panel.clipRange;
		float hx = cr.z * 0.5f, hy = cr.w * 0.5f;
		float left = b.min.x + hx, right = b.max.x - hx, bottom = b.min.y + hy, top = b.max.y - hy;
		if (panel.clipping == UIDrawCall.Clipping.SoftClip)
		{
			left -= panel.clipSoftness.x; right += panel.clipSoftness.x;
			bottom -= panel.clipSoftness.y; top += panel.clipSoftness.y;
		}
		float ox = Mathf.Lerp(left, right, x), oy = Mathf.Lerp(top, bottom, y);
		if (!updateScrollbars)
		{
			Vector3 pos = cachedTransform.localPosition;
			if (scale.x != 0f) pos.x += cr.x - ox;
			if (scale.y != 0f) pos.y += cr.y - oy;
			cachedTransform.localPosition = pos;
		}
		cr.x = ox; cr.y = oy;
		panel.clipRange = cr;
		if (updateScrollbars) UpdateScrollbars(false);
	}

	/// <summary>NGUI's ResetPosition: scrolls to relativePositionOnReset.</summary>
	public void ResetPosition()
	{
		SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, false);
		SetDragAmount(relativePositionOnReset.x, relativePositionOnReset.y, true);
	}

	/// <summary>The game's addition: stops any scrolling in progress (spring, momentum, wheel) and forgets the press.</summary>
	public void ResetPos()
	{
		DisableSpring();
		mMomentum = Vector3.zero;
		mScroll = 0f;
		mPressed = false;
		mDragID = -10;
		mShouldMove = shouldMove;
	}

	/// <summary>The game's addition: stops scrolling and puts the content and clip range back where they were at start.</summary>
	public void Reset()
	{
		CaptureStart();
		ResetPos();
		if (!mHaveStart) return;
		cachedTransform.localPosition = mStartPos;
		panel.clipRange = mStartClip;
		UpdateScrollbars(true);
	}

	/// <summary>Moves the content by a local offset (the clip range moves back by the same amount).</summary>
	public void MoveRelative(Vector3 relative)
	{
		cachedTransform.localPosition += relative;
		if (panel != null)
		{
			Vector4 cr = panel.clipRange;
			cr.x -= relative.x;
			cr.y -= relative.y;
			panel.clipRange = cr;
		}
		UpdateScrollbars(false);
	}

	/// <summary>Moves the content by a world-space offset.</summary>
	public void MoveAbsolute(Vector3 absolute)
	{
		Vector3 a = cachedTransform.InverseTransformPoint(absolute);
		Vector3 b = cachedTransform.InverseTransformPoint(Vector3.zero);
		MoveRelative(a - b);
	}

	public void Press(bool pressed)
	{
		if (!enabled || !NGUITools.GetActive(gameObject)) return;
		if (!pressed && mDragID == UICamera.currentTouchID) mDragID = -10;
		mShouldMove = shouldMove;
		if (!mShouldMove) return;
		mPressed = pressed;
		if (pressed)
		{
			mMomentum = Vector3.zero;
			mScroll = 0f;
			DisableSpring();
			mDragID = UICamera.currentTouchID;
		}
		else
		{
			if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None && dragEffect == DragEffect.MomentumAndSpring) RestrictWithinBounds(false);
			if (onDragFinished != null) onDragFinished();
		}
	}

	/// <summary>Follows the current touch's movement (screen pixels turned into UI units by the UIRoot).</summary>
	public void Drag()
	{
		if (!enabled || !NGUITools.GetActive(gameObject) || !mShouldMove || UICamera.currentTouch == null) return;
		Vector2 d = UICamera.currentTouch.delta;
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		if (root != null) d *= root.GetPixelSizeAdjustment(Screen.height);
		Vector3 offset = Vector3.Scale(new Vector3(d.x, d.y, 0f), scale);
		mMomentum = Vector3.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
		MoveRelative(offset);
		if (restrictWithinPanel && panel.clipping != UIDrawCall.Clipping.None && dragEffect != DragEffect.MomentumAndSpring) RestrictWithinBounds(true);
	}

	/// <summary>A scroll-wheel step: adds momentum along the panel's scale.</summary>
	public void Scroll(float delta)
	{
		if (!enabled || !NGUITools.GetActive(gameObject) || scrollWheelFactor == 0f) return;
		DisableSpring();
		mShouldMove = shouldMove;
		if (Mathf.Sign(mScroll) != Mathf.Sign(delta)) mScroll *= -1f;
		mScroll += delta * scrollWheelFactor;
	}

	void LateUpdate()
	{
		if (repositionClipping)
		{
			// The game's addition: after the content was placed directly, the clip range is moved back by the
			// same amount from its start, so the visible window stays where it was at start.
			repositionClipping = false;
			CaptureStart();
			if (mHaveStart)
			{
				Vector3 moved = cachedTransform.localPosition - mStartPos;
				Vector4 cr = mStartClip;
				cr.x -= moved.x; cr.y -= moved.y;
				panel.clipRange = cr;
				UpdateScrollbars(true);
			}
		}
		float delta = Time.unscaledDeltaTime;
		if (mShouldMove && !mPressed)
		{
			float toLocal = cachedTransform.lossyScale.x != 0f ? 1f / cachedTransform.lossyScale.x : 1f;
			mMomentum -= scale * (mScroll * 0.05f * toLocal);
			if (mMomentum.magnitude > 0.0001f)
			{
				mScroll = NGUIMath.SpringLerp(mScroll, 0f, 20f, delta);
				Vector3 offset = NGUIMath.SpringDampen(ref mMomentum, 9f, delta);
				MoveRelative(offset);
				if (restrictWithinPanel && panel != null && panel.clipping != UIDrawCall.Clipping.None) RestrictWithinBounds(false);
				if (mMomentum.magnitude < 0.0001f && onDragFinished != null) onDragFinished();
				return;
			}
			mScroll = 0f;
		}
		NGUIMath.SpringDampen(ref mMomentum, 9f, delta);
	}
}

/// <summary>Hands presses, drags and scrolls on a content item to its draggable panel.</summary>
public class UIDragPanelContents : MonoBehaviour
{
	public UIDraggablePanel draggablePanel;

	void Start() { if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject); }
	void OnPress(bool pressed) { if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null) draggablePanel.Press(pressed); }
	void OnDrag(Vector2 delta) { if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null) draggablePanel.Drag(); }
	void OnScroll(float delta) { if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null) draggablePanel.Scroll(delta); }
}

/// <summary>Springs the draggable panel above it so that the child nearest the clip centre is centred.</summary>
public class UICenterOnChild : MonoBehaviour
{
	public float springStrength = 8f;
	public SpringPanel.OnFinished onFinished;

	UIDraggablePanel mDrag;
	GameObject mCenteredObject;

	public GameObject centeredObject { get { return mCenteredObject; } }

	void OnEnable() { Recenter(); }
	void OnDragFinished() { if (enabled) Recenter(); }

	public void Recenter()
	{
		if (mDrag == null)
		{
			mDrag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
			if (mDrag == null) { enabled = false; return; }
			mDrag.onDragFinished = OnDragFinished;
		}
		if (mDrag.panel == null) return;
		Vector4 clip = mDrag.panel.clipRange;
		Transform dt = mDrag.panel.cachedTransform;
		Vector3 center = dt.localPosition;
		center.x += clip.x;
		center.y += clip.y;
		if (dt.parent != null) center = dt.parent.TransformPoint(center);
		Vector3 offsetCenter = center - mDrag.currentMomentum * (mDrag.momentumAmount * 0.1f);
		mDrag.currentMomentum = Vector3.zero;

		float min = float.MaxValue;
		Transform closest = null;
		Transform trans = transform;
		for (int i = 0; i < trans.childCount; ++i)
		{
			Transform t = trans.GetChild(i);
			if (!NGUITools.GetActive(t.gameObject)) continue;
			float sqrDist = Vector3.SqrMagnitude(t.position - offsetCenter);
			if (sqrDist < min) { min = sqrDist; closest = t; }
		}
		if (closest == null) { mCenteredObject = null; return; }
		mCenteredObject = closest.gameObject;
		Vector3 offset = dt.InverseTransformPoint(closest.position) - dt.InverseTransformPoint(center);
		if (mDrag.scale.x == 0f) offset.x = 0f;
		if (mDrag.scale.y == 0f) offset.y = 0f;
		if (mDrag.scale.z == 0f) offset.z = 0f;
		SpringPanel.Begin(mDrag.gameObject, dt.localPosition - offset, springStrength).onFinished = onFinished;
	}
}

/// <summary>Moves its transform toward target a little each frame and stops there.</summary>
public class SpringPosition : MonoBehaviour
{
	public delegate void OnFinished(GameObject go);

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public bool worldSpace = false;
	public bool ignoreTimeScale = false;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	float mThreshold = 0f;

	void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		Transform t = transform;
		Vector3 pos = worldSpace ? t.position : t.localPosition;
		if (mThreshold == 0f) mThreshold = (target - pos).magnitude * 0.001f;
		pos = NGUIMath.SpringLerp(pos, target, strength, delta);
		bool done = mThreshold >= (target - pos).magnitude;
		if (done) pos = target;
		if (worldSpace) t.position = pos; else t.localPosition = pos;
		if (!done) return;
		if (onFinished != null) onFinished(gameObject);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		enabled = false;
	}

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		if (!sp.enabled) { sp.mThreshold = 0f; sp.enabled = true; }
		return sp;
	}
}

/// <summary>Springs a clipped panel's content to a local position, moving the clip range with it.</summary>
public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	float mThreshold = 0f;

	void Update()
	{
		float delta = Time.unscaledDeltaTime;
		Transform t = transform;
		UIPanel panel = GetComponent<UIPanel>();
		if (mThreshold == 0f) mThreshold = (target - t.localPosition).magnitude * 0.005f;
		Vector3 before = t.localPosition;
		Vector3 after = NGUIMath.SpringLerp(before, target, strength, delta);
		bool trigger = false;
		if (mThreshold >= Vector3.Magnitude(after - target)) { after = target; enabled = false; trigger = true; }
		t.localPosition = after;
		Vector3 offset = after - before;
		if (panel != null)
		{
			Vector4 cr = panel.clipRange;
			cr.x -= offset.x;
			cr.y -= offset.y;
			panel.clipRange = cr;
		}
		UIDraggablePanel drag = GetComponent<UIDraggablePanel>();
		if (drag != null) drag.UpdateScrollbars(false);
		if (trigger && onFinished != null) onFinished();
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.mThreshold = 0f;
		sp.enabled = true;
		return sp;
	}
}

/// <summary>A camera moved by dragging (through UIDragCamera), kept over the widgets of rootForBounds.</summary>
public class UIDraggableCamera : MonoBehaviour
{
	public Transform rootForBounds;
	public Vector2 scale = Vector2.one;
	public float scrollWheelFactor = 0f;
	public UIDraggablePanel.DragEffect dragEffect = UIDraggablePanel.DragEffect.MomentumAndSpring;
	public float momentumAmount = 35f;

	Vector2 mMomentum = Vector2.zero;
	float mScroll = 0f;
	bool mPressed = false;

	public Vector2 currentMomentum { get { return mMomentum; } set { mMomentum = value; } }

	float PixelAdjustment()
	{
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		return root != null ? root.GetPixelSizeAdjustment(Screen.height) : 1f;
	}

	/// <summary>Moves the camera so its view lies over the content; returns whether it had to.</summary>
	public bool ConstrainToBounds(bool immediate)
	{
		if (rootForBounds == null) return false;
		Transform t = transform;
		Bounds b = t.parent != null ? NGUIMath.CalculateRelativeWidgetBounds(t.parent, rootForBounds) : NGUIMath.CalculateAbsoluteWidgetBounds(rootForBounds);
		Vector2 half = new Vector2(Screen.width, Screen.height) * (0.5f * PixelAdjustment());
		Vector2 pos = t.localPosition;
		Vector2 offset = NGUIMath.ConstrainRect(pos - half, pos + half, b.min, b.max);
		if (offset.magnitude <= 0f) return false;
		if (immediate) t.localPosition += (Vector3)offset;
		else SpringPosition.Begin(gameObject, t.localPosition + (Vector3)offset, 13f).worldSpace = false;
		return true;
	}

	public void Press(bool isPressed)
	{
		mPressed = isPressed;
		if (isPressed) { mMomentum = Vector2.zero; mScroll = 0f; SpringPosition sp = GetComponent<SpringPosition>(); if (sp != null) sp.enabled = false; }
		else if (dragEffect == UIDraggablePanel.DragEffect.MomentumAndSpring) ConstrainToBounds(false);
	}

	public void Drag(Vector2 delta)
	{
		Vector2 offset = Vector2.Scale(delta * PixelAdjustment(), -scale);
		transform.localPosition += (Vector3)offset;
		mMomentum = Vector2.Lerp(mMomentum, mMomentum + offset * (0.01f * momentumAmount), 0.67f);
		if (dragEffect != UIDraggablePanel.DragEffect.MomentumAndSpring) ConstrainToBounds(true);
	}

	public void Scroll(float delta)
	{
		if (!enabled || !NGUITools.GetActive(gameObject)) return;
		if (Mathf.Sign(mScroll) != Mathf.Sign(delta)) mScroll = 0f;
		mScroll += delta * scrollWheelFactor;
	}

	void Update()
	{
		if (mPressed) return;
		float delta = Time.unscaledDeltaTime;
		mMomentum += scale * (mScroll * 20f);
		mScroll = NGUIMath.SpringLerp(mScroll, 0f, 20f, delta);
		if (mMomentum.magnitude > 0.01f)
		{
			Vector3 m = mMomentum;
			transform.localPosition += NGUIMath.SpringDampen(ref m, 9f, delta);
			mMomentum = m;
			if (!ConstrainToBounds(dragEffect == UIDraggablePanel.DragEffect.None)) { SpringPosition sp = GetComponent<SpringPosition>(); if (sp != null) sp.enabled = false; }
			return;
		}
		mMomentum = Vector2.zero;
	}
}

/// <summary>Hands presses, drags and scrolls on its object to a draggable camera.</summary>
public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;

	void Awake() { if (draggableCamera == null) draggableCamera = NGUITools.FindInParents<UIDraggableCamera>(gameObject); }
	void OnPress(bool isPressed) { if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null) draggableCamera.Press(isPressed); }
	void OnDrag(Vector2 delta) { if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null) draggableCamera.Drag(delta); }
	void OnScroll(float delta) { if (enabled && NGUITools.GetActive(gameObject) && draggableCamera != null) draggableCamera.Scroll(delta); }
}
