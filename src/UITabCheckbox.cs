/*
 * A checkbox used as a tab. Checkboxes sharing a radioButtonRoot exclude each other, and a
 * pre-change callback that receives the object's name can cancel a change. A state change updates
 * the check sprite or check object, calls onStateChange, sends functionName to eventReceiver and
 * plays an optional animation. The checkbox also shows a numeric badge for positive counts.
 */
using System;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/TabCheckbox")]
public class UITabCheckbox : MonoBehaviour
{
    public GameObject numBackground;
    public UILabel numLabel;
    /// <summary>
    /// The last number passed to SetNumber; Start applies it again because Awake hides the badge.
    /// </summary>
    private int numMark = 0;

    public UISprite checkSprite;
    public GameObject checkGameobject;
    public Animation checkAnimation;
    public bool instantTween = false;
    public Transform  radioButtonRoot;
    public bool startsChecked = true;
    public bool optionCanBeNone = false;

    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    public OnStateChange onStateChange;
    public OnPreStateChange onPreStateChange;

    public delegate bool OnPreStateChange(string checkName);
    public delegate void OnStateChange(bool state);
    
    /// <summary>
    /// When set, Awake takes the parent as the radio group if none is given and then clears the
    /// flag.
    /// </summary>
    [HideInInspector] [SerializeField] private bool option = false;

    /// <summary>
    /// Whether the checkbox is checked.
    /// </summary>

    private bool mChecked = false;
    private bool mStarted = false;
    private Transform mTrans;

    /// <summary>
    /// Holds the checkbox whose change is being announced, then returns to null, so receivers can
    /// tell which checkbox sent the change.
    /// </summary>
    static public UITabCheckbox current;

    public bool isChecked
    {
        get
        {
            return mChecked;
        }
        set
        {
            // Inside a group, after Start, unchecking is ignored unless optionCanBeNone is set, so
            // clicking the active tab leaves it selected; the pre-change callback runs even when
            // the value is unchanged and can cancel by returning false.
            if (radioButtonRoot == null || value || optionCanBeNone || !mStarted)
            {
                if (onPreStateChange != null)
                {
                    if (!onPreStateChange(base.name))
                    {
                        return;
                    }
                }
                Set(value);
            }
        }
    }
    
    void Awake()
    {
        mTrans = transform;

        if (checkSprite != null)
        {
            checkSprite.alpha = (startsChecked ? 1f : 0f);
        }

        if (checkGameobject)
        {
            checkGameobject.SetActive(startsChecked);
        }

        if (option)
        {
            option = false;
            // If this checkbox is part of a group already, then it doesn't make sense to specify a group manually
            if (radioButtonRoot == null)
            {
                radioButtonRoot = mTrans.parent;
            }
        }

        if (null != numLabel)
        {
            numLabel.gameObject.SetActive(false);
        }
        if (null != numBackground)
        {
            numBackground.SetActive(false);
        }
    }

    void Start()
    {
        if (eventReceiver == null)
        {
            eventReceiver = gameObject;
        }
        // Storing the opposite state forces Set to run fully once, so group exclusion and
        // notifications fire for the starting state.
        mChecked = !startsChecked;
        mStarted = true;
        Set(startsChecked);
        SetNumber(numMark);
    }

    void OnClick()
    {
        if (enabled)
        {
            isChecked = !isChecked;
        }
    }

    void Set(bool state)
    {
        // An unchanged state does nothing, so notifications fire only on real changes.
        if (mChecked != state)
        {
            if (radioButtonRoot != null && state)
            {
                // Includes inactive children; siblings are unchecked through Set directly, which
                // skips their pre-change callbacks but still notifies them.
                UITabCheckbox[] btns = radioButtonRoot.GetComponentsInChildren<UITabCheckbox>(true);

                for (int i = 0, imax = btns.Length; i < imax; ++i)
                {
                    UITabCheckbox cb = btns[i];
                    if (cb != this && cb.radioButtonRoot == radioButtonRoot)
                        cb.Set(false);
                }
            }
            mChecked = state;

            if (checkSprite != null)
            {
                if (instantTween)
                {
                    checkSprite.alpha = mChecked ? 1f : 0f;
                }
                else
                {
                    TweenAlpha.Begin(checkSprite.gameObject, 0.15f, mChecked ? 1f : 0f);
                }
            }

            if (checkGameobject)
            {
                checkGameobject.SetActive(mChecked);
            }

            current = this;

            if(onStateChange != null)
            {
                onStateChange(mChecked);
            }

            if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
            {
                eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
            }
            current = null;

            if (checkAnimation != null)
            {
                ActiveAnimation.Play(checkAnimation, state ? AnimationOrTween.Direction.Forward : AnimationOrTween.Direction.Reverse);
            }
        }
    }

    public void SetNumber(int num)
    {
        numMark = num;
        // Zero or a negative number hides the badge; 3 shows the label "3".
        if (num <= 0)
        {
            if (null != numLabel)
            {
                numLabel.gameObject.SetActive(false);
            }
            if (null != numBackground)
            {
                numBackground.SetActive(false);
            }
        }
        else
        {
            if (null != numLabel)
            {
                numLabel.text = num.ToString();
                numLabel.gameObject.SetActive(true);
            }
            if (null != numBackground)
            {
                numBackground.SetActive(true);
            }
        }
    }
}
