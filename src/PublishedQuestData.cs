/// <summary>
/// Holds a fixed record of a published quest: its ID, its publish and end times, and three counts.
/// It is built either from explicit values or by reading each field once from a native group quest
/// record. All fields are readonly, so nothing changes them after construction.
/// </summary>
internal struct PublishedQuestData {
    public readonly int QuestID;
    public readonly uint TimePublish;
    public readonly uint TimeEnd;
    public readonly int CountOfAccepted;
    public readonly int CountOfPublished;
    public readonly int CountOfTotalAccept;

    public PublishedQuestData(int questID, uint timePublic, uint timeEnd, int countAccepted, int countPublished, int countTotalAccept)
    {
        this.QuestID = questID;
        this.TimePublish = timePublic;
        this.TimeEnd = timeEnd;
        this.CountOfAccepted = countAccepted;
        this.CountOfPublished = countPublished;
        this.CountOfTotalAccept = countTotalAccept;
    }

    public PublishedQuestData(System.IntPtr ptr)
    {
        this.QuestID = Proto.GroupQuest.get_quest(ptr);
        this.TimePublish = Proto.GroupQuest.get_time(ptr);
        this.TimeEnd = Proto.GroupQuest.get_end_time(ptr);
        this.CountOfAccepted = Proto.GroupQuest.get_accept_cnt(ptr);
        this.CountOfPublished = Proto.GroupQuest.get_public_cnt(ptr);
        this.CountOfTotalAccept = Proto.GroupQuest.get_total_accept_cnt(ptr);
    }
}
