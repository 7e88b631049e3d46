/*
 * Tracks the main player's entry counts, story-dungeon progress, extension-data load, auto-fight
 * and auto-path flags and several activity features, and runs the client side of the quest cycle.
 * Client requests go through short-lived MsgPacket objects that are disposed right after Send. The
 * server's answers come back through the OnServerNotify* handlers. Those handlers update
 * currentQuestList_ and completedQuestList_ and then raise OnQuestStatusChangeEvent or
 * OnQuestSubmitEvent so listeners can redraw. The count dictionaries, question fields and quest
 * lists are shared by the readers, the handlers and the getters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static Proto;

internal partial class MainPlayer : ClientRole
{
    /// <summary>
    /// Applies one entry-count update from the server. The type field picks which of four
    /// dictionaries stores the count under id, and a later value for the same id replaces the
    /// earlier one. For types 2, 3 and 4 the matching event is raised with (id, count) after
    /// storing, so a handler that calls a getter sees the new value. Type 1 raises no event, and
    /// any other type changes no dictionary.
    /// </summary>
    public void OnSetEnterCount(System.IntPtr obj) {
        var type = Proto.EnterCount.get_type(obj);
        var id = Proto.EnterCount.get_id(obj);
        var count = Proto.EnterCount.get_count(obj);

        if (type == 1) {
            dungeonEnterCount_[id] = count;
        } else if (type == 2) {
            // The handler is copied to a local first, so the null test and the call use the same
            // delegate.
            System.Action<int, int> e = OnEvent_ActiveEnterCount;
            actEnterCount_[id] = count;
            if (e != null) {
                e(id, count);
            }
        } else if (type == 3) {
            System.Action<int, int> e = OnEvent_SoulTempleEnterCount;
            SoulTempleEnterCount_[id] = count;
            if (e != null) {
                e(id, count);
            }
        } else if (type == 4) {
            System.Action<int, int> e = OnEvent_ProvenderCount;
            ProvenderCount_[id] = count;
            if (e != null) {
                e(id, count);
            }
        }
        // Runs after every update, including an unknown type, so the activity manager re-evaluates
        // against the current counts.
        Global.activity_mgr.CheckActiveCount();
    }

    /// <summary>
    /// Empties all four count dictionaries. For the three that have events, each id that had a
    /// count is announced again with 0. For example, if actEnterCount_ holds ids 5 and 9, this
    /// raises OnEvent_ActiveEnterCount(5, 0) and then (9, 0). Dungeon counts are cleared without
    /// any event.
    /// </summary>
    public void OnClearEnterCount()
    {
        dungeonEnterCount_.Clear();
        // The keys are copied out before Clear, because the dictionary is already empty when the
        // notify loop runs.
        int[] keys = new int[actEnterCount_.Count];
        actEnterCount_.Keys.CopyTo(keys, 0);
        actEnterCount_.Clear();
        for (int i = 0; i < keys.Length; i++)
        {
            // The delegate is re-checked on each pass, so a handler list that becomes empty
            // part-way through stops further calls.
            if (OnEvent_ActiveEnterCount != null)
                OnEvent_ActiveEnterCount(keys[i], 0);
        }
        keys = new int[SoulTempleEnterCount_.Count];
        SoulTempleEnterCount_.Keys.CopyTo(keys, 0);
        SoulTempleEnterCount_.Clear();
        for (int i = 0; i < keys.Length; i++)
        {
            if (OnEvent_SoulTempleEnterCount != null)
                OnEvent_SoulTempleEnterCount(keys[i], 0);
        }
        keys = new int[ProvenderCount_.Count];
        ProvenderCount_.Keys.CopyTo(keys, 0);
        ProvenderCount_.Clear();
        for (int i = 0; i < keys.Length; i++)
        {
            if (OnEvent_ProvenderCount != null)
                OnEvent_ProvenderCount(keys[i], 0);
        }
        Global.activity_mgr.CheckActiveCount();
    }

    /// <summary>
    /// Reports the free and paid allowances from the map's reference, or 0 and 0 when the map has
    /// no reference. It then returns the number of entries used, taken from the single-argument
    /// overload.
    /// </summary>
    public int GetDungeonEnterCount(
        int mapID,
        out int totalFreeCount,
        out int totalPayCount)
    {
        totalFreeCount = 0;
        totalPayCount = 0;

        var mr = Global.mapr_mgr.GetReference(mapID);
        if (mr != null)
        {
            totalFreeCount = mr.FreeEnterCount;
            totalPayCount = mr.PayEnterCount;
        }

        return GetDungeonEnterCount(mapID);
        
    }

    /// <summary>
    /// Returns 0 for a map id the server never reported, so callers need no existence check.
    /// </summary>
    public int GetDungeonEnterCount(int mapId)
    {
        int c;
        if (dungeonEnterCount_.TryGetValue(mapId, out c))
            return c;

        return 0;
    }

    /// <summary>
    /// Adds up the counts of every recorded map whose MiscDungeon type equals dungeonType. For
    /// example, two matching maps with counts 3 and 2 give 5. The result is 0 when nothing matches
    /// or nothing is recorded.
    /// </summary>
    public int GetDungeonEnterCountByType(int dungeonType)
    {
        int total = 0;
        foreach (var kvp in dungeonEnterCount_)
        {
            if (MiscDungeon.getDungeonType(kvp.Key) == dungeonType)
                total += kvp.Value;
        }

        return total;
    }

    /// <summary>
    /// Returns 0 when no count has arrived for this key, the same as after OnClearEnterCount.
    /// </summary>
    public int GetActEnterCount(int actType)
    {
        int count;
        if (actEnterCount_.TryGetValue(actType, out count))
            return count;

        return 0;
    }

    /// <summary>
    /// Reads the soul-temple dictionary with the given key and returns 0 when the key is missing.
    /// </summary>
    public int GetSoulTempleCount(int actType)
    {
        int count;
        if (SoulTempleEnterCount_.TryGetValue(actType, out count))
            return count;

        return 0;
    }

    public int FinishedStoryIndex { get { return finished_story_index_; } }
    /// <summary>
    /// Overwrites the index only when the extension data carries the story field, so an absent
    /// field keeps the previous value.
    /// </summary>
    public void ReadStoryDungeonData(System.IntPtr extPtr)
    {
        if (ExtData.has_story_dungeon_data(extPtr))
            finished_story_index_ = ExtData.get_story_dungeon_data(extPtr);
    }

    /// <summary>
    /// Overwrites unconditionally, because a sync message always carries the value.
    /// </summary>
    public void SyncStoryDungeonData(System.IntPtr ptr)
    {
        finished_story_index_ = Proto.Misc.StoryDungeonData.get_data(ptr);
    }

    /// <summary>
    /// Scans Skills in order, skipping null entries, and stops at the first entry whose refid
    /// matches. When there is no match, skillLevel is 0 and the result is false.
    /// </summary>
    public bool HasSkill(int skillId, out int skillLevel)
    {
        foreach (var skill in Skills) {
            if (skill != null && skill.refid == skillId) {
                skillLevel = skill.level;
                return true;
            }
        }

        skillLevel = 0;
        return false;
    }

    /// <summary>
    /// Loads every part of the player's extension data from one native object, and each reader
    /// pulls out its own section. The readers defined in this file are ReadStoryDungeonData,
    /// ReadHpBottle, ReadMazeAll, ReadQuestionAll and ReadPrayDataAll.
    /// </summary>
    private void ReadExtData(System.IntPtr extObj)
    {
        ShortCutReadAll(extObj);
        CDReadAll(extObj);
        ReadStoryDungeonData(extObj);
        SignInReadAll(extObj);
        OfflineDataReadAll(extObj);
        ActiveRead(extObj);
        ReadHpBottle(extObj);
        ActivityData.Instance.ReadBattleField(extObj);
        ActivityData.Instance.ReadRidingAlone(extObj);
        ActivityData.Instance.ReadLevelUpGift(extObj);
        ReadMazeAll(extObj);
        GuidFlagReadAll(extObj);
        TitleReadAll(extObj);
        VipRead(extObj);
        DeployReadAll(extObj);
        SkyBooksReadAll(extObj);
        SkyBooksStoreReadAll(extObj);
        ReadQuestionAll(extObj);
        LevelGiftReadAll(extObj);
        EnterCountReadAll(extObj);
        ReadOfflineArena(extObj);
        ReadGroupExtData(extObj);
        ReadPrayDataAll(extObj);
        ReadGroupGodFeteData(extObj);
        OpenServerGiftReadAll(extObj);
        ReadPlExtDataGroupTreeData(extObj);
        RrovenderData(extObj);
        ActivityData.Instance.ReadGroupTerritoryExtData(extObj);
        ReadChargeAwards(extObj);
        ReadFirstPay(extObj);
        ReadVipTLAward(extObj);
        ReadConsumeAwards(extObj);
        ActivityData.Instance.ReadOnlineGift(extObj);
        ActivityData.Instance.ReadSoulLevelUp(extObj);
        ActivityData.Instance.ReadConsumeIngot(extObj);
    }

    public bool IsAutoFighting {
        get {
            return IsAutoFighting_;
        }
        // Raises OnEvent_AutoFight on every assignment, including a repeat of the current value.
        // IsAutoPathFinding behaves differently.
        set {
            IsAutoFighting_ = value;
            var e = OnEvent_AutoFight;
            if (e != null) {
                e(value);
            }
        }
    }

    public bool IsAutoPathFinding {
        get { return IsAutoPathFinding_; }
        set {
            // The event fires only on a real change, so setting the same value twice notifies
            // once.
            if (IsAutoPathFinding_ != value) {
                IsAutoPathFinding_ = value;

                var e = OnEvent_AutoPath;
                if (e != null) {
                    e(value);
                }
            }
        }
    }

    #region 金创药
    public void ReadHpBottle(System.IntPtr obj)
    {
        // Replaces HpBottle with the value from the extension data.
        HpBottle = Proto.ExtData.get_hp_bottle(obj);
    }

    public void UseHpBottle()
    {
        // Only sends the request. HpBottle is not changed here.
        using (MsgPacket.UseHpBottle msg = new MsgPacket.UseHpBottle())
            msg.Send();
    }

    public void BuyHpBottle(int suit)
    {
        using (MsgPacket.BuyHpBottle msg = new MsgPacket.BuyHpBottle())
        {
            // The suit argument is passed to the packet unchanged.
            msg.SetSuil(suit);
            msg.Send();
        }
    }
    #endregion  

    #region 灵魂神庙

    /// <summary>
    /// 灵魂神庙信息
    /// </summary>
    public void RequestPlayerMsg()
    {
        // The packet is built, sent and disposed within this block.
        using (MsgPacket.SoulTempleMsg msg = new MsgPacket.SoulTempleMsg())
        {
            msg.RequestPlayerMsg();
            msg.Send();

        }
    }

    /// <summary>
    /// 领取贡品
    /// </summary>
    public void ExtractSoul(int index)
    {
        using (MsgPacket.SoulTempleMsg msg = new MsgPacket.SoulTempleMsg())
        { 
            msg.ExtractSoul(index);
            msg.Send();
        }
    }

    /// <summary>
    /// 领取贡品
    /// </summary>
    public void OnHandleSoulTemple(System.IntPtr ptr)
    {
        // Unwraps the nested response, from the activity message to the soul-temple part to the
        // obtain response. It then passes the slot index and the item id to OnSoulTempleResult
        // when that handler is set.
        var soulTemplePtr = C2SActivity.get_soul_temple(ptr);
        var obtainRespPtr=C2SActivity.SoulTemple.get_obtain_resp(soulTemplePtr);
        var index = C2SActivity.SoulTemple.ObtainInfo.get_index(obtainRespPtr);
        var item_id = C2SActivity.SoulTemple.ObtainInfo.get_item_id(obtainRespPtr);

        System.Action<int, int> temple = OnSoulTempleResult;
        if (null != temple)
        {
            temple(index, item_id);
        }
    }
    #endregion 

    /// <summary>
    /// The setter ignores negative values and keeps the previous count. MazePosIndex accepts any
    /// value.
    /// </summary>
    public int MazeRewardCount { get { return mazeRewardCount_; } set { if (value >= 0) mazeRewardCount_ = value; } }
    public int MazePosIndex { get; set; }
    //读取迷宫寻宝状态
    public void ReadMazeAll(System.IntPtr obj) {
        System.IntPtr mazefindgemPtr = ExtData.get_mazefindgem_data(obj);
        // The server position is reduced modulo 14, so a non-negative position maps to 0 to 13.
        // For example, a position of 17 is stored as 3.
        MazePosIndex = MazeFindGem.get_position(mazefindgemPtr) % 14;
        int rewardCount = MazeFindGem.get_reward_count(mazefindgemPtr);
        MazeRewardCount = rewardCount;
        UnityEngine.Debug.Log("迷宫寻宝的位置： == " + MazePosIndex);
    }

    //在线礼包图标
    public bool isShowOnlineAwardIcon {
        // Is true only when the player is in a city or border map, activity reference 8 exists,
        // the player's level is at least its MinLevel, and some free entries remain. For example,
        // FreeEnterCount 3 with 3 recorded entries leaves 0, so the result is false. Each
        // evaluation writes to the Unity log.
        get {
            bool result = false;
            if (World.IsCity() || World.IsBorder()) {
                ActivityReference ar_ = Global.activity_mgr.GetReference(8);
                if (ar_ != null) {
                    int count_ = ar_.FreeEnterCount - GetActEnterCount(8);
                    UnityEngine.Debug.Log("ActivityReference count = " + count_ + ", ar_.MinLevel=" + ar_.MinLevel);
                    if (Instance.Level >= ar_.MinLevel && count_ > 0) {
                        result = true;
                    }
                } else {
                    UnityEngine.Debug.Log("ActivityReference ar_ = null");
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Checks the conditions locally and sends the open request only when every check passes. The
    /// error code is returned either way. Both checks always run, and when both fail the item error
    /// replaces the level error. An EF1 value of 16 selects a different item error code.
    /// </summary>
    public int Pickup(MapObject mo)
    {
        int errorCode = ErrorCodes.NONE;
        short index = -1;
        if (mo.reference.RoleLevel > Instance.Level)
        {
            errorCode = ErrorCodes.COMMON_INVALID_ROLE_LEVEL;
        }
        if (mo.reference.NeedItemRef > 0)
        {
            // A negative bag index means the required item is not in the bag.
            index = BagGetIndexByRefid(mo.reference.NeedItemRef);
            if (index < 0)
            {
                errorCode = ErrorCodes.PICKUP_NEED_ITEM;
                if (mo.reference.EF1 == 16)
                    errorCode = ErrorCodes.PALACETREASURE_NEED_ITEM;

            }
        }
        if (ErrorCodes.IsOK(errorCode))
            PickUpSend(mo, index);

        return errorCode;
    }
    void PickUpSend(MapObject mo, int index)
    {
        // Builds the open-box request. It sets the object's sn, the tool index from Pickup, the
        // index of the quest that needs this object, and the bag index of the required item. The
        // item index is -1 when no item is needed.
        using (MsgPacket.OpenMapBox msg = new MsgPacket.OpenMapBox())
        {
            msg.SetSn(mo.sn);
            msg.SetToolIndex(index);
            msg.SetQuestIndex(GetQuestIndex_FromMapObject(mo.reference.ID));

            if (mo.reference.NeedItemRef != 0)
            {
                short itemIndex = Instance.BagGetIndexByRefid(mo.reference.NeedItemRef);
                msg.SetItemIndex(itemIndex);
            }
            else
            {
                msg.SetItemIndex(-1);
            }
            msg.Send();
        }
    }

    int GetQuestIndex_FromMapObject(int mapObjectId)
    {
        // Uses the quest list's predicate-based IndexOf to find the first current quest whose
        // completion needs this map object.
        return currentQuestList_.IndexOf(pcq => pcq.IsMapObjectCompleteNeed(mapObjectId));
    }

    public int QuestionCurCount { get; set; }

    public int QuestionContiuneCount { get; set; }

    public int QuestionRightCount { get; set; }

    public int QuestionLastGrade
    {
        get { return QuestionLastGrade_; }
        set { QuestionLastGrade_ = value; }
    }

    public int QuestionCurRefid
    {
        get { return questionCurRefid_; }
        set { questionCurRefid_ = value; }
    }

    public int QuestionAnswerId
    {
        get { return questionAnswerId_; }
        set { questionAnswerId_ = value; }
    }

    public int QuestionCumExp { get; set; }

    public int QuestionCumMoney { get; set; }

    public void ReadQuestionAll(IntPtr obj)
    {
        // Every field is updated only when question data is present. Inside that, the last grade
        // is overwritten only when its own field is present.
        if (ExtData.has_question_data(obj))
        {
            IntPtr questionDataPtr = ExtData.get_question_data(obj);

            QuestionCurCount = QuestionData.get_qd_answer_count(questionDataPtr);
            QuestionContiuneCount = QuestionData.get_qd_continuous_count(questionDataPtr);
            QuestionRightCount = QuestionData.get_qd_right_count(questionDataPtr);
            QuestionCurRefid = QuestionData.get_qd_cur_question_refid(questionDataPtr);
            if (QuestionData.has_qd_last_grade(questionDataPtr))
            {
                QuestionLastGrade = QuestionData.get_qd_last_grade(questionDataPtr);
            }
            QuestionCumExp = QuestionData.get_qd_total_exp(questionDataPtr);
            QuestionCumMoney = QuestionData.get_qd_total_money(questionDataPtr);
        }
    }

    public void QuestionClear()
    {
        // The current right count becomes the last grade before the counters are zeroed. The
        // question refid and answer id are reset to -1.
        QuestionLastGrade = QuestionRightCount;
        QuestionCurCount = 0;
        QuestionContiuneCount = 0;
        QuestionRightCount = 0;
        QuestionCurRefid = -1;
        QuestionAnswerId = -1;
        QuestionCumExp = 0;
        QuestionCumMoney = 0;
    }

    #region 祈福系统
    public int Pray_Index { get; set; }
    public int Pray_Count { get; set; }
    public void ReadPrayDataAll(IntPtr obj)
    {
        // Reads the pray section without a presence check, unlike the question and story readers.
        IntPtr groupPray = ExtData.get_group_pray(obj);
        Pray_Count = GroupPrayData.get_enter_count(groupPray);
        Pray_Index = GroupPrayData.get_pray_index(groupPray);
    }

    #endregion

    #region 阵营

    public bool MeetCamp(int camp)
    {
        // A camp of -1 matches any player. Any other value must equal the player's Camp exactly.
        if (camp == -1)
            return true;
        else
            return Camp == camp;
    }
    #endregion

    #region 调用cesc
    public void ChangeCDKeyCard(string CDKey)
    {
        // The key string goes to the card packet unchanged.
        using (MsgPacket.CardMsg msg = new MsgPacket.CardMsg())
        {
            msg.ChangeGift(CDKey);
            msg.Send();
        }
    }
    #endregion

    /// <summary>
    /// 道具或物品不够的统一提示
    /// </summary>
    public void PromptItemNotEnough(ItemReference itemRef)
    {
        // A null reference shows no prompt.
        if (itemRef == null)
            return;

        string type = string.Empty;
        // IK3 selects the text that describes where the item comes from, and 60 and 66 share the
        // same text. Any other value leaves an empty string, so the prompt is formatted with an
        // empty source.
        switch (itemRef.IK3)
        { 
            case 60: 
                type = ErrorCodes.GetText(ErrorCodes.ITEM_PRODUCE_PLOT); 
                break;
            case 61:
                type = ErrorCodes.GetText(ErrorCodes.ITEM_PRODUCE_HERO); 
                break;
            case 63:
                type = ErrorCodes.GetText(ErrorCodes.ITEM_PRODUCE_GUARD); 
                break;
            case 64:
                type = ErrorCodes.GetText(ErrorCodes.ITEM_PRODUCE_RIDING_ALONE); 
                break;
            case 66:
                type = ErrorCodes.GetText(ErrorCodes.ITEM_PRODUCE_PLOT); 
                break;
            default:
                break;
        }
        string content = string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_ITEM_NOT_ENOUGH), itemRef.Name, type);
        GameMessgeUI.ShowPrompt(content, false, 0, maxlevelGift, 1.5f);
    }

    /// <summary>
    /// 货币不够的统一提示
    /// </summary>
    public void PromptMoneyNotEnough()
    {
        // Reuses the item-not-enough template, with the money label as the item and the general
        // source text.
        string type = ErrorCodes.GetText(ErrorCodes.COMMON_MONEY);
        string source = ErrorCodes.GetText(ErrorCodes.ITEM_PRODUCE_EVERY);
        string content = string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_ITEM_NOT_ENOUGH), type, source);
        GameMessgeUI.ShowPrompt(content, false, 0, maxlevelGift, 1.5f);
    }
    #region QUEST
    #region 数据

    /// <summary>
    /// Exposed as IEnumerable, so callers can iterate the list through this property but not change
    /// it.
    /// </summary>
    public IEnumerable<PlayerCurrentQuest> CurrentQuestList { get { return currentQuestList_; } }
    public int HowManyCurrentQuestExceptInvisibleTask { get { return currentQuestList_.CountExceptInvisibleTask(); } }

    /// <summary>
    /// Rebuilds the shared ClientQuestList on every call. It clears the list, copies in the
    /// non-null quests and sorts them with PlayerCurrentQuest's default ordering. Callers all
    /// receive the same list object, so holding on to it means it changes at the next call.
    /// </summary>
    public List<PlayerCurrentQuest> GetSortCurrentQuestList() {
        ClientQuestList.Clear();
        foreach (PlayerCurrentQuest pcq in CurrentQuestList) {
            if(null == pcq) {
                continue;
            }
            ClientQuestList.Add(pcq);
        }

        ClientQuestList.Sort();
        return ClientQuestList;
    }
    #endregion



    #region 事件

    private void RaiseQuestEvent(EventHandler<MainPlayer.QuestEventArgs> e, int questId, int arg, int npcSN)
    {
        // Does nothing when no handler is subscribed.
        if (e != null)
            e(this, new QuestEventArgs(questId, arg, npcSN));
    }

    private void RaiseQuestEvent(EventHandler<MainPlayer.QuestEventArgs> e1, EventHandler<MainPlayer.QuestEventArgs> e2,
        int questId, int arg, int npcSN)
    {
        // One args object is shared by both handlers. Each handler is null-checked on its own, and
        // e1 always runs first.
        var e = new QuestEventArgs(questId, arg, npcSN);
        if (e1 != null)
            e1(this, e);
        if (e2 != null)
            e2(this, e);
    }
    #endregion

    #region methods


    public PlayerCurrentQuest CurrentQuestList_FindByHolidayType(Int16 nHolidayType)
    {
        return currentQuestList_.FindByHolidayType(nHolidayType);
    }

    public PlayerCurrentQuest CurrentQuestList_Find(int questId)
    {
        return currentQuestList_.FindWithQuestId(questId);
    }

    public PlayerCurrentQuest CurrentQuestList_Remove(int questId)
    {
        return currentQuestList_.RemoveWithQuestId(questId);
    }

    public PlayerCurrentQuest CurrentQuestList_Trace()
    {
        // A UI trace index of 0 is treated as 1. The quest returned is the first one in list order
        // whose TraceIndex equals that value.
        int CurTraceIndex = MianFaceUI.TraceIndex();
        if (CurTraceIndex == 0)
            CurTraceIndex = 1;
        int trace = currentQuestList_.IndexOf(quest =>
        {
            if (quest.TraceIndex == CurTraceIndex)
                return true;
            else
                return false;
        });
        return currentQuestList_.FindWithIndex(trace);
    }

    public void SendQuestCheckRequestGoto()
    {
        currentQuestList_.SendCheckRequestGoto();
    }

    /// <summary>
    /// Limits timeout checks to one per 5 units of the given time. After a check, the next one is
    /// scheduled 5 after this call. For example, a call at 12.0 against a threshold of 10.0 runs
    /// the check and moves the threshold to 17.0.
    /// </summary>
    public void CheckQuestTimeout(float time)
    {
        if (time >= checkTimeoutTime_) {
            checkTimeoutTime_ = time + 5f;
            currentQuestList_.CheckTimeout();
        }
    }

    public PlayerCurrentQuest GetCurrentQuest(int questId)
    {
        return currentQuestList_.FindWithQuestId(questId);
    }

    public int GetCompleteCount(int questid)
    {
        // Passes the quest reference itself to the completed list, not the id.
        return completedQuestList_.GetCompleteCount(Global.quest_mgr.GetReference(questid));
    }

    public int HowManyCurrentQuest(bool includeSys)
    {
        int c = currentQuestList_.Count;
        // System quests, as counted by CountOfSys, are subtracted only when includeSys is false.
        if (!includeSys)
            c -= currentQuestList_.CountOfSys;

        return c;
    }

    #endregion

    #region 请求任务

    /// <summary>
    /// Three local checks run in this order: whether quest actions are allowed now, whether the
    /// quest reference exists, and the level requirement. The first one that fails shows a prompt
    /// and returns without sending anything.
    /// </summary>
    public void RequestQuestAccept(int npcSN, int questId)
    {
        if (!CanActionNow_Quest())
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.TASK_NOW_NOT_ACCEPT_TASK, false, 0, maxlevelGift, 1.5f);
            return;
        }
        var questRef = Global.quest_mgr.GetReference(questId);
        if (questRef == null)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.TASK_NOTEXISTS, false, 0, maxlevelGift, 1.5f);
            return;
        }
        if (instance_.Level < questRef.MinPlayerLevel)
        {
            GameMessgeUI.ShowPrompt(
                string.Format(ErrorCodes.GetText(ErrorCodes.TASK_ACCEPT_LEVEL), questRef.MinPlayerLevel), false, 0, maxlevelGift, 1.5f);
            return;
        }


        using (MsgPacket.Quest msg = new MsgPacket.Quest(C2SQuest.Action.Accept))
        {
            msg.SetNpcSN(npcSN);
            msg.SetQuestId(questId);
            msg.Send();
        }
    }

    #endregion

    #region 服务器请求处理方法
    
    /// <summary>
    /// A non-null quest is stored at the index the server gave and then re-evaluated against all
    /// player properties. The result prompt appears only for a positive questId and only when the
    /// result value has a description. The accept event is always raised, with the result cast to
    /// short as its argument.
    /// </summary>
    private void OnServerNotifyQuestAccept(int npcSN, int questId, int index, AcceptQuestResult serverResult, PlayerCurrentQuest pcq)
    {
        if (pcq != null)
        {
            currentQuestList_.Set(index, pcq);
            currentQuestList_.OnPlayerPropertyChanged(Quest.PlayerProperty.All, false);
        }

        if (questId > 0)
        {
            var da = EnumDescribe<AcceptQuestResult>.Get(serverResult);
            if (da != null)
                GameMessgeUI.ShowPrompt(da.Name, false, 0, maxlevelGift, 1.5f);
        }

        RaiseQuestEvent(OnQuestAcceptEvent, questId, (short)serverResult, npcSN);
    }

    private void OnServerNotifyQuestChange(PlayerCurrentQuest pcq)
    {
        // Re-evaluates only when Change reports that the list was updated.
        if (currentQuestList_.Change(pcq))
        {
            currentQuestList_.OnPlayerPropertyChanged(Quest.PlayerProperty.All, false);
        }
    }

    private void OnPlayerPropertyChanged(Quest.PlayerProperty pp)
    {
        OnPlayerPropertyChanged(pp, false);
    }

    private void OnPlayerPropertyChanged(Quest.PlayerProperty pp, bool onLogin)
    {
        // Raises a status event with questId -1 when the list reports a change, and always for a
        // Level change even if the list reports none.
        if (currentQuestList_.OnPlayerPropertyChanged(pp, onLogin) || pp == Quest.PlayerProperty.Level)
            RaiseQuestEvent(OnQuestStatusChangeEvent, -1, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestMonsterKilled(int questId, int typeId)
    {
        // This handler and the other monster, item, map-object, dungeon, activity and goto
        // handlers update the list and then raise a status event unconditionally. The AI and
        // action handlers raise it only when the list reports a change.
        currentQuestList_.OnServerNotifyQuestMonsterKilled(questId, typeId);
        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestMonsterKilledLevelRange(int questId, int level)
    {
        currentQuestList_.OnServerNotifyQuestMonsterKilledLevelRange(questId, level);
        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestItemUsed(int questId, int itemId)
    {
        currentQuestList_.OnServerNotifyQuestItemUsed(questId, itemId);
        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestMapobjTriggered(int questId, int mapObjRefId)
    {
        currentQuestList_.OnServerNotifyQuestMapobjTriggered(questId, mapObjRefId);
        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestAI(int questId, int count)
    {
        if (currentQuestList_.OnServerNotifyQuestAI(questId, count))
            RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestAction(int questId, int actionId)
    {
        if (currentQuestList_.OnServerNotifyQuestAction(questId, actionId))
            RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestAction(int questId, C2SQuest.Action action, int param1, int param2)
    {
        if (currentQuestList_.OnServerNotifyQuestAction(questId, action, param1, param2))
            RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestDungeonFinished(int questId, int dungeonId)
    {
        currentQuestList_.OnServerNotifyQuestDungeonFinished(questId, dungeonId);
        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyJoinActivity(int questId, int act_type)
    {
        currentQuestList_.OnServerNotifyJoinActivity(questId, act_type);
        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    public void OnQuestTimeout(int questId)
    {
        // A quest whose reference exists but is hidden from the task UI gets no prompt and no
        // event. An unknown id still gets a prompt that shows the numeric id.
        QuestReference qr = Global.quest_mgr.GetReference(questId);
        if (qr != null && !TaskVisible.IsTaskUIVisible(qr))
            return;

        string title = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_OUT_TIME_FAILED),
                qr == null ? questId.ToString() : qr.Name);
        GameMessgeUI.ShowPrompt(title, false, 0, maxlevelGift, 1.5f);

        RaiseQuestEvent(OnQuestStatusChangeEvent, (short)questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyQuestFailed(int questId, QuestFailReason reason)
    {
        // Marks the quest as failed in the list before building a prompt that shows the name or id
        // followed by the reason. Reasons other than Timeout and PlayerDead use the unknown-reason
        // text.
        currentQuestList_.OnServerNotifyQuestFailed(questId);

        StringBuilder sb = new StringBuilder(512);
        sb.Append("任务 <");
        QuestReference qr = Global.quest_mgr.GetReference(questId);
        if (qr != null)
            sb.Append(qr.Name);
        else
            sb.Append(questId.ToString());

        sb.Append("> 已失败！ (");
        switch (reason)
        {
            case QuestFailReason.Timeout:
                sb.Append("超时未交任务");
                break;
            case QuestFailReason.PlayerDead:
                sb.Append("玩家已死亡");
                break;
            default:
                sb.Append("原因未知");
                break;
        }
        sb.Append(')');

        GameMessgeUI.ShowPrompt(sb.ToString(), false, 0, maxlevelGift, 1.5f);

        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifyRemoveQuest(int questId)
    {
        // A questId of 0 or less clears every completed record. A positive id removes only that
        // quest's record. The status event is raised in both cases with the id as given.
        if (questId <= 0)
        {
            completedQuestList_.Clear();
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.TASK_ALL_TASK_CLEAR), false, 0, maxlevelGift, 1.5f);
        }
        else
        {
            completedQuestList_.Remove(questId);
            var qr = Global.quest_mgr.GetReference(questId);

            GameMessgeUI.ShowPrompt(
                string.Format(ErrorCodes.GetText(ErrorCodes.TASK_THE_TASK_CLEARED), qr == null ? "(" + questId.ToString() + ")" : qr.Name), false, 0, maxlevelGift, 1.5f);
        }

        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }

    private void OnServerNotifySetQuestCompleted(int questId)
    {
        // Moves the quest out of the current list and adds 1 to its completed count. It then
        // raises the submit event, not the status event.
        currentQuestList_.RemoveWithQuestId(questId);
        completedQuestList_.UpdateCompleteCount(questId, 1);

        GameMessgeUI.ShowPrompt(
            string.Format(ErrorCodes.GetText(ErrorCodes.TASK_SET_COMPLETED_BY_BEFORE), questId.ToString()), false, 0, maxlevelGift, 1.5f);

        RaiseQuestEvent(OnQuestSubmitEvent, questId, 0, Common.INVALID_SN);
    }

    public void OnDayChanged(uint serverTick) 
    {
        System.Action e = OnDayChangeEvent;
        if (e != null) {
            e();
        }
    }

    private void OnServerNotifyQuestSubmitToNpc(int npcSN, int questId, SubmitQuestResult sqr)
    {
        // Ok moves the quest from current to completed. QuestAlreayFail marks it failed and keeps
        // it. Any other result leaves both lists unchanged.
        if (sqr == SubmitQuestResult.Ok)
        {
            completedQuestList_.UpdateCompleteCount(questId, 1);
            currentQuestList_.RemoveWithQuestId(questId);
        }
        else if (sqr == SubmitQuestResult.QuestAlreayFail)
        {
            currentQuestList_.QuestFail(questId);
        }

        if (questId > 0)
        {
            var da = EnumDescribe<SubmitQuestResult>.Get(sqr);
            if (da != null)
                GameMessgeUI.ShowPrompt(da.Name, false, 0, maxlevelGift, 1.5f);
        }

        // Both the submit and the status handlers receive the same args, with the result cast to
        // short.
        RaiseQuestEvent(OnQuestSubmitEvent, OnQuestStatusChangeEvent, questId, (short)sqr, npcSN);
    }

    private void OnServerNotifyQuestGotoCompleted(int questId)
    {
        currentQuestList_.OnServerNotifyQuestGotoCompleted(questId);
        RaiseQuestEvent(OnQuestStatusChangeEvent, questId, 0, Common.INVALID_SN);
    }


    private void OnServerNotifyQuestQuestion(System.IntPtr ptr)
    {
        // Wraps the native question pointer and passes it to OnQuestQuestionEvent when a handler
        // is set.
        var qi = new Quest.QuestionInfo(ptr);

        var e = OnQuestQuestionEvent;
        if (null != e)
            e(this, qi);
    }
    #endregion

    #region 接口
    public bool IsQuestCompleted(int questId)
    {
        return currentQuestList_.IsQuestCompleted(questId);
    }

    public bool IsQuestFailed(int questId)
    {
        return currentQuestList_.IsQuestFailed(questId);
    }

    public bool IsQuestAlreadyAccepted(int questId)
    {
        // A quest counts as accepted while it is in the current list, including when it is
        // completed or failed but not yet removed.
        return currentQuestList_.Contains(questId);
    }
    #endregion

    #region 提交

    /// <summary>
    /// Does nothing when the quest is not in the current list. Every check runs, and each failure
    /// overwrites result, so the last failing check in code order decides the prompt. For example,
    /// a level that is too low together with an unfinished quest shows QuestNotComplete. Money
    /// above 400000000 is one of the checked conditions.
    /// </summary>
    public void RequestQuestSubmit(int npcSN, int questId)
    {
        PlayerCurrentQuest pcq = GetCurrentQuest(questId);

        if (pcq == null)
            return;

        SubmitQuestResult result = SubmitQuestResult.Ok;
        if (!CanActionNow_Quest()) {
            result = SubmitQuestResult.CanNotNow;
        }
        if (Instance.Level < pcq.Ref.MinPlayerLevel) {
            result = SubmitQuestResult.NoLevel;
        }

        if (Money > 400000000) {
            result = SubmitQuestResult.MoneyOverflow;
        }

        if (BagGetEmptyGrids() < pcq.AwardItemCount) {
            result = SubmitQuestResult.BagFull;
        }

        if (!pcq.WasCompleted) {
            result = SubmitQuestResult.QuestNotComplete;
        }        

        // The request is sent only if no check failed.
        if (result != SubmitQuestResult.Ok)
        {
            var da = EnumDescribe<SubmitQuestResult>.Get(result);
            GameMessgeUI.ShowPrompt(da.Name, false, 0, maxlevelGift, 1.5f);
            return;
        }

        using (MsgPacket.Quest msg = new MsgPacket.Quest(C2SQuest.Action.Submit))
        {
            msg.SetNpcSN(npcSN);
            msg.SetQuestId(questId);
            msg.Send();
        }
    }

    #endregion

    #region 取消

    /// <summary>
    /// Each failed local check reports a CancelQuestResult through OnServerNotifyQuestCancel, shows
    /// a prompt and returns false without contacting the server. The method returns true only once
    /// the cancel packet has been sent.
    /// </summary>
    public bool RequestQuestCancel(int questId)
    {
        if (!CanActionNow_Quest())
        {
            OnServerNotifyQuestCancel(CancelQuestResult.CanNotNow, questId);

            var da = EnumDescribe<SubmitQuestResult>.Get(SubmitQuestResult.NpcNotExists);
            GameMessgeUI.ShowPrompt(da.Name, false, 0, maxlevelGift, 1.5f);
            return false;
        }

        QuestReference qr = Global.quest_mgr.GetReference(questId);
        // A missing reference does not block cancelling. Only a reference marked NoCancel does.
        if (qr != null && qr.NoCancel)
        {
            OnServerNotifyQuestCancel(CancelQuestResult.CanNotCancel, questId);
            var da = EnumDescribe<SubmitQuestResult>.Get(SubmitQuestResult.NpcIsNotEndNpc);
            GameMessgeUI.ShowPrompt(da.Name, false, 0, maxlevelGift, 1.5f);
            return false;
        }

        if (!IsQuestAlreadyAccepted(questId))
        {
            OnServerNotifyQuestCancel(CancelQuestResult.QuestNotAccept, questId);
            var da = EnumDescribe<SubmitQuestResult>.Get(SubmitQuestResult.QuestNotAccept);
            GameMessgeUI.ShowPrompt(da.Name, false, 0, maxlevelGift, 1.5f);
            return false;
        }

        using (MsgPacket.Quest msg = new MsgPacket.Quest(C2SQuest.Action.Cancel))
        {
            msg.SetQuestId(questId);
            msg.Send();
        }

        return true;
    }

    #endregion

    #region 答题

    public void RequestQuestAnswer(int npcSN, int questId, int questionId, int answerIndex)
    {
        // A dead player gets a prompt and no request is sent.
        if (Instance.StateDead)
        {
            GameMessgeUI.ShowPrompt("您已经没有力气答题了。", false, 0, maxlevelGift, 1.5f);
            return;
        }

        using (MsgPacket.Quest msg = new MsgPacket.Quest(C2SQuest.Action.QuestQuestion))
        {
            msg.SetNpcSN(npcSN);
            msg.SetQuestId(questId);
            // The final argument 1 is passed to SetQuestion as-is, together with the question id
            // and the chosen answer index.
            msg.SetQuestion(questionId, answerIndex, 1);
            msg.Send();
        }
    }

    #endregion
    #endregion

}
