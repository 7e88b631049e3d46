/*
 * Handles the main player's rank digest, friend and blacklist relations, shortcut bar, sign-in,
 * skills and sky books. Incoming handlers take a native message pointer, read fields through the
 * Proto accessors, update the shared collections (Friends, Blacks, shortCuts_, soul_short_cuts_,
 * Skills, soul_skills_, skybook_, skybooks_store_, SkyBook), then raise the matching event for
 * listeners. Outgoing requests build a MsgPacket, set its fields, send it and usually dispose it;
 * local state changes only when the corresponding handler runs. isRequestedList_ gates the
 * relation flow: while it is set, list requests keep being sent and online-status changes are
 * ignored. StateSoul decides whether lookups use the soul arrays or the player arrays.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using static Proto;
using Quest;
using MsgPacket;

partial class MainPlayer : ClientRole
{
    /// <summary>
    /// Builds a RankDigest array in the order the server sent it. It also finds the zero-based
    /// position of the entry whose sn equals MainPlayer.Instance.Sn. For example, if the player is
    /// the third entry, 2 is passed to OnRankDigestEvent.
    /// </summary>
    public void OnRankDigestResult(System.IntPtr obj)
    {
        var type = Proto.Misc.RankDigestList.get_type(obj);
        var digestSize = Proto.Misc.RankDigestList.rank_list_size(obj);
        // Stays -1 when the player's sn is absent, including when the list is empty. If the sn
        // appears more than once, the last matching index wins.
        var myRankForType = -1;
        var digestList = new RankDigest[digestSize];
        for (var i = 0; i < digestSize; ++i) {
            var ptr = Proto.Misc.RankDigestList.get_rank_list(obj, i);
            var sn = Proto.Misc.RankDigestList.RankDigest.get_sn(ptr);
            var name = Proto.Misc.RankDigestList.RankDigest.get_name(ptr);

            digestList[i] = new RankDigest(sn, name);
            if (MainPlayer.Instance.Sn == sn) {
                myRankForType = i;
            }
        }

        Debug.Log(string.Format("*** OnRankDigestResult type {0} size {1}", (int)type, digestSize));
        if (OnRankDigestEvent != null) {
            OnRankDigestEvent(type, digestList, myRankForType);
        }
    }

    /*********Frends**********/
    public void ProcessRelation(IntPtr ptr )
    {
        // Dispatches on the relation action code. Actions not listed here only produce the log
        // line.
        Proto.Relation.Action action = (Proto.Relation.Action)Proto.Relation.get_action(ptr);
        Debug.Log("Relation Action = " + action);
        switch (action)
        {
            case Proto.Relation.Action.DigestList:
                OnReciveDigestList(ptr);
                break;
            case Proto.Relation.Action.Add:
                OnReciveAddRelation(ptr);
                break;
            case Proto.Relation.Action.Delete:
                OnReciveRemoveRelation(ptr);
                break;
            case Proto.Relation.Action.Info:
                OnRecivePlayerInfo(ptr);
                break;
            case Proto.Relation.Action.BacameFriend:
                OnBecameFriend(ptr);
                break;
            case Proto.Relation.Action.PeerOnlineChange:
                OnPeerOnlineChange(ptr);
                break;
        }
    }

    /// <summary>
    /// Updates a friend's online flag in place and notifies listeners.
    /// </summary>
    public void OnPeerOnlineChange(IntPtr obj) {
        // Changes are dropped until OnReciveDigestList has loaded a non-empty list and cleared the
        // flag, because the full list will carry current online states anyway.
        if (isRequestedList_) return;

        bool online = Relation.get_online(obj);
        int sn = Relation.get_sn(obj);

        // Matches on each member's YourSN rather than on the key, so every matching friend is
        // updated; Blacks are not touched. Setting a property on a value does not modify the
        // dictionary, so enumerating Keys stays valid.
        foreach (int id in Friends.Keys) {
            if (Friends[id].YourSN == sn) {
                Friends[id].OnLine = online;
            }
        }

        // Raised even when no friend matched the sn.
        if (RelationShipChanged != null)
        {
            RelationShipChanged();
        }
    }

    /// <summary>
    /// Only announces the new friend in chat. Friends is not changed here.
    /// </summary>
    public void OnBecameFriend(IntPtr ptr)
    {
        IntPtr memProto = Relation.get_mem(ptr);
        var rMem = new ClientRelationMem();
        rMem.ReadFromMemProto(memProto);
        Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_WHO_ADD_YOU), rMem.YourName));   
    }

    /// <summary>
    /// The reply comes back through ProcessRelation as an Info action, and OnRecivePlayerInfo
    /// reports it through FindPlayerInfoBack.
    /// </summary>
    public void FindPlayerInfo(string name)
    {
        MsgPacket.Relations relMsg = new MsgPacket.Relations(Proto.Relation.Action.Info);
        relMsg.SetName(name);
        relMsg.Send();
        relMsg.Dispose();
    }

    /// <summary>
    /// Reports (true, member) on OK. Any other error code becomes (false, null), and the specific
    /// code is not passed on.
    /// </summary>
    void OnRecivePlayerInfo(IntPtr ptr)
    {
        int error = Relation.get_errorcode(ptr);
        if (error == (int)Relation.ErrorCode.OK)
        {
            IntPtr memProto = Relation.get_mem(ptr);
            var rMem = new ClientRelationMem();
            rMem.ReadFromMemProto(memProto);
            if (FindPlayerInfoBack != null)
            {
                FindPlayerInfoBack(true, rMem);
            }
        }
        else
        {
            if (FindPlayerInfoBack != null)
            {
                FindPlayerInfoBack(false, null);
            }
        }
        
    }

    void OnReciveRemoveRelation(IntPtr ptr)
    {
        // rs is a bit set of relation kinds; the Friend bit is tested before the BlackList bit.
        int rs = Relation.get_rs(ptr);
        string name = Relation.get_name(ptr);
        int error = Relation.get_errorcode(ptr);

        if (error == (int)Relation.ErrorCode.OK)
        {
            int sn = Relation.get_sn(ptr);
            // If rs has both bits set, only the Friends entry is removed. Dictionary.Remove on a
            // missing sn returns false without throwing. A non-OK error shows nothing and raises
            // no event.
            if ((rs & (int)Relation.RelationSip.Friend) != 0)
            {
                GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_DELETE_IN_FRIEND_LIST), name), false, 0, maxlevelGift, 1.5f);
                Friends.Remove(sn);
            }
            else if ((rs & (int)Relation.RelationSip.BlackList) != 0)
            {
                GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_DELETE_IN_BLACK_LIST), name), false, 0, maxlevelGift, 1.5f);
                Blacks.Remove(sn);
            }

            if (RelationShipChanged != null)
            {
                RelationShipChanged();
            }
        }
    }

    private static string ErrorCodeToStr(Relation.ErrorCode error)
    {
        // Turns the enum value into the display name that EnumDescribe holds for it; used for the
        // failure prompt of an add.
        return EnumDescribe<Relation.ErrorCode>.Get(error).Name;
    }

    void OnReciveAddRelation(IntPtr ptr)
    {
        string MsgPrompt =string.Empty;
        int rs = Relation.get_rs(ptr);
        var error = (Relation.ErrorCode)Relation.get_errorcode(ptr);
        // The member is parsed before the error is checked, so a failed reply still reads the mem
        // field.
        IntPtr memProto = Relation.get_mem(ptr);
        var mem = new ClientRelationMem();
        mem.ReadFromMemProto (memProto);
 

        if (error == Relation.ErrorCode.OK)
        {
            //检查数据完整性
            CheckRelationShipAsSame(rs, mem);

            if ((rs & (int)Relation.RelationSip.Friend) != 0)
            {
                MsgPrompt = string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_ADD_FREIEND), mem.YourName);
                GameMessgeUI.ShowPrompt(MsgPrompt, false, 0, maxlevelGift, 1.5f);
                Chat.AddChatSystemMsg(MsgPrompt);
                // Dictionary.Add throws if mem.YourSN is already a key; in that case the
                // RelationShipChanged call below is not reached.
                Friends.Add(mem.YourSN, mem);
            }
            else if ((rs & (int)Relation.RelationSip.BlackList) != 0)
            {
                MsgPrompt = string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_ADD_BLACK), mem.YourName);

                GameMessgeUI.ShowPrompt(MsgPrompt, false, 0, maxlevelGift, 1.5f);
                Chat.AddChatSystemMsg(MsgPrompt);
                Blacks.Add(mem.YourSN, mem);
            }

            if (RelationShipChanged != null)
            {
                RelationShipChanged();
            }
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodeToStr (error), false, 0, maxlevelGift, 1.5f);
        }

    }
    /// <summary>
    /// Replaces both lists with the server's digest.
    /// </summary>
    void OnReciveDigestList(IntPtr ptr)
    {
        int size = Relation.digests_size(ptr);
        // An empty digest leaves Friends, Blacks and isRequestedList_ as they were, but
        // RelationShipChanged below still fires.
        if (size > 0)
        {
            Friends.Clear();
            Blacks.Clear();
            for(int i = 0 ; i < size ; ++i)
            {
                var mem = new ClientRelationMem();
                IntPtr digestProto = Relation.get_digests(ptr, i);
                mem.ReadFromProto(digestProto);
                // An entry carrying both bits goes to Friends only, because the Friend test runs
                // first. A duplicate YourSN in one digest would make Add throw.
                if ((mem.YourRelationBits & (int)Relation.RelationSip.Friend) == (int)Relation.RelationSip.Friend) {
                    Friends.Add(mem.YourSN, mem);
                }
                else if ((mem.YourRelationBits & (int)Relation.RelationSip.BlackList) == (int)Relation.RelationSip.BlackList) {
                    Blacks.Add(mem.YourSN, mem);
                }
            }
            // Ends the request phase. GetReletionList and RequestRelationships stop sending, and
            // OnPeerOnlineChange starts applying changes.
            isRequestedList_ = false;
        }

        if (RelationShipChanged != null)
        {
            RelationShipChanged();
        }
    }


    public void SendAddRelationMsg(int sn, string name, int rs)
    {
        // Local pre-check against the cached lists. Example: rs has both bits and sn is
        // blacklisted but not a friend; the first test fails, the second prompts and returns, and
        // nothing is sent.
        if ((rs & (int)Relation.RelationSip.Friend) != 0 && Friends.ContainsKey(sn))
        {
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_FRIEND_IN_FRIEND_LIST), name), false, 0, maxlevelGift, 1.5f);           
            return;
        }
        else if ((rs & (int)Relation.RelationSip.BlackList) != 0 && Blacks.ContainsKey(sn))
        {
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_BLACK_IN_BLACK_LIST), name), false, 0, maxlevelGift, 1.5f);           
            return;
        }
        MsgPacket.Relations rMsg = new MsgPacket.Relations(Proto.Relation.Action.Add);
        rMsg.SetSn(sn);
        rMsg.SetName(name);
        rMsg.SetRs(rs);
        rMsg.Send();
        rMsg.Dispose();
    }
    
    /// <summary>
    /// Returns false when it sends a DigestList request, and true when nothing is sent, either
    /// because the list is already loaded or because Instance is null. The flag stays set until a
    /// reply with entries arrives, so each call sends another request.
    /// </summary>
    public bool GetReletionList()
    {
        if (Instance != null)
        {
            if (isRequestedList_)
            {
                MsgPacket.Relations ltMsg = new MsgPacket.Relations(Proto.Relation.Action.DigestList);
                ltMsg.Send();
                ltMsg.Dispose();
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// Sends no local pre-check. The outcome is applied when the Delete reply reaches
    /// OnReciveRemoveRelation.
    /// </summary>
    public void SendRemoveRelationMsg(int sn, int rs)
    {
        MsgPacket.Relations rMsg = new MsgPacket.Relations(Proto.Relation.Action.Delete);
        rMsg.SetSn(sn);
        rMsg.SetRs(rs);
        rMsg.Send();
        rMsg.Dispose();
    }
    /// <summary>
    /// With the list not yet loaded, it asks the server and returns false; listeners get
    /// RelationShipChanged later from OnReciveDigestList. Once the list is loaded, it fires
    /// RelationShipChanged at once and returns true, so callers can read Friends and Blacks
    /// directly.
    /// </summary>
    public bool RequestRelationships()
    {
        if (isRequestedList_)
        {
            GetReletionList();
            return false;
        }
        else
        {
            if (RelationShipChanged != null)
            {
                RelationShipChanged();
            }

            return true;
        }
    }
    /// <summary>
    /// Collects the online members into a non-generic ArrayList and hands it to
    /// GetOnlineFriendsEvent. An empty list is passed when nobody is online.
    /// </summary>
    void dealwithFriendList(Dictionary<int, ClientRelationMem> MemList)
    {
        System.Collections.ArrayList onlineMem = new System.Collections.ArrayList();
        foreach (int id in MemList.Keys)
        {
            if (MemList[id].OnLine)
            {
                onlineMem.Add(MemList[id]);
            }
        }
        if (GetOnlineFriendsEvent != null)
        {
            GetOnlineFriendsEvent(onlineMem);
        }
    }
    /// <summary>
    /// Keeps a member from being in both dictionaries when a new relation is added. Only the list
    /// opposite to the new relation is checked.
    /// </summary>
    void CheckRelationShipAsSame(int newRs, ClientRelationMem newMem)
    {
        LOG.Trace("正要检查这些数据：{0}", newMem.YourSN);
        ClientRelationMem oldMem;
        
            if ((newRs & (int)Relation.RelationSip.Friend) != 0)//是朋友
            {
                if (Blacks.TryGetValue(newMem.YourSN, out oldMem))
                {
                    // A key that maps to a null value is left in place; only non-null entries are
                    // removed.
                    if (oldMem != null)
                    {
                        Blacks.Remove(newMem.YourSN);
                    }
                }
            }
            else if ((newRs & (int)Relation.RelationSip.BlackList) != 0)
            {
                if (Friends.TryGetValue(newMem.YourSN, out oldMem))
                {
                    if (oldMem != null)
                    {
                        Friends.Remove(newMem.YourSN);
                    }
                }
            }

        
    }

    #region 任务 押粮数据
    /// <summary>
    /// Resets the provender state first, then overwrites the id, complete time and refresh cooldown
    /// from the extension data.
    /// </summary>
    private void RrovenderData(IntPtr obj)
        {
            IntPtr dateProto = ExtData.get_provender_data(obj);
            ActivityData.Instance.ResetProvender();
            ActivityData.Instance.ProvId = ProvenderData.get_provender_id(dateProto);
            ActivityData.Instance.CompleteTime = ProvenderData.get_complete_time(dateProto);
            ActivityData.Instance.ProvenderCDTime = ProvenderData.get_refresh_cd(dateProto);
            LOG.Trace("MPRrovender押粮数据 ProvId={0}, CompleteTime={1}, ProvenderCDTime={2}", ActivityData.Instance.ProvId, ActivityData.Instance.CompleteTime, ActivityData.Instance.ProvenderCDTime);
        }

    #endregion
    #region ShortCut 快捷键 
    void RaiseShortCutChangedEvent(int index, ShortCut data)
    {
        // Raised only when there are subscribers; every shortcut change in this region goes
        // through here.
        if (ShortCutChanged != null)
        {
            ShortCutChanged(index, data);
        }
    }
    /// <summary>
    /// Fills shortCuts_ from slot 0 while numbering each ShortCut i + 1. shortcut_size must not
    /// exceed shortCuts_.Length, or the array write throws.
    /// </summary>
    void ShortCutReadAll(IntPtr obj)
    {
        int shortCutSize = ExtData.shortcut_size(obj);
        for (int i = 0; i < shortCutSize; ++i)
        {
            int shortCut = ExtData.get_shortcut(obj, i);
            // Keeps only the low 16 bits and casts them to short. For example, 0x00030005 becomes
            // 5.
            shortCuts_[i] = new ShortCut(i + 1, (short)(shortCut & 0x0000ffff));
        }
    }


    public void OnShortCut(IntPtr ptr)
    {
        // The server's index is used both as the array slot and as the ShortCut's own index. Only
        // the player array is updated, not soul_short_cuts_.
        int i = Proto.Misc.Shortcut.get_index(ptr);
        Proto.Misc.Shortcut.get_type(ptr);
        int id = Proto.Misc.Shortcut.get_id(ptr);
        shortCuts_[i] = new ShortCut(i, id);
        RaiseShortCutChangedEvent(i, shortCuts_[i]);
    }

    /// <summary>
    /// Resets each slot in place and raises one event per slot, so listeners receive
    /// shortCuts_.Length notifications. Every slot must be non-null.
    /// </summary>
    public void ClearShortCut()
    {
        for (int i = 0; i < shortCuts_.Length; ++i)
        {
            shortCuts_[i].Reset();
            RaiseShortCutChangedEvent(i, shortCuts_[i]);
        }
    }

    //快捷栏
    public void ShortcutSet(int shortcutIndex, int shortcutType, int targetID)
    {
        // Only sends the request. shortCuts_ changes when the server's shortcut message reaches
        // OnShortCut.
        var packet = new MsgPacket.SetShortcut();
        packet.SetIndex(shortcutIndex);
        packet.SetId(targetID);
        packet.SetType(shortcutType);
        packet.Send();
        packet.Dispose();
    }

    public void ShortcutSetItem(short bagIndex, short shortcutIndex)
    {
        // Stores the refid of the item in that bag slot, not the bag index itself.
        ShortcutSet(shortcutIndex, (int)ShortCutType.Item, Instance.Bag[bagIndex].refid);
    }
    public void ShortcutSetSkill(short skillRefid, short shortcutIndex)
    {
        ShortcutSet(shortcutIndex, (int)ShortCutType.Skill, skillRefid);
    }
    public void ShortcutMove(short oldIndex, short newIndex)
    {
    }
    
    /// <summary>
    /// The index is not range-checked. In soul state it reads soul_short_cuts_, which
    /// InitSoulShortCut fills.
    /// </summary>
    public ShortCut GetShortCut(int index)
    {
        if (StateSoul)
        {
            return soul_short_cuts_[index];
        }
        else
        {
            return shortCuts_[index];
    }
    }

    public ShortCut[] GetshortCuts()
    {
        // Returns the live array, so changes made by the caller alter the player's shortcuts.
        return shortCuts_;
    }




    /// <summary>
    /// Rebuilds the soul shortcut bar from the soul's active skills, packed from slot 0. Example:
    /// if soul_skills_[1] is active, [2] is passive and [3] is active, slots 0 and 1 get skills 1
    /// and 3 and the remaining slots stay zeroed.
    /// </summary>
    public void InitSoulShortCut()
    {
        if (MainSoul == null) return;

        //清空
        for (int i = 0; i < soul_short_cuts_.Length; ++i)
        {
            // Existing ShortCut objects are cleared in place rather than replaced, so every slot
            // must already be non-null.
            soul_short_cuts_[i].refid = 0;
            soul_short_cuts_[i].Pos_ = 0;
        }
        int pos = 0;
        // Starts at 1 because slot 0 holds the soul's normal attack (see NormalAttack). More
        // active skills than shortcut slots would overrun soul_short_cuts_.
        for (int i = 1; i < soul_skills_.Length; ++i)
        {
            if (soul_skills_[i] != null)
            {
                SkillReference reference = soul_skills_[i].reference;

                if (reference.TriggerType == (int)SkillReference.Trigger.ACTIVE)
                {
                    soul_short_cuts_[pos] = new ShortCut(pos, reference.ID);
                    ++pos;
                }
            }
        }
    }
    #endregion
    #region SignIn
    void SignInReadAll(IntPtr obj)
    {
        signIn_.signTime_ = ExtData.get_sign_time(obj);
        signIn_.signCount = ExtData.get_sign_count(obj);
        // Bit 0 of signCount is today's flag. Example: 6 (binary 110) gives false and 7 gives
        // true.
        signIn_.isToday_ = ((signIn_.signCount & (1 << 0)) == 0) ? false : true;
    }
    /// <summary>
    /// Rebuilds the sign-in state from a Sign message, then always raises SignInChangedEvent with
    /// the raw count and today flag.
    /// </summary>
    public void OnSignInProto(IntPtr ptr)
    {
        int hasSignCount = 0;
        int count = Proto.Misc.Sign.get_count(ptr);
        bool isToday = Proto.Misc.Sign.get_is_today(ptr);
        signIn_.isToday_ = isToday;
        // First case: a count of 1 that is not today clears signCount_.
        if (count == 1 && isToday == false)
            signIn_.signCount_ = 0;
        else if (isToday == false)
        {
            // Not today: bits 1 to count-1 are set and bit 0 is left clear. Example: count 4 sets
            // bits 1, 2 and 3, giving 14. A count of 0 gives 0. The i & 31 keeps the shift in
            // 0..31, so i = 33 sets bit 1 again.
            for (int i = 1; i < count; i++)
            {
                hasSignCount |= (1 << (i & 31));
            }
            signIn_.signCount = hasSignCount;
        }
        else if (isToday == true && signIn_.signCount % 2 != 1)
            signIn_.signCount++;


        if (SignInChangedEvent != null)
            SignInChangedEvent(isToday, count);

    }
    public void OnSignInSet()
    {
        // Changes no local state itself; signIn_ is updated only by OnSignInProto or
        // SignInReadAll.
        var packet = new MsgPacket.SetSignIn();
        packet.Send();
        packet.Dispose();
    }
    #endregion
    #region Skill

    public ClientSkill NormalAttack
    {
        // Slot 0 of whichever array StateSoul selects is the basic attack.
        get { return StateSoul ? soul_skills_[0] : Skills[0]; } //索引 0.------------------>宝宝状态下的普攻
    }

    public void OnSkill(IntPtr ptr)
    {
        int subid = C2SSkill.get_subid(ptr);
        // Both clear subids reset levels through OnSkillClear. The remove and list subids, and any
        // unknown subid, take no action here.
        switch (subid)
        {
            case (int)C2SSkill.SubID.SKILL_CLEAR:
                OnSkillClear(C2SSkill.get_clear(ptr));
                break;
            case (int)C2SSkill.SubID.SKILL_INFO:
                OnSkillInfo(C2SSkill.get_skill_info(ptr));
                break;
            case (int)C2SSkill.SubID.SKILL_REMOVE:
                break;
            case (int)C2SSkill.SubID.SKILL_LIST:
                break;
            case (int)C2SSkill.SubID.SKILL_CLEAR_SKILL:
                OnSkillClear(C2SSkill.get_clear_skill(ptr));
                break;
        }
    }
    /// <summary>
    /// Merges one skill update into Skills at the server's index; the index must be within Skills.
    /// </summary>
    void OnSkillInfo(IntPtr ptr)
    {
        int index = C2SSkill.SkillInfo.get_index(ptr);
        IntPtr skillProto = C2SSkill.SkillInfo.get_skill(ptr);
        bool haveAdd = C2SSkill.SkillInfo.get_success(ptr);
        ClientSkill skill = Skills[index];
        // An empty slot gets a new ClientSkill. AddNewSkillEvent fires only when the success flag
        // is set, so a plain sync of a new slot stays silent. An existing skill is re-read in
        // place, keeping the same object for any holders.
        if (skill == null)
        {
            skill = new ClientSkill();
            skill.Read(skillProto);
            Skills[index] = skill;
            if (haveAdd && AddNewSkillEvent != null)//技能学习成功的提示！
            {
                AddNewSkillEvent(skill.reference);
            }
        }
        else
        {
            skill.Read(skillProto);
        }
        // Checks the level after every update, so a first-time read of a level-3 skill also shows
        // the upgrade prompt.
        if (skill.level > 1)
        {
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.SKILL_LEVEL_UPGRADE_OK), skill.reference.Name), false, 0, maxlevelGift, 1.5f);//技能升级信息
           
        }
        
        
        RaiseUpdateList(true);
        // 角色属性改变
	    OnPlayerPropertyChanged(PlayerProperty.Skill);
    }
    void OnSkillClear(IntPtr ptr)
    {
        // Starts at 1, so the normal attack in slot 0 keeps its level. Empty slots are skipped.
        for (int i = 1; i < Skills.Length; ++i)
        {
            if (Skills[i] != null)
            {
                Skills[i].level = 1;
            }
        }
        RaiseUpdateList(true);
    }
    void OnSkillRemoved(IntPtr ptr)
    {
        // Clears every slot whose refid matches, including slot 0, and raises no event.
        int refid = RefID.get_refid(ptr);
        for (int i = 0; i < Skills.Length; ++i)
        {
            if (Skills[i] != null && Skills[i].refid == refid)
            {
                Skills[i] = null;
            }
        }
    }
    /// <summary>
    /// Overwrites slots 0 to size-1 with fresh objects. Slots beyond size keep their previous
    /// contents, and a size above Skills.Length throws.
    /// </summary>
    void SkillReadAll(IntPtr obj)
    {
        int size = SkillArray.skill_size(obj);
        for (int i = 0; i < size; ++i)
        {
            IntPtr skillProto = SkillArray.get_skill(obj, i);
            ClientSkill skill = new ClientSkill();
            skill.Read(skillProto);
            Skills[i] = skill;
        }
    }
    public ClientSkill SkillGetByRefid(int refid, bool isPlayer = false)
    {
		// isPlayer forces the player array even in soul state. The first match is returned, or
		// null.
		if (StateSoul && !isPlayer)
        {
            for (int i = 0; i < soul_skills_.Length; i++)
            {
                if (soul_skills_[i] != null && soul_skills_[i].refid == refid)
                {
                    return soul_skills_[i];
                }
            }

            return null;
        }
        else
        for (int i = 0; i < Skills.Length; ++i)
        {
            if (Skills[i] != null && Skills[i].refid == refid)
            {
                return Skills[i];
            }
        }
        return null;
    }
	
	public int SkillGetIndex(int refid, bool isPlayer = false)
    {
        // In soul state the else-branch loop is skipped, so a miss falls straight to -1. The
        // player array is not searched as a fallback.
        if (StateSoul && !isPlayer)
        {
            for (int i = 0; i < soul_skills_.Length; i++)
            {
                if (soul_skills_[i] != null && soul_skills_[i].refid == refid)
                {
                    return i;
                }
            }
        }
        else
        for (int i = 0; i < Skills.Length; ++i)
        {
            if (Skills[i] != null && Skills[i].refid == refid)
            {
                return i;
            }
        }
        return -1;
    }


    public ClientSkill[] GetSkillArray()
    {
        // Returns the live array, so callers can see slot 0 and null slots.
        return Skills;
    }



	 /// <summary>
	 /// Recreates the soul's skills from MainSoul.Prop.Skill in order, so prop.Skill[0] becomes the
	 /// soul's normal attack. prop.Skill.Length must not exceed soul_skills_.Length.
	 /// InitSoulShortCut reads soul_skills_, so it reflects these skills only when it runs after
	 /// this.
	 /// </summary>
	 public void InitSoulSkill()
	 {
        if (MainSoul == null) return;

        //清空
        for (int i = 0; i < soul_skills_.Length; ++i)
        {
            soul_skills_[i] = null;
        }

        var prop = MainSoul.Prop;
        for (int i = 0; i < prop.Skill.Length; ++i)
        {
            int refID = prop.Skill[i].skill_ref;
            ClientSkill skill_ = ClientSkill.Create(refID);
            soul_skills_[i] = skill_; 
        }
	 }

    
    public int CanAttack()
    {
        // Either a blocking action or a cleared attack state gives the same ACTION_MUTEX code.
        if (!CanActionNow_Skill() || !StateAttack)
        {
            return ErrorCodes.ACTION_MUTEX;
        }
        else
        {
            return ErrorCodes.NONE;
        }
    }
    public int CanCastSkill()
    {
        // Same shape as CanAttack, but gated on StateSkill.
        if (!CanActionNow_Skill() || !StateSkill)
        {
            return ErrorCodes.ACTION_MUTEX;
        }
        else
        {
        return ErrorCodes.NONE;
    }
    }
    public int IsSkillReady(ClientSkill skill)
    {
        // The public cooldown is tested first. A skill that is in both cooldowns reports
        // IN_PUBLIC_CD, and skills flagged IgnorePublicCD see only their own cdremain.
        if (!skill.reference.IgnorePublicCD && GameTimer.mtime < publicCDEndTime_)
        {
            return ErrorCodes.IN_PUBLIC_CD;
        }
        else if (skill.cdremain > 0)
        {
            return ErrorCodes.SKILL_IN_CD;
        }
        return ErrorCodes.NONE;
    }
    public bool InSkillDistance(ClientSkill skill, ClientRole target)
    {
        // A target without a RoleRef or without a scene RoleObject counts as out of range.
        if (target == null || target.RoleRef == null)
            return false;
        RoleObject ro = RoleObject.Getrole(target);
        if (ro == null)
            return false;
        return InSkillDistance(skill, ro);
    }
    public bool InSkillDistance(ClientSkill skill, RoleObject target)
    {
        if (skill == null || target == null || target.cr == null || target.cr.RoleRef == null)
            return false;

        // Compares horizontal (x/z) distance squared with (skill.distance + BodyRadius/100)
        // squared, which avoids a square root. Example: dx 3 and dz 4 give dr 25; distance 4.5
        // with BodyRadius 50 gives dtest 5, and 25 < 25 is false, so a target exactly on the edge
        // is out of range.
        float tarrad = target.cr.RoleRef.BodyRadius;
        float dx = RoleObject.mainPlayer.Transform.position.x - target.Transform.position.x;
        float dz = RoleObject.mainPlayer.Transform.position.z - target.Transform.position.z;
        float dr = dx * dx + dz * dz;
        float dtest = skill.distance + tarrad / 100;
        return dr < dtest * dtest;
    }
    /// <summary>
    /// Returns the first failing rule as an ErrorCode, or NONE. A skill that is neither self-cast
    /// nor targeted passes without any target check. Self-cast reads target.Sn, so target must be
    /// non-null there.
    /// </summary>
    public int CanCastSkillOnTarget(ClientSkill skill, ClientRole target)
    {
        if (skill.CastOnSelf)
        {
            if (target.Sn != Instance.Sn)
            {
                return ErrorCodes.SKILL_SELF_CAST_ONLY;
            }
        }
        else if (skill.NeedTarget)
        {
            if (target == null)
            {
                return ErrorCodes.SKILL_NEED_TARGET;
            }
            else if (target.IsMonster || target.IsNpc)
            {
				// For monsters and NPCs, a PVP-only skill is refused. A definite friend needs a
				// friendly skill; anything else needs a hostile skill and a living target.
				if (skill.reference.Filter == (int)SkillReference.TargetFilter.PVP)
				{
					return ErrorCodes.SKILL_NEED_PVP;
				}
				else if (IsDefinitelyFriend(target))
				{
					return skill.CastOnFriend ? ErrorCodes.NONE : ErrorCodes.SKILL_NEED_ENEMY_TARGET;
				}
				else
				{
					return skill.CastOnFriend ? ErrorCodes.SKILL_NEED_FRIENDLY_TARGET : (target.StateDead ? ErrorCodes.TARGET_DEAD : ErrorCodes.NONE);
				}
            }
            else
            {
				// For players, a PVE-only skill is refused. For an enemy, the checks run in this
				// order: friendly skill, dead target, own protect mode, target's protect mode, own
				// protect item, target's protect item.
				if (skill.reference.Filter == (int)SkillReference.TargetFilter.PVE)
				{
					return ErrorCodes.SKILL_NEED_PVE;
				}
				if (IsDefinitelyEnemy(target))
                {
                    if (skill.CastOnFriend)
                    {
                        return ErrorCodes.SKILL_NEED_FRIENDLY_TARGET;
                    }
                    else if (target.StateDead)
                    {
                        return ErrorCodes.TARGET_DEAD;
                    }
                    else if (InProtectMode())
                    {
                        return ErrorCodes.CANNOT_ATTACK_PLAYER_FROM_PROTECT_MODE;
                    }
                    else if (target.InProtectMode())
                    {
                        return ErrorCodes.CANNOT_ATTACK_PLAYER_IN_PROTECT_MODE;
                    }
                    else if (PvpProtectMode())
                    {
                        return ErrorCodes.CANNOT_ATTACK_PLAYER_FROM_PROTECT_ITEM;
                    }
                    else if (target.PvpProtectMode())
                    {
                        return ErrorCodes.CANNOT_ATTACK_PLAYER_IN_PROTECT_ITEM;
                    }
                    return ErrorCodes.NONE;
                }
                else if (IsDefinitelyFriend(target))
                {
                    if (skill.CastOnFriend)
                    {
                        return ErrorCodes.NONE;
                    }
                    else
                    {
                        return ErrorCodes.SKILL_NEED_ENEMY_TARGET;
                    }
                }
                else
                {
                    // A player who is neither a definite friend nor a definite enemy, such as a
                    // non-friendly-camp player outside arena, border or battlefield, is not a
                    // valid target.
                    return ErrorCodes.SKILL_NEED_TARGET;
                }
            }
        }
        return ErrorCodes.NONE;
    }
    //==================================================================
    public bool IsDefinitelyFriend(ClientRole role)
    {
        if (role.IsQuestNpc)
        {
            return true;
        }
        else if (role.IsPlayer)
        {
            if (role.Sn == Sn)
            {
                return true;
            }
            else if (World.IsArena())
            {
                return false;
            }
            else
            {
                return IsFriendlyCamp(this, role);
            }
        }
        else if (role.IsMonster)
        {
            if (IsFriendlyCamp(this, role))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Players are enemies in the arena, or in border and battlefield maps when they are in an
    /// enemy camp; anywhere else they are never enemies. A role can therefore be neither friend nor
    /// enemy.
    /// </summary>
    public bool IsDefinitelyEnemy(ClientRole role)
    {
        if (role.IsQuestNpc)
        {
            return false;
        }
        else if (role.IsPlayer)
        {
            if (role.Sn == Sn)
            {
                return false;
            }
            else if (World.IsArena())
            {
                return true;
            }
            else if ((World.IsBorder() || World.IsBattleField()) && IsEnemyCamp(this, role))
            {
                return true;
            }
        }
        else if (role.IsMonster)
        {
            if (IsEnemyCamp(this, role))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// The bool is true only when errorCode ends as NONE.
    /// </summary>
    public bool CastOnPlayerTarget(ClientRole role, bool damage, out int errorCode)
    {
        errorCode = ErrorCodes.NONE;
        if (IsDefinitelyEnemy(role))
        {
            if (damage)
            {
                // Self and dead targets return false while errorCode stays NONE, so callers must
                // check the bool rather than the code alone.
                if (Instance.Sn == role.Sn)
                {
                        return false;
                }
                else if (role.StateDead)
                {
                        return false;
                }
                else if (InProtectMode())
                {
                    errorCode = ErrorCodes.CANNOT_ATTACK_PLAYER_FROM_PROTECT_MODE;
                }
                else if (role.InProtectMode())
                {
                    errorCode = ErrorCodes.CANNOT_ATTACK_PLAYER_IN_PROTECT_MODE;
                }
                else if (PvpProtectMode())
                {
                    errorCode = ErrorCodes.CANNOT_ATTACK_PLAYER_FROM_PROTECT_ITEM;
                }
                else if (role.PvpProtectMode())
                {
                    errorCode = ErrorCodes.CANNOT_ATTACK_PLAYER_IN_PROTECT_ITEM;
                }
                else
                {
                    errorCode = ErrorCodes.NONE;
                }
            }
            else
            {
                errorCode = ErrorCodes.SKILL_NEED_FRIENDLY_TARGET;
            }
        }
        else if (damage)
        {
            errorCode = ErrorCodes.SKILL_NEED_ENEMY_TARGET;
        }
        else
        {
            errorCode = ErrorCodes.NONE;
        }
        return (errorCode == ErrorCodes.NONE);
    }
    //==================================================================

    public void UseItemSkillOnTarget(ClientSkill vCS, int itemIndex, int targetSn)
    {
        // The three item-skill requests share bag type and skill index 0. They differ only in
        // target: an sn, nothing (around the user), or an x/z ground point.
        MsgPacket.UseItemSkill usePacket = new MsgPacket.UseItemSkill(BagType.BAG);
        usePacket.SetItemIndex(itemIndex);
        usePacket.SetSkillIndex(0);
        usePacket.SetTargetSn(targetSn);
        usePacket.Send();
        usePacket.Dispose();
    }

    public void UseItemAroundSkill(ClientSkill vCS, int itemIndex)
    {
        MsgPacket.UseItemSkill usePacket = new MsgPacket.UseItemSkill(BagType.BAG);
        usePacket.SetItemIndex(itemIndex);
        usePacket.SetSkillIndex(0);
        usePacket.Send();
        usePacket.Dispose();
    }

    public void UseItemAreaSkill(ClientSkill vCS, int itemIndex, Vector3 position)
    {
        MsgPacket.UseItemSkill usePacket = new MsgPacket.UseItemSkill(BagType.BAG);
        usePacket.SetItemIndex(itemIndex);
        usePacket.SetSkillIndex(0);
        usePacket.SetTargetPosition(position.x, position.z);
        usePacket.Send();
        usePacket.Dispose();
    }

    public void UseSkillOnTarget(ClientSkill vCS, int target_sn)
    {
        MsgPacket.UseSkill usePacket = new MsgPacket.UseSkill();
        // The skill is identified by its slot index, not its refid.
        usePacket.SetSkillIndex(vCS.skillIndex);
        usePacket.SetTargetSn(target_sn);
        usePacket.Send();
        usePacket.Dispose();
    }

    public void UseSkillOnTargetWithPosition(ClientSkill vCS, Vector3 position)
    {
        MsgPacket.UseSkill usePacket = new MsgPacket.UseSkill();
        // Only x and z are sent; the height is dropped.
        Debug.Log(position.ToString() + "***" + RoleObject.mainPlayer.Transform.position.ToString());
        usePacket.SetSkillIndex(vCS.skillIndex);
        usePacket.SetTargetPosition(position.x, position.z);
        usePacket.Send();
        usePacket.Dispose();
    }

    public void UseAroundSkill(ClientSkill vCS)
    {
        MsgPacket.UseSkill usePacket = new MsgPacket.UseSkill();
        usePacket.SetSkillIndex(vCS.skillIndex);
        usePacket.Send();
        usePacket.Dispose();
    }

    public bool CanLearnSkill(int skillId)
    { 
        // Returns true for any id.
        return true;
    }
    public void LearnSkill(int skillId, SkillReference skill)
    {
		MsgPacket.LearnSkill packet = new MsgPacket.LearnSkill();
		// Sends the request only; the learned skill arrives later through OnSkillInfo.
		packet.SetSkillId(skillId);
		packet.Send();
    }
    public int SkillUpgrade(int index, int level)
    {
		MsgPacket.UpgradeSkill packet = new MsgPacket.UpgradeSkill();
        // The index argument is sent as the skill id. The method returns 1 regardless of outcome.
        packet.SetSkillId(index);
        packet.Send();
        return 1;
    }

    public void SkillRepoint()
    {
        MsgPacket.SkillRepoint packet = new MsgPacket.SkillRepoint();
        packet.Send();
    }


	#endregion



	#region SkyBook

	/// <summary>
	/// Applies a sky book message, raises OnSkyChangedEvent for any subid, and clears isEatBook
	/// when the update deleted a book.
	/// </summary>
	private void OnSkyBook(IntPtr ptr)
    {
		// Must be reset before dispatch, because only OnSkyBookUpdate sets it, when a slot is
		// deleted.
		isRemoveBookBack = false;
        int subid = Proto.SkyBook.get_subid(ptr);
        switch (subid)
        {
        case (int)Proto.SkyBook.SubID.SKYBOOK_UPDATE:
        {
            IntPtr skybookUpdateProto = Proto.SkyBook.get_skybook_update(ptr);
            OnSkyBookUpdate(skybookUpdateProto);
        }
            break;
        case (int)Proto.SkyBook.SubID.SKYBOOK_EXCHANGE:
        {
            IntPtr skybookExchangeProto = Proto.SkyBook.get_skybook_exchange(ptr);
            OnSkyBookExchange(skybookExchangeProto);
        }
            break;
        }

        if (OnSkyChangedEvent != null)
            OnSkyChangedEvent();

		if(isRemoveBookBack)
			isEatBook = false;

    }
    /// <summary>
    /// Applies per-slot book changes and records up to three newly added books in savvyBooks. An
    /// unknown type, an out-of-range index, a failed Create or an empty slot after the ref step
    /// returns at once. That leaves the remaining entries unprocessed and skips both refreshes and
    /// DelDuplSavvy.
    /// </summary>
    private void OnSkyBookUpdate(IntPtr ptr)
    {
        int size = Proto.SkyBook.SkyBookUpdate.sky_books_size(ptr);

        bool skyBookStoreChanged = false;
        bool skyBookChanged = false;
		int  savvyBookIdx = 0;
		// savvyBooks must hold at least three entries; this limit matches the cap below.
		for (int i =0; i < 3; i++)
			savvyBooks[i] = null;
        for (int i = 0; i < size; i++)
        {
            IntPtr skybookProto = Proto.SkyBook.SkyBookUpdate.get_sky_books(ptr, i);
            int booktype   = Proto.SkyBook.SkyBookInfo.get_skybook_type(skybookProto);
            int bookindex = Proto.SkyBook.SkyBookInfo.get_skybook_index(skybookProto);


            if (booktype == (int)SkyBookType.STORE)
                skyBookStoreChanged = true;
            if (booktype == (int)SkyBookType.EQUIP)
                skyBookChanged = true;
 
            ClientSkyBook[] skybooks = GetSkyBookListByType(booktype);
            if (skybooks == null)
                return;

            if (bookindex < 0 || bookindex >= skybooks.Length)
                return;

            // A refid on an occupied slot does not replace the book; only exp and level are
            // applied to it.
            if (Proto.SkyBook.SkyBookInfo.has_ref_id(skybookProto))
            {
                int refid = Proto.SkyBook.SkyBookInfo.get_ref_id(skybookProto);
				if(refid == -1)
				{
					skybooks[bookindex] = null;
					isRemoveBookBack = true;
					LOG.Trace("删除天书");
					// Without continue, the null check below would end the whole update at the
					// deleted slot.
					continue;
				}
				else if(skybooks[bookindex] == null)
				{
					ClientSkyBook item = ClientSkyBook.Create(refid);
	                if (item == null)
	                    return;
	                skybooks[bookindex] = item;
					// Example: five new books in one update record only the first three.
					if (savvyBookIdx < 3)
					{
						SavvyBook savvyBook = new SavvyBook();
						savvyBook.num = 1;
						savvyBook.name = item.Prop.Name;
						savvyBook.quality = item.Prop.Quality;
						savvyBooks[savvyBookIdx++] = savvyBook;
					}
				}
            }

            if (skybooks[bookindex] == null)
                return;
            if (Proto.SkyBook.SkyBookInfo.has_exp(skybookProto))
            {
                int exp = Proto.SkyBook.SkyBookInfo.get_exp(skybookProto);
                skybooks[bookindex].exp = exp;
            }
            if (Proto.SkyBook.SkyBookInfo.has_level(skybookProto))
            {
                int level = Proto.SkyBook.SkyBookInfo.get_level(skybookProto);
                skybooks[bookindex].level = (short)level;
            }

        }

        // Each view is refreshed once per message, and only if an entry of that type arrived.
        if (skyBookStoreChanged)
            RefreshSkyBookStore();
        if (skyBookChanged)
            RefreshSkyBook();
		
		DelDuplSavvy();
    }
    /// <summary>
    /// Swaps two slots, which can be in the same list; null slots are swapped too. Both positions
    /// are validated before anything moves, so an invalid exchange changes nothing and refreshes
    /// nothing.
    /// </summary>
    private void OnSkyBookExchange(IntPtr ptr)
    {
        int fromType = Proto.SkyBook.SkyBookExchange.get_from_type(ptr);
        int fromIndex = Proto.SkyBook.SkyBookExchange.get_from_index(ptr);
        int toType = Proto.SkyBook.SkyBookExchange.get_to_type(ptr);
        int toIndex = Proto.SkyBook.SkyBookExchange.get_to_index(ptr);

        ClientSkyBook[] fromSkybooks = GetSkyBookListByType(fromType);
        ClientSkyBook[] toSkybooks = GetSkyBookListByType(toType);

        if (fromSkybooks == null || toSkybooks == null)
            return;

        if (fromIndex < 0 || fromIndex >= fromSkybooks.Length)
            return;
        if (toIndex < 0 || toIndex >= toSkybooks.Length)
            return;
        ClientSkyBook tmpSkyBook = fromSkybooks[fromIndex];
        fromSkybooks[fromIndex] = toSkybooks[toIndex];
        toSkybooks[toIndex] = tmpSkyBook;

        if (fromType == (int)SkyBookType.STORE || toType == (int)SkyBookType.STORE)
            RefreshSkyBookStore();
        if (fromType == (int)SkyBookType.EQUIP || toType == (int)SkyBookType.EQUIP)
            RefreshSkyBook();

    }

    private ClientSkyBook[] GetSkyBookListByType(int type) 
    {
        // Any other type returns null, which callers treat as a reason to abort.
        switch (type)
        {
            case (int)SkyBookType.STORE:
                return skybooks_store_;
            case (int)SkyBookType.EQUIP:
                return skybook_;
        }
        return null;
    }

    /// <summary>
    /// Rebuilds the SkyBook view so entry i mirrors skybook_[i]. SkyBook must be at least as long
    /// as skybook_, with non-null entries. The first pass matters only for entries beyond
    /// skybook_.Length, which it leaves empty.
    /// </summary>
    private void RefreshSkyBook()
    {
        for (int i = 0; i < SkyBook.Length; ++i)
        {
            SkyBook[i].index = i;
            SkyBook[i].skybook = null;
        }
        int skybookIdx = 0;
        int index = 0;
        for (; skybookIdx < skybook_.Length; ++skybookIdx)
        {
            SkyBook[index].index = skybookIdx;
            SkyBook[index].skybook = skybook_[skybookIdx];
            ++index;
        }
    }

    /// <summary>
    /// Loads the equipped books from extension data. Books are placed at the index carried in the
    /// data, so slots may be sparse, and an index outside skybook_ throws. skybooks_store_ is not
    /// touched.
    /// </summary>
    private void SkyBooksReadAll(IntPtr extPtr)
    {
        IntPtr skybookProto = ExtData.get_sky_book(extPtr);

        for (int i = 0; i < skybook_.Length; ++i)
        {
            skybook_[i] = null;
        }

        int size = SkyBookData.books_size(skybookProto);
        for (int i = 0; i < size; ++i)
        {
            int index = SkyBookData.get_index(skybookProto, i);
            IntPtr skybookInfo = SkyBookData.get_books(skybookProto, i);

            skybook_[index] = ClientSkyBook.ReadFromProto(skybookInfo);
        }

        RefreshSkyBook();
        
    }

    #endregion

}
