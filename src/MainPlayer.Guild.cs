/*
 * Keeps the local player's family (guild) state in step with the server and sends the player's
 * family, activity, horse and misc requests. OnGroup sends each family reply by sub-id to a
 * handler, and OnGroupSync applies incremental pushes. These handlers fill the cached family list,
 * member table and join-request list, then raise static events so listeners can refresh. The
 * remaining regions do the same for fete counts, the family tree, guide-flag bits, the horse,
 * level gifts, the money tree, offline experience, the opening-week gift and rankings. Outgoing
 * requests each build a MsgPacket inside a using block, set its fields and call Send.
 */
#define MRTIMING
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RepeatedListStruct = System.UInt32;

internal partial class MainPlayer : ClientRole
{

    #region 家族排行
    /// <summary>
    /// Set from the page_index of every list reply in OnHandleGroupList. It is zero-based, and page
    /// 0 is the one that clears the accumulated list.
    /// </summary>
    public int              CurrentGroupListPageIndex { get; private set; }          //当前拉取家族列表的页数0开始

    /// <summary>
    /// Page count from the same reply. The server can report zero when there are no families to
    /// list.
    /// </summary>
    public int                  TotalGroupListPage { get; private set; }            //拉取到的家族列表的页数    
    /// <summary>
    /// True when the cached page is the last one, or when there are no pages at all. With a total
    /// of 3, index 2 gives true and index 1 gives false. With a total of 0 the result is true
    /// whatever the index, so a pager stops asking for more.
    /// </summary>
    public bool IsGroupListLastPage()
    {
        return this.CurrentGroupListPageIndex  == TotalGroupListPage - 1 || TotalGroupListPage == 0;
    }//当前缓存的页数是否以及是最后一页             

    /// <summary>
    /// Family stats come from two sources: the full snapshot in OnHandleGroupInfo, and the partial
    /// pushes in OnGroupSync. OnGroupSync touches only level, money and notice. Fight value is
    /// refreshed only by the full snapshot.
    /// </summary>
    public string          GroupNoice { get; private set; }                         //家族公告
    public int              GroupLevel { get; private set; }                        //家族等级
    public int              GroupMoney { get; private set; }                        //家族资金                
    public int              GroupFightValue { get; private set; }                   //家族战力                
    /// <summary>
    /// Written by both ReadGroupReuqesCountData and OnHandleRequestCountInfo, and each of them then
    /// raises OnRequestListCountChanged.
    /// </summary>
    public int              GroupRequestListCount { get; private set; }
    /// <summary>
    /// Mirrors the contribution of the local player's own member entry.
    /// </summary>
    public int              MyGroupContribution
    {
        get { return MyGroupContribution_; }
        // Listeners are told only when the value really changes, so a sync that repeats the same
        // number raises no event.
        private set 
        {
            if (MyGroupContribution_!=value)
            {
                MyGroupContribution_ = value;
                if (OnGroupContributionChanged != null)
                    OnGroupContributionChanged(MyGroupContribution_);
            }
        } 
    }                                
    /// <summary>
    /// Set by the GROUP_GROUPWEAL reply and by ReadGroupExtData.
    /// </summary>
    public bool             IsReceiveGroupWalfare { get; private set; }
    /// <summary>
    /// Set by the GROUP_SC_CONTRIBUTION reply and by ReadGroupExtData. No event is raised when it
    /// changes.
    /// </summary>
    public int              GroupContributionCount { get; private set; }


    /// <summary>
    /// Members are keyed by Sn, so adding an Sn that is already cached replaces its entry rather
    /// than adding a second one. A null member is ignored.
    /// </summary>
    private void AddMember(GroupMemberData member)
    {
        if (member == null)
        {
            return;
        }
        groupMembersInfo[member.Sn] = member;
    }
    private void RemoveMember(int sn)
    {
        groupMembersInfo.Remove(sn);
    }

    /// <summary>
    /// Only members already cached get their online flag changed. An online or offline event for an
    /// unknown Sn is dropped.
    /// </summary>
    private void GroupMemberOnline(int sn, bool isOnline)
    {
        GroupMemberData member = null;
        if (groupMembersInfo.TryGetValue(sn, out member) && member != null)
        {
            member.isOnline = isOnline;
        }
    }       

    public int GetGroupMemberCount()
    {
        return groupMembersInfo.Count;
    }
   
    /// <summary>
    /// Returns null when the Sn is not in the member table, so callers must check the result.
    /// </summary>
    public GroupMemberData GetGroupMemberBySn(int sn)
    {
        GroupMemberData member = null;
        groupMembersInfo.TryGetValue(sn, out member);
        return member;
    }    

    /// <summary>
    /// These raisers invoke static events, so subscribers from any instance are notified. With no
    /// subscribers the null check makes each call do nothing.
    /// </summary>
    private static void RaiseGroupListDataGettedEvent()
    {
        if (GroupListDataGetted != null)
        {
            GroupListDataGetted();
        }
    }
    private static void RaiseRequestListDataGettedEvent()
    {
        if (RequestListDataGetted != null)
        {
            RequestListDataGetted();
        }
    }
    private static void RaiseEnterGroupSuccesEvent()
    {
        if (GroupEnterSucces != null)
        {
            GroupEnterSucces();
        }
    }
    private static void RaiseGroupInfoUpdateEvent()
    {
        if (GroupInfoUpdate != null) {
            GroupInfoUpdate();
        }
    }
   

    /// <summary>
    /// Any post other than plain member counts as having management rights.
    /// </summary>
    public bool IsHaveHandleGroupCompetence()
    {
        return GroupType != GroupInfoData.GROUP_TYPE.GROUP_TYPE_MEMBER;
    }

    public bool IsGroupLeader()
    {
        return GroupType == GroupInfoData.GROUP_TYPE.GROUP_TYPE_LEADER;
    }

