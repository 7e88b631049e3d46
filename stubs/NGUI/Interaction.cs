// Stand-in for NGUI 2.x's interaction components (UIEventListener, UIButtonMessage, UIButtonColor, UIButton,
// UIImageButton, UIButtonActivate, UICheckbox, UICheckboxControlledObject, UISlider, UIScrollBar, UIInput): they react to the messages UICamera delivers
// (OnPress, OnClick, OnDrag, OnSelect, OnInput, OnKey …) and keep NGUI's state and callbacks.
using UnityEngine;

/// <summary>Turns the messages an object receives into delegate calls.</summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void FloatDelegate(GameObject go, float delta);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void StringDelegate(GameObject go, string text);
	public delegate void ObjectDelegate(GameObject go, GameObject draggedObject);
	public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

	public object parameter;
	public VoidDelegate onSubmit;
	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public BoolDelegate onHover;
	public BoolDelegate onPress;
	public BoolDelegate onSelect;
	public FloatDelegate onScroll;
	public VectorDelegate onDrag;
	public ObjectDelegate onDrop;
	public StringDelegate onInput;
	public KeyCodeDelegate onKey;

	void OnSubmit() { if (onSubmit != null) onSubmit(gameObject); }
	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
	void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
	void OnScroll(float delta) { if (onScroll != null) onScroll(gameObject, delta); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	void OnDrop(GameObject go) { if (onDrop != null) onDrop(gameObject, go); }
	void OnInput(string text) { if (onInput != null) onInput(gameObject, text); }
	void OnKey(KeyCode key) { if (onKey != null) onKey(gameObject, key); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

/// <summary>Sends functionName(this object) to target when the chosen trigger happens.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, OnDoubleClick }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren = false;

	bool mStarted = false;
	bool mHighlighted = false;

	void Start() { mStarted = true; }
	void OnEnable() { if (mStarted && mHighlighted) OnHover(UICamera.IsHighlighted(gameObject)); }

	void OnHover(bool isOver)
	{
		if (!enabled) return;
		if ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)) Send();
		mHighlighted = isOver;
	}

	void OnPress(bool isPressed)
	{
		if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))) Send();
	}

	void OnClick() { if (enabled && trigger == Trigger.OnClick) Send(); }
	void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

	void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;
		if (includeChildren)
		{
			foreach (Transform t in target.GetComponentsInChildren<Transform>())
				t.gameObject.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
		}
		else target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>Shows (or, with state false, hides) its target when clicked.</summary>
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick() { if (target != null) NGUITools.SetActive(target, state); }
}

/// <summary>Tints the target widget on hover and press.</summary>
public class UIButtonColor : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color hover = new Color(0.6f, 1f, 0.2f, 1f);
	public Color pressed = Color.grey;
	/// <summary>
	/// duration is never read in this stub, and colours are set on the widget at once. NGUI's
	/// UIButtonColor tweens toward them with TweenColor over this many seconds.
	/// </summary>
	public float duration = 0.2f;

	protected Color mColor = Color.white;
	protected bool mStarted = false;
	protected bool mHighlighted = false;
	UIWidget mWidget;

	public Color defaultColor { get { if (!mStarted) Init(); return mColor; } set { if (!mStarted) Init(); mColor = value; } }

	protected void Init()
	{
		mStarted = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		mWidget = tweenTarget.GetComponent<UIWidget>();
		if (mWidget != null) mColor = mWidget.color;
	}

	protected virtual void Start() { if (!mStarted) Init(); }
	protected virtual void OnEnable() { if (mStarted && mHighlighted) OnHover(UICamera.IsHighlighted(gameObject)); }
	protected virtual void OnDisable() { if (mStarted && mWidget != null) mWidget.color = mColor; }

	/// <summary>
	/// Only a UIWidget on tweenTarget is tinted here, so without one nothing changes. NGUI's
	/// TweenColor can also tint a light or a renderer's material.
	/// </summary>
	protected void SetColor(Color c) { if (!mStarted) Init(); if (mWidget != null) mWidget.color = c; }

	public virtual void OnPress(bool isPressed)
	{
		if (enabled) SetColor(isPressed ? pressed : (UICamera.IsHighlighted(gameObject) ? hover : defaultColor));
	}

	public virtual void OnHover(bool isOver)
	{
		if (enabled) { SetColor(isOver ? hover : defaultColor); mHighlighted = isOver; }
	}
}

