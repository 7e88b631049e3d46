// Stand-in for NGUI 2.x widgets (UIWidget, UILabel, UISprite, UITexture, UIAtlas, UIFont, UIPanel, UIRoot, UIAnchor):
// they keep NGUI's state and measure themselves without drawing anything. As in NGUI 2.x a widget's size is its
// relativeSize times its transform's localScale (a sprite's scale is its pixel size, a label's scale its font size).
// Serialized fields keep NGUI's own names (mText, mColor, mSpriteName …), so a view can set them as a prefab would.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] protected Material mMat;
	[SerializeField] protected Texture mTex;
	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mDepth = 0;

	protected Transform mTrans;
	protected UIPanel mPanel;
	protected bool mChanged = true;

	public Color color { get { return mColor; } set { if (mColor != value) { mColor = value; mChanged = true; } } }
	public float alpha { get { return mColor.a; } set { Color c = mColor; c.a = value; color = c; } }
	/// <summary>Alpha multiplied by the alpha of the panel the widget belongs to.</summary>
	public float finalAlpha { get { UIPanel p = panel; return p != null ? mColor.a * p.alpha : mColor.a; } }
	public Pivot pivot { get { return mPivot; } set { if (mPivot != value) { mPivot = value; mChanged = true; } } }
	public int depth { get { return mDepth; } set { if (mDepth != value) { mDepth = value; mChanged = true; } } }
	public bool hasChanged { get { return mChanged; } set { mChanged = value; } }
	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }
	public GameObject cachedGameObject { get { return gameObject; } }

	public virtual Material material { get { return mMat; } set { if (mMat != value) { mMat = value; mChanged = true; } } }

	public virtual Texture mainTexture
	{
		get { Material mat = material; return (mat != null && mat.mainTexture != null) ? mat.mainTexture : mTex; }
		set { mTex = value; Material mat = material; if (mat != null) mat.mainTexture = value; mChanged = true; }
	}

	public UIPanel panel { get { if (mPanel == null) mPanel = UIPanel.Find(cachedTransform); return mPanel; } set { mPanel = value; } }

	/// <summary>Size in units of the transform's scale (NGUI 2.x).</summary>
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	/// <summary>Offset of the widget's top-left corner from its pivot, in relative sizes (NGUI 2.x).</summary>
	public Vector2 pivotOffset
	{
		get
		{
			Vector2 v = Vector2.zero;
			if (mPivot == Pivot.Top || mPivot == Pivot.Center || mPivot == Pivot.Bottom) v.x = -0.5f;
			else if (mPivot == Pivot.TopRight || mPivot == Pivot.Right || mPivot == Pivot.BottomRight) v.x = -1f;
			if (mPivot == Pivot.Left || mPivot == Pivot.Center || mPivot == Pivot.Right) v.y = 0.5f;
			else if (mPivot == Pivot.BottomLeft || mPivot == Pivot.Bottom || mPivot == Pivot.BottomRight) v.y = 1f;
			return v;
		}
	}

	/// <summary>Pixel size of the widget: relative size times the transform's scale.</summary>
	public Vector2 localSize { get { Vector3 s = cachedTransform.localScale; Vector2 r = relativeSize; return new Vector2(r.x * s.x, r.y * s.y); } }

	public void MarkAsChanged() { mChanged = true; }

	public virtual void MakePixelPerfect()
	{
		Vector3 pos = cachedTransform.localPosition;
		pos.x = Mathf.RoundToInt(pos.x); pos.y = Mathf.RoundToInt(pos.y); pos.z = Mathf.RoundToInt(pos.z);
		cachedTransform.localPosition = pos;
		Vector3 scale = cachedTransform.localScale;
		cachedTransform.localScale = new Vector3(Mathf.RoundToInt(scale.x), Mathf.RoundToInt(scale.y), 1f);
	}

	protected virtual void OnEnable() { mChanged = true; mPanel = null; }
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline }

	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";
	[SerializeField] int mMaxLineWidth = 0;
	[SerializeField] bool mEncoding = true;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] bool mPassword = false;
	[SerializeField] bool mShowLastChar = false;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] UIFont.SymbolStyle mSymbols = UIFont.SymbolStyle.Uncolored;
	[SerializeField] Vector2 mEffectDistance = Vector2.one;
	[SerializeField] bool mShrinkToFit = false;

	public UIFont font { get { return mFont; } set { if (mFont != value) { mFont = value; mChanged = true; } } }
	public string text { get { return mText; } set { if (value == null) value = ""; if (mText != value) { mText = value; mChanged = true; } } }
	public bool supportEncoding { get { return mEncoding; } set { if (mEncoding != value) { mEncoding = value; mChanged = true; } } }
	public UIFont.SymbolStyle symbolStyle { get { return mSymbols; } set { if (mSymbols != value) { mSymbols = value; mChanged = true; } } }
	/// <summary>Maximum line width in pixels (0 = unlimited); longer lines wrap.</summary>
	public int lineWidth { get { return mMaxLineWidth; } set { if (mMaxLineWidth != value) { mMaxLineWidth = value; mChanged = true; } } }
	public int maxLineCount { get { return mMaxLineCount; } set { if (mMaxLineCount != value) { mMaxLineCount = Mathf.Max(value, 0); mChanged = true; } } }
	public bool multiLine { get { return mMaxLineCount != 1; } set { if ((mMaxLineCount != 1) != value) { mMaxLineCount = value ? 0 : 1; mChanged = true; } } }
	public bool password { get { return mPassword; } set { if (mPassword != value) { mPassword = value; mChanged = true; } } }
	public bool showLastPasswordChar { get { return mShowLastChar; } set { mShowLastChar = value; } }
	public Effect effectStyle { get { return mEffectStyle; } set { if (mEffectStyle != value) { mEffectStyle = value; mChanged = true; } } }
	public Color effectColor { get { return mEffectColor; } set { if (mEffectColor != value) { mEffectColor = value; mChanged = true; } } }
	public Vector2 effectDistance { get { return mEffectDistance; } set { if (mEffectDistance != value) { mEffectDistance = value; mChanged = true; } } }
	public bool shrinkToFit { get { return mShrinkToFit; } set { if (mShrinkToFit != value) { mShrinkToFit = value; mChanged = true; } } }

	public override Material material { get { return mMat != null ? mMat : (mFont != null ? mFont.material : null); } set { base.material = value; } }

	/// <summary>The text as shown: symbols removed, password masked, wrapped at lineWidth and cut at maxLineCount.</summary>
	public string processedText
	{
		get
		{
			StringBuilder sb = new StringBuilder();
			List<List<Glyph>> lines = Layout();
			for (int i = 0; i < lines.Count; ++i)
			{
				if (i > 0) sb.Append('\n');
				foreach (Glyph g in lines[i]) sb.Append(g.ch);
			}
			return sb.ToString();
		}
	}

	/// <summary>Printed size in units of the font size: a wide (CJK) character is 1 wide, others 0.5; a line is 1 high.</summary>
	public override Vector2 relativeSize
	{
		get
		{
			if (string.IsNullOrEmpty(mText)) return Vector2.one;
			List<List<Glyph>> lines = Layout();
			float w = 0f;
			foreach (List<Glyph> line in lines) { float lw = 0f; foreach (Glyph g in line) lw += GlyphWidth(g.ch); w = Mathf.Max(w, lw); }
			return new Vector2(Mathf.Max(w, 1f), lines.Count);
		}
	}

	/// <summary>The [url=...] link under the given world position, or null (NGUI's GetUrlAtPosition).</summary>
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		Vector3 p = cachedTransform.InverseTransformPoint(worldPos);
		List<List<Glyph>> lines = Layout();
		Vector2 size = relativeSize, po = pivotOffset;
		float x = po.x * size.x, top = po.y * size.y;
		int row = Mathf.FloorToInt(top - p.y);
		if (row < 0 || row >= lines.Count) return null;
		foreach (Glyph g in lines[row])
		{
			float w = GlyphWidth(g.ch);
			if (p.x >= x && p.x < x + w) return g.url;
			x += w;
		}
		return null;
	}

	public override void MakePixelPerfect()
	{
		if (mFont != null && mFont.size > 0) cachedTransform.localScale = new Vector3(mFont.size, mFont.size, 1f);
		base.MakePixelPerfect();
	}

	struct Glyph { public char ch; public string url; }

	static float GlyphWidth(char c) { return c >= 0x1100 ? 1f : 0.5f; }

	List<List<Glyph>> Layout()
	{
		List<List<Glyph>> lines = new List<List<Glyph>>();
		List<Glyph> line = new List<Glyph>();
		float scale = cachedTransform.localScale.x;
		float limit = (mMaxLineWidth > 0 && scale > 0f) ? mMaxLineWidth / scale : float.MaxValue;
		float x = 0f;
		string url = null, s = mText ?? "";
		for (int i = 0; i < s.Length; ++i)
		{
			char c = s[i];
			if (mEncoding && !mPassword && c == '[')
			{
				int skip = NGUITools.ParseSymbol(s, i, ref url);
				if (skip > 0) { i += skip - 1; continue; }
			}
			if (c == '\r') continue;
			if (c == '\n' && !mPassword) { lines.Add(line); line = new List<Glyph>(); x = 0f; continue; }
			if (mPassword) c = '*';
			float w = GlyphWidth(c);
			if (x + w > limit && line.Count > 0) { lines.Add(line); line = new List<Glyph>(); x = 0f; }
			Glyph g; g.ch = c; g.url = url;
			line.Add(g);
			x += w;
		}
		lines.Add(line);
		if (mMaxLineCount > 0 && lines.Count > mMaxLineCount) lines.RemoveRange(mMaxLineCount, lines.Count - mMaxLineCount);
		return lines;
	}
}

