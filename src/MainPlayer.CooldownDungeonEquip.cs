#if !SERVER

using static Proto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;

internal partial class MainPlayer : ClientRole
{
    /// <summary>
    /// 领取首充奖励
    /// 冲值玩家领取赞助礼包
    /// 消费多少钻石可以领取的礼品
    /// </summary>
    /// <param name="index">礼品索引，礼品批次号</param>
    public void RcvConsumeAward(int index, int amount)
    {
        var status = GetConsumeAwardStatus(index, amount);

        if (status == ChargeAwardStatus.CAN_RECEIVE)
        {
            using (var msg = new MsgPacket.ConsumeAwardMsg())
            {
                msg.SetIndex(index);
                msg.Send();
            }
        }
    }

    public int publicCDEndTime
    {
        get
        {
            return publicCDEndTime_;
        }
        set
        {
            if (value <= GameTimer.mtime)
            {
            }
            else
            {
                if(PublicCDUpdated != null)
                {
                    PublicCDUpdated((float)value);
                }
            }
            publicCDEndTime_ = value;
        }
    }

    /// <summary>
    /// 戒指所引起的
    /// 在这个cd之前所有的使用物品按钮都会被锁定
    /// </summary>
    public float publicItemCDEndTime
    {
        get { return publicItemCDEndTime_; }
        set
        {
            if(value<=GameTimer.time)
            {
                ;
            }
            else
            {
                if (PublicItemCDUpdated != null)
                {
                    PublicItemCDUpdated(value);
                }
            }

            publicItemCDEndTime_ = value;
        }
    }

    /// <summary>
    /// 根据技能设置CD
    /// 玩家使用技能时由客户端直接设置
    /// </summary>
    /// <param name="skill"></param>
    public void PresetCD(ClientSkill skill)
    {
        if (skill == null) return;

        //普通攻击技能时，CD使用普攻技能设置的时间
        var cdValue = (int)skill.cooldown;
        if (skill.IsNormalAttack)
        {
            cdValue = AtkSpeed;
        }

        if (skill.cooldown > 0)
        {
            // 更新本地CD时间，可能会比服务器时间会快或者慢一个网路延时的时间
            var key = skill.refid;
            var value = cdValue;            
            skillCD_[key] = new CDObject(value);
            RaiseSkillCDUpdatedEvent(key);            
        }

        // 设置技能全局共享CD
        if (!skill.reference.IgnorePublicCD)
        {
            publicCDEndTime = GameTimer.mtime + 600;
        }
    }

    /// <summary>
    /// 重置指定技能的CD
    /// </summary>
    /// <param name="cdValue"></param>
    public void ClearCD(int cdValue)
    {
        var cdobj = skillCD_[cdValue];
        if (cdobj != CoolDownManager.ZeroCD)
        {
            cdobj.Reset();
        }
    }

    public void OnSetCD(System.IntPtr ptr)
    {
        ReadCDData(ptr);
    }

    public void OnClearCD(System.IntPtr ptr)
    {
        int cdType = Proto.Misc.ClearCD.get_type(ptr);
        LOG.Debug("OnClearCD,{0}", cdType);
        if (cdType == (int)Proto.COOLDOWN.SKILL)
        {
            foreach (var cd in skillCD_)
            {
                cd.Value.Reset();
            }
        }
        else if (cdType == (int)Proto.COOLDOWN.ITEM)
        {
            foreach (var citem in itemCD_)
            {
                citem.Value.Reset();
            }
        }

        RefreshAllCD();
        return;
    }

    private void CDReadAll(IntPtr obj)
    {
        int size = Proto.ExtData.cd_size(obj);
        for (int i = 0; i < size; ++i)
        {
            IntPtr data = Proto.ExtData.get_cd(obj, i);
            CDRead(data);
        }
    }

    private void CDRead(IntPtr obj)
    {
        int type = Proto.Cooldown.get_type(obj);
        int id = Proto.Cooldown.get_kind(obj);
        int remain = Proto.Cooldown.get_remain(obj);
        if (type == (int)COOLDOWN.ITEM)
        {
            itemCD_[id] = new CDObject(remain);
            RaiseItemCDUpdatedEvent(id);
        }
        else if (type == (int)COOLDOWN.SKILL)
        {
            skillCD_[id] = new CDObject(remain);
            RaiseSkillCDUpdatedEvent(id);
        }
        else if (type == (int)COOLDOWN.COOLDOWN_SOUL)
        {
            soulCD_[id] = new CDObject(remain);
        }
        else if (type == (int)COOLDOWN.WIPE_DUNGEON)
        {
            wipeDungeonCD_[id] = new CDObject(remain);
        }
        else if(type == (int)COOLDOWN.ACTIVITY_COUNTDOWN)
        {
            switch (id)
            {
                case (int)ACTIVE.MAZE:
                case (int)ACTIVE.ONLINE_MIN_GIFT:
                case (int)ACTIVE.SLIDE_SYSTEM:
                    activityCD_[id] = new CDObject(remain);
                    break;
                default:
                    break;
            }
        }
        else if (type == (int)COOLDOWN.HP_BOTTLE_CD)
        {
            HpBottleCD_[id] = new CDObject(remain);
        }
    }

