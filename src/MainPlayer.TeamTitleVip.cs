/*
 * Keeps the local player's client-side copy of storehouse slots, team roster, titles, enter counts
 * and VIP settings. It is fed by server messages and read by UI code through queries and events.
 * Handlers such as OnStorehouse, OnTeam and OnVip read a native message pointer, branch on its
 * sub-id, update private fields and then raise static or instance events so listeners can refresh.
 * ReadAll loads the full player record at login in a fixed order and announces part way through
 * that the data is read. Request methods run local checks that show a prompt and return early on
 * failure, then build a MsgPacket, send it and dispose it at once. VIP values come from scanning
 * the rows of misc reference 6 and matching each row's p1 against a level.
 */
using System;
using UnityEngine;
using static Proto;
using System.Collections.Generic;

#region MainPlayer
internal partial class MainPlayer : ClientRole
{
    /// <summary>
    /// Counts null slots among the first storehouseSize entries. With size 20 and 3 stored items
    /// the result is 17. Slots past storehouseSize are never looked at.
    /// </summary>
    public int StorehouseGetEmptyGrids()
    {
        int nCnt = 0;
        for (int i = 0; i < storehouseSize; ++i)
        {
            if (storeHouseItem_[i] == null)
                nCnt += 1;
        }
        return nCnt;
    }
    /// <summary>
    /// Compares curStoreHosueSize with storehouseSize_ and returns true once it reaches or passes
    /// it. It does not scan the slot array.
    /// </summary>
    public bool CheckStoreHouseFull()
    {
        return  curStoreHosueSize >= storehouseSize_;
    }
    /// <summary>
    /// Hands the native item list to ClientItem.ReadItemArray, which fills storeHouseItem_ and
    /// calls back for each slot it reads, so a storehouse-changed event is raised for each of those
    /// slots.
    /// </summary>
    private void StorehouseReadAll(System.IntPtr obj)
    {
        ClientItem.ReadItemArray(obj, this.storeHouseItem_, delegate(int index, ClientItem item)
        {
            RaiseStorehouseChangedEvent(index, item);
        });
    }

    /// <summary>
    /// Dispatches a storehouse message by its sub-id. Ids not listed in the switch are ignored.
    /// </summary>
    public void OnStorehouse(IntPtr ptr)
    {
        int action = Proto.StoreHouse.get_subid(ptr);
        // success defaults to true, so a message with no success field counts as a success.
        bool success = true;
        LOG.Debug("StoreHouse Action {0}, {1}", action, success);
        if (Proto.StoreHouse.has_success(ptr)) success = Proto.StoreHouse.get_success(ptr);

        switch (action)
        {
            case (int)Proto.SessionID.SendItemListPWD_RESULT:
                // The password result event is raised before storehousePasswordVerified_ changes,
                // so handlers still see the old flag.
                RaiseStoreHousePasswordResult(false, success);
                storehousePasswordVerified_ = success;
                break;
            case ((int)Proto.SessionID.SyncStoreHouseMoney):
                {
                    IntPtr pMoney = StoreHouse.get_sync_money(ptr);
                    // Stores the synced storehouse money, then raises base property change 4 with
                    // the player's own Money value.
                    StoreMoney_ = Proto.Money.get_money(pMoney);
                    RaiseBasePropertyChanged(4, Instance.Money);
                }
                break;
            case (int)Proto.SessionID.SendItemList :
                {
                    IntPtr pItems = StoreHouse.get_item_list(ptr);
                    OnStoreHouseItemList(pItems);
                } break;
        }
    }

    public void StorehouseCheckPassWord()
    {
        // Sends a storehouse item list request and disposes the packet right after Send.
        MsgPacket.GetStoreHouseItemList pw = new MsgPacket.GetStoreHouseItemList();
        pw.Send();
        pw.Dispose();
    }

    public void StoreItem(int index)
    {
        // Sends a request to store the item at index; no local range or fullness check is made
        // before sending.
        MsgPacket.StoreItem pw = new MsgPacket.StoreItem();
        pw.SetItemIndex(index);
        pw.Send();
        pw.Dispose();
    }

    public void FetchItem(int index)
    {
        MsgPacket.FetchItem pw = new MsgPacket.FetchItem();
        pw.SetItemIndex(index);
        pw.Send();
        pw.Dispose();
    }

    void StorehouseProcessOnItemAdd(System.IntPtr ptr)
    {
        Proto.ClientItem item = ClientItem.Create(Proto.C2SItem.AddItem.get_item(ptr));
        int index = Proto.C2SItem.AddItem.get_index(ptr);
        // The slot is overwritten without checking whether it was occupied. index must lie inside
        // storeHouseItem_ or the assignment throws.
        this.storeHouseItem_[index] = item;    // mirror;

        RaiseStorehouseChangedEvent(index, item);
    }

    void StorehouseProcessItemData(System.IntPtr ptr, int logType)
    {
        // Reads the current slot and lets ProcessItemDataChange apply the change of the given
        // type. It writes back whatever that call returns and then notifies, so the slot may end
        // up holding a different object than before.
        int index = Proto.C2SItem.ItemData.get_index(ptr);
        Proto.ClientItem item = this.storeHouseItem_[index];

        Proto.C2SItem.DataType type = Proto.C2SItem.ItemData.get_type(ptr);

        item = ProcessItemDataChange(item, ptr, logType, type);

        this.storeHouseItem_[index] = item;

        RaiseStorehouseChangedEvent(index, item); // notification;
    }

	void OnStoreHouseItemList(System.IntPtr ptr)
    {
        // The flag is set before reading, so handlers of the change events raised during the read
        // already see CheckStoreHouseItemListInit return true.
        storeHouseItemListInit_ = true;
        StorehouseReadAll(ptr);
    }

    public bool CheckStoreHouseItemListInit()
    {
        return storeHouseItemListInit_;
    }