public class UISprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }

	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;
	[SerializeField] bool mFillCenter = true;
	[SerializeField] protected Type mType = Type.Simple;
	[SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
	[SerializeField] protected float mFillAmount = 1f;
	[SerializeField] protected bool mInvert = false;

	protected UIAtlas.Sprite mSprite;

	public UIAtlas atlas { get { return mAtlas; } set { if (mAtlas != value) { mAtlas = value; mSprite = null; mChanged = true; } } }
	public string spriteName { get { return mSpriteName; } set { if (mSpriteName != value) { mSpriteName = value; mSprite = null; mChanged = true; } } }
	public virtual Type type { get { return mType; } set { if (mType != value) { mType = value; mChanged = true; } } }
	public FillDirection fillDirection { get { return mFillDirection; } set { if (mFillDirection != value) { mFillDirection = value; mChanged = true; } } }
	public float fillAmount { get { return mFillAmount; } set { float v = Mathf.Clamp01(value); if (mFillAmount != v) { mFillAmount = v; mChanged = true; } } }
	public bool invert { get { return mInvert; } set { if (mInvert != value) { mInvert = value; mChanged = true; } } }
	public bool fillCenter { get { return mFillCenter; } set { if (mFillCenter != value) { mFillCenter = value; mChanged = true; } } }
	public bool isValid { get { return GetAtlasSprite() != null; } }

	public override Material material { get { return mAtlas != null ? mAtlas.spriteMaterial : mMat; } set { base.material = value; } }
	public override Texture mainTexture { get { return mAtlas != null ? mAtlas.texture : base.mainTexture; } set { base.mainTexture = value; } }

	/// <summary>The atlas entry named by spriteName (null when the atlas lacks it).</summary>
	public UIAtlas.Sprite GetAtlasSprite()
	{
		if (mSprite == null && mAtlas != null && !string.IsNullOrEmpty(mSpriteName)) mSprite = mAtlas.GetSprite(mSpriteName);
		return mSprite;
	}

	/// <summary>Simple and filled sprites take the pixel size of their atlas entry (nothing changes while the atlas lacks it).</summary>
	public override void MakePixelPerfect()
	{
		UIAtlas.Sprite sp = GetAtlasSprite();
		if (sp == null) return;
		Type t = type;
		if (t == Type.Simple || t == Type.Filled)
		{
			float px = mAtlas.pixelSize;
			cachedTransform.localScale = new Vector3(Mathf.RoundToInt(sp.outer.width * px), Mathf.RoundToInt(sp.outer.height * px), 1f);
		}
		base.MakePixelPerfect();
	}
}

