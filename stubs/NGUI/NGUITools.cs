// Stand-in for NGUI 2.x's helpers: NGUITools (hierarchy and activation helpers), NGUIMath (widget bounds,
// rectangle constraint and spring maths) and ByteReader (NGUI's text line reader).
using System.Text;
using UnityEngine;

public static class NGUITools
{
	/// <summary>Volume NGUI's UI sounds would play at.</summary>
	public static float soundVolume = 1f;

	/// <summary>UI sounds are not played by the stand-in (nothing is heard); the call keeps nothing and returns null.</summary>
	public static AudioSource PlaySound(AudioClip clip) { return PlaySound(clip, 1f, 1f); }
	public static AudioSource PlaySound(AudioClip clip, float volume) { return PlaySound(clip, volume, 1f); }
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch) { return null; }

	/// <summary>A new empty child of the parent, at its origin with unit scale and the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		if (parent != null) Attach(parent, go);
		return go;
	}

	/// <summary>A copy of the prefab made a child of the parent, at its origin with unit scale and the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab) as GameObject;
		if (go != null && parent != null) Attach(parent, go);
		return go;
	}

	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		go.name = typeof(T).Name;
		return go.AddComponent<T>();
	}

	static void Attach(GameObject parent, GameObject go)
	{
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	/// <summary>A new widget of type T on a child of go, drawn above the widgets already there.</summary>
	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		int depth = CalculateNextDepth(go);
		T widget = AddChild<T>(go);
		widget.depth = depth;
		widget.transform.localScale = new Vector3(100f, 100f, 1f);
		return widget;
	}

	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		UIAtlas.Sprite sp = atlas != null ? atlas.GetSprite(spriteName) : null;
		UISprite sprite = AddWidget<UISprite>(go);
		sprite.type = (sp == null || sp.inner == sp.outer) ? UISprite.Type.Simple : UISprite.Type.Sliced;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}

	public static int CalculateNextDepth(GameObject go)
	{
		int depth = -1;
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) depth = Mathf.Max(depth, w.depth);
		return depth + 1;
	}

	/// <summary>Destroys the object; a GameObject leaves its parent at once (so a parent's childCount drops now).</summary>
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static void DestroyImmediate(Object obj)
	{
		if (obj != null) Object.DestroyImmediate(obj);
	}

	/// <summary>Sends a message to every live GameObject.</summary>
	public static void Broadcast(string funcName) { Broadcast(funcName, null); }

	public static void Broadcast(string funcName, object param)
	{
		GameObject[] gos = Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		if (gos == null) return;
		foreach (GameObject go in gos)
		{
			if (param == null) go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
			else go.SendMessage(funcName, param, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>The object's path from its root, names joined by '/'.</summary>
	public static string GetHierarchy(GameObject obj)
	{
		if (obj == null) return "";
		string path = obj.name;
		for (Transform t = obj.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
		return path;
	}

	/// <summary>The first T on the object or on one of its ancestors.</summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	/// <summary>The UI camera that draws the given layer (or the main camera when no UI camera does).</summary>
	public static Camera FindCameraForLayer(int layer)
	{
		UICamera cam = UICamera.FindCameraForLayer(layer);
		return cam != null ? cam.cachedCamera : Camera.main;
	}

	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }
	public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }
	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
	public static void SetActiveSelf(GameObject go, bool state) { if (go != null) go.SetActive(state); }

	public static void SetActiveChildren(GameObject go, bool state)
	{
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i) t.GetChild(i).gameObject.SetActive(state);
	}

	/// <summary>Tells every widget below go that a parent changed (they are rebuilt).</summary>
	public static void MarkParentAsChanged(GameObject go)
	{
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) w.MarkAsChanged();
	}

	/// <summary>Length of the symbol starting at index (0 if none); a [url=...] / [/url] pair sets / clears url.</summary>
	internal static int ParseSymbol(string text, int index, ref string url)
	{
		int left = text.Length - index;
		if (left >= 3 && text[index + 1] == '-' && text[index + 2] == ']') return 3;
		if (left >= 8 && text[index + 7] == ']')
		{
			bool hex = true;
			for (int i = 1; i < 7; ++i) if (!System.Uri.IsHexDigit(text[index + i])) hex = false;
			if (hex) return 8;
		}
		if (string.CompareOrdinal(text, index, "[url=", 0, 5) == 0)
		{
			int end = text.IndexOf(']', index + 5);
			if (end > 0) { url = text.Substring(index + 5, end - index - 5); return end - index + 1; }
		}
		if (string.CompareOrdinal(text, index, "[/url]", 0, 6) == 0) { url = null; return 6; }
		return 0;
	}
}