    protected override void OnPropertySync(int type, int value)
    {
        // Handles two property types here and passes all others to the base class. Type 38 goes
        // through the VipGiftCount setter, so it also raises vipAwardEvent; type 49 only sets
        // OfflineArenaRewardCount.
        switch (type)
        {
            case 38:
                this.VipGiftCount = value;
                break;
            case 49:
                this.OfflineArenaRewardCount = value;
                break;
            default:
                base.OnPropertySync(type, value);
                break;
        }
    }
    // Team
    static void RaiseTeamMemberAddedEvent(TeamMember role)
    {
        // Fires the specific added event first, then the general TeamMemberChanged. Each is
        // skipped when it has no listeners.
        if (TeamMemberAdded != null)
        {
            TeamMemberAdded(role);
        }
        if (TeamMemberChanged != null)
        {
            TeamMemberChanged();
        }
    }

    private static void RaiseTeamMemberRemovedEvent(TeamMember member)
    {
        // Raises TeamMemberLeft, then TeamMemberChanged. member may be null, since OnTeamLeave
        // passes null when the player itself leaves.
        if (TeamMemberLeft != null)
            TeamMemberLeft(member);

        if (TeamMemberChanged != null)
        {
            TeamMemberChanged();
        }
    }
    private static void RaiseTeamCaptainChangedEvent(int Sn)
    {
        // Only TeamCaptainChanged is raised; TeamMemberChanged listeners are not told of a captain
        // change.
        if (TeamCaptainChanged != null)
        {
            TeamCaptainChanged(Sn);
        }
    }

    private static void RaiseTeamDismissedEvent()    // static means no use any member data;
    {
        if (TeamDismissed != null)
        {
            TeamDismissed();
        }
        if (TeamMemberChanged != null)
        {
            TeamMemberChanged();
        }
    }

    private static void RaiseTeamMemberDataChangedEvent(TeamMember member)
    {
        // Raises only TeamMemberDataChanged; roster listeners on TeamMemberChanged are not
        // notified of data updates.
        if (TeamMemberDataChanged != null)
        {
            TeamMemberDataChanged(member);
        }
    }


    public void OnTeam(IntPtr ptr)
    {
        // Routes a team message by sub-id to the matching handler, passing the sub-message pointer
        // taken out for that case. Unknown ids do nothing.
        int action = Proto.Team.get_subid(ptr);

        LOG.Debug("OnTeam:{0}", action);
        switch (action)
        {
            case (int)Proto.SessionID.TeamMessage_WholeTeam:
                OnTeamWholeTeam(Proto.Team.get_team_info(ptr));
                break;
            case (int)Proto.SessionID.TeamMessage_UpdateMemberInfo:
                OnTeamMemberInfo(Proto.Team.get_update_member_info(ptr));
                break;
            case (int)Proto.SessionID.TeamMessage_MemberOnline:
                OnTeamMemberOnline(Proto.Team.get_member_online(ptr));
                break;
            case (int)Proto.SessionID.TeamMessage_MemberOffline:
                OnTeamMemberOffline(Proto.Team.get_member_offline(ptr));
                break;
            case (int)Proto.SessionID.TeamMessage_Quit_OR_Kickoff:
                OnTeamLeave(Proto.Team.get_leave_result(ptr));
                break;
            case (int)Proto.SessionID.TeamMessage_ChangeCaptain :
                OnTeamChangeCaptain(Proto.Team.get_change_captain(ptr));
                break;
            case (int)Proto.SessionID.TeamMessage_Dismiss:
                OnTeamDisMiss(Proto.Team.get_dismiss(ptr));
                break;
            case (int)Proto.SessionID.TeamMessage_AddNewMember:
                OnTeamAddMember(Proto.Team.get_add_member(ptr));
                break;
        }
    }

    //离队消息
    private void OnTeamLeave(System.IntPtr ptr)
    {
        TeamMember leaveMember = null;
        int sn = Proto.Team.Leave.get_sn(ptr);
        Proto.Team.LeaveType type = Proto.Team.Leave.get_type(ptr);
        LOG.Trace("Team leave type:{0}", type);
        // When the leaving sn is the player's own, the whole team state is reset and leaveMember
        // stays null. Otherwise the member is looked up before removal so the event can still
        // carry it; it is null if the sn was not in the list.
        if (sn == Sn)
        {
            ResetTeamInfo();
        }
        else
        {
            leaveMember = GetTeamMember(sn);
            RemoveTeamMember(sn);
        }
        RaiseTeamMemberRemovedEvent(leaveMember);
    }

    //换队长
    private void OnTeamChangeCaptain(System.IntPtr ptr)
    {
        // Stores the new captain sn before raising the event, so handlers calling IsTeamCaptain
        // already see the new captain.
        int captain = Proto.SN.get_sn(ptr);
        SetCaptainSN(captain);
        RaiseTeamCaptainChangedEvent(captain);
    }

    //解散队伍
    private void OnTeamDisMiss(System.IntPtr ptr)
    {
        // Clears team id, captain and roster before raising the dismiss event, so handlers see an
        // empty team. The message body is not read.
        ResetTeamInfo();
        RaiseTeamDismissedEvent();
    }