/// <summary>NGUI 2.x legacy filled sprite: a UISprite whose type is always Filled.</summary>
public class UIFilledSprite : UISprite
{
	public override Type type { get { return Type.Filled; } set { } }
}

public class UITexture : UIWidget
{
	[SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);
	[SerializeField] Texture mTexture;

	public Rect uvRect { get { return mRect; } set { if (mRect != value) { mRect = value; mChanged = true; } } }
	public override Texture mainTexture
	{
		get { return mTexture != null ? mTexture : base.mainTexture; }
		set { if (mTexture != value) { mTexture = value; mChanged = true; } }
	}

	public override void MakePixelPerfect()
	{
		Texture tex = mainTexture;
		if (tex == null) return;
		cachedTransform.localScale = new Vector3(Mathf.RoundToInt(tex.width * mRect.width), Mathf.RoundToInt(tex.height * mRect.height), 1f);
		base.MakePixelPerfect();
	}
}

public class UIAtlas : MonoBehaviour
{
	[System.Serializable]
	public class Sprite
	{
		public string name = "Unity Bug";
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
		public Rect inner = new Rect(0f, 0f, 1f, 1f);
		public bool rotated = false;
		public float paddingLeft, paddingRight, paddingTop, paddingBottom;
		public bool hasPadding { get { return paddingLeft != 0f || paddingRight != 0f || paddingTop != 0f || paddingBottom != 0f; } }
	}

