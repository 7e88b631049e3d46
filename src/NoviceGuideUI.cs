/*
 * Shows the new-player guide overlay: a highlight frame and a bouncing arrow with a text label,
 * placed over a target widget seen by another camera, plus an optional full-screen blocker.
 * Callers use SetGuideUI_static, which opens the window if needed and positions everything. A
 * click routed through bu_msg, or a 7-second timeout, calls OnBtnClick, which hides the arrow and
 * forwards a SendMessage to the stored receiver. SetNoviceAction records the current step in the
 * static CurrentNoviceAction_, where -1 means no step; ending a step closes the overlay and
 * resumes main-screen notices.
 */
using System;
using UnityEngine;


/**
 * 新手引导 
 */

public partial class NoviceGuideUI : MonoBehaviour
{
    public enum ArrowDir
    {
        UP,         //箭头方向朝上 
        DOWN,       //箭头方向朝下 
        LEFT,       //箭头方向朝左 
        RIGHT       //箭头方向朝右 
    }

    
    public GameObject LeftAndRight;
    public GameObject UpAndDown;
    public UILabel leftlabel;
    public UILabel uplabel;
    public GameObject eventReceiver_;
    public string funcname_ = string.Empty;
    

    public UISprite notice_;
    public GameObject collider_;
    public GameObject GuideParent;

    private object value_;
    private static NoviceGuideUI instance_;
    public UIButtonMessage bu_msg;
    public Camera camera_;
    public Transform mask;

    public static int CurrentNoviceAction_ = -1;

    /// <summary>
    /// Returns true for exactly the thirteen step numbers tested below; any other value, including
    /// -1, gives false.
    /// </summary>
    public static bool IsFullFullscreenGuide(int action)
    {
        if (action == 2)
            return true;
        if (action == 4)
            return true;
        if (action == 8)
            return true;
        if (action == 22)
            return true;
        if (action == 9)
            return true;
        if (action == 21)
            return true;
        if (action == 11)
            return true;
        if (action == 13)
            return true;
        if (action == 14)
            return true;
        if (action == 15)
            return true;
        if (action == 16)
            return true;
        if (action == 18)
            return true;
        if (action == 20)
            return true;
        return false;
    }


    public static void SetNoviceAction(int action)
    {
        // Ending a step needs an existing overlay. If instance_ is missing, -1 falls through to
        // the else branch and is stored as a guide flag like any other step.
        if (action == -1 && instance_)
        {
            // Tests the step being ended, so it must run before CurrentNoviceAction_ is
            // overwritten below.
            if (IsFullFullscreenGuide(CurrentNoviceAction_) && MianFaceUI.instance_)
            {
                MianFaceUI.instance_.CloseFuncObj();
            }
            CurrentNoviceAction_ = action;
            instance_.Close();
            if (MianFaceUI.instance_)
            {
                MianFaceUI.instance_.OpenTaskTraceNotice(true);
            }
            FuncOpenSystemUI.DoNextFuncOpenEffect_Static();
        }
        else
        {
            MainPlayer.Instance.SetGuidFlag(action);
            CurrentNoviceAction_ = action;
            //如果主界面已经打开就处理红色头像任务栏,未打开主界面则重登时处理 
            if (MianFaceUI.instance_ && MianFaceUI.instance_.gameObject.activeInHierarchy)
                MianFaceUI.instance_.OpenTaskTraceNotice(false);

            // For any step other than -1 this is always true, so control state is reset whenever a
            // real step starts.
            if (IsDoNoviceGuideOrFuncOpen())
            {
                ControlState.Reset();
            }
            // Steps 6 and 3 leave open windows alone. Every other step, including a -1 that
            // reaches this branch, closes full-screen windows and the NPC quest window.
            if (CurrentNoviceAction_ == 6 || CurrentNoviceAction_ == 3)
            {
                //需要操作 可以允许关窗口
            }
            else
            {
                UIManager.CloseAllFullscreenWnd();
                NpcQuestUI.close();
            }
        }
    }

    /// <summary>
    /// 是否有新手引导或功能开启
    /// </summary>
    /// <returns></returns>
    public static bool IsDoNoviceGuideOrFuncOpen()
    {
        return (CurrentNoviceAction_ != -1 || FuncOpenSystemUI.IsDoOpenSystem());
    }
    /// <summary>
    /// 是否请求引导操作
    /// </summary>
    /// <returns></returns>
    public static bool IsDoNoviceGuideAction(int action)
    {
        return CurrentNoviceAction_ == action;
    }