    /// <summary>
    /// Routes each family reply by its sub-id. Ids not listed here are ignored.
    /// </summary>
    private void OnGroup(IntPtr ptr)
    {

        int id = Proto.Group.get_subid(ptr);
        switch (id)
        {
            case (int)Proto.Group.Id.GROUP_LISTJOIN:
                OnHandleGroupList(Proto.Group.get_list_join(ptr));
                break;
            case (int)Proto.Group.Id.GROUP_INFO:
                OnHandleGroupInfo(Proto.Group.get_group_info(ptr));
                break;
            case (int)Proto.Group.Id.GROUP_JOIN_SUCCESS:
                // Joining only raises the event. The member table is filled later, by the
                // GROUP_INFO reply handled in OnHandleGroupInfo.
                RaiseEnterGroupSuccesEvent();// 客户端收到成功加入家族消息后, 直接向服务器发送查询家族信息的请求
                break;
            case (int)Proto.Group.Id.GROUP_REQUESTLIST:
                OnHandleRequestInfo(Proto.Group.get_request_list(ptr));
                break;
            case (int)Proto.Group.Id.GROUP_REQUESTSYNC:
                OnHandleRequestCountInfo(Proto.Group.get_requestsync_info(ptr));
                break;
            case (int)Proto.Group.Id.GROUP_GROUPWEAL:
                // The welfare flag is stored before OnReceiveGroupWalfare fires, so handlers read
                // the new value.
                IntPtr is_weal_ptr = Proto.Group.get_group_weal(ptr);
                this.IsReceiveGroupWalfare = Proto.Group.GroupWeal.get_is_weal(is_weal_ptr);
                if (OnReceiveGroupWalfare != null)
                    OnReceiveGroupWalfare();
                break;
            case (int)Proto.Group.Id.GROUP_SC_CONTRIBUTION:
                IntPtr value = Proto.Group.get_contribution_value(ptr);
                // Stored silently. Nothing is notified of this change.
                this.GroupContributionCount = Proto.Group.GroupContribution.get_count(value);
                break;
            case (int)Proto.Group.Id.GROUP_REQUESTLIST_COUNT: 
                // The whole message is passed on, and ReadGroupReuqesCountData pulls the count
                // field out of it itself.
                ReadGroupReuqesCountData(ptr);
                break;
            case (int)Proto.Group.Id.GROUP_TREE_INFO:
                IntPtr data = Proto.Group.get_group_tree_info(ptr);
                ReadGroupTreeData(data);
                break;
            default:
                break;
        }        
    }
    /// <summary>
    /// Applies an incremental push in a fixed order: optional scalar fields, then added members,
    /// then member events, then activity flags. GroupInfoUpdate is raised once, at the end, after
    /// every change has been made. A scalar field is overwritten only when its has_ check reports
    /// it present, so absent fields keep their cached values.
    /// </summary>
    private void OnGroupSync(IntPtr ptr)
    {
        if (Proto.GroupSync.has_group_level(ptr))
            GroupLevel = Proto.GroupSync.get_group_level(ptr);

        if (Proto.GroupSync.has_group_money(ptr))
        {
            GroupMoney = Proto.GroupSync.get_group_money(ptr);
        }
        if (Proto.GroupSync.has_group_notice(ptr))
        {
            GroupNoice = Proto.GroupSync.get_group_notice(ptr);
        }

        int add_count = Proto.GroupSync.add_member_size(ptr);
        for (int i = 0; i < add_count; i++)
        {
            // Added members are created as online. If one of them is the local player, their
            // contribution is also copied into MyGroupContribution.
            GroupMemberData member = GroupMemberData.Create(Proto.GroupSync.get_add_member(ptr, i), true);
            AddMember(member);
            if (this.Sn == member.Sn)
                this.MyGroupContribution = member.Contribution;
        }

        int event_count = Proto.GroupSync.member_event_size(ptr);
        for (int i = 0; i < event_count; i++)
        {
            IntPtr data = Proto.GroupSync.get_member_event(ptr, i);
            Proto.GroupSync.MemberEventType type = Proto.GroupSync.MemberEvent.get_event_type(data);
            int sn = Proto.GroupSync.MemberEvent.get_member_sn(data);
            switch (type)
            {
                case Proto.GroupSync.MemberEventType.Online:
                    this.GroupMemberOnline(sn, true);
                    break;
                case Proto.GroupSync.MemberEventType.Offline:
                    this.GroupMemberOnline(sn, false);
                    break;
                // Only the fields present in the event are applied. An UpdateInfo for an Sn that
                // is not cached is skipped entirely.
                case Proto.GroupSync.MemberEventType.UpdateInfo:
                    GroupMemberData memGroupData_ = this.GetGroupMemberBySn(sn);
                    if (null != memGroupData_)
                    {
                        if (Proto.GroupSync.MemberEvent.has_member_type(data))
                        {
                            memGroupData_.Post = Proto.GroupSync.MemberEvent.get_member_type(data);
                        }
                        if (Proto.GroupSync.MemberEvent.has_member_level(data))
                        {
                            memGroupData_.Level = Proto.GroupSync.MemberEvent.get_member_level(data);
                        }
                        if (Proto.GroupSync.MemberEvent.has_member_contribution(data))
                        {
                            memGroupData_.Contribution = Proto.GroupSync.MemberEvent.get_member_contribution(data);
                            if (this.Sn == sn)
                                this.MyGroupContribution = memGroupData_.Contribution;
                        }
                    }
                    break;
                case Proto.GroupSync.MemberEventType.Kicked:
                    // When the local player is the one kicked, the whole member table is cleared
                    // and no prompt is shown. For anyone else, a prompt naming them is shown and
                    // their entry is removed, but only if they were cached.
                    if (instance_.Sn == sn)
                    {
                        this.groupMembersInfo.Clear();
                    }
                    else
                    {
                        GroupMemberData memGroupData = this.GetGroupMemberBySn(sn);
                        if (memGroupData != null)
                        {
                            GameMessgeUI.ShowPrompt(memGroupData.Name + ErrorCodes.GetText(ErrorCodes.GROUP_KICKOUT_PROMPT), false, 0, maxlevelGift, 1.5f);
                            this.RemoveMember(sn);
                        }
                    }
                    break;
                case Proto.GroupSync.MemberEventType.Exit:
                    // When the local player leaves, the leave prompt is shown and then the table
                    // is cleared. Another member's exit is announced and removed only if that
                    // member was cached.
                    if (instance_.Sn == sn)
                    {
                        GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.GROUP_YOU) + ErrorCodes.GetText(ErrorCodes.GROUP_LEAVE_PROMPT), false, 0, maxlevelGift, 1.5f);
                        
                        this.groupMembersInfo.Clear();
                    }
                    else
                    {
                        GroupMemberData memGroupData = this.GetGroupMemberBySn(sn);
                        if (memGroupData != null)
                        {
                            GameMessgeUI.ShowPrompt(memGroupData.Name + ErrorCodes.GetText(ErrorCodes.GROUP_LEAVE_PROMPT), false, 0, maxlevelGift, 1.5f);
                            this.RemoveMember(sn);
                        }
                    }
                    break;
                default:
                    break;
            }
        }



        // Each flag event sets one activity flag, keyed by act id, in GroupActFlag.
        int flag_event_num = Proto.GroupSync.flag_event_size(ptr);
        for (int i = 0; i < flag_event_num; i++)
        {
            IntPtr is_flag_ptr = Proto.GroupSync.get_flag_event(ptr, i);
            int act_id = Proto.GroupSync.ActFlagEvent.get_act_id(is_flag_ptr);
            bool flag = Proto.GroupSync.ActFlagEvent.get_flag(is_flag_ptr);
            this.GroupActFlag.Set(act_id, flag);
        }        

        RaiseGroupInfoUpdateEvent();
    }

    /// <summary>
    /// A reply for page 0 clears the cached list, and later pages are appended to it. The full list
    /// is therefore built only when pages arrive in order from 0. For example, with a total of 3,
    /// replies for pages 0, 1 and 2 accumulate every family, while a late page 0 wipes the pages
    /// already received.
    /// </summary>
    private void OnHandleGroupList(IntPtr ptr)
    {
        //服务器消息响应体		GroupListJoin
        //uint32	page_index;	//当前页	
        this.CurrentGroupListPageIndex = Proto.Group.GroupListJoin.get_page_index(ptr);//通过msg消息获取当前是第几页
        //uint32	page_total;	//总页数	
        this.TotalGroupListPage = Proto.Group.GroupListJoin.get_page_total(ptr);       //获取总共几页
        //repeated	GroupInfo	list;	// 列表缩略信息
        if (CurrentGroupListPageIndex == 0)
            this.groupsInfo.Clear();

        Debug.Log("CurrentGroupListPageIndex : " + CurrentGroupListPageIndex);
        Debug.Log("TotalGroupListPage : " + TotalGroupListPage);
        int group_list_count = Proto.Group.GroupListJoin.list_size(ptr);
        for (int i = 0; i < group_list_count; i++)
        {
            //服务器发送的数据结构体 GroupInfo
            //uint32	sn;		//家族序列号
            //string	name;	//家族名字
            //uint32	level;	//家族等级
            GroupInfoData  info = GroupInfoData.Create(Proto.Group.GroupListJoin.get_list(ptr, i));
            this.groupsInfo.Add(info);
        }
        RaiseGroupListDataGettedEvent();
    }

    /// <summary>
    /// Replaces the member table with a full snapshot. The table is cleared first so members who
    /// left do not linger. Online members are created as online and offline members as offline.
    /// Only the online list is checked against the local Sn to update MyGroupContribution. This
    /// handler raises no event of its own.
    /// </summary>
    private void OnHandleGroupInfo(IntPtr ptr)
    {
        this.groupMembersInfo.Clear();
        this.GroupSn = Proto.GroupInfo.get_sn(ptr);        
        this.GroupName = Proto.GroupInfo.get_name(ptr);
        this.GroupLevel = Proto.GroupInfo.get_level(ptr);
        this.GroupNoice = Proto.GroupInfo.get_notice(ptr);
        this.GroupMoney = Proto.GroupInfo.get_money(ptr);
        this.GroupFightValue = Proto.GroupInfo.get_fight_value(ptr);
        
        int online_member_count = Proto.GroupInfo.online_member_size(ptr);
        for (int i = 0; i < online_member_count; i++)
        {
            //服务器发送的数据结构体 GroupMemberData
            //uint32 	sn;			//成员序列号
            //string	name;		//成员名字
            //uint32	level;		//成员等级
            //uint32	humanity;	//成员种族
            //uint32	type;		//成员职务
            //uint32	contribution;//成员贡献度

            GroupMemberData data = GroupMemberData.Create(Proto.GroupInfo.get_online_member(ptr, i), true);
            AddMember(data);
            if (this.Sn == data.Sn)
                this.MyGroupContribution = data.Contribution;
        }

        int offline_member_count = Proto.GroupInfo.offline_member_size(ptr);
        for (int i = 0; i < offline_member_count; i++)
        {
            GroupMemberData data = GroupMemberData.Create(Proto.GroupInfo.get_offline_member(ptr, i), false);
            AddMember(data);
        }

        // The activity flags are read from the same snapshot, after the members.
        this.GroupActFlag.Read(Proto.GroupInfo.get_act_flag(ptr));        
    }

    /// <summary>
    /// The join-request list is rebuilt from scratch, sorted with RequestInfoComparer, and only
    /// then announced, so listeners always see the sorted list.
    /// </summary>
    private void OnHandleRequestInfo(IntPtr ptr)
    {
        groupReuqestesInfo.Clear();
        int request_info_count = Proto.Group.GroupRequestInfoList.request_info_size(ptr);
        for (int i = 0; i < request_info_count; i++)
        {
            //服务器发送的数据结构体 GroupRequestData
            //uint32 	sn;			//成员序列号
            //string	name;		//成员名字
            //uint32	level;		//成员等级
            //string	vip;		//成员VIP
            //uint32	humanity;	//成员种族
            //uint32	memberCount;//成员个数
            //uint32	fightValue  //成员战力
            GroupRequestData data = GroupRequestData.Create(Proto.Group.GroupRequestInfoList.get_request_info(ptr, i));
            groupReuqestesInfo.Add(data);
        }
        groupReuqestesInfo.Sort(new RequestInfoComparer());
        RaiseRequestListDataGettedEvent();
    }

    /// <summary>
    /// 删除指定的申请信息
    /// </summary>
    /// <param name="sn"></param>
    public void DelGroupRequest(int sn)
    {
        // Removes the first request whose Sn matches and returns at once, so the loop never goes
        // on over the changed list. The event fires only when an entry was actually removed.
        foreach (GroupRequestData requestData in groupReuqestesInfo)
        {
            if (requestData.Sn == sn)
            {
                groupReuqestesInfo.Remove(requestData);
                RaiseRequestListDataGettedEvent();
                return;
            }
        }
    }

    /// <summary>
    /// The count arrives wrapped in an Index message. Listeners get a null name here because no
    /// joiner is named.
    /// </summary>
    public void ReadGroupReuqesCountData(IntPtr ptr)
    {
        IntPtr require_count_ptr = Proto.Group.get_group_require_count(ptr);
        this.GroupRequestListCount = Proto.Index.get_index(require_count_ptr);
        if (this.OnRequestListCountChanged != null)
        {
            this.OnRequestListCountChanged(this.GroupRequestListCount, null);
        }
    }

    /// <summary>
    /// A joiner's name is read only when join_flag is set. Otherwise listeners get the new count
    /// with a null name.
    /// </summary>
    public void OnHandleRequestCountInfo(IntPtr ptr)
    {
        string name = null;
        bool flag = Proto.Group.GroupSyncRequestInfo.get_join_flag(ptr);
        this.GroupRequestListCount = Proto.Group.GroupSyncRequestInfo.get_join_count(ptr);
        if (flag)
        {
            name = Proto.Group.GroupSyncRequestInfo.get_join_name(ptr);
        }
        if (this.OnRequestListCountChanged != null)
        {
            this.OnRequestListCountChanged(this.GroupRequestListCount, name);
        }
    }

    /// <summary>
    /// Loads the welfare flag and contribution count from the player's extended data block.
    /// </summary>
    public void ReadGroupExtData(IntPtr ptr)
    {
        IntPtr group_ext_data = Proto.ExtData.get_group_extdata(ptr);
        this.IsReceiveGroupWalfare = Proto.GroupExtData.get_group_is_weal(group_ext_data);
        this.GroupContributionCount = Proto.GroupExtData.get_group_contribution_count(group_ext_data);
    }    

    /// <summary>
    /// With the default index 0 the reply starts a fresh list. The only-can-join filter is set when
    /// GroupSn is -1.
    /// </summary>
    public void RequestGroupList(int index = 0)
    {
        // The using block disposes the packet right after Send. Every request in this class
        // follows the same pattern.
        using (MsgPacket.GroupListRequest msg = new MsgPacket.GroupListRequest())
        {
            msg.setPageIndex(index);
            msg.setIsOnlyCanJoin(this.GroupSn == -1);
            msg.Send();
        }
    }
    public void CreateGroup(string name, string noice)
    {
        using (MsgPacket.CreateGroupMsg msg = new MsgPacket.CreateGroupMsg())
        {
            msg.setName(name);
            msg.setNoice(noice);
            msg.Send();
        }
    }
    public void GetGroupRequestList()
    {
        using (MsgPacket.GroupRequestListMsg msg = new MsgPacket.GroupRequestListMsg())
        {
            msg.Send();
        }
    }
    public void HandleGroupReuqest(int sn, bool isAccepted)
    {
        using (MsgPacket.GroupRequestProcess msg = new MsgPacket.GroupRequestProcess())
        {
            msg.setPlayerSn(sn);
            msg.setFlag(isAccepted);
            msg.Send();
        }
    }
    public void JoinGroup(int groupSn)
    {
        using (MsgPacket.JoinGroup msg = new MsgPacket.JoinGroup())
        {
            msg.setGroupSn(groupSn);
            msg.Send();
        }
    }
    public void UpgradeGroup()
    {
        using (MsgPacket.UpgradeGroup msg = new MsgPacket.UpgradeGroup())
        {
            msg.Send();
        }
    }
    public void GroupContribute(Proto.Group.GroupContribution.Type type, int count)
    {
        using (MsgPacket.GroupContribution msg = new MsgPacket.GroupContribution())
        {
            msg.setType(type);
            msg.setMoney(count);
            msg.Send();
        }
    }

    /// <summary>
    /// Checks the local money before sending anything. For example, giving 500 while holding 300
    /// shows the not-enough-money prompt, and no request is sent.
    /// </summary>
    public void GroupContributeMoney(int money)
    {
        if (this.Money >= money)
        {
            GroupContribute(Proto.Group.GroupContribution.Type.Normal, money);
        }
        else
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MONEY, false, 0, 40, 1.5f);
    }

    /// <summary>
    /// Same local check as GroupContributeMoney, but using AmountIsEnough and the Amount
    /// contribution type.
    /// </summary>
    public void GroupContributeAmount(int count)
    {
        if (this.AmountIsEnough(count))
        {
            GroupContribute(Proto.Group.GroupContribution.Type.Amount, count);
        }
        else
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT, false, 0, 40, 1.5f);
    }

    public void ExitGroup()
    {
        using (MsgPacket.ExitGroupMessage msg = new MsgPacket.ExitGroupMessage())
        {
            msg.Send();
        }
    }
    public void GroupKickMember(int sn)
    {
        using (MsgPacket.GroupKickMember msg = new MsgPacket.GroupKickMember())
        {
            msg.setSn(sn);
            msg.Send();
        }
    }
    public void GroupChangeNoice(string noice)
    {
        using (MsgPacket.GroupChangeNoice msg = new MsgPacket.GroupChangeNoice())
        {
            msg.SetNoice(noice);
            msg.Send();
        }
    }
    public void GroupAppointment(int sn, int type)
    {
        using (MsgPacket.GroupAppointment msg = new MsgPacket.GroupAppointment())
        {
            msg.setSn(sn);
            msg.setType(type);
            msg.Send();
        }
    }
    public void ReceiveGroupWalfare()//领取家族福利
    {
        using (MsgPacket.GroupWalfare msg = new MsgPacket.GroupWalfare())
        {
            msg.Send();
        }
    }

    /// <summary>
    /// 请求开启家族活动
    /// </summary>
    public void OpenGroupActivity(int activityid)
    {
        using (MsgPacket.OpenGroupActivity msg = new MsgPacket.OpenGroupActivity())
        {
            msg.SetID(activityid);
            msg.Send();
        }
    }

    #endregion



    #region 家族祭神
    public int FetedCount { get; private set; }


    public int WishedCount { get; private set; }

    /// <summary>
    /// Loads both fete counters. It also assigns OnResetFetesCount as the ActivityData reset
    /// callback, replacing any callback set before, so reset events reach this player only after
    /// this read has run.
    /// </summary>
    void ReadGroupGodFeteData(IntPtr extDataPtr)
    {
        var ptr = Proto.ExtData.get_group_fete_data(extDataPtr);
        this.WishedCount = Proto.GroupFeteData.get_gfd_wish_count(ptr);
        this.FetedCount = Proto.GroupFeteData.get_gfd_fete_count(ptr);
        LOG.Trace("wishedCount:{0}", WishedCount);
        LOG.Trace("canFeteCount:{0}", FetedCount);

        ActivityData.OnReceivedResetData = OnResetFetesCount;
    }

    /// <summary>
    /// The callback passes the fete count first and the wish count second. Both counters are
    /// overwritten with the server's values.
    /// </summary>
    void OnResetFetesCount(int feteCount, int wishCount)
    {
        this.FetedCount = feteCount;
        this.WishedCount = wishCount;

        LOG.Trace("收到祭神次数刷新事件");
        LOG.Trace("wishedCount:{0}", WishedCount);
        LOG.Trace("canFeteCount:{0}", FetedCount);
    }


    public void GroupFeteDataReq()
    {
        using (MsgPacket.GroupGodFeteMsg msg = new MsgPacket.GroupGodFeteMsg())
        {
            msg.OpenFete();
            msg.Send();
        }
    }

    /// <summary>
    /// FetedCount is raised locally right after sending, without waiting for a reply. The next
    /// reset callback or ext-data read overwrites it.
    /// </summary>
    public void GroupFeteBeginFete(int actIndex)
    {
        using (MsgPacket.GroupGodFeteMsg msg = new MsgPacket.GroupGodFeteMsg())
        {
            msg.BeginFete(actIndex);
            msg.Send();
        }
        this.FetedCount++;
    }

    public void GroupFeteGetBlessing()
    {
        using (MsgPacket.GroupGodFeteMsg msg = new MsgPacket.GroupGodFeteMsg())
        {
            // Sends the current FetedCount with the blessing request, then raises WishedCount
            // locally.
            msg.GetBlessing(this.FetedCount);
            msg.Send();
        }
        WishedCount++;
    }
    #endregion

    #region 家族大树

    /// <summary>
    /// The tree's award level, water count and next water time go into the shared
    /// ActivityData.Instance, not into this object.
    /// </summary>
    void ReadPlExtDataGroupTreeData(IntPtr extDataPtr)
    {
        var ptr = Proto.ExtData.get_group_tree_data(extDataPtr);
        ActivityData.Instance.group_tree_award_level = Proto.GroupTreeData.get_award_level(ptr);
        ActivityData.Instance.group_tree_water_times = Proto.GroupTreeData.get_water_times(ptr);
        ActivityData.Instance.group_tree_water_next_time = Proto.GroupTreeData.get_next_water_time(ptr);
        ActivityData.Instance.group_tree_water_next_time += 2;

        LOG.Trace("group_tree_award_level {0}", ActivityData.Instance.group_tree_award_level);
        LOG.Trace("group_tree_water_times{0}", ActivityData.Instance.group_tree_water_times);
        LOG.Trace("group_tree_water_next_time{0}", ActivityData.Instance.group_tree_water_next_time);
    }

    /// <summary>
    /// Handles the GROUP_TREE_INFO reply, again storing its values in ActivityData.Instance.
    /// </summary>
    void ReadGroupTreeData(IntPtr ptr)
    {
        ActivityData.Instance.group_tree_level = Proto.GroupTree.get_level(ptr);
        ActivityData.Instance.group_tree_exp = Proto.GroupTree.get_exp(ptr);

        LOG.Trace("tree level{0}", ActivityData.Instance.group_tree_level);
        LOG.Trace("tree exp{0}", ActivityData.Instance.group_tree_exp);
    }

    public void GroupTreeWater()
    {
        using (MsgPacket.GroupTreeMsg msg = new MsgPacket.GroupTreeMsg())
        {
            msg.WaterTree();
            msg.Send();
        }
    }
    public void GroupTreeHarvest()
    {
        using (MsgPacket.GroupTreeMsg msg = new MsgPacket.GroupTreeMsg())
        {
            msg.Harvest();
            msg.Send();
        }
    }
    public void GroupTreeAmountHarvest()
    {
        using (MsgPacket.GroupTreeMsg msg = new MsgPacket.GroupTreeMsg())
        {
            msg.AmountHarvest();
            msg.Send();
        }
    }
    #endregion

    /// <summary>
    /// First scans equip slots 0 to 9 for any item at all. Only if those are empty does it scan bag
    /// slots 0 to 59 for items whose reference is marked as equipment. Each scan stops at the first
    /// hit.
    /// </summary>
    public bool HasEquipBodyOrBag()
    {
        //身体是否有装备
        bool hasEquipBody = false;
        for (int i = 0; i < 10; ++i)
        {
            ClientItem item = Equip[i];
            if (item != null)
            {
                hasEquipBody = true;
                break;
            }
        }
        //背包是否有装备
        if (!hasEquipBody)
        {
            for (int i = 0; i < 60; i++)
            {
                ClientItem item = Bag[i];
                if (item == null)
                {
                    continue;
                }
                if (item.reference.isEquip)
                {
                    hasEquipBody = true;
                    break;
                }
            }
        }
        return hasEquipBody;
    }

    #region 新手引导标记

    /// <summary>
    /// Copies at most guideFlag_.Length entries, so any extra entries from the server are dropped.
    /// Each entry is cast to a byte. The bytes left past the copied count are zeroed, so no bit
    /// from earlier data survives a shorter reply.
    /// </summary>
    private void GuidFlagReadAll(IntPtr obj)
    {
        int count = Proto.ExtData.guide_flag_size(obj);
        count = count > guideFlag_.Length ? guideFlag_.Length : count;
        for (int i = 0; i < count; i++)
        {
            guideFlag_[i] = (byte)Proto.ExtData.get_guide_flag(obj, i);
        }
        for (int i = count; i < guideFlag_.Length; i++)
        {
            guideFlag_[i] = 0;
        }
    }

    /// <summary>
    /// Does nothing when the bit is already set, which avoids sending a duplicate message.
    /// Otherwise it sets the bit locally and then tells the server.
    /// </summary>
    public void SetGuidFlag(int gat)
    {
        if (IsGuideFlagSet(gat))
        {
            return;
        }
        SetGuideFlag(gat, false);
        TellServerToSetFlag(gat);
    }

    /// <summary>
    /// Each gat is one bit: byte gat &gt;&gt; 3, bit gat &amp; 7. For gat 19 that is byte 2 with
    /// mask 0x08. A reset ANDs the byte with the inverted mask, and a set ORs the mask in. A gat
    /// whose byte index falls outside the array, including any negative gat, is silently ignored.
    /// </summary>
    public void SetGuideFlag(int gat, bool reset)
    {
        int index = gat >> 3;
        if (index >= 0 && index < guideFlag_.Length)
        {
            byte mask = (byte)(1 << (gat & 7));
            if (reset)
            {
                mask = (byte)~mask;
                guideFlag_[index] &= mask;
            }
            else
            {
                guideFlag_[index] |= mask;
            }
        }
    }

    /// <summary>
    /// A set pushed by the server goes through SetGuidFlag. That call also sends the flag back to
    /// the server unless the bit was already set.
    /// </summary>
    public void OnSetGuideFlag(IntPtr obj)
    {
        int gat = Proto.Misc.GuideSet.get_gat(obj);
        SetGuidFlag(gat);
    }

    /// <summary>
    /// A gat whose byte index is out of range reads as not set.
    /// </summary>
    public bool IsGuideFlagSet(int gat)
    {
        int index = gat >> 3;
        if (index < 0 || index >= guideFlag_.Length)
        {
            return false;
        }
        byte mask = (byte)(1 << (gat & 7));
        return (guideFlag_[index] & mask) != 0;
    }

    private void TellServerToSetFlag(int gat)
    {
        TellServerToSetFlag(gat, false);
    }

    /// <summary>
    /// Only sends the set or reset request. The local bits are not changed here.
    /// </summary>
    public void TellServerToSetFlag(int gat, bool reset)
    {
        using (MsgPacket.SetGuideFlag msg = new MsgPacket.SetGuideFlag())
        {
            msg.SetGat(gat, reset);
            msg.Send();
        }
    }

    /// <summary>
    /// Zeroes the first 64 bytes (512 flag bits) locally. No message is sent.
    /// </summary>
    public void ClearClientFlag()
    {
        for (int i = 0; i < 64; i++)
        {
            guideFlag_[i] = 0;
        }
    }
    #endregion

    #region  马匹系统

    /// <summary>
    /// The horse object is created on the first read and reused on every later read.
    /// </summary>
    public void HorseRead(IntPtr obj)
    {
        if (horse == null)
        {
            horse = new ClientHorse();
        }
        horse.ReadFromProto(obj);
    }

    public bool IsHorseRiding()		//马: 乘坐状态
    {
        // The player is riding when the HORSE_STATE bit is set in State.
        return !((this.State & Proto.Role.State.HORSE_STATE) == 0);
    }

    /// <summary>
    /// Only sends the dismount request while the player is riding.
    /// </summary>
    public void LaunchHorse()
    {
        if (!IsHorseRiding())
        {
            return;
        }
        using (MsgPacket.LaunchHorseRquest msg = new MsgPacket.LaunchHorseRquest())
        {
            msg.Send();
        }
    }

    /// <summary>
    /// These horse senders always return ErrorCodes.NONE. The server's answer arrives separately.
    /// </summary>
    public int SendHorseTrain()
    {
        using (MsgPacket.TrainHorseRquest msg = new MsgPacket.TrainHorseRquest())
        {
            msg.Send();
        }
        return ErrorCodes.NONE;
    }
    public int SendEquipEnchance(int index)
    {
        using (MsgPacket.TrainHorseEquipRequest msg = new MsgPacket.TrainHorseEquipRequest(index))
        {
            msg.Send();
        }
        return ErrorCodes.NONE;
    }
    public int SendHorseAdvance()
    {
        using (MsgPacket.TrainHorseAdvanceRequest msg = new MsgPacket.TrainHorseAdvanceRequest())
        {
            msg.Send();
        }
        return ErrorCodes.NONE;
    }
    #endregion

    #region 等级奖励

    private void LevelGiftReadAll(IntPtr extDataPtr)
    {
        IntPtr ptrLevelGiftBag = Proto.ExtData.get_level_gift_bag(extDataPtr);
        levelGiftRcvdMask.Read(ptrLevelGiftBag);
    }

    /// <summary>
    /// Each gift bit covers five levels: level 10 maps to bit 2, and so does level 14.
    /// </summary>
    public bool HasLevelGift(int level)
    {
        return levelGiftRcvdMask.IsSet(level / 5);
    }


    /// <summary>
    /// The bit is set locally before sending, so a second call for the same bit returns early.
    /// OnEventLevelGiftAward fires right after the request is sent.
    /// </summary>
    public void OnReceiveLevelGift(int level)
    {
        if (levelGiftRcvdMask.IsSet(level / 5))
        {
            return;
        }
        levelGiftRcvdMask.Set(level / 5, true);
        using (MsgPacket.LevelGiftMsg msg = new MsgPacket.LevelGiftMsg())
        {
            msg.ReceiveLevelGift(level);
            msg.Send();

            if (OnEventLevelGiftAward != null)
            {
                OnEventLevelGiftAward();
            }
        }
    }

    /// <summary>
    /// Each entry of misc reference 9 gives a gift level in p1. An entry counts when its gift is
    /// unclaimed and the player's level has reached it. For example, with p1 values 10, 20 and 30,
    /// level 25 and the level-10 gift already claimed, only 20 counts, giving 1. If the config is
    /// missing or empty, the result is 0.
    /// </summary>
    public int GetLevelGiftCanRcvCount()
    {
        int countCanRcv = 0;
        MiscReference miscRef = Global.misc_mgr.GetMiscReference(9);
        if (miscRef == null || miscRef.misc_conf == null || miscRef.misc_conf.Length == 0)
        {
            return 0;
        }
        for (int i = 0; i < miscRef.misc_conf.Length; i++)
        {
            if (HasLevelGift(miscRef.misc_conf[i].p1))
            {
                continue;
            }
            if (Instance.Level >= miscRef.misc_conf[i].p1)
            {
                countCanRcv++;
            }
        }
        return countCanRcv;
    }

    public int GetRewardCount()
    {
        int countCanRcv = 0;

        // Adds one reward if the player has not signed in today, then adds the claimable level
        // gifts and the degree awards.
        countCanRcv += (Instance.signIn_.isToday_ ? 0 : 1);
        countCanRcv += Instance.GetLevelGiftCanRcvCount();
        countCanRcv += Instance.GetDegreeAwardNumber();
        return countCanRcv;
    }

    #region 摇钱树
    /// <summary>
    /// 全部摇钱树次数
    /// </summary>
    public int totalTreeCount
    {
        // The total is whatever the activity manager reports as the enter count for the SHAKETREE
        // activity.
        get
        {
            int canEneterCount;
            ActivityReference actRef = Global.activity_mgr.GetReference((int)ActivityID.SHAKETREE);
            Global.activity_mgr.GetCanEnterCount(actRef, out canEneterCount);
            return canEneterCount;
        }
    }

    /// <summary>
    /// 剩余摇钱树次数
    /// </summary>
    public int surplusTreeCount
    {
        get
        {
            // Clamped so it never goes below 0.
            int surplusTreeCount_ = totalTreeCount - curTreeCount;
            if (surplusTreeCount_ < 0)
            {
                surplusTreeCount_ = 0;
            }
            return surplusTreeCount_;
        }
    }

    /// <summary>
    /// 当前计算摇钱树的次数 (从0开始累计)
    /// </summary>
    /// <value>The cur tree count.</value>
    /// 
    public int curTreeCount
    {
        get
        {
            // Returns 0 when the activity is missing. Otherwise the entered count is capped at the
            // total: with a total of 5 and 7 entries, the result is 5.
            ActivityReference actRef = Global.activity_mgr.GetReference((int)ActivityID.SHAKETREE);
            if (actRef == null)
            {
                return 0;
            }
            int enterCount = MainPlayer.Instance.GetActEnterCount(actRef.ID);
            return (enterCount > totalTreeCount) ? totalTreeCount : enterCount;
        }
    }

	public bool hasTreeTimes
    {
        get
        {
            return curTreeCount < totalTreeCount;
        }
    }

    /// <summary>
    /// 摇钱树摇钱树摇钱树 界面显示的数据随当前的次数变更
    /// </summary>
    public bool isShowMoneyTreeIcon
    {
        // The icon shows only in a city or border map, at or above the activity's MinLevel, with
        // shakes left. When the activity reference is missing, this is logged and the icon stays
        // hidden.
        get
        {
            bool isShow = false;

            ActivityReference actRef = Global.activity_mgr.GetReference((int)ActivityID.SHAKETREE);

            if (actRef != null)
            {
                isShow = (World.IsCity() || World.IsBorder()) && Level >= actRef.MinLevel && hasTreeTimes;
            }
            else
            {
                LogManager.Log("摇钱树活动为null", string.Empty, LogType.Log, false);
            }

            return isShow;
        }
    }

    public int getTreeCostGold()
    {
        // An empty AmountMoney table gives 0.
        if (Global.config.money_tree.AmountMoney.Length <= 0)
        {
            return 0;
        }
        int index=0;
        // Picks the table row for the current count, clamped to the last row. With 3 rows and a
        // count of 5, row 2 is used.
        if (curTreeCount < Global.config.money_tree.AmountMoney.Length)
        {
            index = curTreeCount;
        }
        else
        {
            index= Global.config.money_tree.AmountMoney.Length - 1;
        }
        return Global.config.money_tree.AmountMoney[index].CostAmount;
    }

    /// <summary>
    /// Same row choice as getTreeCostGold, but returns the money the shake grants instead of its
    /// cost.
    /// </summary>
    public int getTreeMoney()
    {
        if (Global.config.money_tree.AmountMoney.Length <= 0)
        {
            return 0;
        }
        int index = 0;
        if (curTreeCount < Global.config.money_tree.AmountMoney.Length)
        {
            index = curTreeCount;
        }
        else
        {
            index = Global.config.money_tree.AmountMoney.Length - 1;
        }
        return Global.config.money_tree.AmountMoney[index].GetMoney;
    }


    /// <summary>
    /// 发送摇钱树请求
    /// </summary>
    public void ReqShakeTree()
    {
        using (MsgPacket.ShakeMoneyTree msg = new MsgPacket.ShakeMoneyTree())
        {
            // The request carries the client's current shake count.
            msg.SetCurTreeCount(curTreeCount);
            msg.Send();
        }
    }
    #endregion

    #endregion

    #region 离线数据
    public OfflineData offline_data
    {
        get { return offline_data_; }
    }

    private void OfflineDataReadAll(IntPtr obj)
    {
        IntPtr dataPtr = Proto.ExtData.get_offline_data(obj);
        offline_data.ReadFromProto(dataPtr);
    }

    /// <summary>
    /// The offline data is refreshed for every action. Only the Data and Exchange actions raise
    /// their events, and any other action just updates the data.
    /// </summary>
    public void OfflineExpReadAll(IntPtr obj)
    {
        int cmd = Proto.OfflineExp.get_action(obj);
        IntPtr dataPtr = Proto.OfflineExp.get_data(obj);
        offline_data_.ReadFromProto(dataPtr);

        switch (cmd)
        {
            case (int)Proto.OfflineExp.Action.Data:
                if (OfflineExpDataEvent != null)
                    OfflineExpDataEvent(true);
                break;
            case (int)Proto.OfflineExp.Action.Exchange:
                if (OfflineExpExchangedEvent != null)
                    OfflineExpExchangedEvent(true);
                break;
        }
    }

    //客户端获取离线数据
    public void OnOfflineExpData()
    {
        // Asks for the current offline data, with a rate of 0.
        using (MsgPacket.OfflineExp msg = new MsgPacket.OfflineExp(Proto.OfflineExp.Action.Data, 0))
        {
            msg.Send();
        }
    }

    //领取离线数据
    public void OnOfflineExpExchange(int rate)
    {
        LOG.Trace("OnOfflineExpExchange({0})", rate);
        using (MsgPacket.OfflineExp msg = new MsgPacket.OfflineExp(Proto.OfflineExp.Action.Exchange, rate))
        {

            // isOfflineAwarded is set before sending. This hides the offline-exp icon, and nothing
            // in this class clears the flag again.
            isOfflineAwarded = true;
            msg.Send();
        }
    }

    public bool HasOfflineExpAward()
    {
        // Uses the config entry at index Level - 1. An award exists when that entry is present and
        // at least one full hour is available.
        OfflineExpPerLevel offlineExpPerLevel = Global.config.offlineExp_config.levelList[Instance.Level - 1];
        int availHours = Instance.offline_data.AvailHours;
        if (offlineExpPerLevel != null && availHours >= 1)//离线时间不足1小时不提供领取奖励
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 离线经验 界面显示的数据随当前的次数变更
    /// </summary>
    public bool isShowOfflineExpIcon
    {
        get
        {
            bool isShow = (World.IsCity() || World.IsBorder()) && !isOfflineAwarded && HasOfflineExpAward();//返回奖励之前暂时不显示活动icon
            return isShow;
        }
    }
    #endregion

    #region 开服有礼

    private void OpenServerGiftReadAll(IntPtr extDataPtr)
    {
        IntPtr ptrOpenServerGift = Proto.ExtData.get_open_server_gift(extDataPtr);
        open_server_gift.Read(ptrOpenServerGift);
    }

    /// <summary>
    /// 开服几日
    /// </summary>
    public int OSGPassDay
    {
        get
    {
            // Returns -1 when the RANK activity reference is missing.
            ActivityReference ar = Global.activity_mgr.GetReference((int)ActivityID.RANK);
            if (ar == null)
            {
                return -1;
            }

            DateTime openDay = XYTime.SecondsToDateTime((uint)Instance.roleCreateTime);
            DateTime today = XYTime.ServerTime;
            // Counts calendar days from the role's creation time, with the creation day as day 1.
            // For example, two days after creation the result is 3. Dates outside the seven days
            // starting at creation give -1.
            for (int i = 0; i < 7; ++i)
            {
                DateTime d = openDay;
                d = d.AddDays(i);
                if (d.Year == today.Year && d.Month == today.Month && d.Day == today.Day)
                {
                    return i + 1;
                }
            }
            return -1;
        }
        private set { }
    }

    /// <summary>
    ///     0王者 小于 0 已领  大于 0未领
    /// </summary>
    public int GetOSGDayGiftStatus(int nDay)
    {
        // Compares a gift day with today. On day 5, asking for day 3 gives -2, day 5 gives 0 and
        // day 6 gives 1. When today is outside the window the result is -1.
        if (OSGPassDay < 0)
        {
            return -1;
        }
        return nDay - OSGPassDay;
    }
    /// <summary>
    /// 判断开门是否开启
    /// </summary>
    public bool OpenSrvGiftIsOpen
    {
        get
        {
            ActivityReference ar = Global.activity_mgr.GetReference((int)ActivityID.RANK);
            // Open only when the activity exists, is not closed, and today is inside the seven-day
            // window.
            return ar != null && !ar.Close && OSGPassDay > 0;
        }
        private set { }
    }


    /// <summary>
    /// 判断当天是否能领取开服有礼
    /// </summary>
    /// <param name="dayIndex"></param>
    /// <returns></returns>
    public bool CanGetOpenServerGift(int dayIndex)
    {
        //1..7
        //开服第几天
        if (dayIndex <= 0 || dayIndex > 7)
        {
            return false;
        }

        //是否已经领取了 // 0/1 
        return !open_server_gift.IsSet(dayIndex);
    }

    /// <summary>
    /// 领取开服庆典
    /// </summary>
    public void SendGetOpenServerGift()
    {
        // Only today's gift can be claimed, and outside the window nothing is sent. After sending,
        // today's bit is marked locally and OpenServerGiftEvent fires at once.
        int nDidx = OSGPassDay;//当天
        if (nDidx <= 0)
        {
            return;
        }
        using (MsgPacket.OpenServerGiftMsg msg = new MsgPacket.OpenServerGiftMsg())
        {
            msg.Send();
        }
        open_server_gift.Set(nDidx, true);
        OnRcvdOpenServerGift();
    }

    /// <summary>
    /// 领取开服庆典
    /// </summary>
    public void OnRcvdOpenServerGift()
    {
        if (OpenServerGiftEvent != null)
        {
            OpenServerGiftEvent();
        }
    }


    #endregion

    #region 客户端日志
    public void ClickAssistant2Log()
    {
    }

    /// <summary>
    /// A negative type logs the category alone. Any other type is logged together with its category
    /// name.
    /// </summary>
    public void OperateAssistant2Log(int cate, int type = -1)
    {
        if (type < 0)
        {
            LOG.Trace("操作小助手大类log+1: 点击{0}", AssistCategoryDisplay.getAssistCategory2Name(cate));
        }
        else
        {
            LOG.Trace("操作小助手小类log+1: 点击{0}->{1}", AssistCategoryDisplay.getAssistCategory2Name(cate), type);
        }
    }

    public void OperateOpenGame()
    {
        using (MsgPacket.ClientAction msg = new MsgPacket.ClientAction())
        {
            // The log records the local player's Sn with the OpenGame action and three zero
            // values. OperateCloseGame sends the same record with CloseGame.
            msg.SetAction(this.Sn, Proto.Log.ClientAction.Action.OpenGame, 0, 0, 0);
            msg.Send();
        }
    }

    public void OperateCloseGame()
    {
        using (MsgPacket.ClientAction msg = new MsgPacket.ClientAction())
        {
            msg.SetAction(this.Sn, Proto.Log.ClientAction.Action.CloseGame, 0, 0, 0);
            msg.Send();
        }

    }

    #endregion

    #region  排行榜
    public void QueryRankInfo(Proto.RankInfo.Type rank_type)
    {
        using (MsgPacket.QueryRankInfo msg = new MsgPacket.QueryRankInfo(rank_type))
        {
            msg.Send();
        }
    }

    /// <summary>
    /// Builds one array with an entry per ranking row, then reports which row is the local player.
    /// The index stays -1 if the player is not on the list, and if the Sn appears more than once
    /// the last match wins.
    /// </summary>
    public void OnRankInfoResult(IntPtr obj)
    {
        Proto.RankInfo.Type type = Proto.Misc.QueryRankInfoResult.get_type(obj);
        int count = Proto.Misc.QueryRankInfoResult.rank_info_size(obj);
        int index = -1;

        PlayerRankInfo[] infos = new PlayerRankInfo[count];
        for (int i = 0; i < infos.Length; ++i)
        {
            IntPtr info = Proto.Misc.QueryRankInfoResult.get_rank_info(obj, i);
            infos[i] = PlayerRankInfo.ReadRankInfo(info);
            if (infos[i].sn == instance_.Sn)
            {
                index = i;
            }
        }

        if (OnUpdateRankEvent != null)
        {
            OnUpdateRankEvent(type, infos, index);
        }
    }

    /// <summary>
    /// 根据迷你排行获得个数
    /// </summary>
    /// <param name="rank_type"></param>
    /// <param name="count"></param>
    public void QueryRankDigest(Proto.RankInfo.Type rank_type, int count)
    {
        // Asks for the first count entries of the given ranking.
        Debug.Log("*** QueryRankDigest type " + (int)rank_type);
        using (MsgPacket.QueryRankDigest msg = new MsgPacket.QueryRankDigest(rank_type, count))
        {
            msg.Send();
        }
    }

    #endregion
}
