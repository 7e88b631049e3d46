/*
 * Runs the maze activity window, where a dice roll moves a marker around a 14-cell board.
 * OnTakeGriddle starts the dice animation and sets isSendMsg_. Update sends the roll request half
 * a second later, or abandons the roll after six seconds. The server's reply comes through an
 * ActivityData event into OnMazeFindGemMsg, which sets isPlaying_. Update then steps the marker
 * through PlayEndAnimation, and OnEndOfAnmation shows the reward and restarts the cooldown.
 */
using UnityEngine;
using System;

public class MazeUI : MonoBehaviour , IUIEntry
{
    public UILabel freeTimesLabel_;
    public int GetDefineID() 
    {
        return 0;
    }

    /// <summary>
    /// Registers OpenMazeUI with ActivityUIOpener as the opener for the maze activity type.
    /// </summary>
    public static void Initialize()
    {
        ActivityUIOpener.RegOpener(ActivityDefine.Type_Maze, new ActivityUIOpener.Opener(OpenMazeUI));
    }

    void Awake()
    {
        XYSingleAssetLoader.AsyncLoad(string.Format("res/gui/bj_fb_pic_202.tex"), OnBackGroundLoad);
        // ar_ must be set before InitUI, because InitUI ends in CheckAndDisplay, which returns
        // without updating the label while ar_ is null.
        ar_ = Global.activity_mgr.GetReference(ActivityDefine.Type_Maze);
        InitUI();
    }

