using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The common message box (window 14, view "CommonMsgBox"): a title, a text and one or two
/// buttons. CreateCommonMsgBox shows a box and calls back with the button clicked; a box asked for
/// while another shows waits until that one is answered.
/// </summary>
public class CommonMsgBoxUI : MonoBehaviour
{
    public enum ClickType
    {
        None,
        First,
        Second,
    }

    /// <summary>
    /// What the callback gets: the button clicked and the param given to CreateCommonMsgBox.
    /// </summary>
    public class CommonMsg
    {
        public ClickType ct_ = ClickType.None;
        public int param_;
    }

    public delegate void AsyncLoadCallBack(CommonMsg om);

    private class Request
    {
        public AsyncLoadCallBack callback;
        public string title, text, btn1, btn2;
        public int param;
        public UIWidget.Pivot pivot;
    }

    public UILabel title;
    public UILabel text;
    public GameObject button1;
    public UILabel button1Label;
    public GameObject button2;
    public UILabel button2Label;

    public static CommonMsgBoxUI instance_;

    private static readonly Queue<Request> pending_ = new Queue<Request>();
    private Request current_;
    private Vector3 button1Pos_;

    void Awake()
    {
        instance_ = this;
        button1Pos_ = button1.transform.localPosition;
    }

    void OnDestroy()
    {
        if (instance_ == this)
            instance_ = null;
    }

    /// <summary>
    /// btn2 null or empty shows a single centred button; a null title leaves the title blank.
    /// </summary>
    public static void CreateCommonMsgBox(AsyncLoadCallBack callback, string title, string text, string btn1, string btn2,
        int param = 0, UIWidget.Pivot pivot = UIWidget.Pivot.Center)
    {
        Request r = new Request();
        r.callback = callback;
        r.title = title;
        r.text = text;
        r.btn1 = btn1;
        r.btn2 = btn2;
        r.param = param;
        r.pivot = pivot;

        if (instance_ && instance_.current_ != null && instance_.gameObject.activeInHierarchy)
        {
            pending_.Enqueue(r);
            return;
        }
        GameObject go = WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.COMMON_MSG_BOX, false, true, true);
        CommonMsgBoxUI box = go ? go.GetComponent<CommonMsgBoxUI>() : null;
        if (!box)
        {
            LOG.Debug("CommonMsgBox not available: {0}", text);
            return;
        }
        box.Show(r);
    }

    private void Show(Request r)
    {
        current_ = r;
        title.text = r.title ?? string.Empty;
        text.text = r.text ?? string.Empty;
        text.pivot = r.pivot;
        button1Label.text = r.btn1 ?? string.Empty;
        bool two = !string.IsNullOrEmpty(r.btn2);
        button2.SetActive(two);
        if (two)
        {
            button2Label.text = r.btn2;
            button1.transform.localPosition = button1Pos_;
        }
        else
        {
            button1.transform.localPosition = new Vector3(0f, button1Pos_.y, button1Pos_.z);
        }
    }

    void OnFirstClick()
    {
        Answer(ClickType.First);
    }

    void OnSecondClick()
    {
        Answer(ClickType.Second);
    }

    /// <summary>
    /// Closes the box, calls back, then shows the next waiting box if any.
    /// </summary>
    private void Answer(ClickType ct)
    {
        Request r = current_;
        current_ = null;
        if (pending_.Count > 0)
            Show(pending_.Dequeue());
        else
            gameObject.SetActive(false);
        if (r != null && r.callback != null)
        {
            CommonMsg om = new CommonMsg();
            om.ct_ = ct;
            om.param_ = r.param;
            r.callback(om);
        }
    }
}