    //收到初始化队伍信息
    private void OnTeamWholeTeam(System.IntPtr ptr)
    {
        // Loads the full team: id and captain first, then online members, then offline members.
        // TeamMemberChanged is raised once after all are added, not once per member.
        teamID_ = Proto.Team.TeamInfo.get_teamid(ptr);
        SetCaptainSN(Proto.Team.TeamInfo.get_captain_sn(ptr));

        int MembersCount = Proto.Team.TeamInfo.online_member_size(ptr);
        int offlineMemberCount = Proto.Team.TeamInfo.offline_member_size(ptr);
        
        //初始化队员信息
        for (int i = 0; i < MembersCount; ++i)
        {
            TeamMember member = TeamMember.Create(Proto.Team.TeamInfo.get_online_member(ptr, i));
            // The player's own online entry is skipped, so the stored members are the others.
            // IsInTeam and GetMemberCount depend on that.
            if (member.Sn == Sn)
                continue;

            member.online = true;
            AddTeamMember(member);
        }

        for (int i = 0; i < offlineMemberCount; ++i)
        {
            // Offline entries carry only sn, name and occupation, so the member is built by hand
            // instead of through TeamMember.Create. The offline list is not filtered for the
            // player's own sn.
            TeamMember member = new TeamMember();
            IntPtr pOfflineMember = Proto.Team.TeamInfo.get_offline_member(ptr, i);
            member.Sn = Proto.Team.OfflineMemberInfo.get_sn(pOfflineMember);
            member.Name = Proto.Team.OfflineMemberInfo.get_name(pOfflineMember);
            member.Occupation = Proto.Team.OfflineMemberInfo.get_occupation(pOfflineMember);
            member.online = false;
            AddTeamMember(member);
        }

        LOG.Trace("OnWholeTeam");
        if (TeamMemberChanged != null)
        {
            TeamMemberChanged();
        }
    }

    //添加新队友
    private void OnTeamAddMember(IntPtr ptr)
    {
    }

    //队友下线
    private void OnTeamMemberOffline(System.IntPtr ptr)
    {
        int memberSn = Proto.SN.get_sn(ptr);
        TeamMember leaveMember = GetTeamMember(memberSn);
        if (null != leaveMember)
        {
            leaveMember.online = false;
        }
        // The offline event fires even when the sn is unknown, in which case listeners receive
        // null.
        if (TeamMemberOffline != null)
            TeamMemberOffline(leaveMember);
    }

    //队友上线
    private void OnTeamMemberOnline(System.IntPtr ptr)
    {
        int membersn = Proto.Team.MemberCurrentInfo.get_sn(ptr);
        TeamMember onlineMember = GetTeamMember(membersn);

        // An unknown sn returns early, so no online event is raised for it. For a known member,
        // UpdateMemberData reads the same message pointer again to refresh its data.
        if (onlineMember == null)
            return;

        onlineMember.online = true;

        if (null != onlineMember)
        {
            onlineMember.UpdateMemberData(ptr);
        }

        if (TeamMemberOnline != null)
            TeamMemberOnline(onlineMember);
    }

    //队员经验掉落
    private void OnTeamMemberInfo(IntPtr ptr)
    {
        // Applies each entry of a batch update in turn. The player's own sn is skipped, known
        // members are refreshed and raise a data-changed event one by one, and unknown sns are
        // only logged.
        int cnt = Proto.Team.UpdateMemberInfo.info_size(ptr);
        for (int i = 0; i < cnt; i++)
        {
            System.IntPtr pMemberInfo = Proto.Team.UpdateMemberInfo.get_info(ptr, i);
            int sn = Proto.Team.MemberCurrentInfo.get_sn(pMemberInfo);
            if (sn == Sn)
            {
                continue;
            }

            TeamMember member = GetTeamMember(sn);
            if (member != null)
            {
                member.UpdateMemberData(pMemberInfo);
                RaiseTeamMemberDataChangedEvent(member);
            }
            else
            {
                LOG.Debug("error, sn为:{0}的队友不在队伍列表里", sn);
            }
        }
    }

    //---------Team------------
    public int teamID { get { return teamID_; } }

    public bool IsTeamCaptain()
    {
        // Compares the stored captain sn with the player's sn. After ResetTeamInfo the captain is
        // -1, so this is false for any sn other than -1.
        return captainSN_ == Sn;
    }
    public bool IsTeamCaptain(ClientRole role)
    {
        return captainSN_ == role.Sn;
    }

    private void SetCaptainSN(int Sn)
    {
        captainSN_ = Sn;
    }

    public bool IsInTeam()
    {
        // True only when at least one other member is stored. The player's own online entry is
        // never added, so a team holding only the player reads as not in a team.
        return teamMembers_.Count > 0;
    }

    private void ResetTeamInfo()
    {
        // -1 marks no team for both the id and the captain.
        teamID_ = -1;
        SetCaptainSN(-1);
        teamMembers_.Clear();
    }

    // for team member interface

    public int GetMemberCount()
    {
        return teamMembers_.Count;
    }

    public bool IsTeamFull()
    {
        // Uses equality, so the roster counts as full only when its count matches the constant
        // exactly.
        return (int)DBConst.DB_MAX_TEAM_MEMBER_COUNT == teamMembers_.Count;
    }

    public TeamMember GetTeamMember(int roleSN)
    {
        // Linear search returning the first member whose Sn matches, or null.
        for (short i = 0; i < teamMembers_.Count; ++i)
        {
            if (roleSN == teamMembers_[i].Sn)
            {
                return teamMembers_[i];
            }
        }

        return null;
    }

    public TeamMember GetTeamMember(string roleName)
    {
        // Matches with string equality, so the comparison is case-sensitive. Returns the first
        // match, or null.
        for (short i = 0; i < teamMembers_.Count; ++i)
        {
            if (roleName == teamMembers_[i].Name)
            {
                return teamMembers_[i];
            }
        }

        return null;
    }

    public TeamMember GetTeamMemberByIndex(int index)
    {
        // Only the upper bound is checked; an index at or past Count returns null.
        if (index >= teamMembers_.Count)
            return null;
        return teamMembers_[index];
    }

    public List<TeamMember> GetAllTeamMember()
    {
        // Returns a new list holding the same member references. Adding to or removing from it
        // leaves teamMembers_ unchanged, while edits to a member are shared.
        List<TeamMember> ret = new List<TeamMember>(teamMembers_.Count);

        for (short i = 0; i < teamMembers_.Count; ++i)
        {
            ret.Add(teamMembers_[i]);
        }

        return ret;
    }