    public static void OpenNoviceGuideUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.NOVICEGUIDE_UI, false, true, true);
    }

    void Awake()
    {
        instance_ = this;
        Clear();
    }
    void OnDestroy()
    {
        instance_ = null;
    }
    void Clear()
    {
        CancelInvoke("OnBtnClick");
        LeftAndRight.SetActive(false);
        UpAndDown.SetActive(false);
        notice_.gameObject.SetActive(false);
        mask.gameObject.SetActive(false);
        funcname_ = string.Empty;
        eventReceiver_ = null;
        ColliderEnable(false);
    }

    /// <summary>
    /// Resets control state, and opens the window if no instance exists. The guide is configured
    /// only if an instance is present after that open call.
    /// </summary>
    public static void SetGuideUI_static(Camera ca, GameObject guideobj, string funcname, GameObject eventReceiver, NoviceGuideUI.ArrowDir dir, bool Double = false, string text = "单击", bool compel = true, object value = null)
    {
        ControlState.Reset();

        if (instance_ == null)
        {
            NoviceGuideUI.OpenNoviceGuideUI();
        }
       
        if (instance_)
        {
            if (!instance_.gameObject.activeInHierarchy)
            {
                instance_.gameObject.SetActive(true);
            }
            instance_.SetGuideUI(ca, guideobj, funcname, eventReceiver, dir, Double, text, compel, value);
        }

    }

    private void SetGuideUI(Camera ca, GameObject guideobj, string funcname, GameObject eventReceiver, NoviceGuideUI.ArrowDir dir, bool Double = false, string text = "单击", bool compel = true, object value = null)
    {
        ColliderEnable(compel);
        gameObject.SetActive(true);
        funcname_ = string.Empty;
        eventReceiver_ = null;
        leftlabel.text = text; //不需要文字提示的新手引导，程序会在上面调用之前，把text的显示关闭，所以这里不用特意处理，但是新手引导的任何文字显示都三个面板，所以都赋值一次保险
        uplabel.text = text;
        notice_.gameObject.SetActive(true);
        // Maps the target through screen space, from its own camera ca into this overlay's
        // camera_, so the frame lines up on screen even when the two cameras differ.
        Vector3 temp = ca.WorldToScreenPoint(guideobj.transform.position);
        notice_.transform.position = camera_.ScreenToWorldPoint(temp);

        Vector3 localp = notice_.transform.localPosition;
        localp.z = -20;
        notice_.transform.localPosition = localp;
        notice_.transform.localEulerAngles = new Vector3(0, 0, 0);
        Vector3 sourcessize = NGUIMath.CalculateRelativeWidgetBounds(guideobj.transform).size;
        // Frame size is the target's widget bounds plus 20 on x and y, so a 100 by 40 button gives
        // a 120 by 60 frame.
        notice_.transform.localScale = new Vector3(sourcessize.x + 20, sourcessize.y + 20, sourcessize.z);


        mask.gameObject.SetActive(true);
        // Mask scale is the frame scale divided by 3 and multiplied by 100, so a 120 by 60 frame
        // gives a 4000 by 2000 mask. The mask reuses the frame's x and y but takes z 10 instead of
        // -20.
        mask.localScale = notice_.transform.localScale / 3 * 100;

        localp.z = 10;
        mask.localPosition = localp;

        LeftAndRight.SetActive(false);
        UpAndDown.SetActive(false);

        if (dir == ArrowDir.UP || dir == ArrowDir.DOWN)
        {

            {
                // UP places the vertical arrow below the target, rotated 180 degrees, by half the
                // target height plus 40; DOWN places it above, unrotated. The label's world
                // rotation is reset so its text stays upright inside the rotated arrow.
                if (dir == ArrowDir.UP)
                {
                    UpAndDown.SetActive(true);
                    UpAndDown.transform.localEulerAngles = new Vector3(0, 0, 180);
                    uplabel.transform.eulerAngles = new Vector3(0, 0, 0);

                    Vector3 its = notice_.transform.localPosition;
                    its.y -= (sourcessize.y / 2 + 40);
                    UpAndDown.transform.localPosition = its;
                }
                else
                {
                    UpAndDown.SetActive(true);
                    UpAndDown.transform.localEulerAngles = new Vector3(0, 0, 0);
                    uplabel.transform.eulerAngles = new Vector3(0, 0, 0);

                    Vector3 its = notice_.transform.localPosition;
                    its.y += (sourcessize.y / 2 + 40);
                    UpAndDown.transform.localPosition = its;
                }

                Vector3 mylocalpox = UpAndDown.transform.localPosition;
                TweenPosition tp = UpAndDown.GetComponent<TweenPosition>();
                // A TweenPosition is added only the first time; later calls reuse it and just
                // replace its range.
                if (!tp)
                {
                    tp = TweenPosition.Begin(UpAndDown, 0.5f, mylocalpox);
                }
                tp.method = UITweener.Method.EaseIn;
                tp.style = UITweener.Style.PingPong;
                // Bounces between 10 below and 10 above the resting point, so a resting y of 200
                // swings between 190 and 210.
                tp.from = new Vector3(mylocalpox.x, mylocalpox.y - 10, mylocalpox.z);
                tp.to = new Vector3(mylocalpox.x, mylocalpox.y + 10, mylocalpox.z);
            }
        }
        else
        {
            
            {
                // LEFT places the horizontal arrow to the target's right, rotated 180, by half the
                // target width plus 80; RIGHT places it on the left, unrotated.
                if (dir == ArrowDir.LEFT)
                {
                    LeftAndRight.SetActive(true);
                    LeftAndRight.transform.localEulerAngles = new Vector3(0, 0, 180);
                    leftlabel.transform.eulerAngles = new Vector3(0, 0, 0);

                    Vector3 its = notice_.transform.localPosition;
                    its.x += (sourcessize.x / 2 + 80);
                    LeftAndRight.transform.localPosition = its;
                }
                else
                {
                    LeftAndRight.SetActive(true);
                    LeftAndRight.transform.localEulerAngles = new Vector3(0, 0, 0);
                    leftlabel.transform.eulerAngles = new Vector3(0, 0, 0);

                    Vector3 its = notice_.transform.localPosition;
                    its.x -= (sourcessize.x / 2 + 80);
                    LeftAndRight.transform.localPosition = its;
                }

                Vector3 mylocalpox = LeftAndRight.transform.localPosition;
                TweenPosition tp = LeftAndRight.GetComponent<TweenPosition>();
                if (!tp)
                {
                    tp = TweenPosition.Begin(LeftAndRight, 0.5f, mylocalpox);
                }
                tp.method = UITweener.Method.EaseIn;
                tp.style = UITweener.Style.PingPong;

                tp.from = new Vector3(mylocalpox.x - 10, mylocalpox.y, mylocalpox.z);
                tp.to = new Vector3(mylocalpox.x + 10, mylocalpox.y, mylocalpox.z);
            }

        }

        bu_msg.trigger = UIButtonMessage.Trigger.OnClick;
        bu_msg.functionName = "OnBtnClick";
        funcname_ = funcname;
        eventReceiver_ = eventReceiver;
        value_ = value;

        if (notice_.collider) notice_.collider.enabled = compel;
        CancelInvoke("OnBtnClick");
        // Only one auto-trigger is kept pending: any earlier one is cancelled, and if no click
        // comes within 7 seconds OnBtnClick runs anyway.
        Invoke("OnBtnClick", 7.0f);


    }
    void OnBtnClick()
    {
        CancelInvoke("OnBtnClick");

        // Does nothing after the first successful call, because the receiver and method name are
        // cleared before dispatch.
        if (eventReceiver_ != null && !string.IsNullOrEmpty(funcname_))
        {
            GameObject receiver = eventReceiver_;
            String funcn = funcname_;

            LeftAndRight.SetActive(false);
            UpAndDown.SetActive(false);
            notice_.gameObject.SetActive(false);
            // The fields are cleared before SendMessage, so if the receiver starts the next guide
            // step from its handler, that new setup is not wiped afterward.
            funcname_ = string.Empty;
            eventReceiver_ = null;
            receiver.SendMessage(funcn, value_, SendMessageOptions.DontRequireReceiver);
            receiver = null;
            funcn = String.Empty;
            NGUITools.PlaySound(ResourceManager.ButtonAudioClip);
        }
    }
    //完全拦截屏幕点击或者穿透屏幕点击
    public void ColliderEnable(bool enable)
    {
        collider_.SetActive(enable);
    }

  

    /// <summary>
    /// Clear also cancels the pending 7-second auto-trigger, so a closed guide does not fire later.
    /// </summary>
    void Close()
    {
        Clear();
        gameObject.SetActive(false);
    }

}
