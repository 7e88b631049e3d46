/*
 * Reveals a UILabel's text one character at a time. The full text is captured once, by Init or
 * Begin, and each Update whose time has reached mNextChar shows one more character. At the end it
 * restarts from oldOffset if Loop is set. Otherwise it disables itself, clears the captured text
 * and sends funcname_ to eventReceiver_. Reset captures the label text again and restarts.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to a UILabel will make it appear with a typewriter effect.
/// </summary>
[RequireComponent(typeof(UILabel))]
[AddComponentMenu("NGUI/Examples/Typewriter Effect")]
public class TypewriterEffect : MonoBehaviour
{
    UILabel mLabel;
    string mText;
    public int mOffset;
    float mNextChar = 0f;
    /// <summary>
    /// The starting index: characters before it are shown from the first step.
    /// </summary>
    public int oldOffset = 0;

    /// <summary>
    /// Characters per second.
    /// </summary>
    public float charsPerSecond = 40f;

    //是否在失效时摧毁脚本
    public bool CanDestroyOnDisable = true;
    public GameObject eventReceiver_;
    public string funcname_ = string.Empty;
    public bool Loop = true;
    public static void Begin(GameObject go, int charsPerSecond, int Offset,bool loop=true)
    {
        TypewriterEffect tw = XYClientCommon.AddComponent<TypewriterEffect>(go);
        tw.charsPerSecond = charsPerSecond;
        tw.oldOffset = Offset;
        tw.mOffset = Offset;
        tw.mLabel     = go.GetComponent<UILabel>();
        // With encoding and symbols off, a partial substring shows its characters literally
        // instead of having them parsed as markup.
        tw.mLabel.supportEncoding = false;
        tw.mLabel.symbolStyle = UIFont.SymbolStyle.None;
        tw.mText = tw.mLabel.text;
        tw.Loop = loop;
    }
    
    void Awake() { Init(); }

    void Init()
    {
        if (!mLabel)
        {
            mLabel = GetComponent<UILabel>();
            mLabel.supportEncoding = false;
            mLabel.symbolStyle = UIFont.SymbolStyle.None;
            mText = mLabel.text;
        }
    }

    void Update()
    {
        Init();

        // Nothing advances while either the captured text or the label text is empty.
        if (string.IsNullOrEmpty(mText) || string.IsNullOrEmpty(mLabel.text)) return;

        if(oldOffset<0 || charsPerSecond < 1)
        {
            // Unity's Destroy takes effect at the end of the frame, so the rest of this Update
            // still runs once.
            Destroy(this);
        }

        if (mOffset < mText.Length)
        {
            if (mNextChar <= Time.time)
            {
                charsPerSecond = Mathf.Max(1, charsPerSecond);

                // Periods and end-of-line characters should pause for a longer time.
                float delay = 1f / charsPerSecond;
                char c = mText[mOffset];
                // At 40 characters per second the base delay is 0.025 s, and after '.', '!', '?'
                // or a newline it is 0.1 s. The delay starts after the character is shown.
                if (c == '.' || c == '\n' || c == '!' || c == '?') delay *= 4f;

                mNextChar = Time.time + delay;
                // The pre-increment shows characters up to and including index mOffset.
                mLabel.text = mText.Substring(0, ++mOffset);
            }
        }
        else if(Loop)
        {
            mOffset = oldOffset;
        }
        else
        {
            enabled = false;
            // Clearing mText makes later Updates return early at the empty check until Reset
            // captures the text again.
            mText = string.Empty;  

            //发送消息（如果有监听者的话）
            if (eventReceiver_!=null &&(!string.IsNullOrEmpty(funcname_)) )
                eventReceiver_.SendMessage(funcname_, SendMessageOptions.DontRequireReceiver);            
        }
    }

    /// <summary>
    /// Restart the typing effect.
    /// </summary>
    public void Reset()
    {
        Init();
        enabled = true;
        mOffset = oldOffset;
        mText = mLabel.text;
    }

}