    public void AddTeamMember(TeamMember member)
    {
        // No duplicate check is made. Adding the same Sn twice stores two entries, and lookups
        // then return the first.
        teamMembers_.Add(member);
    }

    public void RemoveTeamMember(int roleSN)
    {
        // Removes only the first entry with that Sn; an unknown Sn leaves the roster unchanged.
        for (int i = 0; i < teamMembers_.Count; ++i)
        {
            if (teamMembers_[i].Sn == roleSN)
            {
                teamMembers_.RemoveAt(i);
                break;
            }
        }
    }

    public bool IsTeamMember(string roleName)
    {
        return null != GetTeamMember(roleName);
    }

    public bool IsTeamMember(int roleSN)
    {
        return null != GetTeamMember(roleSN);
    }

    public delegate void ForeachTeamMemberFunc(TeamMember role);
    public delegate void ForeachTeamMemberFunc2(TeamMember role, int ix);


    // only work for server side moving roles;
    public void ForeachTeamMember(ForeachTeamMemberFunc func)
    {
        // Calls func once per stored member, in list order.
        foreach (var role in teamMembers_)
        {
            func(role);
        }
    }

    public void ForeachTeamMember(ForeachTeamMemberFunc2 func)
    {
        // Works like the other overload, but logs each call and passes the member's position in
        // teamMembers_ as the second argument.
        for (int i = 0; i < teamMembers_.Count; ++i)
        {
            LOG.Debug("ForeachTeamMemberFunc2,{0},{1},{2},{3}", teamMembers_[i].Name, teamMembers_[i].Sn, i, teamMembers_.Count);
           func(teamMembers_[i], i); 
        }
    }

    public int VipGiftCount
    {
        // Every set raises vipAwardEvent, even when the value does not change. VipRead writes
        // vip_gift_cnt directly and so raises nothing.
        set {
            vip_gift_cnt = value;
            if (vipAwardEvent != null)
            {
                vipAwardEvent();
            }
        }
        get {
            return vip_gift_cnt;
        }
    }
    public int mail_unreadcount
    {
        get;
        set;
    }
    public bool isRequestedDglist
    {
        get { return isRequestedDglist_; }
        set { isRequestedDglist_ = value; }
    }

    public MailBoxCacheList mailBoxCache 
    {
        get { return mailBoxCache_; }
    }
    public MailCacheList MailCache
    {
        get { return this.mailCache_; }
    }

    private void RaiseAllDataReadEvent()
    {
        // Raised by ReadAll; does nothing when there are no listeners.
        if (OnEventAllDataRead != null)
        {
            OnEventAllDataRead();
        }
    }


    public static void Create()
    {
        // Replaces the singleton with a fresh MainPlayer; Instance returns null until this has
        // run.
        instance_ = new MainPlayer();
    }

    public static MainPlayer Instance
    {
        get { return instance_; }
    }

    //End! Common
    public override ClientRole.RoleType GetRoleType()
    {
        return ClientRole.RoleType.MainPlayer;
    }

    public override string GameObjectName
    {
        // Builds the scene object name from the serial number, so Sn 1024 gives me_1024.
        get { return "me_" + Sn.ToString(); }
    }

    public void ReadAll(IntPtr ptr)
    {
        // Identity fields come first, then the base block through ReadBase and UpdateRoleDefine.
        // Bag size, storehouse size and storehouse money are taken from the same base block before
        // any item array is read.
        Sn = Proto.DBPlayer.get_sn(ptr);
        Name = Proto.DBPlayer.get_name(ptr);
        Account = Proto.DBPlayer.get_account(ptr);
        Apprid = Proto.DBPlayer.get_apprid(ptr);
        amount_ = Proto.DBPlayer.get_amount(ptr);
        roleCreateTime = Proto.DBPlayer.get_create_time(ptr);

        IntPtr pBase = Proto.DBPlayer.get_base(ptr);
        ReadBase(pBase);

        UpdateRoleDefine();

        bagSize = PlayerBase.get_bag_size(pBase);
        storehouseSize = PlayerBase.get_storehouse_size(pBase);
        StoreMoney_ = PlayerBase.get_storehouse_money(pBase);

        IntPtr pItems = Proto.DBPlayer.get_item(ptr);
        BagReadAll(pItems);

        IntPtr pEquips = Proto.DBPlayer.get_equip(ptr);
        EquipReadAll(pEquips);

        IntPtr pStorehouse = Proto.DBPlayer.get_storehouse(ptr);
        StorehouseReadAll(pStorehouse);

        IntPtr pSkills = Proto.DBPlayer.get_skill(ptr);
        SkillReadAll(pSkills);

        IntPtr pBuffs = Proto.DBPlayer.get_buff(ptr);
        BuffReadAll(pBuffs);

        IntPtr pCurrentQuests = Proto.DBPlayer.get_quest(ptr);
        ReadQuestList(pCurrentQuests);

        // The quest pointer is read twice: once for the current quest list and once for completed
        // quest counts.
        this.completedQuestList_.ReadFromProto(pCurrentQuests);

        IntPtr pExtData = Proto.DBPlayer.get_ext(ptr);
        ReadExtData(pExtData);

        IntPtr pSouls = Proto.DBPlayer.get_soul(ptr);
        SoulReadAll(pSouls);

        // This event fires before stars and the horse are read, so its handlers see those parts as
        // they were before this call.
        this.RaiseAllDataReadEvent();//全部数据初始化完毕
        this.OnPlayerPropertyChanged(Quest.PlayerProperty.All, true);

        IntPtr pStars = Proto.DBPlayer.get_stars(ptr);
        StarsReadAll(pStars);

        // The horse block is optional and read only when present; without it, horse data is not
        // touched.
        if (Proto.DBPlayer.has_horse(ptr))
        {
            IntPtr pHorse = Proto.DBPlayer.get_horse(ptr);
            HorseRead(pHorse);
        }
    }