    /// <summary>
    /// 此处处理服务器推送过来的CD变化消息
    /// </summary>
    void ReadCDData(System.IntPtr ptr)
    {
        int type = Proto.Misc.SetCD.get_type(ptr);
        int id = Proto.Misc.SetCD.get_kind(ptr);
        int remain = Proto.Misc.SetCD.get_cd(ptr);
        switch (type)
        {
            case (int)(COOLDOWN.ITEM):
                this.itemCD_[id] = new CDObject(remain);
                RaiseItemCDUpdatedEvent(id);
                break;
            case (int)COOLDOWN.SKILL:
                this.skillCD_[id] = new CDObject(remain);
                RaiseSkillCDUpdatedEvent(id);
                break;
            case (int)COOLDOWN.COOLDOWN_SOUL:
                this.soulCD_[id] = new CDObject(remain);
                RaiseSoulCDUpdatedEvent(remain);
                break;
            case (int)COOLDOWN.WIPE_DUNGEON:
                this.wipeDungeonCD_[id] = new CDObject(remain);
                break;
            case (int)COOLDOWN.ACTIVITY_COUNTDOWN:
                switch (id)
                {
                    case (int)ACTIVE.MAZE:
                        this.activityCD_[id] = new CDObject(remain);
                        RaiseMazeCDUpdatedEvent(remain);
                        break;
                    case (int)ACTIVE.SLIDE_SYSTEM:
                        this.activityCD_[id] = new CDObject(remain);
                        RaiseSlideBottleCDUpdateEvent(remain);
                        break;
                    case (int)ACTIVE.ONLINE_MIN_GIFT:
                        this.activityCD_[id] = new CDObject(remain);
                        RaiseOnlineGiftCDUpdateEvent(remain);
                        break;
                    default:
                        break;
                }
                break;
            case (int)COOLDOWN.HP_BOTTLE_CD:
                this.HpBottleCD_[id] = new CDObject(remain);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 放在从未存储过，第一次加载
    /// </summary>
    public void RefreshAllCD()
    {
        foreach (var citem in itemCD_)
        {
            RaiseItemCDUpdatedEvent(citem.Key);
        }
        foreach (var skill in skillCD_)
        {
            RaiseSkillCDUpdatedEvent(skill.Key);
        }
        var cd = soulCD_[0];
        RaiseSoulCDUpdatedEvent(cd.remain);
    }

    public CDObject CDGetSkill(int refid)
    {
        return skillCD_[refid];
    }

    public CDObject CDGetItem(int refid)
    {
        return itemCD_[refid];
    }

    public CDObject CDGetSoul()
    {
        return soulCD_[0];
    }

    public CDObject CDGetWipeDungeon(int refid)
    {
        return wipeDungeonCD_[refid];
    }

    public CDObject CDGetMaze()
    {
        //玩家迷宫冷却CD
        return activityCD_[(int)ACTIVE.MAZE];
    }

    public CDObject CDGetSlideBottle()
    {
        // 玩家滑动神瓶冷却CD
        return activityCD_[(int)ACTIVE.SLIDE_SYSTEM];
    }

    public CDObject CDGetOnlineGift()
    {
        // 玩家在线领取礼包冷却CD [玩法中心用]
        return activityCD_[(int)ACTIVE.ONLINE_MIN_GIFT];
    }

    public CDObject CDGetHpBottle(int refid)
    {
        return HpBottleCD_[refid];
    }

    private void RaiseSkillCDUpdatedEvent(int refid)
    {
        if (SkillCDUpdated != null)
        {
            SkillCDUpdated(refid);
        }
    }

    private void RaiseItemCDUpdatedEvent(int ik3)
    {
        if (ItemCDUpdated != null)
        {
            ItemCDUpdated(ik3);
        }
    }

    private void RaiseSoulCDUpdatedEvent(int cdRemain)
    {
        if (SoulCDUpdated != null)
        {
            SoulCDUpdated(cdRemain);
        }
    }

    private void RaiseMazeCDUpdatedEvent(int cdRemain)
    {
        if (MazeFindGemCDUpdated != null)
        {
            MazeFindGemCDUpdated(cdRemain);
        }
    }

    private void RaiseSlideBottleCDUpdateEvent(int cdRemain)
    {
        if (SlideBottleCDUpdated != null)
        {
            SlideBottleCDUpdated(cdRemain);
        }

        if (OnSlideBottleEvent != null)
        {
            OnSlideBottleEvent(true);
        }
    }

    private void RaiseOnlineGiftCDUpdateEvent(int cdRemain)
    {
        if (OnlineGiftCDUpdate != null)
        {
            OnlineGiftCDUpdate(cdRemain);
        }
    }

    #region 国家相关
    public void CountryReqVote()
    {
        using (var msg = new MsgPacket.VoteKing())
        {
            msg.SetRequestList();
            msg.Send();
        }
    }

    public void CountryVoteKing(string name, C2SCountry.ClientVote.Type type)
    {
        using (var msg = new MsgPacket.VoteKing())
        {
            msg.SetClientVote(name, type);
            msg.Send();
        }
    }

    public void CountryReqPowerOfficial()
    {
        using (var msg = new MsgPacket.CountryOperate())
        {
            msg.GetPowerOfficials();
            msg.Send();
        }
    }

    public void CountryReqVoters(int offset, int count)
    {
        using (var msg = new MsgPacket.CountryOperate())
        {
            msg.GetVoters(offset, count);
            msg.Send();
        }
    }

    public void CountryReqAllOfficials(int offset, int count)
    {
        using (var msg = new MsgPacket.CountryOperate())
        {
            msg.GetOfficials(offset, count);
            msg.Send();
        }
    }

    public void CountryReqAward()
    {
        using (var msg = new MsgPacket.CountryOperate())
        {
            msg.GetAward();
            msg.Send();
        }
    }

    public void CountrySetOfficial(string name, int degreeType)
    {
        using (var msg = new MsgPacket.CountryOperate())
        {
            msg.SetOfficial(name, degreeType);
            msg.Send();
        }
    }

    public void CountryDetachOfficial(string name)
    {
        using (var msg = new MsgPacket.CountryOperate())
        {
            msg.DetachOfficial(name);
            msg.Send();
        }
    }

    public void CountrySendNotice(string msg)
    {
        using (var p = new MsgPacket.CountryOperate())
        {
            p.PublishNotic(msg);
            p.Send();
        }
    }

    public void CountryFindVoter(string voterName)
    {
        using (var msg = new MsgPacket.CountryOperate())
        {
            msg.FindVoter(voterName);
            msg.Send();
        }
    }
    #endregion

    #region relive
    public void ReliveByItem(int index)
    {
        using (var msg = new MsgPacket.Relive())
        {
            msg.SetItemIndex(index);
            msg.Send();
        }
    }

    public void RefusePlayerRescue()
    {
        using (var msg = new MsgPacket.EchoOtherReliveInvite())
        {
            msg.SetAccept(false);
            msg.Send();
        }
    }


    public void AcceptPlayerRescue()
    {
        using (var msg = new MsgPacket.EchoOtherReliveInvite())
        {
            msg.SetAccept(true);
            msg.Send();
        }
    }

    private void Relive(int index)
    {
        using (var msg = new MsgPacket.Relive())
        {
            msg.SetItemIndex(index);
            msg.Send();
        }
    }

    public void ReliveOnTown()
    {
        Relive(-1);
    }

    public void ReliveSitu()
    {
        Relive(1);
    }
    #endregion


    #region dungeon

    public void EnterDungeon(int dungeonid, int npcsn)
    {
        using (var msg = new MsgPacket.EnterDungeon())
        {
            msg.SetDungeon(dungeonid);
            if(npcsn!= -1)
            {
                msg.SetNpcSn(npcsn);
            }
            msg.Send();
        }
    }

    public void WipeDungeon(int dungeonid,int count=1)
    {
        using (var msg = new MsgPacket.WipeDungeon())
        {
            msg.SetDungeon(dungeonid);
            msg.SetWipeCount(count);
            msg.Send();
        }
    }

    public void ImmediateWipeDungeon(int dungeonid)
    {
        using (var msg = new MsgPacket.ImmediateWipeDungeon())
        {
            msg.SetDungeon(dungeonid);
            msg.Send();
        }
    }

    public void RefreshDungeonRoomList(int dungeonRefid)
    {
        using (var msg = new MsgPacket.TeamDungeon(TeamDungeon.ClientMessageType.List))
        {
            msg.SetDungeonRef(dungeonRefid);
            msg.Send();
        }
    }

    public void ExitDungeonRoom(int dungeonRefid)
    {
        using (var msg = new MsgPacket.TeamDungeon(TeamDungeon.ClientMessageType.Exit))
        {
            msg.SetDungeonRef(dungeonRefid);
            msg.Send();
        }
    }

    public void JoinDungeonRoom(int dungeonRefid, int teamID, int ownerSN, string psw)
    {
        using (var msg = new MsgPacket.TeamDungeon(TeamDungeon.ClientMessageType.Join))
        {
            msg.SetDungeonRef(dungeonRefid);
            msg.SetTargetSn(ownerSN);
            msg.SetIndex(teamID);
            msg.SetPassword(psw);
            msg.Send();
        }
    }

    public void RefuseInvite(int ownerSn)
    {
        using (var msg = new MsgPacket.RefuseInvite())
        {
            msg.SetOwnerSn(ownerSn);
            msg.Send();
        }
    }

    public void InviteDungeonRoom(int dungeonRefId, int destSN)
    {
        using (var msg = new MsgPacket.TeamDungeon(TeamDungeon.ClientMessageType.InviteFriend))
        {
            msg.SetDungeonRef(dungeonRefId);
            msg.SetTargetSn(destSN);
            msg.Send();
        }
    }

    public void ReadyToDungeon(short dungeonRefid, bool ready)
    {
        using (var msg = new MsgPacket.TeamDungeon(TeamDungeon.ClientMessageType.Ready))
        {
            msg.SetDungeonRef(dungeonRefid);
            msg.SetReady(ready);
            msg.Send();
        }
    }

    public void CreateDungeon(int npcSN, short dungeonRefid, string psw)
    {
        using (var msg = new MsgPacket.TeamDungeon(TeamDungeon.ClientMessageType.Create))
        {
            msg.SetDungeonRef(dungeonRefid);
            if(npcSN!=-1)
            {
                msg.SetNpcSn(npcSN);
            }
            if (psw != null)
            {
                msg.SetPassword(psw); 
            }
            msg.Send();
        }
    }

    public void StartDungeon(int dungeonRefid)
    {
        using (var msg = new MsgPacket.TeamDungeon(TeamDungeon.ClientMessageType.Start))
        {
            msg.SetDungeonRef(dungeonRefid);
            msg.Send();
        }
    }
    public void KickDungeon(int dungeonRefid, int sn)
    {
        using (var msg = new MsgPacket.TeamDungeon(TeamDungeon.ClientMessageType.Kick))
        {
            msg.SetDungeonRef(dungeonRefid);
            msg.SetTargetSn(sn);
            msg.Send();
        }
    }

    public void ExitDungeon()
    {
        using (var msg = new MsgPacket.ExitDungeon())
        {
            msg.Send();
        }
    }

    #endregion

    #region equip

    private void RaiseEquipPropertyChanged(int pos, ClientItem equip)
    {
        if (EquipPropertyChanged != null)
        {
            EquipPropertyChanged(pos, equip);
        }
    }

    void EquipReadAll(IntPtr obj)
    {
        ClientItem.ReadItemArray(obj, Equip, (index, item) =>
        {
            RaiseEquipPropertyChanged(index, item);
        });
        hiddenPropertyIndex = Instance.GetHiddenPropertyIndex();
    }

    public void ProcessEquip(System.IntPtr ptr)
    {
        int subcmd = Proto.Equip.get_subid(ptr);
        switch (subcmd)
        {
            case (int)Proto.Equip.OpType.QUALITY:
                {
                    IntPtr result = Proto.Equip.get_quality_result(ptr);
                    onReciveQualityLevelUp(result);
                }
                break;
            case (int)Proto.Equip.OpType.STARS:
                {
                    IntPtr result = Proto.Equip.get_stars_result(ptr);
                    onReciveEnchanceLevelUp(result);
                }
                break;
            case (int)Proto.Equip.OpType.CONVERT:
                {
                    IntPtr result = Proto.Equip.get_convert_result(ptr);
                    onReciveEquipConvert(result);
                }
                break;
            case (int)Proto.Equip.OpType.RANDOM:
                {
                    IntPtr result = Proto.Equip.get_random_result(ptr);
                    OnReciveEquipRandomResult(result);
                }
                break;
            case (int)Proto.Equip.OpType.RANDOM_CONFIRM:
                {
                    IntPtr result = Proto.Equip.get_random_confirm_result(ptr);
                    OnReciveEquipRandomConfirmResult(result);
                }
                break;
        }
        CheckHiddenProperty();
    }

    public HiddenAttr GetHiddenAttr(int index)
    {
        if (Global.config.hidden_attr_config == null) return null;
        if (Global.config.hidden_attr_config.attrs == null) return null;
        if (index < 0 || index >= Global.config.hidden_attr_config.attrs.Length) return null;
        return Global.config.hidden_attr_config.attrs[index];
    }

    private void CheckHiddenProperty()
    {
        int newIndex = Instance.GetHiddenPropertyIndex();
        if (hiddenPropertyIndex != newIndex)
        {
            hiddenPropertyIndex = newIndex;

            GameMessgeUI.ShowPrompt(GlobalFun.getHiddenChangedPrompt(newIndex), false, 0, maxlevelGift, 1.5f);
        }
    }

    public ClientItem GetEquipByIK3FromEquips(int kind)
    {
        for (int i = 0; i < this.Equip.Length; i++)
        {
            if (this.Equip[i] != null && this.Equip[i].reference.IK3 == kind)
            {
                return this.Equip[i];
            }
        }
        return null;
    }

    public int EquipItem(int index, short pos = -1)  //穿戴装备
    {
        if (index == -1)
        {
            return ErrorCodes.EQUIP_NOTEXISTS;
        }
        ClientItem item = this.Bag[index];
        int r = this.CanEquipItem(item);
        if (r != ErrorCodes.NONE)
        {
            return r;
        }

        using (var msg = new MsgPacket.EquipItem())
        {
            msg.AddEquipItem(index, item.reference.IK3);
            msg.Send();
        }

        return ErrorCodes.NONE;
    }

    public int CanEquipItem(ClientItem item)
    {
        if (null == item)
        {
            return ErrorCodes.ITEM_NOTEXISTS;     //道具不存在
        }
        if ((null == item || !item.reference.isEquip))
        {
            return ErrorCodes.EQUIP_NOTEQUIP; //该道具不是装备
        }
        if (!CanActionNow_Equip())
        {
            return ErrorCodes.EQUIP_MUTEX;           //正忙
        }
        if (item.reference.occupation != (int)this.Occupation && item.reference.occupation != 100)
        {
            return ErrorCodes.EQUIP_OCCUPATION;    //职业不符合
        }
        if (!item.reference.MeetLevel(this.Level))
        {
            return ErrorCodes.COMMON_INVALID_ROLE_LEVEL;
        }
        if (item.reference.IK3 >= 10 || item.reference.IK3 < 0)
        {
            LOG.Debug("当前装备位置" + item.reference.IK3 + "下标越界,");
            return ErrorCodes.NO_EQUIP_POS;  //没有装备位置
        }
        return ErrorCodes.NONE;
    }

    public bool IsIKEquipEmpty(short part)    // 套装系统调用
    {
        return (this.Equip[part] == null);
    }

    public int UnEquip(short part)    //卸除装备
    {
        if (this.CheckBagFull())
        {
            return ErrorCodes.BAG_NOSPACE;                 //装备栏已经满 无法继续卸载装备
        }
        if (Equip[part] == null)
        {
            return ErrorCodes.ITEM_NOTEXISTS;
        }
        if (!CanActionNow_Equip())
        {
            return ErrorCodes.EQUIP_MUTEX;                 //该动作不能进行
        }

        using (var msg = new MsgPacket.UnEquipItem())
        {
            msg.SetEquipIndex(part);
            msg.Send();
        }

        return ErrorCodes.NONE;
    }

    protected override void OnSyncEquip(System.IntPtr ptr)
    {
        bool Wear = Proto.SyncEvent.Equip.get_equip(ptr);
        int partSize = Proto.SyncEvent.Equip.part_size(ptr);
        int indexSize = Proto.SyncEvent.Equip.index_size(ptr);

        if (indexSize != partSize)
        {
            LOG.Debug("****Exception in OnSyncEquip, indexSize != partSize, {0} != {1}", indexSize, partSize);
            return;
        }

        if (Wear)
        {
            if (indexSize != 1 || partSize != 1)
            {
                LOG.Debug("*******Excption: OnSyncEquip, size of index or part greater then 1. {0},{1}*******", indexSize, partSize);
                return;
            }

            int index = Proto.SyncEvent.Equip.get_index(ptr, 0);
            int part = Proto.SyncEvent.Equip.get_part(ptr, 0);
            if (index == -1)
            {
                return;
            }
            if (Bag[index] == null)
            {
                LOG.Debug("Excption: in MainPlayer OnEquip:Bag[ {0} ] == null", index);
                return;
            }
            ClientItem tmp = Equip[part];
            Equip[part] = Bag[index];
            BagSetItem(index, tmp);
            RaiseEquipPropertyChanged(part, Equip[part]);
            if (!string.IsNullOrEmpty(Equip[part].reference.Resource))
            {
                SyncEquipEvent(part);
            }
            CheckHiddenProperty();
        }
        else
        {
            int index = Proto.SyncEvent.Equip.get_index(ptr, 0);
            int part = Proto.SyncEvent.Equip.get_part(ptr, 0);
            BagSetItem(index, Equip[part]);
            ClientItem item = Equip[part];
            Equip[part] = null;
            RaiseEquipPropertyChanged(part, Equip[part]);

            if (!string.IsNullOrEmpty(item.reference.Resource))
            {
                SyncEquipEvent(part);
            }
            hiddenPropertyIndex = Instance.GetHiddenPropertyIndex();
        }
    }

    /// <summary>
    /// 玩家发送最终属性选择到服务器
    /// </summary>
    /// <param name="equipIndex"></param>
    /// <param name="bagType"></param>
    public void SendConfirmEquipRandomProperty(int equipIndex, int bagType)
    {
        using (var msg = new MsgPacket.EquipRandomConfirmProperty())
        {
            msg.SetEquip(equipIndex, bagType);
            msg.Send();
        }
    }

    /// <summary>
    /// 玩家发送请求随机属性到服务器
    /// </summary>
    /// <param name="equipIndex"></param>
    /// <param name="bagType"></param>
    /// <param name="itemCostIndex"></param>
    public void SendEquipRandomProperty(int equipIndex, int bagType, int[] itemCostIndex)
    {
        using (var msg = new MsgPacket.EquipRandomProperty())
        {
            msg.SetEquip(equipIndex, bagType);
            msg.SetItemIndex(itemCostIndex);
            msg.Send();
        }
    }

    /// <summary>
    /// 发送装备强化消息到服务器
    /// </summary>
    public void SendEnchanceLevelUp(int equipIndex, int bagType, int[] itemCostIndex, bool mustSuccess)
    {
        using (var msg = new MsgPacket.EnchanceLevelUp())
        {
            msg.SetEquip(equipIndex, bagType);
            msg.SetItemIndex(itemCostIndex);
            msg.SetMustSuccess(mustSuccess);
            msg.Send();
        }
    }

    /// <summary>
    /// 发送装备合成消息到服务器
    /// </summary>
    /// <param name="equipIndex"></param>
    /// <param name="bagType"></param>
    public void SendEquipCompose(int equipIndex, int bagType)
    {
        using (var msg = new MsgPacket.EquipComposeProtocol())
        {
            msg.SetEquip(equipIndex, bagType);
            msg.Send();
        }
    }

    /// <summary>
    /// 发送重铸请求
    /// </summary>
    /// <param name="equipIndex"></param>
    /// <param name="bagType"></param>
    public void SendRecastEquip(int equipIndex, int bagType)
    {
        using (var msg = new MsgPacket.RecastEquip())
        {
            msg.SetEquip(equipIndex, bagType);
            msg.Send();
        }
    }

    /// <summary>
    /// 接收到服务器发送过来的强化装备结果
    /// </summary>
    private void onReciveEnchanceLevelUp(IntPtr ptr)
    {
        bool result = Proto.Equip.StarsResult.get_success(ptr);
        int equipIndex = Proto.Equip.StarsResult.get_equip_pos(ptr);
        int bagType = Proto.Equip.StarsResult.get_bag_type(ptr);
        int newStart = Proto.Equip.StarsResult.get_stars(ptr);
        int add = 0;
        ClientItem item;
        if (bagType == (int)BagIndexGroup.EQUIPMENT_BAG)
        {
            item = Bag[equipIndex];
            if (item == null)
            {
                return;
            }

            add = newStart - item.stars;
            item.stars = (short)newStart;
            RaiseBagItemChangedEvent(equipIndex, item);
        }
        else if (bagType == (int)BagIndexGroup.ROLE_EQUIP)
        {
            item = Equip[equipIndex];
            if (item == null)
            {
                return;
            }

            add = newStart - item.stars;
            item.stars = (short)newStart;
            RaiseEquipPropertyChanged(equipIndex, item);
        }
        else
        {
            return;
        }
        if (!result)
        {
            if (ItemEffectEvent != null)
            {
                ItemEffectEvent(ErrorCodes.ENCH_ENCH_EQUIP_FAILED);
            }
            return;
        }
        else
        {
            if (ItemEffectEvent != null)
            {
                switch (add)
                {
                    case 1:
                        ItemEffectEvent(ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS1);
                        break;
                    case 2:
                        ItemEffectEvent(ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS2);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 接收到服务器发送过来的装备转化结果
    /// </summary>
    private void onReciveEquipConvert(IntPtr ptr)
    {
        bool result = Proto.Equip.ConvertEquipResult.get_success(ptr);
        int equipIndex = Proto.Equip.ConvertEquipResult.get_equip_pos(ptr);
        int bagType = Proto.Equip.ConvertEquipResult.get_bag_type(ptr);
        if (!result)
        {
            if (ItemEffectEvent != null)
            {
                ItemEffectEvent(ErrorCodes.EQUIP_COMPOSE_FAILED);
            }
            return;
        }

        ClientItem item = null;
        if (bagType == (int)BagIndexGroup.EQUIPMENT_BAG)
        {
            item = Bag[equipIndex];
            if (item == null)
            {
                return;
            }

            item.refid = item.reference.ConvertEquipId;
            item.reference = Global.item_mgr.GetReference(item.refid);
            RaiseBagItemChangedEvent(equipIndex, item);
        }
        else if (bagType == (int)BagIndexGroup.ROLE_EQUIP)
        {
            item = Equip[equipIndex];
            if (item == null)
            {
                return;
            }
            item.refid = item.reference.ConvertEquipId;
            item.reference = Global.item_mgr.GetReference(item.refid);
            SyncEquipEvent(equipIndex);
            RaiseEquipPropertyChanged(equipIndex, item);
        }

        if (OnEquipConvertEvent!=null)
        {
            OnEquipConvertEvent(item,bagType,equipIndex);
        }
    }

    /// <summary>
    /// 发送提升装备品质请求到服务器
    /// </summary>
    /// <param name="equipIndex"></param>
    /// <param name="bagType"></param>
    /// <param name="itemCostIndex"></param>
    public void SendQualityLevelUp(int equipIndex, int bagType, int[] itemCostIndex)
    {
        using (var msg = new MsgPacket.QualityLevelUp())
        {
            msg.SetEquip(equipIndex, bagType);
            msg.SetItemIndex(itemCostIndex);
            msg.Send();
        }
    }

    /// <summary>
    /// 接收到服务器发送过来的提升品质结果
    /// </summary>
    private void onReciveQualityLevelUp(IntPtr ptr)
    {
        bool result = Proto.Equip.QualityResult.get_success(ptr);
        int equipIndex = Proto.Equip.QualityResult.get_equip_pos(ptr);
        int bagType = Proto.Equip.QualityResult.get_bag_type(ptr);
        int quality = Proto.Equip.QualityResult.get_quality(ptr);
        if (!result)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.FORGE_EQUIP_FAILED, false, 0, maxlevelGift, 1.5f);
            return;
        }

        if (bagType == (int)BagIndexGroup.EQUIPMENT_BAG)
        {
            ClientItem item = Bag[equipIndex];
            if (item == null)
            {
                return;
            }
            item.quality = (short)quality;
            RaiseBagItemChangedEvent(equipIndex, item);
        }
        else if (bagType == (int)BagIndexGroup.ROLE_EQUIP)
        {
            ClientItem item = Equip[equipIndex];
            if (item == null)
            {
                return;
            }
            item.quality = (short)quality;
            OnEquipQulityChanged(item.reference.IK3);

            RaiseEquipPropertyChanged(equipIndex, item);
        }

        // 道具效果
        if (ItemEffectEvent != null)
        {
            ItemEffectEvent(ErrorCodes.FORGE_EQUIP_SUCCESS);
        }
    }

    /// <summary>
    /// 接收到服务器发送过来的随机属性结果
    /// </summary>
    private void OnReciveEquipRandomResult(IntPtr ptr)
    {
        int equipIndex = Proto.Equip.RandomResult.get_equip_pos(ptr);
        int bagType = Proto.Equip.RandomResult.get_bag_type(ptr);
        int propertysize = Proto.Equip.RandomResult.random_property_size(ptr);
        int[] randomAttriubte = new int[propertysize];
        for (short i = 0; i < propertysize; i++)
        {
            randomAttriubte[i] = Proto.Equip.RandomResult.get_random_property(ptr, i);
        }

        if (EquipEnchanceMainUI.CheckEquipEnchanceMainShow())
        {
            EquipEnchanceMainUI.instance_.OnEquipRandomResult(equipIndex, bagType, randomAttriubte);
        }
    }

    /// <summary>
    /// 接收到服务器发送过来的随机属性最终选择结果
    /// </summary>
    private void OnReciveEquipRandomConfirmResult(IntPtr ptr)
    {
        int bagType = Proto.Equip.RandomConfirmResult.get_bag_type(ptr);
        int equipIndex = Proto.Equip.RandomConfirmResult.get_equip_pos(ptr);
        int propertysize = Proto.Equip.RandomConfirmResult.random_property_size(ptr);
        int[] randomAttriubte = new int[propertysize];
        for (short i = 0; i < propertysize; i++)
        {
            randomAttriubte[i] = Proto.Equip.RandomConfirmResult.get_random_property(ptr, i);
        }
        if (bagType == (int)BagIndexGroup.EQUIPMENT_BAG)
        {
            ClientItem item = Bag[equipIndex];
            if (item == null)
            {
                return;
            }
            for (short i = 0; i < item.randomAttribute.Length; i++)
            {
                if (i < propertysize)
                {
                    item.randomAttribute[i] = randomAttriubte[i];
                }
            }
            RaiseBagItemChangedEvent(equipIndex, item);
        }
        else if (bagType == (int)BagIndexGroup.ROLE_EQUIP)
        {
            ClientItem item = Equip[equipIndex];
            if (item == null)
            {
                return;
            }
            for (short i = 0; i < item.randomAttribute.Length; i++)
            {
                if (i < propertysize)
                {
                    item.randomAttribute[i] = randomAttriubte[i];
                }
            }
            RaiseEquipPropertyChanged(equipIndex, item);
        }
        //道具效果
        if (ItemEffectEvent != null)
        {
            ItemEffectEvent(ErrorCodes.RAND_EQUIP_SUCCESS);
        }
    }

    /// <summary>
    /// 获得隐藏属性下标
    /// </summary>
    /// <param name="equip"> 要检测的装备</param>
    /// <returns>隐藏属性下标,没有隐藏属性返回-1</returns>
    public int GetHiddenPropertyIndex(ClientItem[] equip)
    {
        int minEnchanceLevel = int.MaxValue;
        int minQualityLevel = int.MaxValue;
        for (int i = 0; i < equip.Length; i++)
        {
            ClientItem item = equip[i];
            if (item == null)
            {
                return -1;
            }
            if (minEnchanceLevel > item.stars)
            {
                // 最低星级
                minEnchanceLevel = item.stars;
            }
            if (minQualityLevel > item.quality)
            {
                // 最低进阶
                minQualityLevel = item.quality;
            }
        }
        if (Global.config.hidden_attr_config == null) return -1;
        if (Global.config.hidden_attr_config.attrs == null) return -1;

        HiddenAttr[] hiddenAttrs = Global.config.hidden_attr_config.attrs;

        HiddenAttr maxHiddent = null;
        int index = -1;
        for (int i = 0; i < hiddenAttrs.Length; i++)
        {
            if (minEnchanceLevel >= hiddenAttrs[i].EnchanceLevel && minQualityLevel >= hiddenAttrs[i].QualityLevel)
            {
                if (maxHiddent == null)
                {
                    maxHiddent = hiddenAttrs[i];
                    index = i;
                }
                else if (maxHiddent.EnchanceLevel <= hiddenAttrs[i].EnchanceLevel && maxHiddent.QualityLevel <= hiddenAttrs[i].QualityLevel)
                {
                    maxHiddent = hiddenAttrs[i];
                    index = i;
                }
            }
        }
        return index;
    }

    /// <summary>
    /// 获得玩家当前隐藏属性下标
    /// </summary>
    /// <returns>隐藏属性下标,没有隐藏属性返回-1</returns>
    public int GetHiddenPropertyIndex()
    {
        return GetHiddenPropertyIndex(Instance.Equip);
    }

    /// <summary>
    /// 获得隐藏属性
    /// </summary>
    /// <param name="equip">装备</param>
    /// <returns>null没有隐藏属性</returns>
    public HiddenAttr GetHiddenProperty(ClientItem[] equip)
    {
        int index = GetHiddenPropertyIndex(equip);
        if (index == -1) return null;
        return Global.config.hidden_attr_config.attrs[index];
    }

    /// <summary>
    /// 获得玩家的隐藏属性
    /// </summary>
    /// <returns>没有隐藏属性null</returns>
    public HiddenAttr GetHiddenProperty()
    {
        int index = GetHiddenPropertyIndex();
        if (index == -1) return null;
        return Global.config.hidden_attr_config.attrs[index];
    }

    /// <summary>
    /// 根据玩家当前装备
    /// 获得当前套装属性
    /// </summary>
    public List<string> GetSuitPropertyDisplay()
    {
        return GetSuitPropertyDisplay(Instance.Equip);
    }

    /// <summary>
    /// 获得套装属性
    /// </summary>
    public List<string> GetSuitPropertyDisplay(ClientItem[] equip)
    {
        List<string> result = new List<string>();

        if (equip == null)
        {
            return result;
        }

        if (Global.suit_mgr == null)
        {
            return result;
        }

        // 统计各种装备ID数量
        Dictionary<short, short> suitIDmap = new Dictionary<short, short>();

        for (int i = 0; i < equip.Length; i++)
        {
            ClientItem item = equip[i];
            if (item == null)
            {
                continue;
            }

            if (item.reference.SuitID != 0)
            {
                if (suitIDmap.ContainsKey(item.reference.SuitID))
                {
                    suitIDmap[item.reference.SuitID] = (short)(suitIDmap[item.reference.SuitID] + 1);
                }
                else
                {
                    suitIDmap[item.reference.SuitID] = 1;
                }
            }
        }

        // 遍历
        foreach (var k in suitIDmap.Keys)
        {
            int count = suitIDmap[k];

            if (k > 0 && count > 1)
            {
                SuitReference suitRef = Global.suit_mgr.GetReference(k);
                if (suitRef == null)
                {
                    continue;
                }

                for (int i = 0; i < suitRef.SuitEffect.Length; i++)
                {
                    if (suitRef.SuitEffect[i].suit_count == count)
                    {
                        string showId = HoldEffect.GetDisplayCaption(suitRef.SuitEffect[i].funcid);
                        string p1 = suitRef.SuitEffect[i].p1;
                        string str = showId + "：" + p1;
                        result.Add(str);
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// 获得需要替换掉某个装备的情况下的套装属性
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public List<string> GetReplaceSuitPropertyDisplay(ClientItem item)
    {
        List<string> result = null;

        ClientItem[] equips = Instance.CloneEquips();
        equips[item.reference.IK3] = item;
        result = GetSuitPropertyDisplay(equips);
        return result;
    }

    /// <summary>
    /// 获取玩家的装备是否含有合成装备
    /// </summary>
    public bool HasComposeEquip()
    {
        bool result = false;

        for (int i = 0; i < 10; i++)
        {
            ClientItem item = Equip[i];
            if (item != null)
            {
                if (item.isCompose)
                {
                    result = true;
                    break;
                }
            }
        }

        if (!result)
        {
            for (int i = 0; i < 60; i++)
            {
                ClientItem item = Bag[i];
                if (item != null)
                {
                    if (item.isCompose)
                    {
                        result = true;
                        break;
                    }
                }
            }
        }

        return result;
    }

    #endregion
}

#endif