	public enum Coordinates { Pixels, TexCoords }

	[SerializeField] Material material;
	[SerializeField] List<Sprite> sprites = new List<Sprite>();
	[SerializeField] Coordinates mCoordinates = Coordinates.Pixels;
	[SerializeField] float mPixelSize = 1f;
	[SerializeField] UIAtlas mReplacement;

	public Material spriteMaterial { get { return mReplacement != null ? mReplacement.spriteMaterial : material; } set { if (mReplacement != null) mReplacement.spriteMaterial = value; else material = value; } }
	public Texture texture { get { Material m = spriteMaterial; return m != null ? m.mainTexture : null; } }
	public List<Sprite> spriteList { get { return mReplacement != null ? mReplacement.spriteList : sprites; } set { if (mReplacement != null) mReplacement.spriteList = value; else sprites = value; } }
	public Coordinates coordinates { get { return mReplacement != null ? mReplacement.coordinates : mCoordinates; } set { mCoordinates = value; } }
	public float pixelSize { get { return mReplacement != null ? mReplacement.pixelSize : mPixelSize; } set { mPixelSize = Mathf.Clamp(value, 0.25f, 4f); } }
	/// <summary>Another atlas this one forwards to (NGUI's reference atlas).</summary>
	public UIAtlas replacement { get { return mReplacement; } set { mReplacement = value == this ? null : value; } }

	public Sprite GetSprite(string name)
	{
		if (mReplacement != null) return mReplacement.GetSprite(name);
		if (string.IsNullOrEmpty(name)) return null;
		for (int i = 0; i < sprites.Count; ++i) if (sprites[i] != null && sprites[i].name == name) return sprites[i];
		return null;
	}

