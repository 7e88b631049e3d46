/// <summary>
/// Base for conditions a player must meet to accept a quest. Each subclass reports a priority, a
/// failure message and whether the quest stays visible when the check fails, and Check returns an
/// AcceptQuestResult for the given player. HasBeforeQuest defaults to false for conditions
/// unrelated to prerequisite quests.
/// </summary>
abstract class QuestRequestCondition
{
    public enum ConditionPriority
    {
        Highest = 100,  //最高
        High = 80,      //高级
        Middle = 60,    //中级
        Low = 40,       //低级
        Lowest = 20,    //最低
    }

    public abstract bool VisibleIfCheckFail { get; }

    public abstract ConditionPriority Priority { get; }

    public abstract string FailMessage { get; }

    public abstract AcceptQuestResult Check(MainPlayer player);

    public virtual bool HasBeforeQuest(int beforeQuestId)
    {
        return false;
    }
}

/// <summary>
/// Gender condition with Highest priority that hides the quest on failure; its Check returns Ok for
/// every player.
/// </summary>
class QuestRequestConditionGender : QuestRequestCondition
{
    public readonly int Gender;

    private QuestRequestConditionGender(int gender)
    {
        Gender = gender;
    }

    public override string FailMessage
    {
        get
        {
            return string.Empty;
        }
    }

    public override ConditionPriority Priority
    {
        get { return ConditionPriority.Highest; }
    }

    public override bool VisibleIfCheckFail
    {
        get { return false; }
    }

    public static QuestRequestConditionGender Create(int gender)
    {
        return null;
    }

    public override AcceptQuestResult Check(MainPlayer player)
    {
        return AcceptQuestResult.Ok;
    }
}
