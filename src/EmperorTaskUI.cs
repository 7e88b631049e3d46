/*
 * Drives the panel for the quest whose id MainPlayer holds in curEmperorQuestID. The panel
 * resolves that id to a QuestReference through the quest manager. It then fills the description,
 * target, reward, level-star, free-refresh and remaining-acceptance labels from that quest and
 * from the emperor config. OnEnable subscribes to MainPlayer's static quest events, registers
 * base-property handlers and redraws everything; OnDisable removes those same subscriptions.
 * Clicks check limits and currency locally and then send requests or packets, and the panel
 * redraws when the matching events or property notifications come back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using static Proto;
using UnityEngine;

public class EmperorTaskUI : MonoBehaviour 
{
    /// <summary>
    /// Set to this component in Awake and cleared in OnDestroy; being an instance field, it is only
    /// reachable through a reference to the component itself.
    /// </summary>
    public EmperorTaskUI instance_;

    /// <summary>
    /// Quest shown by the panel; null until OnEnable or RefreshUI resolves it, and most handlers
    /// and clicks return early while it is null.
    /// </summary>
    private QuestReference curQuestReference_ = null;

    public UILabel QuestDescribeLabel;
    public UILabel QuestTargetLabel;
    public UILabel MoneyAwardLabel;
    public UILabel ExpAwardLabel;
    public UILabel HonorAwardLabel;

    public UILabel FreeRefreshLevelTitleLabel;
    public UILabel FreeRefreshLevelLabel;

    public UILabel AccpectTimesLabel;

    /// <summary>
    /// Star sprites indexed by emperor level, tinted by UpdateLevelsUI.
    /// </summary>
    public List<UISprite> LevelStars;

    /// <summary>
    /// Three button groups for the unaccepted, accepted and completed states; UpdateBtnsShow keeps
    /// exactly one of them visible.
    /// </summary>
    public GameObject UnAccpetBtns;
    public GameObject AccpetBtns;
    public GameObject CompleteBtns;

    public UILabel UnAcceptRefreshMoneyLabel;
    public UILabel UnAcceptCompleteMoneyLabel;
    public UILabel AcceptCompleteMoneyLabel;

    // Use this for initialization
    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        instance_ = null;
        
    }

    // 任务提交事件处理
    void OnQuestSubmit(object sender, MainPlayer.QuestEventArgs args)
    {
        RefreshUI();
    }

    // 任务接受事件处理
    void OnAccpect(object sender, MainPlayer.QuestEventArgs args)
    {
        // Only a successful accept (ServerResult 0) of the displayed quest switches the buttons;
        // the labels are not redrawn here.
        if (curQuestReference_ == null) return;
        if (args == null) return;
        if (args.QuestId != curQuestReference_.ID) return;
        if (args.ServerResult != 0) return;

        UpdateBtnsShow("Accpected");
    }

    // 任务取消事件处理
    void OnCancel(object sender, MainPlayer.QuestEventArgs args)
    {
        if (curQuestReference_ == null) return;
        if (args == null) return;
        if (args.QuestId != curQuestReference_.ID) return;
        // Cancelling redraws through RefreshUI, which re-resolves the quest from
        // curEmperorQuestID.
        RefreshUI();
    }

    // 任务变化事件处理
    void OnQuestChange(object sender, MainPlayer.QuestEventArgs args)
    {
        if (curQuestReference_ == null) return;
        if (args == null) return;
        // An event whose QuestId is -1 also passes this filter and refreshes the target text.
        if (args.QuestId != curQuestReference_.ID && args.QuestId != -1) return;
        UpdateTaskInfo();
    }

    //任务系统基础属性改变，包括皇榜任务经验和名望的加成，皇榜任务自动刷新时间，皇榜任务完成次数
    private void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        // Notifications that arrive while the panel is hidden are dropped; OnEnable redraws
        // everything when the panel is shown again.
        if (!gameObject.activeInHierarchy)
            return;
        if (type == 48)
        {
            UpdateFreeRefreshLevel();
        }
        else if (type == 45)
        {
            if (MainPlayer.Instance.curEmperorlevel > (int)value)
            {//说明是升级了
                // Max level is reported when the next level index would fall outside Times, e.g.
                // Times of length 5 with current level 4.
                if (MainPlayer.Instance.curEmperorlevel + 1 >= Global.config.emperor_config.Times.Length)
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.EMPEROR_MAX_LEVEL);
                }
                else
                {
                    GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.EMPEROR_LEVELUP_MSG), (MainPlayer.Instance.curEmperorlevel+1)));
                }
            }
            // Stars and rewards both depend on the level, so both are redrawn whether or not the
            // level went up.
            UpdateLevelsUI();
            UpdateAward();
        }
        else if (type == 46)
        {
            UpdateEmperorAccpectTimes();
        }
        else if (type == 47)
        {
            RefreshUI();
        }
    }
    
    void OnEnable()
    {
        MainPlayer.OnQuestAcceptEvent += OnAccpect;
        MainPlayer.OnQuestCancelEvent += OnCancel;
        MainPlayer.OnQuestSubmitEvent += OnQuestSubmit;
        MainPlayer.OnQuestStatusChangeEvent += OnQuestChange;
        if(MainPlayer.Instance != null)
        {
            // Each property id is registered on its own with a one-element array; OnDisable
            // unregisters the same three ids.
            MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, new int[] { 48 });
            MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, new int[] { 45 });
            MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, new int[] { 46 });
        }
        // The quest must be resolved before the redraw calls below, which read curQuestReference_.
        curQuestReference_ = Global.quest_mgr.GetReference(MainPlayer.Instance.curEmperorQuestID);
        OnQuestChange(null, null);
        RefreshUI();
        UpdateFreeRefreshLevel();
        UpdateEmperorAccpectTimes();
        UpdateBtnsMoneyLabel();
    }

    //当通常任务面板隐藏时
    void OnDisable()
    {

        // The events are static and keep this component's handlers, so they are removed on disable
        // to stop handlers running against a hidden panel.
        MainPlayer.OnQuestAcceptEvent -= OnAccpect;
        MainPlayer.OnQuestCancelEvent -= OnCancel;
        MainPlayer.OnQuestSubmitEvent -= OnQuestSubmit;
        MainPlayer.OnQuestStatusChangeEvent -= OnQuestChange;

        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, new int[] { 48 });
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, new int[] { 45 });
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, new int[] { 46 });
    }

    /// <summary>
    /// Shows one button group for the given state string, which must match a case label exactly;
    /// any other string leaves all three groups unchanged. activeSelf is checked so SetActive runs
    /// only when visibility actually changes.
    /// </summary>
    private void UpdateBtnsShow(string states)
    {
        switch (states)
        {
            case "UnAccpect":
                if (!UnAccpetBtns.gameObject.activeSelf)
                    UnAccpetBtns.gameObject.SetActive(true);
                if (AccpetBtns.gameObject.activeSelf)
                    AccpetBtns.gameObject.SetActive(false);
                if (CompleteBtns.gameObject.activeSelf)
                    CompleteBtns.gameObject.SetActive(false);
                break;
            case "Accpected":
                if (UnAccpetBtns.gameObject.activeSelf)
                    UnAccpetBtns.gameObject.SetActive(false);
                if (!AccpetBtns.gameObject.activeSelf)
                    AccpetBtns.gameObject.SetActive(true);
				if (CompleteBtns.gameObject.activeSelf)
					CompleteBtns.gameObject.SetActive(false);
                break;
            case "Completed":
                if (UnAccpetBtns.gameObject.activeSelf)
                    UnAccpetBtns.gameObject.SetActive(false);
                if (AccpetBtns.gameObject.activeSelf)
                    AccpetBtns.gameObject.SetActive(false);
                if (!CompleteBtns.gameObject.activeSelf)
                    CompleteBtns.gameObject.SetActive(true);
                break;
        }
    }

    public static void OpenEmperorTaskUI()
    {
        // Opening is refused below player level 30, and that level is formatted into the prompt;
        // otherwise the window system shows the panel.
        if(MainPlayer.Instance.Level < 30)
        {
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.EMPEROR_LEVEL_NOT_ENOUGH), 30));            
            return;
        }
        WindowControl.ShowWindowWithCheckCoExist((int)WindowID.WindowID_EmperorTaskUI, true);

    }

    void Close()
    {
        gameObject.SetActive(false);
    }

    void AutomoveClick()
    {
        if (curQuestReference_ == null) return;

        // Starts automatic travel toward the quest and then hides the panel.
        NpcQuestUI.AutoMoveTo(curQuestReference_);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Checks run in order: the acceptance limit, then max level (level + 1 reaching Times.Length),
    /// then, once the free refreshes are used up, whether amount covers RefreshStarPrice. The same
    /// refresh packet is sent in both the paid and the free case.
    /// </summary>
    void OnRefreshLevel()
    {
        if (MainPlayer.Instance.curEmperorTimes >= Global.config.emperor_config.EmperorCanAccpet)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.TASK_EMPEROR_CANNOT_ACCPET);
            return;
        }
        if (MainPlayer.Instance.curEmperorlevel + 1 >= Global.config.emperor_config.Times.Length)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.EMPEROR_MAX_LEVEL);
            return;
        }
        if (MainPlayer.Instance.curRefreshEmperorQuestTimes >= Global.config.emperor_config.FreeRefreshStarCount)
        {
            //消息提示功能
            if (MainPlayer.Instance.amount < Global.config.emperor_config.RefreshStarPrice)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH));
                return;
            }
            using (MsgPacket.Quest packet = new MsgPacket.Quest(C2SQuest.Action.RefreshEmperorLevel)){

                packet.Send();
            }
        }
        else
        {
            using (MsgPacket.Quest packet = new MsgPacket.Quest(C2SQuest.Action.RefreshEmperorLevel)){

                packet.Send();
            }
        }
    }

    void DoRefreshLevel(CommonMsgBoxUI.CommonMsg om)
    {
        // Message-box callback: only the first button proceeds, and amount is checked at the
        // moment of that click.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            if (MainPlayer.Instance.amount < Global.config.emperor_config.RefreshStarPrice)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH));
                return;
            }
            using (MsgPacket.Quest packet = new MsgPacket.Quest(C2SQuest.Action.RefreshEmperorLevel)){

                packet.Send();
            }
        }
    }

    /// <summary>
    /// Finishes the quest at once for CompleteRightNowPrice. It is refused locally when the
    /// acceptance limit is reached or amount is below the price.
    /// </summary>
    void CompleteTaskRightNowClick()
    {
        if (MainPlayer.Instance.curEmperorTimes >= Global.config.emperor_config.EmperorCanAccpet)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.TASK_EMPEROR_CANNOT_ACCPET);
            return;
        }
        if (MainPlayer.Instance.curEmperorTimes >= Global.config.emperor_config.EmperorCanAccpet)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.TASK_EMPEROR_CANNOT_ACCPET);
            return;
        }
        if (MainPlayer.Instance.amount < Global.config.emperor_config.CompleteRightNowPrice)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH));
            return;
        }
        using (MsgPacket.Quest packet = new MsgPacket.Quest(C2SQuest.Action.CompleteEmperor))
        {
            // The packet carries the current quest id and the configured NPC id, and the using
            // block disposes it after Send.
            packet.SetQuestId(MainPlayer.Instance.curEmperorQuestID);
            packet.SetNpcSN(Global.config.emperor_config.EmperorNpcId);

            packet.Send();
        }
    }

    void DoCompleteTaskRightNow(CommonMsgBoxUI.CommonMsg om)
    {
        // Message-box variant of the instant completion: the same checks and the same packet, run
        // only for the first button.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            if (MainPlayer.Instance.curEmperorTimes >= Global.config.emperor_config.EmperorCanAccpet)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.TASK_EMPEROR_CANNOT_ACCPET);
                return;
            }
            if (MainPlayer.Instance.amount < Global.config.emperor_config.CompleteRightNowPrice)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH));
                return;
            }
            using (MsgPacket.Quest packet = new MsgPacket.Quest(C2SQuest.Action.CompleteEmperor))
            {
                packet.SetQuestId(MainPlayer.Instance.curEmperorQuestID);
                packet.SetNpcSN(Global.config.emperor_config.EmperorNpcId);

                packet.Send();
            }
        }
    }

    void AccpectTaskClick()
    {
        if (MainPlayer.Instance.curEmperorTimes >= Global.config.emperor_config.EmperorCanAccpet)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.TASK_EMPEROR_CANNOT_ACCPET);
            return;
        }
        // The request goes through MainPlayer; the panel reacts when MainPlayer raises
        // OnQuestAcceptEvent, handled by OnAccpect.
        MainPlayer.Instance.RequestQuestAccept(Global.config.emperor_config.EmperorNpcId, MainPlayer.Instance.curEmperorQuestID);
    }

    void CancelQuestClick()
    {
        if (curQuestReference_ == null) return;
       
        // Asks for confirmation first; the message names the quest group and quest name.
        CommonMsgBoxUI.CreateCommonMsgBox(
            DoCancelQuestClick,
            ErrorCodes.GetText(ErrorCodes.TASK_TASK_FONT),
            string.Format(ErrorCodes.GetText(ErrorCodes.TASK_IS_CANCEL_TASK), Quest.QuestGroupToString.Execute(curQuestReference_), curQuestReference_.Name),
            ErrorCodes.GetText(ErrorCodes.COMMON_OK),
            ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
    }

    void DoCancelQuestClick(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First) {
            // curQuestReference_ is read when the button is pressed, not when the box was opened.
            MainPlayer.Instance.RequestQuestCancel(curQuestReference_.ID);
        }
    }

    void SubmitQuestClick()
    {
		MainPlayer.Instance.RequestQuestSubmit(Global.config.emperor_config.EmperorNpcId, MainPlayer.Instance.curEmperorQuestID);
    }

    public void RefreshUI()
    {
        // The quest is re-resolved on every call, so a changed curEmperorQuestID is picked up;
        // when it resolves to nothing, the call only logs and leaves every label as it was.
        curQuestReference_ = Global.quest_mgr.GetReference(MainPlayer.Instance.curEmperorQuestID);
        if (curQuestReference_ == null)
        {
            LOG.Trace("我擦，没有皇榜任务信息啊, {0}", MainPlayer.Instance.curEmperorQuestID);
            return;
        }
        UpdateTaskInfo();
        UpdateAward();
    }

    //更改完成任务，刷新任务的按钮
    public void UpdateBtnsMoneyLabel()
    {
        // Both complete buttons show the same CompleteRightNowPrice.
        UnAcceptRefreshMoneyLabel.text = Global.config.emperor_config.RefreshStarPrice.ToString()+"";
        UnAcceptCompleteMoneyLabel.text = Global.config.emperor_config.CompleteRightNowPrice.ToString()+"";
        AcceptCompleteMoneyLabel.text = Global.config.emperor_config.CompleteRightNowPrice.ToString()+"";
    }

    //更改任务标签的值
    public void UpdateAward()
    {
        if(curQuestReference_ == null)
        {
            MoneyAwardLabel.text = "0";
            ExpAwardLabel.text = "0";

            return;
        }

        // Rewards are scaled by the level's entry in Times, in units of 1/10000: Times[2] = 15000
        // gives 1.5, so AwardMoney 200 shows 300. A level outside the array keeps the factor at 1,
        // and the int casts drop fractions.
        float factor = 1f;

        if (MainPlayer.Instance.curEmperorlevel >= 0 && MainPlayer.Instance.curEmperorlevel < Global.config.emperor_config.Times.Length)
            factor = Global.config.emperor_config.Times[MainPlayer.Instance.curEmperorlevel] / (10000f);

        int moneyAward = (int)(curQuestReference_.AwardMoney * factor);
        int expAward = (int)(curQuestReference_.AwardExp * factor);
        int honorAward = (int)(curQuestReference_.AwardReputation * factor);

        MoneyAwardLabel.text = moneyAward.ToString();
        ExpAwardLabel.text = expAward.ToString();
        HonorAwardLabel.text = honorAward.ToString();
    }

    public void UpdateFreeRefreshLevel()
    {
        int curLevelTimes = MainPlayer.Instance.curRefreshEmperorQuestTimes;
        // With FreeRefreshStarCount 3 and one refresh used, the label shows "2/3"; once all are
        // used, the title is hidden and the count cleared.
        if(curLevelTimes < Global.config.emperor_config.FreeRefreshStarCount)
        {
            if(!FreeRefreshLevelTitleLabel.enabled)
            {
                FreeRefreshLevelTitleLabel.enabled = true;
            }
            int remainCount =  Global.config.emperor_config.FreeRefreshStarCount - curLevelTimes;
            FreeRefreshLevelLabel.text = remainCount + "/" + Global.config.emperor_config.FreeRefreshStarCount;
        }
        else
        {
            if(FreeRefreshLevelTitleLabel.enabled)
            {
                FreeRefreshLevelTitleLabel.enabled = false;                
            }

            FreeRefreshLevelLabel.text = string.Empty;
        }
    }

    public void UpdateEmperorAccpectTimes()
    {
        // Shows remaining acceptances over the limit, e.g. a limit of 10 with 4 done gives "6/10".
        AccpectTimesLabel.text = (Global.config.emperor_config.EmperorCanAccpet - MainPlayer.Instance.curEmperorTimes) + "/" + Global.config.emperor_config.EmperorCanAccpet;        
    }

    public void UpdateLevelsUI()
    {
        for (int index = 0; index < LevelStars.Count; ++index)
        {
            // Stars up to and including the current level are red and the rest white: level 2 with
            // five stars lights stars 0 to 2, and level -1 leaves all of them white.
            if (index <= MainPlayer.Instance.curEmperorlevel)
            {
                LevelStars[index].color = new Color(1, 0, 0);
            }
            else
            {
                LevelStars[index].color = new Color(1, 1, 1);
            }
        }
    }

    void UpdateTaskInfo()
    {
        // Picks the button state. No entry in the player's current quests means not yet accepted.
        // WasCompleted, or an entry with no conditions left, means completed, and anything else
        // means accepted.
        if(curQuestReference_ == null)
        {
            QuestDescribeLabel.text = string.Empty;
            QuestTargetLabel.text = string.Empty;
            return;
        }
        QuestDescribeLabel.text = curQuestReference_.TaskDesc;

        UpdateLevelsUI();

        // Falls back to the configured NPC when the quest's end NPC is not found, so the talk-to
        // text has a name to show.
        var npc = Global.role_mgr.GetReference(curQuestReference_.EndNpcTypeId);
        if (npc == null)
            npc = Global.role_mgr.GetReference(Global.config.emperor_config.EmperorNpcId);

		PlayerCurrentQuest cQuest = MainPlayer.Instance.GetCurrentQuest(curQuestReference_.QuestId);

		// The label is built by appending, but an empty target replaces everything before it with
		// the talk-to line: targets "A" then "" leave only the talk-to line.
		QuestTargetLabel.text = string.Empty;
		if(cQuest == null)
		{
			List<string> targer = curQuestReference_.GetCompleteDesc(curQuestReference_);
			for(int index = 0; index < targer.Count; ++index)
			{
                if (string.IsNullOrEmpty(targer[index]) && npc != null)
				{
					QuestTargetLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_TALK), npc.Name);
					QuestTargetLabel.text += "\n";
				}
				else
				{
					QuestTargetLabel.text += targer[index];
					QuestTargetLabel.text += "\n";
				}
			}
			UpdateBtnsShow("UnAccpect");
		}
		else
		{
			List<QuestCompleteCondition.Base.CompleteDescInfo> targerList = cQuest.GetCompleteDesc();
            // In the accepted branches a newline goes before each entry rather than after it.
            if (cQuest.WasCompleted)
            {
                UpdateBtnsShow("Completed");
				for(int index = 0; index < targerList.Count; ++index)
				{
					QuestTargetLabel.text += "\n";
					if(string.IsNullOrEmpty(targerList[index].Text) && npc != null)
					{
						QuestTargetLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_TALK), npc.Name);
					}
					else
					{
						QuestTargetLabel.text += targerList[index].Text;
					}
				}
            }
			else if(targerList.Count == 0)
			{
                UpdateBtnsShow("Completed");
                // With no conditions left, the only target shown is talking to the NPC.
                QuestTargetLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_TALK), npc.Name);
			}
			else
			{
                UpdateBtnsShow("Accpected");
				for(int index = 0; index < targerList.Count; ++index)
				{
					QuestTargetLabel.text += "\n";
					if(string.IsNullOrEmpty(targerList[index].Text) && npc != null)
					{
						QuestTargetLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_TALK), npc.Name);
					}
					else
					{
						QuestTargetLabel.text += targerList[index].Text;
					}
				}
			}
		}
    }
}