    void OnBackGroundLoad(object context, UnityEngine.Object res)
    {
        if (res != null)
        {
            textureBg_.mainTexture = res as Texture;
            if (!textureBg_.gameObject.activeInHierarchy)
            {
                textureBg_.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Events are subscribed only while the window is enabled. Each time the window is enabled,
    /// tips are cleared, the roll button is restored and the dice is stopped at its neutral
    /// rotation.
    /// </summary>
    void OnEnable()
    {
        ActivityData.OnMazeFindGemEvent += new ActivityData.MazeFindGemDelegate(OnMazeFindGemMsg);
        ActivityData.OnMazeFindGemChangeEvent += new Action<bool>(OnMazeFindGemChangeMsg);
        OnClear();
        if (!griddleBt_.activeInHierarchy)
        {
            griddleBt_.SetActive(true);
        }
        if (GriddleEffect != null)
        {
            GriddleEffect.animation.Stop();
            GriddleEffect.transform.localEulerAngles = new Vector3(0, 0, 0);
        }

        CdStart();
        CheckAndDisplay();
    }

    void OnDisable()
    {
        ActivityData.OnMazeFindGemEvent -= new ActivityData.MazeFindGemDelegate(OnMazeFindGemMsg);
        ActivityData.OnMazeFindGemChangeEvent -= new Action<bool>(OnMazeFindGemChangeMsg);
    }

    private void OnClear()
    {
        MazeTips.ClearTips();
    }

    /// <summary>
    /// Reply handler: step is the rolled number, and oldPos replaces the locally tracked lastStep_
    /// as the cell the walk starts from.
    /// </summary>
    void OnMazeFindGemMsg(int oldPos, int step)
    {
        curStep_ = step;
        lastStep_ = oldPos;

        OnCtrlGriddle(curStep_);
        CheckAndDisplay();
    }

    void OnMazeFindGemChangeMsg(bool msg)
    {
        CheckAndDisplay();
    }

	/// <summary>
	/// Loads the dice effect only when it is not loaded yet; otherwise it just reactivates it.
	/// </summary>
	private void InitShaiZi()
	{
		if (!GriddleEffect)
		{
			XYSingleAssetLoader.AsyncLoad("res/effect/go_shaizi.go", OnEffectLoad);
		}
		else
		{
			GriddleEffect.gameObject.SetActive(true);
		}
	}

	void OnEffectLoad(object context, UnityEngine.Object res)
	{
		// Parents the dice under the roll button's parent at z -100 and keeps its looping clip
		// stopped until a roll. If the load fails, GriddleEffect stays null and Update skips all
		// roll handling.
		GriddleEffect = res as GameObject;
		if (GriddleEffect)
		{
			GriddleEffect.transform.parent = griddleBt_.transform.parent;
			GriddleEffect.transform.localPosition = new Vector3(0, 0, -100);
			GriddleEffect.transform.localRotation = Quaternion.identity;
			GriddleEffect.transform.localScale = Vector3.one * 800;
            GriddleEffect.transform.localEulerAngles = new Vector3(0, 0, 0);
			XYClientCommon.ChangeLayer(GriddleEffect, 11, true);
			GriddleEffect.animation["shaizi"].wrapMode = WrapMode.Loop;
			GriddleEffect.animation.Stop("shaizi");
		}
	}

    /// <summary>
    /// Maps the rolled number 1 to 6 to a fixed rotation of the dice model. Other values keep the
    /// current rotation but still set isPlaying_. If the dice never loaded, nothing happens.
    /// </summary>
    void OnCtrlGriddle(int point)
    {
        if (GriddleEffect != null)
        {
            GriddleEffect.animation.Stop("shaizi");
            switch (point)
            {
                case 1:
                    GriddleEffect.transform.localEulerAngles = new Vector3(0f, 90f, 270f);                   
                    break;
                case 2:
                    GriddleEffect.transform.localEulerAngles = new Vector3(0f, 270f, 180f);    
                    break;
                case 3:
                    GriddleEffect.transform.localEulerAngles = new Vector3(0, 0, 0);   
                    break;
                case 4:
                    GriddleEffect.transform.localEulerAngles = new Vector3(0, 180f, 0);   
                    break;
                case 5:
                    GriddleEffect.transform.localEulerAngles = new Vector3(90f, 270f, 0);   
                    break;
                case 6:
                    GriddleEffect.transform.localEulerAngles = new Vector3(90f, 0, 0);  
                    break;
                default:
                    break;
            }
            isPlaying_ = true;
        }        
    }

    void OnTakePoint()
    {
        OnClear();
        if (isCdEnd)
        {
            OnTakeGriddle();
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.MAZE_CD_COOL_ING));
        }
    }

    void OnTakeGriddle()
    {
        if (ar_ == null)
        {
            return;
        }

        // Used entries must stay below free plus reward entries. With 3 free and 2 reward, a roll
        // is allowed at 4 used and refused at 5.
        if (MainPlayer.Instance.GetActEnterCount(ActivityDefine.Type_Maze) >= MainPlayer.Instance.MazeRewardCount + ar_.FreeEnterCount)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.MAZE_NOT_COUNT);
            return;
        }

