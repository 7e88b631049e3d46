/*
 * Hosts the client's in-game feedback: short prompts, rolling announcements, a scrolling system
 * banner, a guide arrow, an item pickup effect, a casting bar and a boss chat box. The component
 * stores itself in the static instance_ in Awake, and most static entry points call
 * CreateGameMessgeUI first, then forward to a child control on that instance. OnGameMessage is the
 * network entry: it reads the message type from a native pointer and routes plain codes or strings
 * to ShowPrompt, ShowPromptRoll or ShowSystemMsg. Sub-typed messages go to a per-category
 * processor while in game. The system banner keeps a queue in systemMsg, which the tween's
 * Finished callback drains one entry per scroll.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameMessgeUI : MonoBehaviour
{
    /// <summary>
    /// Chooses the text colour in ShowGamePromptInfo: Exp is white, Honor yellow, Faild red, and
    /// every other value green.
    /// </summary>
    public enum EnumGamePromptType
    {
        EnumGamePromptType_Exp = 0, //白色字体提示经验值增加
        EnumGamePromptType_Money, //绿色字体提示金钱增加
        EnumGamePromptType_Honor, //淡黄色字体荣誉值增加
        EnumGamePromptType_MilitrayOrder,//绿色字体提示军令增加
        EnumGamePromptType_HpBottle,//绿色字体提示气血瓶增加
        EnumGamePromptType_GroupContribution,//绿色字体提示贡献增加
        EnumGamePromptType_Faild,
    }

    /// <summary>
    /// Incremented before each ShowGamePromptInfo display and passed to SetPrompt, so the first
    /// prompt gets 1. As a uint it wraps to 0 after its maximum.
    /// </summary>
    public static uint PromptCount { get; set; }

	/// <summary>
	/// 游戏内提示信息，只有自己看见的
	/// </summary>
	public GameinfoUI Gameinfos;
    public GameinfoRollUI GameRollInfos;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy. Most static helpers do nothing when it is missing.
    /// </summary>
    public static GameMessgeUI instance_;

    public UILabel systemInfo;
    public GameObject sfobj_;
    public UIPanel panel;
    public TweenPosition tp_;
    /// <summary>
    /// form_ and to_ hold the endpoints copied from tp_ in Awake. Every banner scroll is restarted
    /// with these, because tp_ is reassigned by each TweenPosition.Begin.
    /// </summary>
    private Vector3 form_;
    private Vector3 to_;
    /// <summary>
    /// FIFO queue for the system banner: entry 0 is shown next and is removed as its scroll starts.
    /// </summary>
    private List<string> systemMsg = new List<string>();

	/// <summary>
	/// 显示游戏内提示
	/// </summary>
	public static void ShowGamePromptInfo(string msg, EnumGamePromptType type = EnumGamePromptType.EnumGamePromptType_Exp)
    {
        // The null check runs before the UI is created, so a null message never opens the window.
        // While the gm_recharge window is shown, prompts are discarded.
        if (msg == null)
        {
            return;
        }
		CreateGameMessgeUI();
        if (WindowControl.CheckWindowShow(GUIWnd.WndGUIControl.gm_recharge))
        {
            return;
        }
        if (!instance_)
        {
            return;
        }

        // If every pooled prompt is active, the message is dropped rather than queued.
        GamePromptInfo control = instance_.GetPromptControl();
        if (control == null)
            return;

        switch (type)
        {
            case EnumGamePromptType.EnumGamePromptType_Exp:
                control.Info.color = Color.white;
                break;
            case EnumGamePromptType.EnumGamePromptType_Honor:
                control.Info.color = Color.yellow;
                break;
            case EnumGamePromptType.EnumGamePromptType_Faild:
                control.Info.color = Color.red;
                break;
            default:
                control.Info.color = Color.green;
                break;
        }
        control.SetPrompt(msg, ++PromptCount);
    }

    /// <summary>
    /// Returns the first pooled prompt whose object is inactive in the hierarchy, meaning it is not
    /// showing. Returns null when all are busy or the pool is empty.
    /// </summary>
    public GamePromptInfo GetPromptControl()
    {
        for (int i = 0; i < GamePromptList.Count; ++i)
        {
            if (!GamePromptList[i].gameObject.activeInHierarchy)
                return GamePromptList[i];
        }

        return null;
    }

    /// <summary>
    /// Pool of prompt controls searched by GetPromptControl; its size caps how many prompts can
    /// show at once.
    /// </summary>
    public List<GamePromptInfo> GamePromptList = new List<GamePromptInfo>();

    // 获得道具粒子效果相关；
    public GameObject GetItemEffect;
    public Vector3 ItemEffectStartPos;
    /// <summary>
    /// Resets the start position to zero and destroys effects attached by earlier calls before
    /// starting the load. The load is asynchronous, so OnEffectLoad attaches the result later.
    /// </summary>
    public static void ShowGetItemEffect()
    {
        CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }
        instance_.ItemEffectStartPos = Vector3.zero;
        instance_.DestroytemEffectByMapChanged();
        XYSingleAssetLoader.AsyncLoad("res/effect/go_scene_eff_006.go", instance_.OnEffectLoad);
    }

    /// <summary>
    /// Loader callback: ignores any result that is not a GameObject, parents the effect under
    /// GetItemEffect at ItemEffectStartPos, scales it by 100 and moves it to layer 11.
    /// </summary>
    private void OnEffectLoad(object context, UnityEngine.Object res)
    {
        GameObject effect = res as GameObject;
        if (effect == null)
            return;

        effect.transform.parent = GetItemEffect.transform;
        effect.transform.localPosition = ItemEffectStartPos;
        effect.transform.localRotation = Quaternion.identity;
        effect.transform.localScale = new Vector3(100, 100, 100);
        effect.ChangeLayer(11);
    }

    public GameObject useArrow;
    public GameObject guideFrame;

	public bool isUseArrow = false;
	/// <summary>
	/// While the guide arrow is shown, the first left mouse press anywhere hides the arrow and
	/// frame and clears the flag.
	/// </summary>
	void Update()
	{
		if(isUseArrow)
		{
			if(Input.GetMouseButtonDown(0) == true)
			{
				isUseArrow = false;
				useArrow.SetActive(false);
				guideFrame.SetActive(false);
			}
		}
	}

    /// <summary>
    /// guideobj's world position is projected to screen through ca, then back into this UI's
    /// camera_ to place the frame. The frame is pushed to z -20 and sized to the object's widget
    /// bounds plus 20 on each axis. The arrow is offset from the frame centre by half the bounds
    /// plus 40 and bobs ±10 along the same axis. Example: a 100-high target with dir UP puts the
    /// arrow 90 below centre, rotated -90.
    /// </summary>
    public static void SetGuideUI(Camera ca, GameObject guideobj, NoviceGuideUI.ArrowDir dir)
	{
		CreateGameMessgeUI();
		if (instance_ != null) 
		{
			instance_.isUseArrow = true;
			GameObject rightArrow = instance_.useArrow;
			GameObject frame = instance_.guideFrame;
			Camera camera_ = instance_.camera_;
			frame.gameObject.SetActive(true);
			Vector3 uiPos = ca.WorldToScreenPoint(guideobj.transform.position);
			frame.transform.position = camera_.ScreenToWorldPoint(uiPos);
			Vector3 framePos = frame.transform.localPosition;
			framePos.z = -20f;
			frame.transform.localPosition = framePos;
			frame.transform.localEulerAngles = Vector3.zero;
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(guideobj.transform);
			Vector3 size = bounds.size;
			frame.transform.localScale = new Vector3(size.x+20f, size.y+20f, size.z);
			// Vertical directions offset and bob on y, the others on x. LEFT places the arrow at
			// larger x with rotation 0; any other horizontal value places it at smaller x with
			// rotation 180.
			if (dir == NoviceGuideUI.ArrowDir.UP || dir == NoviceGuideUI.ArrowDir.DOWN) 
			{
				if (dir == NoviceGuideUI.ArrowDir.UP) 
				{
					rightArrow.SetActive(true);
					Vector3 pos = frame.transform.localPosition;
					pos.y -= size.y/2f + 40f;
					rightArrow.transform.localPosition = pos;
					rightArrow.transform.localEulerAngles = new Vector3(0f, 0f, -90f);
				}
                else 
				{
					rightArrow.SetActive(true);
					Vector3 pos = frame.transform.localPosition;
					pos.y += size.y/2f + 40f;
					rightArrow.transform.localPosition = pos;
					rightArrow.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
				}
				Vector3 backpos = rightArrow.transform.localPosition;
				TweenPosition tp = rightArrow.GetComponent<TweenPosition>();
				// Reuses an existing TweenPosition on the arrow and creates one with Begin only
				// the first time. from and to are overwritten either way, so the bob centres on
				// the new position.
				if(tp == null) {
					tp = TweenPosition.Begin(rightArrow,0.5f,backpos);
				}
				tp.method = UITweener.Method.EaseIn;
				tp.style = UITweener.Style.PingPong;
				tp.from = new Vector3(backpos.x,backpos.y-10f,backpos.z);
				tp.to = new Vector3(backpos.x,backpos.y+10f,backpos.z);
			}  else {
				if (dir == NoviceGuideUI.ArrowDir.LEFT) {
					rightArrow.SetActive(true);
					Vector3 pos = frame.transform.localPosition;
					pos.x += size.x/2f + 40f;
					rightArrow.transform.localPosition = pos;
					rightArrow.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				} else {
					rightArrow.SetActive(true);
					Vector3 pos = frame.transform.localPosition;
					pos.x -= size.x/2f + 40f;
					rightArrow.transform.localPosition = pos;
					rightArrow.transform.localEulerAngles = new Vector3(0f, 0f, 180f);
				}
				Vector3 backpos = rightArrow.transform.localPosition;
				TweenPosition tp = rightArrow.GetComponent<TweenPosition>();
				if(tp == null) {
					tp = TweenPosition.Begin(rightArrow,0.5f,backpos);
				}
				tp.method = UITweener.Method.EaseIn;
				tp.style = UITweener.Style.PingPong;
				tp.from = new Vector3(backpos.x-10f,backpos.y,backpos.z);
                tp.to = new Vector3(backpos.x + 10f, backpos.y, backpos.z);
			}
		}
	}

    /// <summary>
    /// Stores the instance and captures tp_'s endpoints before any ShowSystemMsg call can reassign
    /// tp_.
    /// </summary>
    private void Awake()
    {
        instance_ = this;
        form_ = tp_.from;
        to_ = tp_.to;
    }

    /// <summary>
    /// With no instance, opens the gamemessage window through WindowControl. An inactive instance
    /// is reactivated unless UIManager.IsSpecielUIEffect is set. Show then enables the camera if an
    /// instance exists. Callers still check instance_ afterwards.
    /// </summary>
    public static void CreateGameMessgeUI()
    {
        if (!instance_)
        {
            WindowControl.ShowWindowWithCheckCoExist(GUIWnd.WndGUIControl.gamemessage, false, false, true);
        }
		else if(!instance_.gameObject.activeInHierarchy && !UIManager.IsSpecielUIEffect)
		{
			instance_.gameObject.SetActive(true);
		}
		
		Show();
    }

    /// <summary>
    /// Closes the private prompt display on every scene load.
    /// </summary>
    void OnLevelWasLoaded()
    {
        Gameinfos.Close();
    }

    /// <summary>
    /// Removes loaded pickup effects and clears the static instance, so later static calls see
    /// none.
    /// </summary>
    void OnDestroy()
    {
        DestroytemEffectByMapChanged();
        instance_ = null;
    }

    /// <summary>
    /// Destroys the children of GetItemEffect, always taking index 0, until the count reaches zero.
    /// Does nothing when GetItemEffect is missing.
    /// </summary>
    private void DestroytemEffectByMapChanged()
    {
        while (GetItemEffect && GetItemEffect.transform.GetChildCount() > 0)
        {
            NGUITools.Destroy(GetItemEffect.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// For Player, Map and MapHelp, a code takes precedence over a string, and either is shown
    /// through ShowPrompt. System, Event and SubEvent go to their own handlers. Other types are
    /// ignored.
    /// </summary>
    public static void OnGameMessage(IntPtr ptr)
    {
        Proto.GameMessage.Type type = Proto.GameMessage.get_type(ptr);
        switch (type)
        {
            case Proto.GameMessage.Type.Player:
            case Proto.GameMessage.Type.Map:
            case Proto.GameMessage.Type.MapHelp:
                if (Proto.GameMessage.has_code(ptr))
                {
                    int errorCode = Proto.GameMessage.get_code(ptr);
					GameMessgeUI.ShowPrompt(StrDef.ErrorMsg(errorCode));
                }
                else if (Proto.GameMessage.has_str(ptr))
                {
                    string str = Proto.GameMessage.get_str(ptr);
					GameMessgeUI.ShowPrompt(str);
                }
                break;
            case Proto.GameMessage.Type.System:
                OnSystemMessage(ptr);
                break;
            case Proto.GameMessage.Type.Event:
                OnEventMessage(ptr);
                break;
            case Proto.GameMessage.Type.SubEvent:
                OnSubEventMessage(ptr);
                break;
        }
    }

    /// <summary>
    /// Toggles the waiting effect object. isDoLoading reports its state, returning false without an
    /// instance, and does not create the UI.
    /// </summary>
    public static void DoLoading(bool active)
    {
		CreateGameMessgeUI();
        if (instance_)
        {
            instance_.waiteeffect.SetActive(active);
        }
    }

    public static bool isDoLoading()
    {
        if (!instance_)
        {
            return false;
        }

        return instance_.waiteeffect.activeInHierarchy;
    }

    /// <summary>
    /// Adds msg Repeat times to the queue, so nothing is added when Repeat is 0 or less. If the
    /// banner is already scrolling, Finished reaches the new entries later. Otherwise the queue
    /// head is shown with a 20-second tween from form_ to to_ that calls Finished on this object. A
    /// chat line is written only when a scroll starts here: chatMsg if non-empty, else msg.
    /// </summary>
    public static void ShowSystemMsg(string msg, string chatMsg = "",int Repeat = 1)
    {
		CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }

        for (int i = 0; i < Repeat; i++)
        {
            instance_.systemMsg.Add(msg);
        }

        if (instance_.sfobj_.activeInHierarchy)
        {
            return;
        }

        instance_.systemInfo.text = instance_.systemMsg[0];
        instance_.tp_ = TweenPosition.Begin(instance_.systemInfo.gameObject, 20, instance_.form_);
        instance_.tp_.to = instance_.to_;
        instance_.tp_.from = instance_.form_;
        instance_.tp_.callWhenFinished = "Finished";
        instance_.tp_.eventReceiver = instance_.gameObject;
        instance_.sfobj_.SetActive(true);
        instance_.systemMsg.RemoveAt(0);
        if (chatMsg == string.Empty)
        {
            Chat.AddChatSystemMsg(msg);
        }
        else
        {
            Chat.AddChatSystemMsg(chatMsg);
        }
    }

    /// <summary>
    /// Tween callback. With an empty queue it clears the text and hides the banner. Otherwise it
    /// shows the next entry and starts another 20-second scroll that calls back here.
    /// </summary>
    void Finished()
    {
        if (this.systemMsg.Count == 0)
        {
            this.systemMsg.Clear();
            this.systemInfo.text = string.Empty;
            this.sfobj_.SetActive(false);
            return;
        }

        systemInfo.text = systemMsg[0];
        sfobj_.SetActive(true);
        tp_ = TweenPosition.Begin(systemInfo.gameObject, 20, form_);
        tp_.to = to_;
        tp_.from = form_;
        tp_.callWhenFinished = "Finished";
        tp_.eventReceiver = this.gameObject;
        systemMsg.RemoveAt(0);
    }

    /// <summary>
    /// A NONE code shows nothing; any other code is shown as its error text.
    /// </summary>
    public static void ShowPrompt(int code, bool addani = false, int offset = 0, int speed = 40, float time = 1.5f)
    {
        if (code == ErrorCodes.NONE)
        {
            return;
        }

        GameMessgeUI.ShowPrompt(ErrorCodes.GetText(code), addani, offset, speed, time);
    }

    /// <summary>
    /// Passes everything through to Gameinfos. The defaults are no animation, offset 0, speed 40
    /// and 1.5 seconds.
    /// </summary>
    public static void ShowPrompt(string messge, bool addani = false, int offset = 0, int speed = 40, float time = 1.5f)
    {
		CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }
		instance_.Gameinfos.SetMessge(messge, time, addani, offset, speed);
    }

    /// <summary>
    /// Queues the message on the rolling display. The fade, roll and stay times all default to 1.
    /// </summary>
    public static void ShowPromptRoll(string msg, float tweenAlphaTime = 1, float tweenRollTime = 1, float msgStayTime = 1)
    {
		CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }
        instance_.GameRollInfos.AddMsg(msg, tweenAlphaTime, tweenRollTime, msgStayTime);
    }

    /// <summary>
    /// Same as the plain overload, plus a chat system line when isChat is true.
    /// </summary>
    public static void ShowPromptRoll(string msg, bool isChat, float tweenAlphaTime = 1, float tweenRollTime = 1, float msgStayTime = 1)
    {
        ShowPromptRoll(msg, tweenAlphaTime, tweenRollTime, msgStayTime);
        if (isChat)
            Chat.AddChatSystemMsg(msg);
    }

    public static void ShowPromptRoll(int errorCode, float tweenAlphaTime = 1, float tweenRollTime = 1, float msgStayTime = 1)
    {
        if (errorCode == ErrorCodes.NONE)
        {
            return;
        }

        ShowPromptRoll(ErrorCodes.GetText(errorCode), tweenAlphaTime, tweenRollTime, msgStayTime);
    }

    /// <summary>
    /// Sub-typed messages reach FrequenceSubMessageProcessor only while GameManager.isInGame and
    /// are dropped otherwise. Code-only or string-only messages roll regardless of that flag.
    /// </summary>
    private static void OnSubEventMessage(IntPtr ptr)
    {
        if (Proto.GameMessage.has_sub_type(ptr))
        {
            if (GameManager.isInGame)
            {
                Proto.GameMessage.SubType subType = Proto.GameMessage.get_sub_type(ptr);
                IntPtr det = Proto.GameMessage.get_dtails(ptr);
                FrequenceSubMessageProcessor.Execute(subType, det);
            }
        }
        else if (Proto.GameMessage.has_code(ptr))
        {
            int errorCode = Proto.GameMessage.get_code(ptr);
            ShowPromptRoll(StrDef.ErrorMsg(errorCode));
        }
        else if (Proto.GameMessage.has_str(ptr))
        {
            string str = Proto.GameMessage.get_str(ptr);
            ShowPromptRoll(str);
        }
    }

    /// <summary>
    /// Same shape, routing to EventSubMessageProcessor. Codes and strings go to the scrolling
    /// system banner.
    /// </summary>
    private static void OnEventMessage(IntPtr ptr)
    {
        if (Proto.GameMessage.has_sub_type(ptr))
        {
            if (GameManager.isInGame)
            {
                Proto.GameMessage.SubType subType = Proto.GameMessage.get_sub_type(ptr);
                IntPtr det = Proto.GameMessage.get_dtails(ptr);
                EventSubMessageProcessor.Execute(subType, det);
            }
        }
        else if (Proto.GameMessage.has_code(ptr))
        {
            int errorCode = Proto.GameMessage.get_code(ptr);
            ShowSystemMsg(StrDef.ErrorMsg(errorCode));
        }
        else if (Proto.GameMessage.has_str(ptr))
        {
            string str = Proto.GameMessage.get_str(ptr);
            ShowSystemMsg(str);
        }
    }

    /// <summary>
    /// Same shape, routing to SystemSubMessageProcessor. Codes and strings are shown as ordinary
    /// prompts.
    /// </summary>
    private static void OnSystemMessage(IntPtr ptr)
    {
        if (Proto.GameMessage.has_sub_type(ptr))
        {
            if (GameManager.isInGame)
            {
                Proto.GameMessage.SubType subType = Proto.GameMessage.get_sub_type(ptr);
                IntPtr det = Proto.GameMessage.get_dtails(ptr);
                SystemSubMessageProcessor.Execute(subType, det);
            }
        }
        else if (Proto.GameMessage.has_code(ptr))
        {
            int errorCode = Proto.GameMessage.get_code(ptr);
			GameMessgeUI.ShowPrompt(StrDef.ErrorMsg(errorCode));
        }
        else if (Proto.GameMessage.has_str(ptr))
        {
            string str = Proto.GameMessage.get_str(ptr);
			GameMessgeUI.ShowPrompt(str);
        }
    }

    public Camera camera_;

    /// <summary>
    /// Close and Show toggle only the camera, leaving the object and its queues in place. Both do
    /// nothing without an instance or camera.
    /// </summary>
    public static void Close()
    {
        if (instance_ && instance_.camera_ && instance_.camera_.enabled)
        {
            instance_.camera_.enabled = false;
        }
    }

    public static void Show()
    {
        if (instance_ && instance_.camera_ && !instance_.camera_.enabled)
        {
            instance_.camera_.enabled = true;
        }
    }

    /// <summary>
    /// Fills the error text's placeholder from the item for only three codes. ITEM_USE_LEVEL takes
    /// the required level, ITEM_NOT_IS_MAPTYPE a map type name, and ITEM_NOT_IS_MAP a map name,
    /// with UseConditionOr checked before UseCondition. Other codes, or a null item, show the raw
    /// text.
    /// </summary>
    public static void ShowItemUseFailPrompt(int errorCode, ClientItem item)
    {
        if (errorCode == ErrorCodes.NONE)
        {
            return;
        }

        string msg = ErrorCodes.GetText(errorCode);

        if (item != null && errorCode == ErrorCodes.ITEM_USE_LEVEL)
        {
            msg = string.Format(msg, item.reference.level);
        }
        else if (item != null && errorCode == ErrorCodes.ITEM_NOT_IS_MAPTYPE)
        {
            // 添加多个使用条件的处理
            if (item.reference.UseConditionOr != null)
            {
                msg = GetItemUseNeedMapType(msg, item,item.reference.UseConditionOr);
            }
            else if (item.reference.UseCondition != null)
            {
                msg = GetItemUseNeedMapType(msg, item, item.reference.UseCondition);
            }
        }
        else if (item != null && errorCode == ErrorCodes.ITEM_NOT_IS_MAP)
        {
            // 添加多个使用条件的处理
            if (item.reference.UseConditionOr != null)
            {
                msg = GetItemUseNeedMapName(msg, item,item.reference.UseConditionOr);
            }
            else if (item.reference.UseCondition != null)
            {
                msg = GetItemUseNeedMapName(msg, item, item.reference.UseCondition);
            }
        }

        GameMessgeUI.ShowPrompt(msg);
    }

    /// <summary>
    /// Formats msg in turn with the map type name of each MAP_TYPE condition and returns it. Other
    /// conditions are skipped, and with none the text comes back unformatted.
    /// </summary>
    private static string GetItemUseNeedMapType(string msg, ClientItem item, ItemUseConditionConfig[] configs)
    {
        for (int i = 0; i < configs.Length; i++)
        {
            ItemUseConditionConfig conf = configs[i];
            if (conf.cond == (int)ItemUseConditionConfig.Condition.MAP_TYPE)
            {
                string mapTypeStr = MapType.GetMapTypeName(conf.p1);
                msg = string.Format(msg, mapTypeStr);
            }
        }
        return msg;
    }

    /// <summary>
    /// Stops at the first MAP_ID condition that settles the message. An unknown map id returns the
    /// text unformatted at once. For a camp map (Camp not -1), the result is CAMP_NOT_IN_CAMP if
    /// the player has no camp and the map name if the camps match; otherwise the next condition is
    /// tried. A map without a camp always gives its name.
    /// </summary>
    private static string GetItemUseNeedMapName(string msg, ClientItem item, ItemUseConditionConfig[] configs)
    {
        for (int i = 0; i < configs.Length; i++)
        {
            ItemUseConditionConfig conf = configs[i];
            if (conf.cond == (int)ItemUseConditionConfig.Condition.MAP_ID)
            {
                MapReference mapr = Global.mapr_mgr.GetReference(conf.p1);
                if (mapr == null)
                {
                    return msg;
                }

                // 判断是不是备战之地阵营有关
                if (mapr.Camp != -1)
                {
                    // 玩家没有阵营
                    if (MainPlayer.Instance.Camp == Camp.CAMP_NONE)
                    {
                        msg = ErrorCodes.GetText(ErrorCodes.CAMP_NOT_IN_CAMP);
                        break;
                    }
                    else if (MainPlayer.Instance.Camp == mapr.Camp)
                    {
                        msg = string.Format(msg, mapr.Name);
                        break;
                    }
                }
                else
                {
                    msg = string.Format(msg, mapr.Name);
                    break;
                }
            }
        }
        return msg;
    }

    /// <summary>
    /// Forwards the old and new fight values to the change display.
    /// </summary>
    public static void ShowFightValueChanged(int oldValue, int newValue)
    {
        CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }

        instance_.FightVauleChangeControl.setDisplay(oldValue, newValue);
    }

    public FightValueChange FightVauleChangeControl;
	#region  Casting  afk
	/// <summary>
	/// Waiting effect object toggled by DoLoading and read by isDoLoading.
	/// </summary>
	public GameObject waiteeffect;
    public CastingBar CastingBarControl;
	/// <summary>
	/// Starts the casting bar for time, with an optional callback when it ends. EndCasting stops
	/// it, and SetCastText changes its label.
	/// </summary>
	public static void StartCasting(int time, CastingBar.OnEndCastCallBack endcast = null)
    {
        CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }

        instance_.CastingBarControl.startCast(time, endcast);
    }

    public static void EndCasting()
    {
        CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }

        instance_.CastingBarControl.stopCast();
    }

    public static void SetCastText(string str)
    {
        CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }
        instance_.CastingBarControl.SetText(str);
    }
	#endregion

	#region unity 5.3 启宝箱 
    public TreasuryDirect treausryDirect_;
    /// <summary>
    /// Forwards a role type and text to the treasury direction display.
    /// </summary>
    public static void showTreasuryDirect(DirectOfRoleType type, string text)
    {
        CreateGameMessgeUI();
        if (!instance_)
        {
            return;
        }
        instance_.treausryDirect_.displayDirect(type, text);
    }
#endregion

	#region BossChat
	public TweenAlpha[] BossChat_Tas;
	public UIWidget[] Widgets_;
	public UILabel BossChatLabel;
	public GameObject parent_;
	// 打开BossChat框；
	public static void OpenBossChat(string chattext)
	{
		// Empty or null text is ignored before the UI is created.
		if(string.IsNullOrEmpty (chattext) )
		{
			return;
		}
		// 进来的时候重置状态；

		CreateGameMessgeUI();
		if(!instance_)
		{
			return;
		}
		// Widgets_ and BossChat_Tas are paired by index, so BossChat_Tas needs at least as many
		// entries as Widgets_. Each widget's alpha is reset to its tween's from value, and that
		// tween is stopped.
		for(int i=0;i<instance_.Widgets_.Length;i++)
		{
			Color a = instance_.Widgets_[i].color;
			a.a = instance_.BossChat_Tas[i].from;
			instance_.Widgets_[i].color = a;
			instance_.BossChat_Tas[i].enabled = false;
		}

		instance_.parent_.gameObject.SetActive (true);
		instance_.BossChatLabel.text = chattext;

		// Cancelling first means a new line restarts the 1.5-second delay instead of stacking
		// fades.
		instance_.CancelInvoke("BossChatOver");
		instance_.Invoke("BossChatOver", 1.5f);
	}

	// 关闭Boss Chat框；
	public static void CloseBossChat()
	{
		// Hides the box only when an instance exists and the box is active.
		if(!instance_ || !instance_.parent_.activeSelf)
		{
			return;
		}
		instance_.parent_.SetActive (false);
	}
	
	/// <summary>
	/// Resets and disables every boss chat tween, then closes the box.
	/// </summary>
	void BossChatFinish()
	{
		for(int i=0;i<this.BossChat_Tas.Length;i++)
		{
			this.BossChat_Tas[i].Reset ();
			this.BossChat_Tas[i].enabled = false;
		}
		CloseBossChat ();
	}

	/// <summary>
	/// Runs 1.5 seconds after OpenBossChat and starts the fade tweens.
	/// </summary>
	private void BossChatOver()
	{
		CancelInvoke ("BossChatOver");

		for(int i=0;i<this.BossChat_Tas.Length;i++)
		{
			this.BossChat_Tas[i].enabled = true;
		}
	}

	/// <summary>
	/// Hides the boss chat whenever this object is disabled.
	/// </summary>
	void OnDisable()
	{
		CloseBossChat ();
	}


	#endregion
}