	public List<string> GetListOfSprites()
	{
		List<string> list = new List<string>();
		foreach (Sprite s in spriteList) if (s != null && !string.IsNullOrEmpty(s.name)) list.Add(s.name);
		return list;
	}
}

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle { None, Uncolored, Colored }

	[SerializeField] Material mMat;
	[SerializeField] int mSize = 16;
	[SerializeField] UIFont mReplacement;

	public Material material { get { return mReplacement != null ? mReplacement.material : mMat; } set { mMat = value; } }
	public Texture texture { get { Material m = material; return m != null ? m.mainTexture : null; } }
	/// <summary>Line height in pixels.</summary>
	public int size { get { return mReplacement != null ? mReplacement.size : mSize; } set { mSize = value; } }
	public UIFont replacement { get { return mReplacement; } set { mReplacement = value == this ? null : value; } }
}

/// <summary>Holds NGUI 2.x's clipping enum (draw calls themselves are not made).</summary>
public class UIDrawCall
{
	public enum Clipping { None, HardClip, AlphaClip, SoftClip }
}

public class UIPanel : MonoBehaviour
{
	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = Vector4.zero;
	[SerializeField] Vector2 mClipSoftness = new Vector2(40f, 40f);
	[SerializeField] float mAlpha = 1f;

	Transform mTrans;

	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }
	public UIDrawCall.Clipping clipping { get { return mClipping; } set { if (mClipping != value) { mClipping = value; Refresh(); } } }
	/// <summary>Clip area in the panel's local space: x, y centre, z, w size.</summary>
	public Vector4 clipRange { get { return mClipRange; } set { mClipRange = value; } }
	public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }
	public float alpha { get { return mAlpha; } set { float v = Mathf.Clamp01(value); if (mAlpha != v) { mAlpha = v; Refresh(); } } }

	/// <summary>The widgets drawn by this panel (those below it with no nearer panel).</summary>
	public List<UIWidget> widgets
	{
		get
		{
			List<UIWidget> list = new List<UIWidget>();
			foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true)) if (Find(w.cachedTransform) == this) list.Add(w);
			return list;
		}
	}

	/// <summary>Marks every widget as changed so it is rebuilt.</summary>
	public void Refresh() { foreach (UIWidget w in widgets) w.MarkAsChanged(); }

	/// <summary>Whether a world position lies inside the clip area (always true without clipping).</summary>
	public bool IsVisible(Vector3 worldPos)
	{
		if (mClipping == UIDrawCall.Clipping.None) return true;
		Vector3 p = cachedTransform.InverseTransformPoint(worldPos);
		return Mathf.Abs(p.x - mClipRange.x) <= mClipRange.z * 0.5f && Mathf.Abs(p.y - mClipRange.y) <= mClipRange.w * 0.5f;
	}

	public bool IsVisible(UIWidget w)
	{
		if (mClipping == UIDrawCall.Clipping.None) return true;
		Bounds b = NGUIMath.CalculateAbsoluteWidgetBounds(w.cachedTransform);
		return IsVisible(b.center);
	}

	/// <summary>How far content spanning min..max (panel space) must move to lie inside the clip area.</summary>
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		Vector2 minArea, maxArea;
		if (mClipping == UIDrawCall.Clipping.None)
		{
			Vector2 size = new Vector2(Screen.width, Screen.height);
			UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
			if (root != null) size *= root.GetPixelSizeAdjustment(Screen.height);
			minArea = -size * 0.5f; maxArea = size * 0.5f;
		}
		else
		{
			float hx = mClipRange.z * 0.5f, hy = mClipRange.w * 0.5f;
			minArea = new Vector2(mClipRange.x - hx, mClipRange.y - hy);
			maxArea = new Vector2(mClipRange.x + hx, mClipRange.y + hy);
			if (mClipping == UIDrawCall.Clipping.SoftClip)
			{
				minArea.x += mClipSoftness.x; minArea.y += mClipSoftness.y;
				maxArea.x -= mClipSoftness.x; maxArea.y -= mClipSoftness.y;
			}
		}
		return NGUIMath.ConstrainRect(min, max, minArea, maxArea);
	}

	/// <summary>Moves the target so its bounds lie inside the clip area; returns whether it moved.</summary>
	public bool ConstrainTargetToBounds(Transform target, ref Bounds targetBounds, bool immediate)
	{
		Vector3 offset = CalculateConstrainOffset(targetBounds.min, targetBounds.max);
		if (offset.magnitude <= 0f) return false;
		if (immediate) { target.localPosition += offset; targetBounds.center += offset; }
		else SpringPosition.Begin(target.gameObject, target.localPosition + offset, 13f);
		return true;
	}

	public bool ConstrainTargetToBounds(Transform target, bool immediate)
	{
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds(cachedTransform, target);
		return ConstrainTargetToBounds(target, ref b, immediate);
	}

	/// <summary>The nearest panel at or above the transform.</summary>
	public static UIPanel Find(Transform trans)
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			UIPanel p = t.GetComponent<UIPanel>();
			if (p != null) return p;
		}
		return null;
	}
}