public static class NGUIMath
{
	/// <summary>Offset that moves the rect minRect..maxRect inside the area minArea..maxArea (a rect larger than the area keeps its edges outside).</summary>
	public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		Vector2 offset = Vector2.zero;
		float contentX = maxRect.x - minRect.x, contentY = maxRect.y - minRect.y;
		float areaX = maxArea.x - minArea.x, areaY = maxArea.y - minArea.y;
		if (contentX > areaX) { float diff = contentX - areaX; minArea.x -= diff; maxArea.x += diff; }
		if (contentY > areaY) { float diff = contentY - areaY; minArea.y -= diff; maxArea.y += diff; }
		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
		return offset;
	}

	/// <summary>World-space bounds of the active widgets at and below trans.</summary>
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans) { return Measure(null, trans); }

	/// <summary>Bounds of the active widgets at and below trans, in trans's own space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return Measure(trans, trans); }

	/// <summary>Bounds of the active widgets at and below child, in root's space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child) { return Measure(root, child); }

	static Bounds Measure(Transform root, Transform child)
	{
		UIWidget[] widgets = child.GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0) return new Bounds(root != null ? Vector3.zero : child.position, Vector3.zero);
		Vector3 vMin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 vMax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
		foreach (UIWidget w in widgets)
		{
			Vector2 size = w.relativeSize, offset = w.pivotOffset;
			float x = (offset.x + 0.5f) * size.x, y = (offset.y - 0.5f) * size.y;
			size *= 0.5f;
			Transform toWorld = w.cachedTransform;
			for (int c = 0; c < 4; ++c)
			{
				Vector3 v = new Vector3(c < 2 ? x - size.x : x + size.x, (c & 1) == 0 ? y - size.y : y + size.y, 0f);
				v = toWorld.TransformPoint(v);
				if (root != null) v = root.InverseTransformPoint(v);
				vMax = Vector3.Max(v, vMax);
				vMin = Vector3.Min(v, vMin);
			}
		}
		Bounds b = new Bounds(vMin, Vector3.zero);
		b.Encapsulate(vMax);
		return b;
	}

	/// <summary>NGUI's frame-rate independent lerp factor for a spring of the given strength.</summary>
	public static float SpringLerp(float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		return 1f - Mathf.Pow(1f - Mathf.Clamp01(0.001f * strength), ms);
	}

	public static float SpringLerp(float from, float to, float strength, float deltaTime) { return Mathf.Lerp(from, to, SpringLerp(strength, deltaTime)); }
	public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime) { return Vector3.Lerp(from, to, SpringLerp(strength, deltaTime)); }

	/// <summary>Distance a velocity covers while it is damped for deltaTime; the velocity is reduced in place.</summary>
	public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		float f = 1f - strength * 0.001f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		float fm = Mathf.Pow(f, ms);
		Vector3 offset = velocity * (0.06f * (1f - fm) / (1f - f));
		velocity *= fm;
		return offset;
	}
}

/// <summary>NGUI's line reader over UTF-8 text.</summary>
public class ByteReader
{
	byte[] mBuffer;
	int mOffset = 0;

	public ByteReader(byte[] bytes) { mBuffer = bytes; }
	public ByteReader(TextAsset asset) { mBuffer = asset.bytes; }
	public ByteReader(string text) { mBuffer = Encoding.UTF8.GetBytes(text ?? ""); }

	public bool canRead { get { return mBuffer != null && mOffset < mBuffer.Length; } }

	/// <summary>The next non-empty line (empty lines and leading control characters are skipped), or null at the end.</summary>
	public string ReadLine()
	{
		int max = mBuffer != null ? mBuffer.Length : 0;
		while (mOffset < max && mBuffer[mOffset] < 32) ++mOffset;
		if (mOffset >= max) { mOffset = max; return null; }
		int end = mOffset;
		while (end < max && mBuffer[end] != '\n' && mBuffer[end] != '\r') ++end;
		string line = Encoding.UTF8.GetString(mBuffer, mOffset, end - mOffset);
		mOffset = end;
		return line;
	}
}