    public override void ReadBase(IntPtr ptr)
    {
        // Copies each base field from the protocol block into the role's properties. The
        // protocol's y coordinate is stored in Z, matching the client's X and Z ground plane.
        Occupation = Proto.PlayerBase.get_occupation(ptr);
        Level = Proto.PlayerBase.get_level(ptr);
        Exp = Proto.PlayerBase.get_exp(ptr);
        Money = Proto.PlayerBase.get_money(ptr);
        Camp = Proto.PlayerBase.get_camp(ptr);
        Movedata = Proto.PlayerBase.get_movedata(ptr);
        Hp = Proto.PlayerBase.get_hp(ptr);
        X = Proto.PlayerBase.get_x(ptr);
        Z = Proto.PlayerBase.get_y(ptr);
        SkillPoint = Proto.PlayerBase.get_skillpoint(ptr);
        SkillPoint_Append = Proto.PlayerBase.get_skillpoint_append(ptr);
        LastLoginTime = Proto.PlayerBase.get_last_login_time(ptr);

        title = Proto.PlayerBase.get_title(ptr);
        Honor = Proto.PlayerBase.get_honour(ptr);
        FightValue = Proto.PlayerBase.get_fight_value(ptr);
        official_position = Proto.PlayerBase.get_official_position(ptr);
        vipLevel = Proto.PlayerBase.get_vip_level(ptr);
        vipValue = Proto.PlayerBase.get_vip_value(ptr);
        military_orders = Proto.PlayerBase.get_military_orders(ptr);
        military_orders_buy_count = Proto.PlayerBase.get_military_orders_buy_count(ptr);
        curEmperorlevel = Proto.PlayerBase.get_emperor_level(ptr);
        curEmperorQuestID = Proto.PlayerBase.get_emperor_quest(ptr);
        curEmperorTimes = Proto.PlayerBase.get_emperor_times_(ptr);
        curRefreshEmperorQuestTimes = Proto.PlayerBase.get_emperor_refresh_times(ptr);
        AccumulatePay = Proto.PlayerBase.get_accumulate_pay(ptr);
        AccumulateConsume = Proto.PlayerBase.get_accumulate_cost(ptr);
        TLAccumulatePay = Proto.PlayerBase.get_tl_accumulate_pay(ptr);
    }

    public void OnEnterWorld(IntPtr ptr)
    {
        // Sets the world map from the message, then position and move data. As in ReadBase, the
        // message's y becomes Z.
        SetRoleMap(Proto.World.AddDone.get_world_ref(ptr), Proto.World.AddDone.get_world_sn(ptr));
        X = Proto.World.AddDone.get_x(ptr);
        Z = Proto.World.AddDone.get_y(ptr);
        Movedata = Proto.World.AddDone.get_movedata(ptr);
    }

    //End! ReadAll

    void ReadQuestList(IntPtr obj)
    {
        currentQuestList_.Read(this, obj);
    }

    #region Action
    /// <summary>
    /// 判断当前是否能移动；
    /// </summary>
    /// <returns></returns>
    public bool CanActionNow_Move()
    {
        // Each CanActionNow check tests one mask against MutexState and allows the action only
        // when those bits are clear. For example, when MutexState has the Punishment bit set,
        // moving is refused.
        return (MutexState & (int)MutexState_Mask.Punishment) == 0;
    }

    public bool CanActionNow_Mail()
    {
        return (MutexState & (int)MutexState_Mask.QuestChat) == 0; 
    }

    public bool CanActionNow_Quest()
    {
        return (MutexState & (int)MutexState_Mask.PracticeMode) == 0;
    }

    /// <summary>
    /// 判断当前是否可以进行装备操作。
    /// </summary>
    /// <returns>bool, 是否可以进行装备操作。</returns>
    public bool CanActionNow_ItemMisc()
    {
        return (MutexState & (int)MutexState_Mask.Stiff) == 0;
    }

    public bool CanActionNow_Cast()
    {
        // Tests against the All mask, so any bit set in that mask blocks casting.
        return (MutexState & (int)MutexState_Mask.All) == 0;
    }

    public bool CanActionNow_Stall()
    {
        return (MutexState & (int)MutexState_Mask.Silence) == 0;
    }

    public bool CanActionNow_IB()
    {
        return (MutexState & (int)MutexState_Mask.KickBall) == 0;
    }

    public bool CanActionNow_Skill()
    {
        return (MutexState & (int)MutexState_Mask.Dizzy) == 0;
    }

    public bool CanActionNow_Team()
    {
        // Team actions never depend on MutexState.
        return true;    // teaming do not need to mutex;
    }

    public bool CanActionNow_Dungeon()
    {
        return (MutexState & (int)MutexState_Mask.InPackage) == 0;
    }

    public bool CanActionNow_Equip()
    {
        return (MutexState & (int)MutexState_Mask.Tame) == 0;
    }

    public bool CanActionNow_NpcChat()
    {
        return (MutexState & (int)MutexState_Mask.Choping) == 0;
    }

    public bool CanActionNow_P2PTrade()
    {
        return (MutexState & (int)MutexState_Mask.WuXin) == 0;
    }

    #endregion

    public void SelectNearestEnemy()
    {
    }

    #region Quest process

    public int GetQuestCompleteCount(QuestReference qr)
    {
        // A null quest reference counts as never completed.
        if (qr == null)
        {
            return 0;
        }  
        return this.completedQuestList_.GetCompleteCount(qr);
    }

    public bool CanAcceptAgain(QuestReference qr)
    {
        // Passes straight to completedQuestList_ with no null guard of its own.
        return this.completedQuestList_.CanAccept(qr);
    }

    #endregion

