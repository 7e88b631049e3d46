/*
 * Drives the current-quests window. On enable it subscribes to the main player's quest events,
 * rebuilds four quest lists (main, branch, daily, missed) and picks the first non-empty tab.
 * Choosing a tab through settasktype selects the first quest and rebuilds the list buttons;
 * choosing a quest through setQuest stores it in quest_, refreshes rewards, description and
 * objectives, then stacks the detail sections. UI rows are pooled: each pool starts with the
 * scene's template and grows by cloning it, and rows beyond the current data are hidden, not
 * destroyed. The cancel and auto-move buttons act on quest_, and auto-move closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


using Quest;


public class TaskMianFaceUI : MonoBehaviour {

    //任务类型
	public enum	TaskType
	{
		/// <summary>
		/// The values double as indices into QuestTypeCheck, so their order must match the checkbox
		/// array.
		/// </summary>
		Mian = 0,
		BRANCH = 1,//支线任务
		DAILY = 2,//日常任务
		Missed = 3//错过任务
	}

    //当前任务栏下标
    int currentQuestindex;

    //npc奖励图标UI 模版
    public NpcAwardItemUI awarditem;

    //玩家代办任务图标UI 模版
    public PlayerQuestItemUI playquestitem;

    //任务完成条件描述
    public UILabel questtargetinfo;

    //任务名
    public UILabel questname;
    //任务描述
    public UILabel questdes;
    /// <summary>
    /// Background whose x scale updateTaskDescInfo stretches to the quest title's width.
    /// </summary>
    public Transform questdesbk;

    //任务奖励UI List
    private List<NpcAwardItemUI> awarditem_list = new List<NpcAwardItemUI>();

    //玩家代办任务UI list
    private List<PlayerQuestItemUI> playquestitem_list = new List<PlayerQuestItemUI>();

    //任务完成条件描述 List
    private List<UILabel> questtargetinfo_list = new List<UILabel>();

    //当前选中任务
    private QuestReference quest_; 

    //玩家代办任务列表GridLayout
    public UIGrid playquestGrid_;

    //当前任务奖励列表GridLayout
    public UIGrid awardgrid;

    //任务完成信息GridLayout
    public UIGrid TragetInfogrid; 

    //玩家代办任务列表最大显示数量  超过就拉动
    public int maxquestItemCanDrag;

    //任务对象List
    private readonly List<QuestReference> Miancontainer_ = new List<QuestReference>(10000);
    /// <summary>
    /// OnQuestChange fills main, branch and daily from quest groups 0, 5 and 10, and missed from
    /// the Unaccepted list.
    /// </summary>
    private readonly List<QuestReference> BranchMiancontainer_ = new List<QuestReference>(10000);
    private readonly List<QuestReference> Dailycontainer_ = new List<QuestReference>(10000);
    private readonly List<QuestReference> Missedcontainer_ = new List<QuestReference>(10000);

    //任务类型 Checkbox
    public UICheckbox[] QuestTypeCheck = new UICheckbox[4];

    /// <summary>
    /// Height limit for the detail panel; it scrolls only when the content is more than 10 taller
    /// than this.
    /// </summary>
    public int maxTaskInfoHeight;

    //确认框打开时选中的任务
    private QuestReference cancelQuest_;

    //取消任务按钮
    public UIImageButton CancelQuest;
    //自动任务按钮
    public GameObject automove;

    //gui摄影机
    private UICamera GuiCamera;
	
	public UILabel questDesTitle;
	public UILabel awardTitle;
	
	public UIDraggablePanel dragquestcontent_;
	public UIDraggablePanel dragInfocontent_;

	
	public Transform taskInfoTF;
	public Transform tasktargetTF;
	public Transform taskAwardTF;

    public UILabel Exp;
    public UILabel Money;

	/// <summary>
	/// Static, so it is shared by all instances and survives closing the window; SetTab writes it,
	/// but GotoDefaulttab replaces it on every enable and every quest event.
	/// </summary>
	public static TaskType tasktype = TaskType.Mian;
	
	private void Awake()
	{
		// The pools are seeded here, once, so the templates become their first rows before
		// OnEnable builds any list.
		GuiCamera = gameObject.GetComponentInChildren<UICamera>();
        Init();
	}

    private void OnEnable()
    {
        // OnDisable removes the same handlers, so quest events reach the window only while it is
        // active.
        MainPlayer.OnQuestAcceptEvent += OnQuestChange;
        MainPlayer.OnQuestCancelEvent += OnQuestChange;
        MainPlayer.OnQuestSubmitEvent += OnQuestChange;
        MainPlayer.OnQuestStatusChangeEvent += OnQuestChange;

        // Lists are rebuilt at once because events raised while the window was disabled were not
        // received.
        OnQuestChange();
        
        // Applies layout and button state for the current quest_ before the default tab is chosen
        // again.
        CalculateTaskInfoPos();//隐藏部分UI
        clear();
        GotoDefaulttab();
    }

    private void OnDisable()
    {
        MainPlayer.OnQuestAcceptEvent -= OnQuestChange;
        MainPlayer.OnQuestCancelEvent -= OnQuestChange;
        MainPlayer.OnQuestSubmitEvent -= OnQuestChange;
        MainPlayer.OnQuestStatusChangeEvent -= OnQuestChange;
    }

    /// <summary>
    /// 初始化模板控件作为模板
    /// </summary>
    private void Init()
    {
        // Index 0 of each pool is the template itself, so the first row reuses it instead of
        // cloning.
        awarditem_list.Add(awarditem);
        playquestitem_list.Add(playquestitem);
        questtargetinfo_list.Add(questtargetinfo);
    }

    /// <summary>
    /// 清除任务描述和奖励信息
    /// </summary>
    private void clear()
    {

        // Enabled only when a quest is selected, cancellable and not on the missed tab, yet shown
        // whenever a quest exists, so it can appear disabled.
        CancelQuest.isEnabled = quest_ == null || quest_.NoCancel == true || tasktype == TaskType.Missed ? false : true;
        CancelQuest.gameObject.SetActive(quest_ == null ? false : true);

        automove.SetActive(quest_ == null ? false : true);

        questDesTitle.gameObject.SetActive(quest_ == null ? false : true);
        awardTitle.gameObject.SetActive(quest_ == null ? false : true);
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    public static GameObject OpenTaskMianFace()
    {
        return WindowControl.ShowWindowWithCheckCoExist(WindowType.CurrentQuests, true, true, true);
    }

    /// <summary>
    /// 任务消息接收
    /// </summary>
    void OnQuestChange(object sender = null, MainPlayer.QuestEventArgs args = null)
    {
        // Quest groups 0, 10 and 5 feed the main, daily and branch lists; each call clears its
        // list first.
        GetFromCurrentQuestList(Miancontainer_, 0);
        GetFromCurrentQuestList(Dailycontainer_, 10);
        GetFromCurrentQuestList(BranchMiancontainer_, 5);
        Missedcontainer_.Clear();
        // Duplicate references are skipped, so each unaccepted quest appears once in the missed
        // list.
        QuestListGroupByMap accepted = new	QuestListGroupByMap(QuestListGroupByMap.Kind.Unaccepted, false);
        var infos = accepted.GetInfoList();
        if (infos != null)
        {
            foreach (var item in infos)
            {
                if (Missedcontainer_.Contains(item.Ref))
                {
                    continue;
                }
                Missedcontainer_.Add(item.Ref);
            }			
        }

        // Every quest event resets the view to the default tab and its first quest.
        GotoDefaulttab();
    }

    /// <summary>
    /// 跳入指定页面
    /// </summary>
    public static void SetTab(TaskType index)
    {
        tasktype = index;
    }

    /// <summary>
    /// 按优先级跳入页面
    /// </summary>
    void GotoDefaulttab()
    {
		// Priority is main, branch, daily, missed; when all lists are empty the tab stays main.
		tasktype = TaskType.Mian;
		if(Miancontainer_.Count == 0)
		{
            if (BranchMiancontainer_.Count > 0)
            {
                tasktype = TaskType.BRANCH;
            }
            else if (Dailycontainer_.Count > 0)
            {
                tasktype = TaskType.DAILY;
            }
            else if (Missedcontainer_.Count > 0)
            {
                tasktype = TaskType.Missed;
            }
        }
		
        // The cast relies on the enum matching the checkbox array order; OnActivate then switches
        // to the first checked box in array order.
        QuestTypeCheck[(int) tasktype].isChecked = true;

        OnActivate(true);
    }

    /// <summary>
    /// 当任务类型复选框被激活激活
    /// </summary>
    void OnActivate(bool active)
    {
        // Deactivation does nothing; activation picks the lowest-index checked box.
        if (active)
            for (int i = 0; i < QuestTypeCheck.Length; i++)
                if (QuestTypeCheck[i].isChecked)
                {
					//切换到有任务的页面
                    settasktype(i);
                    break;
                }
    }

    /// <summary>
    /// 获取对应任务类型列表
    /// </summary>
    void GetFromCurrentQuestList(List<QuestReference> container, short qg)
    {
        // The list is cleared, then filled in the order returned by GetSortCurrentQuestList.
        container.Clear();
        foreach (var quest in MainPlayer.Instance.GetSortCurrentQuestList())
        {
            if (quest.Ref.QuestGroup == qg)
            {
                container.Add(quest.Ref);
            }
        }
    }

    /// <summary>
    /// 切换任务类型页面按钮 TaskType
    /// </summary>
    void settasktype(int index)
    {
        // tasktype is set before setQuest, which reads it to choose the list; setQuest(0) also
        // resets currentQuestindex so UpdatePlayerQuest marks the first row as selected.
        tasktype = (TaskType) index;
        setQuest(0);
        switch (tasktype)
        {
            case TaskType.Mian:
                UpdatePlayerQuest(Miancontainer_);
                break;
            case TaskType.BRANCH:
                UpdatePlayerQuest(BranchMiancontainer_);
                break;
            case TaskType.DAILY:
                UpdatePlayerQuest(Dailycontainer_);
                break;
            case TaskType.Missed:
                UpdatePlayerQuest(Missedcontainer_);
                break;
        }
    }

    /// <summary>
    /// 切换对应的任务列表项 index
    /// </summary>
    public void setQuest(int index)
    {
        // The row buttons call this with their own index. An index of -1 or one past the end
        // leaves quest_ null, which hides the detail sections; for example index 0 on an empty
        // list gives null.
        currentQuestindex = index;
        QuestReference quest = null;
        switch (tasktype)
        {
            case TaskType.Mian:
                // index + 1 <= Count is the same as index < Count.
                if (index != -1 && index + 1 <= Miancontainer_.Count)
                    quest = Miancontainer_[index];
                break;
            case TaskType.BRANCH:
                if (index != -1 && index + 1 <= BranchMiancontainer_.Count)
                    quest = BranchMiancontainer_[index];
                break;
            case TaskType.DAILY:
                if (index != -1 && index + 1 <= Dailycontainer_.Count)
                    quest = Dailycontainer_[index];
                break;
            case TaskType.Missed:
                if (index != -1 && index + 1 <= Missedcontainer_.Count)
                    quest = Missedcontainer_[index];
                break;
        }
        
        quest_ = quest;
        
        //任务奖励信息
        UpdateAward();

        //任务描述信息
        updateTaskDescInfo();

        // Layout runs after the texts are set, so the measured bounds reflect the new content.
        CalculateTaskInfoPos();


        clear();
    }

    /// <summary>
    /// 计算显示区域 显示区域 太多自动能拉动
    /// </summary>
    void CalculateTaskInfoPos()
    {
        // With no quest, all three sections are hidden and no layout is done.
        if (quest_ == null)
        {
            taskInfoTF.gameObject.SetActive(false);
            tasktargetTF.gameObject.SetActive(false);
            taskAwardTF.gameObject.SetActive(false);
            return;
        }
        else
        {
            taskInfoTF.gameObject.SetActive(true);
            tasktargetTF.gameObject.SetActive(true);
            taskAwardTF.gameObject.SetActive(true);
        }

        // Each section sits 6 below the bottom of the one above; for example info at y=0 with
        // height 120 puts the target at -126, and a target 40 high puts the award at -172.
        float y = taskInfoTF.localPosition.y;
        y -= NGUIMath.CalculateRelativeWidgetBounds(taskInfoTF.parent, taskInfoTF).size.y + 6;

        Vector3 vec = tasktargetTF.localPosition;
        vec.y = y;
        tasktargetTF.localPosition = vec;

        y = tasktargetTF.localPosition.y;
        y -= NGUIMath.CalculateRelativeWidgetBounds(tasktargetTF.parent, tasktargetTF).size.y + 6;

        vec = taskAwardTF.localPosition;
        vec.y = y;
        taskAwardTF.localPosition = vec;

        // Scrolling is reset before measuring; with maxTaskInfoHeight 300, a height of 311 enables
        // dragging and 310 does not.
        dragInfocontent_.Reset();
        float height = NGUIMath.CalculateRelativeWidgetBounds(dragInfocontent_.transform.parent, dragInfocontent_.transform).size.y;
        dragInfocontent_.enabled = Mathf.RoundToInt(height) > maxTaskInfoHeight + 10;
    }

    /// <summary>
    /// 更新任务奖励列表区域
    /// </summary>
    public void UpdateAward()
    {
        // Rows whose object was destroyed test false and are dropped; the rest are marked inactive
        // and stay hidden at the end unless reused below.
        for (int i = 0; i < awarditem_list.Count; ++i)
        {
            if (!awarditem_list[i])
            {
                awarditem_list.RemoveAt(i);
            }
            else
            {
                awarditem_list[i].active_ = false;
            }
        }

        ItemList rewardItem = new ItemList();
        int iMoney = 0;
        int iExp = 0;
        if (quest_ == null) return;
        int index = 0;
        PlayerCurrentQuest.GetAwardFromQuestReference(quest_, rewardItem, out iMoney, out iExp);
        // Both labels are cleared first, so a zero amount shows nothing.
        Exp.text = string.Empty;
        if (iExp != 0)
            Exp.text = string.Format("经验：{0}", iExp);

        Money.text = string.Empty;
        if (iMoney != 0)
            Money.text = string.Format("铜钱：{0}", iMoney);

        foreach (var item in rewardItem)
        {
            // Null entries are skipped and do not use up a row.
            if (item.Equals(null)) continue;

            ItemReference cfg = Global.item_mgr.GetReference(item.ItemId);

            // A pooled row is reused at this position; past the end of the pool, the template is
            // cloned.
            if (awarditem_list.Count >= index + 1)
            {
                awarditem_list[index].gameObject.SetActive(true);
                awarditem_list[index].setAward(cfg.IconFile, item.Count, ItemReference.GetColorByQuality(cfg.Quality));//setAward   任务奖励名称及数量列表
                awarditem_list[index].active_ = true;
            }
            else
                CreateNpcQuestItemUI(awarditem_list, awarditem, cfg.IconFile, item.Count, ItemReference.GetColorByQuality(cfg.Quality));//根据模版创建新的奖励UI

            ++index;
        }

        // The active_ flags are applied in one pass after all rows have been filled.
        for (var i = 0; i < awarditem_list.Count; i++)
        {
            awarditem_list[i].gameObject.SetActive(awarditem_list[i].active_);
        }

        awardgrid.enabled = true;
        awardgrid.Reposition();
    }

    /// <summary>
    /// 从模版复制任务按钮UI
    /// </summary>
    private void CreateNpcQuestItemUI(List<NpcAwardItemUI> quests, NpcAwardItemUI item, string icon, int count, Color c)
    {
        // The clone goes under the template's parent and copies its local scale.
        GameObject go = NGUITools.AddChild(item.transform.parent.gameObject, item.gameObject);
        NpcAwardItemUI listqt = go.GetComponent<NpcAwardItemUI>();

        listqt.active_ = true;
        listqt.setAward(icon, count, c);
        listqt.gameObject.SetActive(true);

        listqt.transform.localScale = item.transform.localScale;

        quests.Add(listqt);
    }

    /// <summary>
    /// 刷新任务描述信息
    /// </summary>
    private void updateTaskDescInfo()
    {
        // Rows from 1 upward are hidden; row 0, the template, is kept for the NPC line.
        questname.text = string.Empty;
        questdes.text = string.Empty;

        for (int i = 1; i < questtargetinfo_list.Count; i++)
        {
            questtargetinfo_list[i].gameObject.SetActive(false);
        }

        if (quest_ == null)
            return;

        // A quest above the player's level adds the required level in red to the title.
        if (MainPlayer.Instance.Level < quest_.MinPlayerLevel)
        {
            questname.text = string.Format("{0}【{1}】{2}{3}【{4}{5}】", "[eabb7d]", Quest.QuestGroupToString.Execute(quest_), quest_.Name, "[ff0000]", quest_.MinPlayerLevel, ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL));
        }
        else
        {
            questname.text = string.Format("[{0}]【{1}】{2}", "eabb7d", Quest.QuestGroupToString.Execute(quest_), quest_.Name);
        }

        questname.pivot = UIWidget.Pivot.Left;

        // The background width is the title width plus 10.
        Vector3 vec = questdesbk.localScale;
        vec.x = (NGUIMath.CalculateRelativeWidgetBounds(questname.transform.parent, questname.transform).size.x + 10);
        questdesbk.localScale = vec;

        questdes.text = quest_.TaskDesc;

        //任务目标信息设置
        PlayerCurrentQuest find = MainPlayer.Instance.GetCurrentQuest(quest_.QuestId);

        // Row 0 defaults to the "talk to the end NPC" text; if the quest is not among the current
        // quests (find is null), only this row remains.
        RoleReference npcRef = Global.role_mgr.GetReference(quest_.EndNpcTypeId);
        questtargetinfo_list[0].text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_TALK), npcRef.Name);

        if (find == null)
        {
            return;
        }

        List<QuestCompleteCondition.Base.CompleteDescInfo>
            list = find.GetCompleteDesc();
        // Completed quests show the submit-to-NPC text, quests without conditions show the talk
        // text, and otherwise each condition gets its own row, cloned as needed.
        if (find.WasCompleted)
        {
            questtargetinfo_list[0].gameObject.SetActive(true);
            questtargetinfo_list[0].text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_SUMMIT_TASK), npcRef.Name);
        }
        else if (list.Count == 0)
        {
            questtargetinfo_list[0].gameObject.SetActive(true);
            questtargetinfo_list[0].text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_TO_TALK), npcRef.Name);
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                UILabel mylabel = null;
                if (questtargetinfo_list.Count >= i + 1)
                {
                    mylabel = questtargetinfo_list[i];
                }
                else
                {
                    GameObject go = NGUITools.AddChild(questtargetinfo.transform.parent.gameObject, questtargetinfo.gameObject);//复制模板
                    mylabel = go.GetComponent<UILabel>();
                    mylabel.transform.localScale = questtargetinfo.transform.localScale;
                    questtargetinfo_list.Add(mylabel);
                }

                // A condition with empty text falls back to a talk-to-NPC line.
                if (string.IsNullOrEmpty(list[i].Text))
                {
                    mylabel.text = string.Format("找{0}谈话", npcRef.Name);
                }
                else
                {
                    mylabel.text = list[i].Text;
                }
                questtargetinfo_list[i].gameObject.SetActive(true);
            }
        }

        TragetInfogrid.Reposition();
    }

    /// <summary>
    /// 刷新当前任务列表
    /// </summary>
    void UpdatePlayerQuest(List<QuestReference> container)
    {
		// The scroll position is reset before the rows change.
		dragquestcontent_.Reset();

        for (int i = 0; i < playquestitem_list.Count; i++)
        {//初始化所有任务列表按钮
            // All rows start inactive; rows used below are flagged active again.
            playquestitem_list[i].active_ = false;
        }

        for (int index = 0; index < container.Count; ++index)
        {//根据任务数好创建或沿用列表按钮
            PlayerQuestItemUI item = null;
            if (playquestitem_list.Count >= index + 1)
            {
                item = playquestitem_list[index];
            }
            else
            {
                GameObject go = NGUITools.AddChild(playquestitem.transform.parent.gameObject, playquestitem.gameObject);//复制模板
                item = go.GetComponent<PlayerQuestItemUI>();
                item.transform.localScale = playquestitem.transform.localScale;
                playquestitem_list.Add(item);
            }

			// The row receives its index, this window's GameObject and the method name setQuest.
			item.SetQuest(container[index],index,this.gameObject,"setQuest",container[index].Name,PlayerQuestItemUI.ItemType.Quest);           
            item.gameObject.SetActive(true);
            item.active_ = true;
            UICheckbox checkbox = item.GetComponent<UICheckbox>();

            // Only the row at currentQuestindex is checked and activated.
            if (index == currentQuestindex)
            {
                checkbox.isChecked = true;
                item.OnActivate(true);
            }
            else
            {
                checkbox.isChecked = false;
                item.OnActivate(false);
            }
				
        }

        for (int i = 0; i < playquestitem_list.Count; i++)
        {
            playquestitem_list[i].gameObject.SetActive(playquestitem_list[i].active_);
        }

        playquestGrid_.Reposition();

        // The list scrolls only when it holds more than maxquestItemCanDrag quests.
        dragquestcontent_.enabled = container.Count > maxquestItemCanDrag ? true : false;
    }
	
    /// <summary>
    /// 关闭界面
    /// </summary>
    void Close()
    {
        // The tab is reset to main so the next opening starts from a known state.
        gameObject.SetActive(false);
        tasktype = TaskType.Mian;
    }

    /// <summary>
    /// 取消当前任务
    /// </summary>
    void CancelQuestClick()
    {
        if (quest_ == null)
            return;
        // The quest is kept apart from quest_ so the confirmation acts on the quest selected when
        // the box opened, even if the selection changes before the answer.
        cancelQuest_ = quest_;
        CommonMsgBoxUI.CreateCommonMsgBox(DoCancelQuestClick, ErrorCodes.GetText(ErrorCodes.TASK_TASK_FONT), string.Format(ErrorCodes.GetText(ErrorCodes.TASK_IS_CANCEL_TASK), Quest.QuestGroupToString.Execute(quest_), quest_.Name), ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL), 0, UIWidget.Pivot.Center);

    }

    /// <summary>
    /// 取消当前任务
    /// </summary>
    void DoCancelQuestClick(CommonMsgBoxUI.CommonMsg om)
    {
        // Only the first button, labelled with the OK text, sends the cancel request with the
        // quest ID.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First && cancelQuest_ != null)
        {
            MainPlayer.Instance.RequestQuestCancel(cancelQuest_.ID);

        }

    }

    /// <summary>
    /// 自动寻路
    /// </summary>
    void AutomoveClick()
    {
        if (quest_ != null)
        {
            // For non-missed quests the main face's quest list is updated before moving; missed
            // quests go to their start NPC, whose map is looked up in MapRolePositionTable.
            if (tasktype != TaskType.Missed)
            {
                if (MianFaceUI.instance_)
                    MianFaceUI.instance_.UpdateQuestList(quest_, true);
                NpcQuestUI.AutoMoveTo(quest_);
            }
            else
            {
                MapAndPos m_pos;
                MapRolePositionTable.GetRolePositionIfInSingleMap(quest_.StartNpcTypeId, out m_pos);
                AutoMove.GotoNpc(m_pos.MapId, quest_.StartNpcTypeId, false);
            }
            // The window closes on both paths.
            Close();
            
        }

    }
}