/// <summary>A tinting button that can be disabled (its collider, when it has one, follows isEnabled).</summary>
public class UIButton : UIButtonColor
{
	public Color disabledColor = Color.grey;
	[SerializeField] bool mEnabled = true;   // the state when the object has no collider (kept by clones, as a collider's would be)

	public bool isEnabled
	{
		// Without a collider this stub reports and keeps the state in mEnabled. NGUI's UIButton
		// counts a missing collider as disabled, and its setter then does nothing.
		get { Collider col = GetComponent<Collider>(); return col != null ? col.enabled : mEnabled; }
		set
		{
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			if (mEnabled != value || col != null) { mEnabled = value; UpdateColor(value, false); }
		}
	}

	protected override void OnEnable() { if (isEnabled) base.OnEnable(); else UpdateColor(false, true); }
	public override void OnHover(bool isOver) { if (isEnabled) base.OnHover(isOver); }
	public override void OnPress(bool isPressed) { if (isEnabled) base.OnPress(isPressed); }
	/// <summary>
	/// immediate is ignored, so the colour is set at once either way. NGUI tweens it unless
	/// immediate is true.
	/// </summary>
	public void UpdateColor(bool shouldBeEnabled, bool immediate) { SetColor(shouldBeEnabled ? defaultColor : disabledColor); }
}

/// <summary>Swaps the target sprite between normal, hover, pressed and disabled sprites.</summary>
public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	[SerializeField] bool mEnabled = true;   // the state when the object has no collider (kept by clones, as a collider's would be)

	public bool isEnabled
	{
		// As in UIButton, a missing collider falls back to mEnabled here instead of counting as
		// disabled, as it does in NGUI.
		get { Collider col = GetComponent<Collider>(); return col != null ? col.enabled : mEnabled; }
		set
		{
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			mEnabled = value;
			UpdateImage();
		}
	}

	void Awake() { if (target == null) target = GetComponentInChildren<UISprite>(); }
	void OnEnable() { UpdateImage(); }

	void UpdateImage()
	{
		if (target == null) return;
		if (isEnabled) SetSprite(UICamera.IsHighlighted(gameObject) ? hoverSprite : normalSprite);
		else SetSprite(string.IsNullOrEmpty(disabledSprite) ? normalSprite : disabledSprite);
	}

	void SetSprite(string sprite)
	{
		if (string.IsNullOrEmpty(sprite)) return;
		target.spriteName = sprite;
		target.MakePixelPerfect();
	}

	void OnHover(bool isOver) { if (isEnabled && target != null) SetSprite(isOver ? hoverSprite : normalSprite); }
	void OnPress(bool pressed) { if (!isEnabled || target == null) return; if (pressed) SetSprite(pressedSprite); else UpdateImage(); }
}

/// <summary>A checkbox; checkboxes sharing a radioButtonRoot form a radio group.</summary>
public class UICheckbox : MonoBehaviour
{
	public static UICheckbox current;
	public delegate void OnStateChange(bool state);

	public UISprite checkSprite;
	public Animation checkAnimation;
	public bool instantTween = false;
	public bool startsChecked = true;
	public Transform radioButtonRoot;
	public bool optionCanBeNone = false;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public OnStateChange onStateChange;

	[SerializeField] bool option = false;

	bool mChecked = true;
	bool mStarted = false;
	Transform mTrans;

	/// <summary>In a started radio group a checkbox cannot be unchecked directly unless optionCanBeNone.</summary>
	public bool isChecked
	{
		get { return mChecked; }
		set { if (radioButtonRoot == null || value || optionCanBeNone || !mStarted) Set(value); }
	}

	void Awake()
	{
		mTrans = transform;
		if (checkSprite != null) checkSprite.alpha = startsChecked ? 1f : 0f;
		if (option)
		{
			option = false;
			if (radioButtonRoot == null) radioButtonRoot = mTrans.parent;
		}
	}

	void Start()
	{
		if (eventReceiver == null) eventReceiver = gameObject;
		mChecked = !startsChecked;
		mStarted = true;
		Set(startsChecked);
	}

	void OnClick() { if (enabled) isChecked = !isChecked; }

