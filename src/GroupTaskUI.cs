/*
 * Drives the panel for group quests. RefreshUI asks the quest manager for the group quest that can
 * currently be accepted, then fills the description, target, reward and remaining-count labels
 * from it. Enabling subscribes to MainPlayer's static quest events and redraws; disabling
 * unsubscribes. Clicks check the player's completion count and currency, then send accept, submit,
 * cancel or complete requests with an NPC id of -1. Each reward is scaled by its own config table:
 * experience by player level, and contribution and group money by group level.
 */
using System;
using System.Collections.Generic;
using static Proto;
using UnityEngine;

class GroupTaskUI : MonoBehaviour 
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; reachable only through a reference to this component.
    /// </summary>
    public GroupTaskUI instance_;

    /// <summary>
    /// Quest shown; RefreshUI replaces it with whichever group quest is acceptable at that moment,
    /// and it is null when there is none.
    /// </summary>
    private QuestReference curQuestReference_ = null;

    public UILabel QuestDescribeLabel;
    public UILabel QuestTargetLabel;
    public UILabel ExpAwardLabel;
    public UILabel GroupContributionAwardLabel;
    public UILabel GroupMoneyAwardLabel;
    public UILabel AccpectTimesLabel;

    public GameObject UnAccpetBtns;
    public GameObject AccpetBtns;
    public GameObject CompleteBtns;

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

    void OnEnable()
    {
        MainPlayer.OnQuestAcceptEvent += OnAccpect;
        MainPlayer.OnQuestCancelEvent += OnCancel;
        MainPlayer.OnQuestSubmitEvent += OnQuestSubmit;
        MainPlayer.OnQuestStatusChangeEvent += OnQuestChange;

        // curQuestReference_ is set only by RefreshUI, the next call.
        OnQuestChange(null, null);
        RefreshUI();
        UpdateBtnsMoneyLabel();
    }

    //当通常任务面板隐藏时
    void OnDisable()
    {

        MainPlayer.OnQuestAcceptEvent -= OnAccpect;
        MainPlayer.OnQuestCancelEvent -= OnCancel;
        MainPlayer.OnQuestSubmitEvent -= OnQuestSubmit;
        MainPlayer.OnQuestStatusChangeEvent -= OnQuestChange;
    }
    

    // 任务提交事件处理
    void OnQuestSubmit(object sender, MainPlayer.QuestEventArgs args)
    {
        RefreshUI();
    }

    // 任务接受事件处理
    void OnAccpect(object sender, MainPlayer.QuestEventArgs args)
    {
        if (curQuestReference_ == null) return;
        if (args == null) return;
        if (args.QuestId != curQuestReference_.ID) return;
        if (args.ServerResult != 0) return;

        // A successful accept also re-reads the remaining count from the quest manager.
        UpdateBtnsShow("Accpected");
        UpdateGroupCompleteInfos();
    }

    // 任务取消事件处理
    void OnCancel(object sender, MainPlayer.QuestEventArgs args)
    {
        if (curQuestReference_ == null) return;
        if (args == null) return;
        if (args.QuestId != curQuestReference_.ID) return;
        // RefreshUI may pick a different acceptable quest after a cancel.
        RefreshUI();
    }

    // 任务变化事件处理
    void OnQuestChange(object sender, MainPlayer.QuestEventArgs args)
    {
        if (curQuestReference_ == null) return;
        if (args == null) return;
        if (args.QuestId != curQuestReference_.ID && args.QuestId != -1) return;
    }

    /// <summary>
    /// Keeps exactly one of the three button groups visible for an exactly matching state string;
    /// any other string changes nothing.
    /// </summary>
    private void UpdateBtnsShow(string states)
    {
        switch(states)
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

    void AutomoveClick()
    {
        if (curQuestReference_ == null) return;

        // The panel stays open after travel starts.
        NpcQuestUI.AutoMoveTo(curQuestReference_);
    }

    void CompleteTaskRightNowClick()
    {
        if (curQuestReference_ == null) return;
        // A quest whose completion count is above zero is refused here and in AccpectTaskClick.
        if (MainPlayer.Instance.GetQuestCompleteCount(curQuestReference_) > 0)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.GROUP_TAST_COMPLETE_ALL));
            return;
        }
        // When amount covers CompleteAmount, a CompleteGroup packet is sent with the quest id and
        // NPC id -1.
        if(MainPlayer.Instance.amount < Global.config.group_quest_config.CompleteAmount)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.AMOUNT_IS_NOT_ENOUGH));
            return;
        }
        using (MsgPacket.Quest packet = new MsgPacket.Quest(C2SQuest.Action.CompleteGroup))
        {
            packet.SetQuestId(curQuestReference_.QuestId);
            packet.SetNpcSN(-1);

            packet.Send();
        }
    }
    
    void AccpectTaskClick()
    {
        if (curQuestReference_ == null) return;
        if (MainPlayer.Instance.GetQuestCompleteCount(curQuestReference_) > 0)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.GROUP_TAST_COMPLETE_ALL));
            return;
        }
        // -1 is passed as the NPC id, as in SubmitQuestClick and the complete packet.
        MainPlayer.Instance.RequestQuestAccept(-1, curQuestReference_.QuestId);
    }

    void CancelQuestClick()
    {
        if (curQuestReference_ == null) return;

        CommonMsgBoxUI.CreateCommonMsgBox(
            DoCancelQuestClick,
            ErrorCodes.GetText(ErrorCodes.TASK_TASK_FONT),
            string.Format(ErrorCodes.GetText(ErrorCodes.TASK_IS_CANCEL_TASK),Quest.QuestGroupToString.Execute(curQuestReference_), curQuestReference_.Name),
            ErrorCodes.GetText(ErrorCodes.COMMON_OK),
            ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
    }

    void DoCancelQuestClick(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First) {
            // curQuestReference_ is read when the confirm button is pressed.
            MainPlayer.Instance.RequestQuestCancel(curQuestReference_.ID);
        }
    }

    void SubmitQuestClick()
    {
        if (curQuestReference_ == null) return;

        MainPlayer.Instance.RequestQuestSubmit(-1, curQuestReference_.QuestId);
        // The remaining count is redrawn right after the request is sent, before any reply event.
        UpdateGroupCompleteInfos();
    }

    public void RefreshUI()
    {
        // The quest comes from the manager rather than from an id the player holds; when none can
        // be accepted, the labels keep their previous contents.
        curQuestReference_ = Global.quest_mgr.GetGroupQuestCanAccept();
        if (curQuestReference_ == null)
        {
            LOG.Trace("我擦，没有找到帮会任务信息啊");
            return;
        }
        UpdateTaskInfo();
        UpdateAward();
        UpdateGroupCompleteInfos();
    }

    public void UpdateGroupCompleteInfos()
    {
        // Remaining is total group quests minus accepted ones, over the total: 5 total and 2
        // accepted shows "3/5".
        AccpectTimesLabel.text = (Global.quest_mgr.GetGroupQuestCount() - Global.quest_mgr.GetGroupQuestCountAccpeted()) + "/" + Global.quest_mgr.GetGroupQuestCount();
    }

    //更改完成任务，刷新任务的按钮
    public void UpdateBtnsMoneyLabel()
    {
        UnAcceptCompleteMoneyLabel.text = Global.config.group_quest_config.CompleteAmount.ToString() + "";
        AcceptCompleteMoneyLabel.text = Global.config.group_quest_config.CompleteAmount.ToString() + "";
    }

    //更改任务标签的值
    public void UpdateAward()
    {
        if (curQuestReference_ == null)
        {
            ExpAwardLabel.text = "0";
            GroupContributionAwardLabel.text = "0";
            GroupMoneyAwardLabel.text = "0";
            return;
        }

        float factor = 1f;

        // Experience uses the player's level as an index into ExpTimes, in 1/10000 units:
        // ExpTimes[40] = 12000 gives 1.2, so AwardExp 500 shows 600. An index outside the table
        // leaves the factor at 1.
        if (MainPlayer.Instance.Level >= 0 && MainPlayer.Instance.Level < Global.config.group_quest_config.ExpTimes.Length)
            factor = Global.config.group_quest_config.ExpTimes[MainPlayer.Instance.Level] / (10000f);

        int expAward = (int)(curQuestReference_.AwardExp * factor);

        // The factor is reset to 1 before each lookup, so a failed range check cannot reuse the
        // previous table's value.
        factor = 1f;
        if (MainPlayer.Instance.GroupLevel >= 0 && MainPlayer.Instance.GroupLevel < Global.config.group_quest_config.GroupContributionTimes.Length)
            factor = Global.config.group_quest_config.GroupContributionTimes[MainPlayer.Instance.GroupLevel] / (10000f);

        // Contribution and group money both index their tables by group level.
        int groupContributionAward = (int)(curQuestReference_.AwardGroupContribution * factor);

        factor = 1f;
        if (MainPlayer.Instance.GroupLevel >= 0 && MainPlayer.Instance.GroupLevel < Global.config.group_quest_config.GroupMoneyTimes.Length)
            factor = Global.config.group_quest_config.GroupMoneyTimes[MainPlayer.Instance.GroupLevel] / (10000f);

        int groupMoneyAward = (int)(curQuestReference_.AwardGroupMoney * factor);

        ExpAwardLabel.text = expAward.ToString();
        GroupContributionAwardLabel.text = groupContributionAward.ToString();
        GroupMoneyAwardLabel.text = groupMoneyAward.ToString();        
    }

    void UpdateTaskInfo()
    {
        if (curQuestReference_ == null)
        {
            QuestDescribeLabel.text = string.Empty;
            QuestTargetLabel.text = string.Empty;
            return;
        }
        QuestDescribeLabel.text = curQuestReference_.TaskDesc;

        // There is no fallback NPC here. When the end NPC is missing, empty targets become blank
        // lines, and the no-condition case leaves the target label empty.
        var npc = Global.role_mgr.GetReference(curQuestReference_.EndNpcTypeId);

        PlayerCurrentQuest cQuest = MainPlayer.Instance.GetCurrentQuest(curQuestReference_.QuestId);

        QuestTargetLabel.text = string.Empty;
        // State is chosen as in the emperor panel: not in current quests means unaccepted,
        // completed or without conditions means completed, otherwise accepted.
        if (cQuest == null)
        {
            List<string> targer = curQuestReference_.GetCompleteDesc(curQuestReference_);
            for (int index = 0; index < targer.Count; ++index)
            {
                // An empty target wipes the text built so far and replaces it with the talk-to
                // line.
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
            if (cQuest.WasCompleted)
            {
                UpdateBtnsShow("Completed");
                for (int index = 0; index < targerList.Count; ++index)
                {
                    QuestTargetLabel.text += "\n";
                    if (string.IsNullOrEmpty(targerList[index].Text) && npc != null)
                    {
                        QuestTargetLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_TALK), npc.Name);
                    }
                    else
                    {
                        QuestTargetLabel.text += targerList[index].Text;
                    }
                }
            }
            else if (targerList.Count == 0)
            {
                UpdateBtnsShow("Completed");
                if (npc != null)
                {
                    QuestTargetLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_TALK), npc.Name);
                }
            }
            else
            {
                UpdateBtnsShow("Accpected");
                for (int index = 0; index < targerList.Count; ++index)
                {
                    QuestTargetLabel.text += "\n";
                    if (string.IsNullOrEmpty(targerList[index].Text) && npc != null)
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