/// <summary>Scales the UI so that one local unit is one virtual pixel of a screen activeHeight pixels high.</summary>
public class UIRoot : MonoBehaviour
{
	public enum Scaling { PixelPerfect, FixedSize, FixedSizeOnMobiles }

	public Scaling scalingStyle = Scaling.FixedSize;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;

	public int activeHeight
	{
		get
		{
			int h = Mathf.Max(2, Screen.height);
			if (scalingStyle == Scaling.FixedSize) return manualHeight;
			if (scalingStyle == Scaling.FixedSizeOnMobiles && (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)) return manualHeight;
			if (h < minimumHeight) return minimumHeight;
			if (h > maximumHeight) return maximumHeight;
			return h;
		}
	}

	/// <summary>Virtual pixels per screen pixel for a screen of the given height.</summary>
	public float GetPixelSizeAdjustment(int height)
	{
		height = Mathf.Max(2, height);
		if (scalingStyle == Scaling.FixedSize) return (float)manualHeight / height;
		if (height < minimumHeight) return (float)minimumHeight / height;
		if (height > maximumHeight) return (float)maximumHeight / height;
		return 1f;
	}

	void Update()
	{
		float size = 2f / activeHeight;
		Vector3 ls = transform.localScale;
		if (!(Mathf.Abs(ls.x - size) <= float.Epsilon) || !(Mathf.Abs(ls.y - size) <= float.Epsilon) || !(Mathf.Abs(ls.z - size) <= float.Epsilon))
			transform.localScale = new Vector3(size, size, size);
	}
}

/// <summary>Keeps its transform at a side or corner of the screen (in the UIRoot's virtual pixels).</summary>
public class UIAnchor : MonoBehaviour
{
	public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

	public Camera uiCamera = null;
	public Side side = Side.Center;
	public bool halfPixelOffset = true;
	public Vector2 relativeOffset = Vector2.zero;

	void Update()
	{
		float fx = 0.5f, fy = 0.5f;
		if (side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft) fx = 0f;
		else if (side == Side.TopRight || side == Side.Right || side == Side.BottomRight) fx = 1f;
		if (side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight) fy = 0f;
		else if (side == Side.TopLeft || side == Side.Top || side == Side.TopRight) fy = 1f;
		float sw = Screen.width, sh = Screen.height;
		Vector3 v = new Vector3((fx - 0.5f + relativeOffset.x) * sw, (fy - 0.5f + relativeOffset.y) * sh, 0f);
		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		Transform parent = transform.parent;
		if (root != null)
		{
			v *= root.GetPixelSizeAdjustment(Screen.height);
			if (parent != null && parent != root.transform) v = parent.InverseTransformPoint(root.transform.TransformPoint(v));
		}
		v.z = transform.localPosition.z;
		if (transform.localPosition != v) transform.localPosition = v;
	}
}
