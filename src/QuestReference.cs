using System;
using System.Collections.Generic;

/// <summary>
/// One row of the quest table (res/resource/Quest.txt). The accept conditions come from the Need*
/// columns (occupation, camp, an item and its count, one before-quest or a comma list of
/// before-quests of which one must be done). Completion targets come from the server; CompleteDesc
/// only gives their text ('|' separates the lines of several targets).
/// </summary>
public class QuestReference : PropDefine
{
    [Editor("ID,40")] public short ID;
    [Editor("任务名字,100")] public string Name;
    [Editor("版本类型,60", "EditionType")] public short EditionType;
    [Editor("任务描述,200")] public string TaskDesc;
    [Editor("完成描述,200")] public string CompleteDesc;
    [Editor("最低等级,40")] public int MinPlayerLevel;
    [Editor("最高等级,40")] public int MaxPlayerLevel;
    [Editor("任务等级,40")] public int PlayerLevel;
    [Editor("接任务NPC,60", "Role")] public int StartNpcTypeId;
    [Editor("交任务NPC,60", "Role")] public int EndNpcTypeId;
    [Editor("任务分组,60", "QuestGroup")] public short QuestGroup;
    [Editor("任务种类,60")] public int QuestKind;
    [Editor("任务类型,60")] public int TaskType;
    [Editor("清除类型,60")] public int CleanType;
    [Editor("重复次数,60")] public int RepeatCount;
    [Editor("互斥组,60")] public short Mutex;
    [Editor("节日类型,60")] public short HolidayType;
    [Editor("限时(分钟),60")] public int Time;
    [Editor("隐藏条件,40")] public bool HideCondition;
    [Editor("面板隐藏,40")] public bool HideInPanel;
    [Editor("不可取消,40")] public bool NoCancel;
    [Editor("自动接取,40")] public bool AutoAccept;
    [Editor("自动寻路,40")] public bool IsAutoMoveEnable_Condition;
    [Editor("需要职业,60", "RoleOccupation")] public int NeedOccupation;
    [Editor("需要阵营,60")] public int NeedCamp;
    [Editor("需要物品,60")] public short NeedItem;
    [Editor("需要物品数量,60")] public short NeedItemCount;
    [Editor("前置任务,60")] public int BeforeQuest;
    [Editor("前置任务(任一),100")] public string BeforeQuests;
    [Editor("奖励|经验,60")] public int AwardExp;
    [Editor("奖励|铜钱,60")] public int AwardMoney;
    [Editor("奖励|声望,60")] public int AwardReputation;
    [Editor("奖励|帮贡,60")] public int AwardGroupContribution;
    [Editor("奖励|帮会资金,60")] public int AwardGroupMoney;
    [Editor("固定奖励|物品1,60")] public int AwardFixedItemTypeId1;
    [Editor("固定奖励|数量1,40")] public int AwardFixedItemCount1;
    [Editor("固定奖励|物品2,60")] public int AwardFixedItemTypeId2;
    [Editor("固定奖励|数量2,40")] public int AwardFixedItemCount2;
    [Editor("固定奖励|物品3,60")] public int AwardFixedItemTypeId3;
    [Editor("固定奖励|数量3,40")] public int AwardFixedItemCount3;
    [Editor("固定奖励|物品4,60")] public int AwardFixedItemTypeId4;
    [Editor("固定奖励|数量4,40")] public int AwardFixedItemCount4;
    [Editor("可选奖励|物品1,60")] public int AwardOptionItemTypeId1;
    [Editor("可选奖励|数量1,40")] public int AwardOptionItemCount1;
    [Editor("可选奖励|物品2,60")] public int AwardOptionItemTypeId2;
    [Editor("可选奖励|数量2,40")] public int AwardOptionItemCount2;
    [Editor("可选奖励|物品3,60")] public int AwardOptionItemTypeId3;
    [Editor("可选奖励|数量3,40")] public int AwardOptionItemCount3;

    QuestRequestConditionList requestConditions_;

    public int QuestId
    {
        get { return ID; }
    }

    QuestRequestConditionList RequestConditions
    {
        get
        {
            if (requestConditions_ == null)
            {
                requestConditions_ = new QuestRequestConditionList();
                if (NeedOccupation > 0) requestConditions_.Add(QuestRequestConditionOccupation.Create(NeedOccupation));
                if (NeedCamp > 0) requestConditions_.Add(QuestRequestCondition_Camp.Create(NeedCamp));
                if (NeedItem > 0) requestConditions_.Add(QuestRequestConditionItem.Create(NeedItem, NeedItemCount));
                if (BeforeQuest > 0) requestConditions_.Add(QuestRequestConditionBeforeQuest.Create(BeforeQuest));
                if (!string.IsNullOrEmpty(BeforeQuests))
                {
                    List<int> ids = new List<int>();
                    foreach (string s in BeforeQuests.Split(','))
                    {
                        int id;
                        if (int.TryParse(s.Trim(), out id) && id > 0) ids.Add(id);
                    }
                    if (ids.Count > 0) requestConditions_.Add(QuestRequestConditionMultiBeforeQuest.Create(ids));
                }
            }
            return requestConditions_;
        }
    }

    /// <summary>
    /// Whether the main player meets the accept conditions now.
    /// </summary>
    public AcceptQuestResult IsPromptTaskCanAccept()
    {
        // A quest under way, or done as often as it may be, is not offered again.
        if (MainPlayer.Instance.IsQuestAlreadyAccepted(ID) || !MainPlayer.Instance.CanAcceptAgain(this))
            return AcceptQuestResult.AlreadyAccept;
        string errorMsg;
        return RequestConditions.Check(MainPlayer.Instance, out errorMsg);
    }

    /// <summary>
    /// True when this quest follows questId, that is when questId is one of its before-quests.
    /// </summary>
    public bool IsFollowQuest(int questId)
    {
        foreach (QuestRequestCondition c in RequestConditions)
        {
            if ((c is QuestRequestConditionBeforeQuest || c is QuestRequestConditionMultiBeforeQuest) && c.HasBeforeQuest(questId))
                return true;
        }
        return false;
    }

    /// <summary>
    /// The target lines of qr: one per '|'-separated part of CompleteDesc. An empty line means
    /// "talk to the end NPC"; a quest without CompleteDesc has that one line.
    /// </summary>
    public List<string> GetCompleteDesc(QuestReference qr)
    {
        return new List<string>((qr.CompleteDesc ?? string.Empty).Split('|'));
    }
}