    public bool GetDungonMilitrayOrders(int mapID, out int needMilitrayOrders, out int curMilitrayOrders)
    {
        // Both outputs are zeroed first, so they hold 0 when the map id is unknown and false is
        // returned.
        needMilitrayOrders = 0;
        curMilitrayOrders = 0;
        MapReference mr = Global.mapr_mgr.GetReference(mapID);
        if (mr == null)
        {
            return false;
        }
        needMilitrayOrders = mr.MilitaryOrderPay;
        curMilitrayOrders = this.military_orders;
        return true;
    }

    public bool CheckDungonMilitrayOrders(int mapID)
    {
        // False for an unknown map or when current orders are below the map's MilitaryOrderPay;
        // equal counts pass.
        MapReference mr = Global.mapr_mgr.GetReference(mapID);
        if (mr == null)
        {
            return false;
        }
        if (instance_.military_orders < mr.MilitaryOrderPay)
        {
            return false;
        }
        return true;
    }

    public int SupplyMilitrayOrdersCheck()
    {
        // Checks run in a fixed order and the first failure wins: orders at the cap, then
        // purchases used up, then too little amount. With DayMaxBuy 5 and a VIP extra of 2, a buy
        // count of 7 returns MILITARY_BUY_IS_MAX.
        if (this.military_orders >= Global.config.military_order_config.MaxOrders)
        {
            return ErrorCodes.MILITARY_IS_MAX;
        }
        if (this.military_orders_buy_count >= Global.config.military_order_config.DayMaxBuy + this.getMilitrayOrdersExtBuy())
        {
            return ErrorCodes.MILITARY_BUY_IS_MAX;
        }
        if (this.amount < Global.config.military_order_config.AmountPrice)
        {
            return ErrorCodes.AMOUNT_IS_NOT_ENOUGH;
        }
        return ErrorCodes.NONE;
    }

    public void SupplyMilitrayOrders()
    {
        // Sends the purchase request without running SupplyMilitrayOrdersCheck itself.
        MsgPacket.SupplyMilitrayOrders sm = new MsgPacket.SupplyMilitrayOrders();
        sm.Send();
        sm.Dispose();
    }

    // 各个副本、活动的进入次数
    public void EnterCountReadAll(System.IntPtr obj)
    {
        // All four maps are cleared first, so the message fully replaces earlier counts. Each
        // entry is then filed by type 1 to 4, and entries of any other type are dropped.
        dungeonEnterCount_.Clear();
        actEnterCount_.Clear();
        SoulTempleEnterCount_.Clear();
        ProvenderCount_.Clear();

        int count = (int)ExtData.enter_count_size(obj);
        for (int i = 0; i < count; ++i)
        {
            IntPtr pEnterCount = ExtData.get_enter_count( obj, i );

            int type = EnterCount.get_type(pEnterCount);
            int id = EnterCount.get_id(pEnterCount);
            int ent_count = EnterCount.get_count(pEnterCount);

            if (type == 1)
            {
                this.dungeonEnterCount_.Add(id, ent_count);
            }
            else if (type == 2)
            {
                this.actEnterCount_.Add(id, ent_count);
            }
            else if (type == 3)
            {
                this.SoulTempleEnterCount_.Add(id, ent_count);
            }
            else if (type == 4)
            {
                this.ProvenderCount_.Add(id, ent_count);
            }
        }
    }

    public int GetProvenderEnterCount(int id)
    {
        int enterCount = 0;
        // An id with no stored entry gives 0.
        if (this.ProvenderCount_.TryGetValue(id, out enterCount))
        {
            return enterCount;
        }

        return 0;
    }

    //------Title------------//
    private void GotOrLose(bool isGot, int tid)
    {
        // Both the add and remove paths report through this one event, with isGot telling them
        // apart.
        if (OnTitleGotOrLoseEvent != null)
        {
            OnTitleGotOrLoseEvent(isGot, tid);
        }
    }

    protected void TitleReadAll(IntPtr extObj)
    {
        // Clears and rebuilds titles from the extension data. Entries for which Title.Create
        // returns null are left out.
        this.titles.Clear();
        IntPtr pInPtr = Proto.ExtData.get_title_data(extObj);
        int titlesCount = Proto.TitleData.titles_size(pInPtr);
        for (int i = 0; i < titlesCount; ++i)
        {
            IntPtr pTitle = Proto.TitleData.get_titles(pInPtr, i);
            int tid = Proto.Title.get_title_id(pTitle);
            int nTimeLimit = Proto.Title.get_time_limit(pTitle);
            Title title = Title.Create(tid, nTimeLimit);
            if (title != null)
            {
                this.titles.Add(tid, title);
            }
        }
    }

    public void OnAddTitle(System.IntPtr obj)
    {
        LOG.Trace("收到添加称号消息");
        int tid = Proto.Title.get_title_id(obj);
        int nTimeLimit = Proto.Title.get_time_limit(obj);
        Title title = Title.Create(tid, nTimeLimit);
        // The got event below fires even when Title.Create returns null and nothing is stored.
        // Listeners may then get an id that HasTitle reports as missing.
        if (title != null)
        {
            this.titles.Add(tid, title);
        }
        GotOrLose(true, tid);
    }

    public void OnRemoveTitle(System.IntPtr obj)
    {
        LOG.Trace("收到减少称号消息");
        // The removed id comes through the SN message, and the lose event fires whether or not the
        // title was held.
        int tid = Proto.SN.get_sn(obj);
        this.titles.Remove(tid);
        GotOrLose(false, tid);
    }

    public bool HasTitle(int tid)
    {
        return this.titles.ContainsKey(tid);
    }

    public Title GetTitle(int tid)
    {
        Title title;
        if (this.titles.TryGetValue(tid, out title))
        {
            return title;
        }
        return null;
    }

    public void EquipTitle(int tid)
    {
        // Sends the chosen title id; UnEquipTitle sends 0 through the same packet.
        MsgPacket.EquipTitle t = new MsgPacket.EquipTitle();
        t.SetTitle(tid);
        t.Send();
        t.Dispose();
    }