	/// <summary>Sets the text of the checkbox's label (the first UILabel below it).</summary>
	public void SetUILabelName(string name)
	{
		UILabel[] labels = GetComponentsInChildren<UILabel>(true);
		if (labels.Length > 0) labels[0].text = name;
	}

	void Set(bool state)
	{
		if (!mStarted)
		{
			mChecked = state;
			startsChecked = state;
			if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
			return;
		}
		if (mChecked == state) return;

		if (radioButtonRoot != null && state)
		{
			foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
				if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set(false);
		}
		mChecked = state;

		if (checkSprite != null)
		{
			if (instantTween) checkSprite.alpha = mChecked ? 1f : 0f;
			else TweenAlpha.Begin(checkSprite.gameObject, 0.15f, mChecked ? 1f : 0f);
		}

		current = this;
		if (onStateChange != null) onStateChange(mChecked);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
		current = null;

		if (checkAnimation != null)
			ActiveAnimation.Play(checkAnimation, state ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse);
	}
}

/// <summary>Shows its target while the checkbox on its object is checked and hides it otherwise (the reverse when inverse).</summary>
public class UICheckboxControlledObject : MonoBehaviour
{
	public GameObject target;
	public bool inverse = false;

	void Awake()
	{
		UICheckbox checkbox = GetComponent<UICheckbox>();
		if (checkbox != null) checkbox.onStateChange += Show;
	}

	void Show(bool isChecked) { if (target != null) target.SetActive(isChecked != inverse); }
}

/// <summary>A slider: its value (0..1, optionally in steps) scales or fills the foreground and is reported.</summary>
public class UISlider : MonoBehaviour
{
	public enum Direction { Horizontal, Vertical }
	public delegate void OnValueChange(float val);

	public static UISlider current;

	public Transform foreground;
	public Transform thumb;
	public Direction direction = Direction.Horizontal;
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	public OnValueChange onValueChange;
	public int numberOfSteps = 0;

	[SerializeField] float rawValue = 1f;

	float mStepValue = -1f;
	Vector2 mSize = Vector2.zero;
	UIWidget mFGWidget;
	UISprite mFGFilled;
	bool mInitDone = false;

	public float sliderValue { get { if (!mInitDone) Init(); return mStepValue; } set { Set(value, false); } }
	public Vector2 fullSize { get { return mSize; } set { if (mSize != value) { mSize = value; ForceUpdate(); } } }

	void Init()
	{
		mInitDone = true;
		if (foreground != null)
		{
			mFGWidget = foreground.GetComponent<UIWidget>();
			UISprite sp = mFGWidget as UISprite;
			mFGFilled = (sp != null && sp.type == UISprite.Type.Filled) ? sp : null;
			if (mSize == Vector2.zero) mSize = foreground.localScale;
		}
		mStepValue = Step(rawValue);
	}

	void Awake() { if (!mInitDone) Init(); }
	void Start() { Set(rawValue, true); }

	void OnDrag(Vector2 delta)
	{
		if (!enabled) return;
		float size = direction == Direction.Horizontal ? mSize.x : mSize.y;
		if (size > 0f) Set(rawValue + (direction == Direction.Horizontal ? delta.x : delta.y) / size, false);
	}

	void OnKey(KeyCode key)
	{
		float step = numberOfSteps > 1 ? 1f / (numberOfSteps - 1) : 0.125f;
		if (direction == Direction.Horizontal)
		{
			if (key == KeyCode.LeftArrow) Set(rawValue - step, false);
			else if (key == KeyCode.RightArrow) Set(rawValue + step, false);
		}
		else
		{
			if (key == KeyCode.DownArrow) Set(rawValue - step, false);
			else if (key == KeyCode.UpArrow) Set(rawValue + step, false);
		}
	}

	float Step(float val)
	{
		val = Mathf.Clamp01(val);
		if (val < 0.001f) val = 0f;
		if (numberOfSteps > 1) val = Mathf.Round(val * (numberOfSteps - 1)) / (numberOfSteps - 1);
		return val;
	}

	public void ForceUpdate() { Set(rawValue, true); }