        griddleBt_.SetActive(false);        
        if (GriddleEffect && GriddleEffect.animation)
        {
            GriddleEffect.animation.Play();
        }        
        // The request is not sent here; Update sends it once gd_delay_time has passed since
        // gd_start_time.
        isSendMsg_ = true;
        gd_start_time = Time.time;
    }

    void OnSendMsg(bool isAmount = false)
    {
        OnSendGriddleMsg();
        isSendMsg_ = false;
    }

    void OnSendGriddleMsg()
    {       
		using (MsgPacket.MazeFindGemMsgPack pack = new MsgPacket.MazeFindGemMsgPack())
		{          
            pack.takeGriddle();
            pack.Send();
        }
    }

    /// <summary>
    /// Cell icons are taken from the maze config by index, so mazeItems_ and the config entries
    /// correspond one to one.
    /// </summary>
    void InitUI()
    {
        for (int i = 0; i < mazeItems_.Length; ++i)
        {
            mazeItems_[i].IconName = MiscMazeProxy.config.mazeConfig[i].icon;
        }

        lastStep_ = MainPlayer.Instance.MazePosIndex;
        mazeItems_[lastStep_].MarkDisplay = true;
        if (!griddleBt_.activeInHierarchy)
        {
            griddleBt_.SetActive(true);
        }

		InitShaiZi();
        CheckAndDisplay();
    }

    void CheckAndDisplay()
    { 
        if(ar_ == null)
        {
            return;
        }

        // For example, 3 free + 2 reward − 4 used shows 1.
        int leftCount = ar_.FreeEnterCount + MainPlayer.Instance.MazeRewardCount - MainPlayer.Instance.GetActEnterCount(ActivityDefine.Type_Maze);
        setCountLabel(string.Format(ErrorCodes.GetText(ErrorCodes.MAZE_HAVE_FREE_COUNT), leftCount));
    }

    void setCountLabel(string str)
    {
        if (freeTimesLabel_ != null)
        {
            freeTimesLabel_.text = str;
        }
    }

    /// <summary>
    /// Called each frame while isPlaying_. Every delayTime (0.4 s) it moves the marker one cell
    /// until hasStep_ reaches curStep_. It returns true only once the delay passes with no steps
    /// left.
    /// </summary>
    bool PlayEndAnimation()
    {
        int curPos = 0;
        if (Time.time - startTime >= delayTime)
        {
            if (hasStep_ < curStep_)
            {
                ++hasStep_;
                mazeItems_[lastStep_].MarkDisplay = false;
                // The board wraps after 14 cells: from cell 12, a roll of 3 visits 13, 0 and 1.
                curPos = (lastStep_ + 1) % 14;
                mazeItems_[curPos].MarkDisplay = true;
                lastStep_ = curPos;
                startTime = Time.time;
                return false;
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Ends a roll, whether it landed or timed out, and resets the step counters so the next reply
    /// starts from zero.
    /// </summary>
    void OnEndOfAnmation()
    {
        if (!griddleBt_.activeInHierarchy)
        {
            griddleBt_.SetActive(true);
        }

        ShowGetInfo();
        CdStart();
        isPlaying_ = false;
        hasStep_ = 0;
        curStep_ = 0;
    }

    /// <summary>
    /// The reward comes from the config of MazePosIndex, not lastStep_. Each positive exp, money,
    /// count and honour value is appended, followed by each item found in the item table.
    /// </summary>
    void ShowGetInfo()
    {
        string strContent = "获得: ";
        // bFirst puts the separator before every part except the first. For example, exp 100 and
        // money 50 give the exp part, then the separator, then the money part.
        bool bFirst = false;
        MazeFindGemSetting setting = MiscMazeProxy.config.mazeConfig[MainPlayer.Instance.MazePosIndex];

        if (setting.exp > 0)
        {
            strContent += string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_EXP) + "x{0}", setting.exp);
            bFirst = true;
        }
        if (setting.money > 0)
        {
            strContent += string.Format("{0}铜钱x{1}", bFirst ? "、" : string.Empty, setting.money);
            bFirst = true;
        }
        if (setting.time > 0)
        {
            strContent += string.Format("{0}次数x{1}", bFirst ? "、" : string.Empty, setting.time);
            bFirst = true;
        }
        if (setting.honour > 0)
        {
            strContent += string.Format("{0}荣誉x{1}", bFirst ? "、" : string.Empty, setting.honour);
            bFirst = true;
        }
        if(setting.items != null)
        {
            foreach(var item in setting.items)
            {
                var refItem = Global.item_mgr.GetReference(item.id);
                if(refItem != null)
                {
                    if (refItem.isEquip)
                    {
                        strContent += string.Format("{0}{1}x{2}", bFirst ? "、" : string.Empty, refItem.Name, item.count);
                        bFirst = true;
                    }
                    else
                    {
                        strContent += string.Format("{0}{1}x{2}", bFirst ? "、" : string.Empty, refItem.Name, item.count);
                        bFirst = true;
                    }
                }
            }
        }

        rewardLabel_.text = strContent;
    }

    /// <summary>
    /// The maze cooldown is checked only while used entries are below the free entry count. A
    /// positive remainder marks the cooldown as running and shows the countdown.
    /// </summary>
    void CdStart()
    {
        if (MainPlayer.Instance.GetActEnterCount(ActivityDefine.Type_Maze) < ar_.FreeEnterCount)
        {
            if (MainPlayer.Instance.CDGetMaze().remain > 0)
            {
                cd_isEnd_ = false;
                DisplayCDTime(true);
            }
            else
            {
                DisplayCDTime(false);
            }
        }
    }

    void updateCD()
    {
        if (!isCdEnd)
        {
            // The remainder is in milliseconds and is shown in whole seconds, e.g. 65400 becomes
            // 65.
            leftTime_ = MainPlayer.Instance.CDGetMaze().remain / 1000;

            if (Time.frameCount / 2 != 0)
            {
                if (leftTime_ <= 0)
                {
                    // Reaching zero re-enables rolling through isCdEnd and hides the countdown.
                    cd_isEnd_ = true;
                    leftTime_ = 0;
                    DisplayCDTime(false);
                }
                CdLabel_.text = string.Format(ErrorCodes.GetText(ErrorCodes.MAZE_CD_TIME), XYTime.GetCountDownMinuteStr((uint)leftTime_));
            }
        }
    }

    void DisplayCDTime(bool isDis)
    {
        if (isDis)
        {
            if (!Cd_Obj_.gameObject.activeInHierarchy)
            {
                Cd_Obj_.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Cd_Obj_.gameObject.activeInHierarchy)
            {
                Cd_Obj_.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Update drives the roll only after the dice has loaded; the cooldown label updates every
    /// frame regardless.
    /// </summary>
    void Update()
    {
        if (GriddleEffect != null)
        {
            if (GriddleEffect.animation.isPlaying)
            {
                gd_left_time = Time.time - gd_start_time;
                // After 0.5 s the request is sent once. If no reply stops the animation within 6
                // s, the dice is reset and a failure prompt is shown.
                if (gd_left_time >= gd_delay_time && isSendMsg_ == true)
                {
                    OnSendMsg();
                }
                else if (gd_left_time >= gd_delay_outtime)
                {
                    GriddleEffect.animation.Stop();
                    GriddleEffect.transform.localEulerAngles = new Vector3(0, 0, 0);
                    OnEndOfAnmation();
                    GameMessgeUI.ShowPrompt(ErrorCodes.MAZE_TAKE_POINT_FAILED);
                }
            }

            if (isPlaying_ && PlayEndAnimation())
            {
                OnEndOfAnmation();
            }          
        }

        updateCD();
    }

    private int hasStep_ = 0;
    private int curStep_ = -1;
	private bool isPlaying_;
    private bool isSendMsg_;

    private float gd_start_time;
    private float gd_left_time;
    private int lastStep_ = -1;
    private float startTime = -1f;
    /// <summary>
    /// Seconds between marker steps, before the request is sent, and before a roll times out.
    /// </summary>
    private float delayTime = 0.4f;
    private float gd_delay_time = 0.5f;
    private float gd_delay_outtime = 6f;
    private int leftTime_ = 0;
    private ActivityReference ar_;
    /// <summary>
    /// Only CdStart clears this flag, and only updateCD sets it again.
    /// </summary>
    bool cd_isEnd_ = true;
    public bool isCdEnd
    {
        get
        {
            return cd_isEnd_;
        }
    }

    private UnityEngine.GameObject GriddleEffect;
    public GameObject Cd_Obj_;
    public GameObject griddleBt_;
    public MazeItem[] mazeItems_;
    public UITexture textureBg_;
    public UILabel CdLabel_;
    public UILabel rewardLabel_;
    public Camera camera_;
    public GameObject closeBtn;
    public static UnityEngine.GameObject OpenMazeUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist(ID.WND_MAZE, true, true, true);
    }
}