    public void UnEquipTitle()
    {
        MsgPacket.EquipTitle t = new MsgPacket.EquipTitle();
        t.SetTitle(0);
        t.Send();
        t.Dispose();
    }

    public void VipRead(System.IntPtr obj)
    {
        // Writes the field directly instead of through VipGiftCount, so no vipAwardEvent fires
        // during load.
        this.vip_gift_cnt = Proto.ExtData.get_vip_gift_cnt(obj);
    }

    public int GetVipMaxValue()
    {
        // Passes vipLevel explicitly, which skips the IsVip check inside GetVipParam. It returns
        // p2 of the row whose p1 equals the current level.
        return GetVipParam(2, this.vipLevel);
    }

    public int MaxVipLevel
    {
        get
        {
            // The highest level is the row count minus one, so 11 rows give MaxVipLevel 10. A
            // missing config gives 0.
            MiscReference misc = Global.misc_mgr.GetMiscReference(6);
            if (misc == null)
            {
                return 0;
            }
            return misc.misc_conf.Length - 1;
        }
    }

    private int GetVipParam(int nIndex, int level = -1)
    {
        // Level -1 means use the player's own level, and returns 0 for a non-VIP. The scan takes
        // the first row whose p1 equals the level and returns field p1 to p11 chosen by nIndex. A
        // missing config, no matching row or an nIndex outside 1 to 11 all end in 0.
        if (level == -1)
        {
            if (!IsVip())
            {
                return 0;
            }
            level = this.vipLevel;
        }
        MiscReference misc = Global.misc_mgr.GetMiscReference(6);
        if (misc == null)
        {
            return 0;
        }
        for (int i = 0; i < misc.misc_conf.Length; ++i)
        {
            MiscConfig miscConfig = misc.misc_conf[i];
            if (miscConfig.p1 != level)
            {
                continue;
            }
            switch (nIndex)
            {
                case 1:
                    return miscConfig.p1;
                case 2:
                    return miscConfig.p2;
                case 3:
                    return miscConfig.p3;
                case 4:
                    return miscConfig.p4;
                case 5:
                    return miscConfig.p5;
                case 6:
                    return miscConfig.p6;
                case 7:
                    return miscConfig.p7;
                case 8:
                    return miscConfig.p8;
                case 9:
                    return miscConfig.p9;
                case 10:
                    return miscConfig.p10;
                case 11:
                    return miscConfig.p11;
            }
        }
        return 0;
    }

    public string GetVipComment(int level)
    {
        // Returns p13 of the first row whose p1 equals level, or an empty string when the config
        // or the row is missing.
        MiscReference misc = Global.misc_mgr.GetMiscReference(6);
        if (misc == null)
        {
            return string.Empty;
        }
        for (int i = 0; i < misc.misc_conf.Length; ++i)
        {
            MiscConfig miscConfig = misc.misc_conf[i];
            if (miscConfig.p1 != level)
            {
                continue;
            }
            return miscConfig.p13;
        }
        return string.Empty;
    }

    public int NextVipAmountCost(out int hour)
    {
        // 每级所需经验都是一样的
        int singlecost = MiscVipConfProxy.GetLevelUpAmountCost(out hour);

        // The value gap is divided by 10 to get a step count, with at least one step. With a max
        // value of 100 and vipValue 35, diff is 65, giving 6 steps: the cost is 6 times the single
        // cost and hour is 6 times the base hours. A diff under 10, or a negative one, still gives
        // 1 step.
        int diff = GetVipMaxValue() - vipValue;
        int maxTimes = diff / 10;
        maxTimes = maxTimes <= 0 ? 1 : maxTimes;
        int maxcost = maxTimes * singlecost;
        hour = maxTimes * hour;
        return maxcost;
    }

    /// <summary>
    /// 是否还存在下一级
    /// </summary>
    /// <param name="cur_level"></param>
    /// <returns></returns>
    public bool HasNextVipLevel(int cur_level)
    {
        // Level 0 or below always has a next level; at or past MaxVipLevel there is none. In
        // between, NextVipLevel returns the level plus one, so with 11 rows level 9 gives true and
        // level 10 gives false.
        if (cur_level <= 0)
        {
            return true;
        }
        if (cur_level >= MaxVipLevel)
        {
            return false;
        }
        return NextVipLevel(cur_level) > cur_level;
    }

    /// <summary>
    /// 获得下一级VIP
    /// </summary>
    /// <param name="cur_level"></param>
    /// <returns></returns>
    public int NextVipLevel(int cur_level)
    {
        // NextVipLevel returns the level unchanged when the config is missing, when the level is
        // below 0, or when the level is at or past the row count. Otherwise it returns the level
        // plus one (a player with no VIP level reaches VIP1).
        MiscReference misc = Global.misc_mgr.GetMiscReference(6);
        if (misc == null || cur_level < 0 || cur_level >= misc.misc_conf.Length)
        {
            return cur_level;
        }
        return cur_level + 1; 
    }

    public void OnVip(System.IntPtr ptr)
    {
        int subAction = Proto.Vip.get_subid(ptr);
        // Only the item-used sub-id is handled; other VIP messages are ignored.
        switch (subAction)
        {
             case (int)Proto.SessionID.ItemIsUsed:
                 OnVipCardUsed(Proto.Vip.get_use_item_result(ptr));
                 break;
        }
    }

    public void OnVipCardUsed(System.IntPtr ptr)
    {
         int itemRefId = Proto.Vip.VipItemUseResult.get_item_id(ptr);
         // The item name is looked up only when a listener exists, and an unknown item id raises
         // nothing.
         if (vipCardUseEvent != null)
         {
             ItemReference refItem = Global.item_mgr.GetReference(itemRefId);
             if (refItem == null)
             {
                 return;
             }
             string itemName = refItem.Name;
             vipCardUseEvent(itemName);
         }
    }
    public void OnHourTip(IntPtr ptr)
    {

    }