	void Set(float input, bool force)
	{
		if (!mInitDone) Init();
		float prev = mStepValue;
		rawValue = Mathf.Clamp01(input);
		mStepValue = Step(rawValue);
		if (!force && prev == mStepValue) return;

		Vector3 scale = new Vector3(mSize.x, mSize.y, 1f);
		if (direction == Direction.Horizontal) scale.x *= mStepValue; else scale.y *= mStepValue;
		if (mFGFilled != null) mFGFilled.fillAmount = mStepValue;
		else if (foreground != null)
		{
			foreground.localScale = scale;
			if (mFGWidget != null) { mFGWidget.enabled = mStepValue > 0.001f; mFGWidget.MarkAsChanged(); }
		}
		if (thumb != null)
		{
			Vector3 pos = thumb.localPosition;
			if (direction == Direction.Horizontal) pos.x = mSize.x * mStepValue; else pos.y = mSize.y * mStepValue;
			thumb.localPosition = pos;
		}
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
		{
			current = this;
			eventReceiver.SendMessage(functionName, mStepValue, SendMessageOptions.DontRequireReceiver);
			current = null;
		}
		if (onValueChange != null) onValueChange(mStepValue);
	}
}

/// <summary>A scroll bar: barSize is the foreground's share of the background, scrollValue its position.</summary>
public class UIScrollBar : MonoBehaviour
{
	public enum Direction { Horizontal, Vertical }
	public delegate void OnScrollBarChange(UIScrollBar sb);
	public delegate void OnDragFinished();

	[SerializeField] UISprite mBG;
	[SerializeField] UISprite mFG;
	[SerializeField] Direction mDir = Direction.Horizontal;
	[SerializeField] bool mInverted = false;
	[SerializeField] float mScroll = 0f;
	[SerializeField] float mSize = 1f;

	public OnScrollBarChange onChange;
	public OnDragFinished onDragFinished;

	Vector3 mFullScale = Vector3.zero;

	public UISprite background { get { return mBG; } set { mBG = value; ForceUpdate(); } }
	public UISprite foreground { get { return mFG; } set { mFG = value; mFullScale = Vector3.zero; ForceUpdate(); } }
	public Direction direction { get { return mDir; } set { mDir = value; ForceUpdate(); } }
	public bool inverted { get { return mInverted; } set { mInverted = value; ForceUpdate(); } }

	public float scrollValue
	{
		get { return mScroll; }
		set { float v = Mathf.Clamp01(value); if (mScroll != v) { mScroll = v; ForceUpdate(); if (onChange != null) onChange(this); } }
	}

	public float barSize
	{
		get { return mSize; }
		set { float v = Mathf.Clamp01(value); if (mSize != v) { mSize = v; ForceUpdate(); if (onChange != null) onChange(this); } }
	}

	public float alpha
	{
		get { return mFG != null ? mFG.alpha : (mBG != null ? mBG.alpha : 0f); }
		set { if (mFG != null) mFG.alpha = value; if (mBG != null) mBG.alpha = value; }
	}

	void Start() { ForceUpdate(); }

	/// <summary>Sizes the foreground to barSize of the full length and places it at scrollValue along the free length.</summary>
	public void ForceUpdate()
	{
		if (mFG == null) return;
		Transform fg = mFG.cachedTransform;
		if (mFullScale == Vector3.zero) mFullScale = mBG != null ? mBG.cachedTransform.localScale : fg.localScale;
		Vector3 scale = fg.localScale;
		float s = mInverted ? 1f - mScroll : mScroll;
		if (mDir == Direction.Horizontal)
		{
			scale.x = mFullScale.x * mSize;
			if (mBG != null) { Vector3 pos = fg.localPosition; pos.x = mBG.cachedTransform.localPosition.x + (mFullScale.x - scale.x) * s; fg.localPosition = pos; }
		}
		else
		{
			scale.y = mFullScale.y * mSize;
			if (mBG != null) { Vector3 pos = fg.localPosition; pos.y = mBG.cachedTransform.localPosition.y - (mFullScale.y - scale.y) * s; fg.localPosition = pos; }
		}
		fg.localScale = scale;
		mFG.MarkAsChanged();
	}
}

/// <summary>A text field: while selected, typed characters (OnInput) go into its label followed by the caret.</summary>
public class UIInput : MonoBehaviour
{
	public delegate char Validator(string currentText, char nextChar);
	public delegate void OnSubmit(string inputString);
	public enum KeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

	public static UIInput current;