    //请求领取Vip每日奖励
    public void RequestVipDayReward()
    {
        // Non-VIP players send nothing and see no prompt.
        if (!IsVip())
        {
            return;
        }
        // Rewards are looked up by vipLevel minus one, so VIP1 uses entry 0.
        VipReward vipReward = MiscVipConfProxy.GetVipDayReward(this.vipLevel - 1);
        if (vipReward == null)
        {
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.VIP_NO_FIND_AWARD_CONFIG), this.vipLevel),
                                    false, 0, maxlevelGift, 1.5f);
            return;
        }

        // When the reward lists items, all of them must fit in the bag together before the request
        // is sent. A reward without items skips this check.
        if (vipReward.items != null)
        {
            List<ItemCheck> itemList = new List<ItemCheck>();
            for (int i = 0; i < vipReward.items.Length; ++i)
            {
                ItemCheck item;
                item.itemRef = vipReward.items[i].id;
                item.itemCnt = vipReward.items[i].count;
                itemList.Add(item);
            }

            if (!HasEmptyPosInBag(itemList))
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.NO_ENOUGH_BAG_POS),
                                        false, 0, maxlevelGift, 1.5f); 
                return;
            }
        }

        MsgPacket.RequestVipDayReward pw = new MsgPacket.RequestVipDayReward();
        pw.Send();
        pw.Dispose();
    }

    //vip提升我只提升一级
    public void AmountVipLevelUp()
    {
        // Checks the level cap first, then whether the amount covers the cost from
        // NextVipAmountCost; the hour output is not used here. Either failure shows a prompt and
        // sends nothing.
        if (!this.HasNextVipLevel(this.vipLevel))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.VIP_LEVEL_MAX),
                                        false, 0, maxlevelGift, 1.5f); 
            return;
        }
        int hour;
        int amountCost = NextVipAmountCost(out hour);
        if (!AmountIsEnough(amountCost))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.NO_ENOUGH_GOLD),
                                        false, 0, maxlevelGift, 1.5f); 
            return;
        }
        MsgPacket.AmountVipLevelUp pw = new MsgPacket.AmountVipLevelUp();
        pw.Send();
        pw.Dispose();
    }

    //使用一键激活Vip卡
    public void QuickGetVipCard(int cardType)
    {
        // Checks the config, the cardType range and the card entry in turn, each failing with the
        // same prompt. The card's amount is then checked before the request is sent.
        if (Global.config.vip_cards_config == null)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.VIP_NO_FIND_CONFIG),
                                    false, 0, maxlevelGift, 1.5f); 
            return;
        }
        if (cardType < 0 || cardType >= Global.config.vip_cards_config.cards.Length)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.VIP_NO_FIND_CONFIG),
                                    false, 0, maxlevelGift, 1.5f); 
            return;
        }

        QuickVipCard vipCard = Global.config.vip_cards_config.cards[cardType];
        if (vipCard == null)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.VIP_NO_FIND_CONFIG),
                                    false, 0, maxlevelGift, 1.5f); 
            return;
        }
        if (!AmountIsEnough(vipCard.amount))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.NO_ENOUGH_GOLD),
                                    false, 0, maxlevelGift, 1.5f); 
            return;
        }
        MsgPacket.QuickVipCardMsg pw = new MsgPacket.QuickVipCardMsg(cardType);
        pw.Send();
        pw.Dispose();
    }

    public string GetVipIconStr()
    {
        // A level of 0 or below gives an empty name; level 3 gives pvip3.
        if (this.vipLevel <= 0)
        {
            return string.Empty; 
        }
        return string.Format("pvip{0}", this.vipLevel);
    }

    public int GetVipCardPosToRefId(int pos)
    {
        // Positions 0 to 3 map to fixed item reference ids; any other position returns 0.
        int ref_id = 0;
        switch (pos)
        {
            case 0:
                ref_id = 509;
                break;
            case 1:
                ref_id = 531;
                break;
            case 2:
                ref_id = 532;
                break;
            case 3:
                ref_id = 533;
                break;
        }

        return ref_id;
    }

    public int getVipOfflineArenaExtEnter()
    {
        // Uses the player's own level, so non-VIP players get 0.
        return GetVipParam(3);
    }

    public int getVipRideAloneExtEnter(int level)
    {
        // An explicit level skips the IsVip check; passing -1 falls back to the player's own
        // level.
        return GetVipParam(4, level);
    }

    public int getVipSaodangDazhe()
    {
        // Non-VIP players get the fixed value 10000 instead of a table value.
        if (!this.IsVip())
        {
            return 10000;
        }
        return GetVipParam(5);
    }

    public bool getVipSaodangCanLijijiehsu()
    {
        // True when field p11 for the player's level is positive; non-VIP players get false.
        return GetVipParam(11) > 0 ? true : false;
    }

    public int getMilitrayOrdersExtBuy()
    {
        // The extra daily purchases that SupplyMilitrayOrdersCheck adds to DayMaxBuy.
        return GetVipParam(6);
    }

    public int getMoneyTreeExtTimes()
    {
        return GetVipParam(7);
    }
    
    public bool HasVipReward() 
    {
        // True for a VIP whose VipGiftCount is 0 or below.
        return this.IsVip() && this.VipGiftCount <= 0;
    }

    public int GetSoulTempleExtTimes(int index = 0)
    {
        // Index 0, 1 and 2 read p8, p9 and p10; any other index falls back to p8.
        if (index == 0)
        {
            return GetVipParam(8);
        }

        if (index == 1)
        {
            return GetVipParam(9);
        }

        if (index == 2)
        {
            return GetVipParam(10);
        }

        return GetVipParam(8);
    }
}
#endregion