	public UILabel label;
	public int maxChars = 0;
	public string caratChar = "|";
	public Validator validator;
	/// <summary>
	/// type is not read in this stub. In NGUI it chooses the TouchScreenKeyboard layout opened on
	/// mobile platforms.
	/// </summary>
	public KeyboardType type = KeyboardType.Default;
	public bool isPassword = false;
	/// <summary>
	/// autoCorrect is not read in this stub. In NGUI it is passed to the TouchScreenKeyboard opened
	/// on mobile platforms.
	/// </summary>
	public bool autoCorrect = false;
	public bool useLabelTextAtStart = false;
	public Color activeColor = Color.white;
	public GameObject selectOnTab;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
	public OnSubmit onSubmit;

	string mText = "";
	string mDefaultText = "";
	Color mDefaultColor = Color.white;
	bool mDoInit = true;

	public string defaultText
	{
		get { if (mDoInit) Init(); return mDefaultText; }
		set { if (mDoInit) Init(); if (label != null && label.text == mDefaultText) label.text = value; mDefaultText = value ?? ""; }
	}

	public string text
	{
		get { if (mDoInit) Init(); return mText; }
		set { if (mDoInit) Init(); mText = value ?? ""; UpdateLabel(); }
	}

	public bool selected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (!value && UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
			else if (value) UICamera.selectedObject = gameObject;
		}
	}

	void Init()
	{
		mDoInit = false;
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label == null) return;
		if (useLabelTextAtStart) mText = label.text;
		mDefaultText = label.text;
		mDefaultColor = label.color;
		label.supportEncoding = false;
		if (isPassword) label.password = true;
	}

	void Start() { if (mDoInit) Init(); }

	void OnSelect(bool isSelected)
	{
		if (mDoInit) Init();
		if (label == null || !enabled || !NGUITools.GetActive(gameObject)) return;
		if (isSelected)
		{
			mText = (!useLabelTextAtStart && label.text == mDefaultText) ? "" : label.text;
			UICamera.inputHasFocus = true;
			UpdateLabel();
		}
		else
		{
			UICamera.inputHasFocus = false;
			UpdateLabel();
		}
	}

	void OnInput(string input) { if (enabled && selected && NGUITools.GetActive(gameObject)) Append(input); }

	void OnKey(KeyCode key)
	{
		if (!enabled || !selected) return;
		if (key == KeyCode.Return || key == KeyCode.KeypadEnter) Append("\n");
		else if (key == KeyCode.Backspace) Append("\b");
		else if (key == KeyCode.Tab && selectOnTab != null) UICamera.selectedObject = selectOnTab;
	}

	/// <summary>Types the characters: '\b' erases, '\n' or '\r' submits, others pass the validator and maxChars.</summary>
	void Append(string input)
	{
		foreach (char ch in input)
		{
			char c = ch;
			if (c == '\b') { if (mText.Length > 0) mText = mText.Substring(0, mText.Length - 1); continue; }
			if (c == '\r' || c == '\n') { UpdateLabel(); Submit(); return; }
			if (c < ' ') continue;
			if (validator != null) { c = validator(mText, c); if (c == 0) continue; }
			if (maxChars > 0 && mText.Length >= maxChars) continue;
			mText += c;
		}
		UpdateLabel();
	}

	void Submit()
	{
		current = this;
		if (onSubmit != null) onSubmit(mText);
		if (eventReceiver == null) eventReceiver = gameObject;
		eventReceiver.SendMessage(functionName, mText, SendMessageOptions.DontRequireReceiver);
		current = null;
		selected = false;
	}

	/// <summary>Shows the text in the label: with the caret while selected, the default text when empty and not selected.</summary>
	void UpdateLabel()
	{
		if (mDoInit) Init();
		if (label == null) return;
		if (maxChars > 0 && mText.Length > maxChars) mText = mText.Substring(0, maxChars);
		bool sel = selected;
		label.supportEncoding = false;
		if (sel)
		{
			label.text = mText + caratChar;
			label.color = activeColor;
			if (isPassword) label.password = true;
		}
		else if (string.IsNullOrEmpty(mText))
		{
			label.text = mDefaultText;
			label.color = mDefaultColor;
			if (isPassword) label.password = false;
		}
		else
		{
			label.text = mText;
			label.color = activeColor;
		}
		label.showLastPasswordChar = sel;
	}
}
