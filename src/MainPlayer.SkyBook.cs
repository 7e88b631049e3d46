/*
 * Keeps the player's client-side state for sky books, souls and their deploy slots, star souls,
 * the store and the storehouse, and sends the matching requests. Read-all methods clear a local
 * array and rebuild it from a native message handle (IntPtr), and On-handlers apply one server
 * update to that state, then raise the matching event so listeners can refresh. Request methods
 * check cached state first and show a prompt when a check fails; otherwise they send one MsgPacket
 * inside a using block. Soul skills and shortcuts are set up again whenever the soul in slot 0
 * changes. Store countdowns are measured from the Time.time at which store data last arrived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static Proto;
using UnityEngine;

partial class MainPlayer : ClientRole
{
    //天书系统
    private void RefreshSkyBookStore()
    {
        // Resets every view slot to point at its own position with no book, so slots left over
        // after compaction stay empty.
        for (int i = 0; i < SkyBookStore.Length; ++i)
        {
            SkyBookStore[i].index = i;
            SkyBookStore[i].skybook = null;
        }

        int j = 0;

        // Packs the non-null stored books to the front of SkyBookStore but keeps each book's
        // original storage index. For example, books at 0 and 3 become view slots 0 and 1, with
        // indices 0 and 3. SkyBookStore must hold at least as many slots as there are stored
        // books.
        for (int i = 0; i < skybooks_store_.Length; ++i)
        {
            if (skybooks_store_[i] == null)
                continue;
            SkyBookStore[j].index = i;
            SkyBookStore[j].skybook = skybooks_store_[i];
            ++j;
        }


    }

    private void SkyBooksStoreReadAll(IntPtr extPtr)
    {
        IntPtr skybookData = ExtData.get_sky_book_store(extPtr);

        // Every slot is cleared first, so a book the server no longer reports does not survive the
        // reload.
        for (int i = 0; i < skybooks_store_.Length; i++)
        {
            skybooks_store_[i] = null;
        }

        int count = SkyBookData.books_size(skybookData);
        for (int i = 0; i < count; ++i)
        {
            // The server sends each book with its own storage index, so books land in their real
            // positions and gaps stay null.
            int index = SkyBookData.get_index(skybookData, i);
            IntPtr book = SkyBookData.get_books(skybookData, i);

            skybooks_store_[index] = ClientSkyBook.ReadFromProto(book);
        }

         // The compact view is rebuilt only after the raw array is complete.
         RefreshSkyBookStore();
    }

    /// <summary>
    /// 去除重复的记忆抽取书
    /// </summary>
    private void DelDuplSavvy()
    {
        // Only the first three savvyBooks entries are checked. Each later entry with the same name
        // adds 1 to the earlier entry's num and is then cleared. For example, three entries all
        // named A leave A with num raised by 2 in slot 0 and nulls in slots 1 and 2.
        for (int i = 0; i < 3; ++i)
        {
            if (savvyBooks[i] == null)
                continue;

            for (int j = i + 1; j < 3; ++j)
            {
                if (savvyBooks[j] == null)
                    continue;

                if (savvyBooks[j].name == savvyBooks[i].name)
                {
                    savvyBooks[i].num += 1;
                    savvyBooks[j] = null;
                }
            }
        }
    }

    /// <summary>
    /// Builds one display line per remaining entry: a quality colour prefix, the name, then "x" and
    /// the count. Each entry is cleared as it is read, so a second call returns an empty list.
    /// </summary>
    public List<string> GetSavvyAwardDes()
    {
        List<string> SavvyAwardList = new List<string>();

        for (int i = 0; i < 3; ++i)
        {
            SavvyBook i_savvyBook = savvyBooks[i];

            if (i_savvyBook == null)
                continue;

            string savvystr = ItemReference.GetColorStrByQulity(i_savvyBook.quality) + i_savvyBook.name + "x" + i_savvyBook.num;

            SavvyAwardList.Add(savvystr);

            savvyBooks[i] = null;
        }

        return SavvyAwardList;
    }

    /// <summary>
    /// True as soon as any savvyBooks slot is non-null; an all-null array gives false.
    /// </summary>
    public bool HasSavvyBook()
    {
        bool have = false;
        for (int i = 0; i < savvyBooks.Length; ++i)
        {
            if (savvyBooks[i] != null)
            {
                have = true;
                break;
            }
        }

        return have;
    }

    //获得自动吞噬的天书和经验
    public int GetAutoSwallowExpOut(out ClientSkyBook skyBook)
    {
        // Picks the book that will absorb the others, then totals the experience of the books it
        // would eat. The total is returned and also stored with the chosen book in outExp and
        // eatBook.
        int sum = 0;

        int length = skybooks_store_.Length;
        

        skyBook = null;

        for (int i = 0; i < length; i++)
        {
            ClientSkyBook iSkybook = skybooks_store_[i];

            if (iSkybook == null)
            {
                continue;
            }

            // Quality 0 books and books already at their MaxLevel can never be the target.
            if (iSkybook.Prop.Quality <= 0 || iSkybook.level >= iSkybook.Prop.MaxLevel)
            {
                continue;
            }

            if (skyBook == null)
            {
                skyBook = iSkybook;
            }
            else
            {
                // Higher quality wins. At equal quality, the higher or equal level wins, so among
                // equal books the last one in the array is kept.
                if (skyBook.Prop.Quality < iSkybook.Prop.Quality ||
                    skyBook.Prop.Quality == iSkybook.Prop.Quality && skyBook.level <= iSkybook.level)
                {
                    skyBook = iSkybook;
                }
            }
        }

        // With no valid target, the sum stays 0 and eatBook is set to null.
        if (skyBook != null)
        {
            for (int i = 0; i < length; i++)
            {
                ClientSkyBook bookSkyBook = skybooks_store_[i];

                if(bookSkyBook == null)
                    continue;

                if (bookSkyBook == skyBook)
                    continue;

                // Only books with quality 1 or 2 add experience. Quality 0 books and books of
                // quality 3 or more are left out, and so is the target itself.
                if (bookSkyBook.Prop.Quality <= 0 || bookSkyBook.Prop.Quality >= 3)
                    continue;

                sum += bookSkyBook.GetExpOut();
            }
        }

        outExp = sum;
        eatBook = skyBook;


        return sum;
    }

    //背包天书是否有数据
    public bool HasBookOfBag()
    {
        // True if any storage slot holds a book; an empty or all-null array gives false.
        bool has = false;
        int length = skybooks_store_.Length;

        for (int i = 0; i < length; i++)
        {
            ClientSkyBook skybook = skybooks_store_[i];

            if (skybook == null)
                continue;

            has = true;
            break;
        }

        return has;
    }

    public bool IsAutoSell()
    {
        // True when at least one stored book has quality 0, the same quality that auto-swallow
        // skips.
        bool autoSell = false;
        int length = skybooks_store_.Length;

        for (int i = 0; i < length; i++)
        {
            ClientSkyBook skybook = skybooks_store_[i];

            if (skybook == null)
                continue;

            if (skybook.Prop.Quality != 0)
                continue;

            autoSell = true;
            break;
        }

        return autoSell;
    }

    public void GraspSkyBook()
    {
        using (MsgPacket.SkyBookGrasp send = new MsgPacket.SkyBookGrasp())
        {
            send.Send();
        }
    }

    public void EatSkyBook(int fromType, int fromIndex, int toType, int toIndex)
    {
        // The flag is set before the fusion request goes out, so the reply that follows can be
        // recognised as coming from an eat action.
        isEatBook = true;

        using (MsgPacket.SkyBookFusion send = new MsgPacket.SkyBookFusion())
        {
            send.SetNeedInfo(fromType, fromIndex, toType, toIndex);
            send.Send();
        }
    }

    public void EquipSkyBook(int fromIndex, int toIndex)
    {
        using (MsgPacket.SkyBookEquip send = new MsgPacket.SkyBookEquip())
        {
            send.SetNeedInfo(fromIndex, toIndex);
            send.Send();
        }
    }

    public void UnEquipSkyBook(int index)
    {
        using (MsgPacket.SkyBookUnEquip send = new MsgPacket.SkyBookUnEquip())
        {
            send.SetNeedInfo(index);
            send.Send();
        }
    }

    public void SellAllSkyBook()
    {
        using (MsgPacket.SkyBookSellAll send = new MsgPacket.SkyBookSellAll())
        {
            send.Send();
        }
    }

    public void FusionAllSkyBook()
    {
        // Sets the same flag as EatSkyBook before the fuse-all request is sent.
        isEatBook = true;
        using (MsgPacket.SkyFusionAll send = new MsgPacket.SkyFusionAll())
        {
            send.Send();
        }
    }

    //出售
    public void SellSkyBook(int type, int index)
    {
        using (MsgPacket.SkyBookSellOne send = new MsgPacket.SkyBookSellOne())
        {
            send.SetNeedInfo(type, index);
            send.Send();
        }
    }

    //临时修改 天书购买按钮显示屏蔽
    public bool IsSkyBook()
    {
        bool is_skybook = false;
        // True only when the player is below maxlevelGift and has at least the configured sky book
        // money cost.
        if(Instance.Level< maxlevelGift)
        {
            int skybook_cost = Global.config.sky_book_config.money;
            if (Instance.Money >= skybook_cost)
            {
                is_skybook = true;
            }
        }
        return is_skybook;
    }

}

//转生系统
partial class MainPlayer
{
    //斗魂
    public Soul MainSoul
    {
        // Slot 0 of soul_ is the main soul; the other souls sit in slots 1 to 4.
        get { return soul_[0]; }
    }

    private void RaiseSoulChangedEvent(int index1, int index2)
    {
        if (OnSoulChanged != null)
            OnSoulChanged(index1, index2);
    }


    //魂
    //====================================================
    public IEnumerable<Soul> GetSoulEnumerator()
    {
        // Yields the occupied slots among the five, in slot order, and skips the empty ones.
        for (int i = 0; i < 5; ++i)
        {
            if (soul_[i] == null)
                continue;
            yield return soul_[i];
        }
    }
    public Soul GetSoul(int index)
    {
        // An out-of-range index returns null, the same result as an empty slot.
        if (index >= 0 && index < 5)
            return soul_[index];
        return null;
    }

    public Soul GetNextSoul(int index, bool front)
    {
        if (index < 0 || index >= 5)
            return null;
        Soul old_soul = soul_[index];
        if (old_soul == null)
            return null;

        // Steps through the other slots, at most five steps, wrapping at either end. For example,
        // from index 1 with souls only in 1 and 3, a backward search checks 0, then 4, and returns
        // the soul in 3. If no other slot is filled, the starting soul comes back.
        for (int i = 0; i < 5; ++i)
        {
            if (front)
            {
                index--;
                if (index < 0)
                    index = 4;
            }
            else
            {
                index++;
                if (index >= 5)
                    index = 0;
            }

            if (soul_[index] != null)
                return soul_[index];
        }
        return old_soul;
    }

    public int GetSoulIndex(Soul soul)
    {
        // Compares by reference, so only the exact Soul instance held in a slot matches. A null
        // soul or an unmatched soul gives -1.
        if (soul == null)
            return -1;
        for (int i = 0; i < 5; ++i)
        {
            Soul soul_i = GetSoul(i);
            if (soul_i == soul)
                return i;
        }
        return -1;
    }
    public Soul GetSoulByFightValue(int index)
    {
        // Accepts 0 to 3 only, since the ranking covers slots 1 to 4. The array is sorted again on
        // every call.
        if (index < 0 || index >= 4)
            return null;
        SortSoulByFightValue();
        return Fightsoul_[index];
    }

    public void SortSoulByFightValue()
    {
       // Copies slots 1 to 4 (the main soul is left out) into Fightsoul_ and sorts them by
       // FightValue from highest to lowest. Empty slots count as 0, so they sink to the end unless
       // a soul's value is negative.
       Array.Copy(soul_, 1, Fightsoul_, 0, 4);
       Array.Sort(Fightsoul_, (Soul p1, Soul p2) =>
       {
           int fv1 = 0;
           if (p1 != null)
               fv1 = p1.FightValue;
           int fv2 = 0;
           if (p2 != null)
               fv2 = p2.FightValue;
           return fv2.CompareTo(fv1);
       });
    }

    public int GetSoulCount()
    {
        int soul_count = 0;
        for (int i = 0; i < 5; ++i)
        {
            Soul soul_i = GetSoul(i);
            if (soul_i != null)
                ++soul_count;
        }
        return soul_count;
    }
 

    /// <summary>
    /// Clears all soul slots, then fills each reported index with a soul built from its reference
    /// id before reading its data.
    /// </summary>
    public void SoulReadAll(IntPtr obj)
    {
        for (int i = 0; i < soul_.Length; i++)
        {
            soul_[i] = null;
        }

        int count = SoulArray.index_size(obj);
        for (int i = 0; i < count; ++i)
        {
            int index = SoulArray.get_index(obj, i);
            IntPtr soul_obj = SoulArray.get_soul(obj, i);
            int soul_ref = Proto.Soul.get_refid(soul_obj);
            Soul soul = Soul.Create(soul_ref);
            soul.ReadFromProto(soul_obj);
            soul_[index] = soul;
        }

        // Skills and shortcuts are set up only after every slot is filled, because both depend on
        // the loaded souls.
        InitSoulSkill();
        InitSoulShortCut();
    }
    //斗魂
    public void OnSetSoul(IntPtr obj)
    {
        // Records the main soul's reference id only when slot 0 is being replaced, so the change
        // check below can tell whether the main soul changed.
        int index = Misc.SetSoul.get_index(obj);
        int old_soul_ref = -1;
        if (index == 0 && MainSoul != null)
                old_soul_ref = MainSoul.RefId;
        int old_deploypos = -1;
        bool has_soul = Misc.SetSoul.has_soul(obj);

        // Removing a soul keeps its deploy position, so that deploy slot is refreshed for
        // listeners.
        if (!has_soul)
        {
            if (soul_[index] != null)
                old_deploypos = soul_[index].BindDeploy;
            soul_[index] = null;
        }
        else
        {
            IntPtr soulptr = Misc.SetSoul.get_soul(obj);
            int refid = Proto.Soul.get_refid(soulptr);
            Soul soul = Soul.Create(refid);
            soul.ReadFromProto(soulptr);
            old_deploypos = soul.BindDeploy;

            // A deploy position is bound to at most one soul. Any soul already bound to the new
            // soul's position is unbound before the new soul is stored. The search runs before the
            // assignment, so it can find the soul that is about to be replaced.
            if (old_deploypos != -1)
            {
                int soul_index;
                Soul bsoul = GetSoulBindDeploy(old_deploypos, out soul_index);
                if (bsoul != null)
                    bsoul.BindDeploy = -1;
            }

            soul_[index] = soul;
        }

        if (old_deploypos != -1)
        {
            SoulDeploy deploy = GetDeployByPos(old_deploypos);
            RaiseUpdateDeployEvent(deploy, old_deploypos);
        }

        // 重新初始化技能
        if (MainSoul != null && MainSoul.RefId != old_soul_ref)
        {
            InitSoulSkill();
            InitSoulShortCut();
        }
        RaiseSoulChangedEvent(index, index);
    }

    //交换
    public void OnExchangeSoul(IntPtr obj)
    {
        int index1 = Misc.ExchangeSoul.get_index1(obj);
        int index2 = Misc.ExchangeSoul.get_index2(obj);

        // Records the main soul's id before the swap, because swapping with slot 0 changes the
        // main soul.
        int old_soul_ref = -1;
        if(MainSoul != null)
            old_soul_ref = MainSoul.RefId;

        Soul soul1 = soul_[index1];
        Soul soul2 = soul_[index2];
        soul_[index1] = soul2;
        soul_[index2] = soul1;

        // 重新初始化技能
        if (MainSoul != null && MainSoul.RefId != old_soul_ref)
        {
            InitSoulSkill();
            InitSoulShortCut();
        }
        RaiseSoulChangedEvent(index1, index2);
    }

    public void SoulLevelupResult(IntPtr obj)
    {
        IntPtr sub_obj = Misc.get_soul_levelup_result(obj);
        bool isSuc = Misc.SoulLevelupResult.get_result(sub_obj);

        if(isSuc)
        {
            string content = string.Format(ErrorCodes.GetText(ErrorCodes.LEVEL_UP_OK));

            GameMessgeUI.ShowGamePromptInfo(content, GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
        }
        else
        {
            // The failure prompt includes the soul lucky value text followed by "+1".
            string content = string.Format("{0} {1}+{2}", ErrorCodes.GetText(ErrorCodes.LEVEL_UP_FAIlED), ErrorCodes.GetText(ErrorCodes.SOUL_LUCKY_VALUE), 1);

            GameMessgeUI.ShowGamePromptInfo(content, GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Faild);

        }

    }

    public int GetTotalSoulFightValue()
    {
        // Adds up the souls' fight value. The main soul counts in full, and each other soul is
        // scaled by its deploy slot's PropAddRate percent, or by 5 percent when it has no deploy.
        // For example, a value of 1000 with a rate of 20 adds 200, and with no deploy it adds 50.
        int fightValue = 0;

        for (int i = 0; i < 5; ++i)
        {
            Soul soul = GetSoul(i);
            if (soul == null)
                continue;

            if (i == 0)
            {
                fightValue += soul.FightValue;
            }
            else
            {
                int deploy = 5;
                SoulDeploy deployIns = GetDeployByPos(soul.BindDeploy);
                if (deployIns != null)
                    deploy = deployIns.PropAddRate;
                 // The product is truncated toward zero after the percent is applied to each soul.
                 fightValue += (int)(soul.FightValue * (deploy / 100.0f));
            }
        }
        return fightValue;
    }

    public void SendTurnSoul()
    {
        // Each soul request is refused while the player is dead, with the same prompt.
        if (StateDead)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.EQUIP_NOTSHOWEQUIP);
            return;
        }

        // 基础校验
        if (MainSoul == null)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_NOTEXISTS);
            return;
        }
        // Checked after MainSoul, so soul_[0] is not null here. A soul without reference data is
        // only logged, and nothing is sent.
        if (soul_[0].Prop == null)
        {
            LOG.Debug("SoulReference null");
            return;
        }

        using (MsgPacket.TurnSoul send = new MsgPacket.TurnSoul())
        {
            send.Send();
        }
    }

    public void SendUpgradeSoul(int index, int prop)
    {
        if (StateDead)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.EQUIP_NOTSHOWEQUIP);
            return;
        }

        // Upgrading is refused while IsSoulMode is true. Rise and seal requests use the same check
        // with their own prompts.
        if (IsSoulMode())
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.INVALID_UP_SOUL);
            return;
        }

        Soul soul = soul_[index];

        // 基础校验
        if (soul == null)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_NOTEXISTS);
            return;
        }

        // A soul cannot be upgraded to the player's Level or beyond.
        if (soul.Level >= Level)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_LEVEL_LIMITED);
            return;
        }

        if (soul.Prop == null)
        {
            LOG.Debug("SoulReference null");
            return;
        }

        using (MsgPacket.UpgradeSoul send = new MsgPacket.UpgradeSoul())
        {
            send.SetSoulIndex(index);
            send.SetSoulProp(prop);
            send.Send();
        }
    }

    public void SendRiseSoul(int index)
    {
        if (StateDead)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.EQUIP_NOTSHOWEQUIP);
            return;
        }

        if (IsSoulMode())
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.INVALID_CHANGE_SOUL);
            return;
        }

        Soul soul = soul_[index];

        // 基础校验
        if (soul == null)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_NOTEXISTS);
            return;
        }

        if (soul.Prop == null)
        {
			Debug.Log("SoulReference null");
			return;
        }

        using (MsgPacket.RiseSoul send = new MsgPacket.RiseSoul())
        {
            send.SetSoulIndex(index);
            send.Send();
        }
    }


    public void ObtainSoul(int soul_ref)
    {
        using (MsgPacket.ObtainSoul send = new MsgPacket.ObtainSoul())
        {
            send.SetSoulRef(soul_ref);
            send.Send();
        }
    }

    public void SendSealSoul(int index)
    {
        if (StateDead)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.EQUIP_NOTSHOWEQUIP);
            return;
        }

        if (IsSoulMode())
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.INVALID_DELETE_SOUL);
            return;
        }
        
        Soul soul = soul_[index];


        // 基础校验
        if (soul == null)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_NOTEXISTS);
            return;
        }

        if (soul.Prop == null)
        {
            LOG.Debug("SoulReference null");
            return;
        }

        // Adds together the counts of items with the same reference id, so the bag check sees each
        // item once. For example, (A,2),(B,1),(A,3) becomes (A,5),(B,1). ItemCheck is a struct, so
        // an entry is copied, changed and written back into the list.
        List<Soul.ItemCount> itemcount_list = soul.SealGet();
        List<ItemCheck> item_check_list = new List<ItemCheck>();

        //合并相同物品数量
        for (int i = 0; i < itemcount_list.Count; i++)
        {
            bool isHaveNewItemRef = true;
            for (int j = 0; j < item_check_list.Count; j++)
            {
                ItemCheck item = item_check_list[j];
                if (item_check_list[j].itemRef == itemcount_list[i].RefId)
                {
                    item.itemCnt += itemcount_list[i].Count;
                    item_check_list[j] = item;
                    isHaveNewItemRef = false;
                    break;
                }
            }
            if (isHaveNewItemRef)
            {
                ItemCheck item;
                item.itemRef = itemcount_list[i].RefId;
                item.itemCnt = itemcount_list[i].Count;
                item_check_list.Add(item);
            }
        }

        
        // The seal is sent only if the bag has room for every item it returns.
        if (!HasEmptyPosInBag(item_check_list))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.BAG_NOSPACE);
            return;
        }


        using (MsgPacket.SealSoul send = new MsgPacket.SealSoul())
        {
            send.SetSoulIndex(index);
            send.Send();
        }
    }

    //====================================================

    private void RaiseUpdateDeployEvent(SoulDeploy sd,int pos)
    {
        if (OnUpdateDeployEvent != null)
            OnUpdateDeployEvent(sd, pos);
    }
     
    public void DeployReadAll(IntPtr extobj)
    {
        // Clears every deploy slot, then stores each parsed deploy at its own pos. An entry that
        // fails to parse into a SoulDeploy is skipped.
        for (int i = 0; i < (int)SoulDeployPos.EnumSoulDeployPos_DeployMax; ++i)
        {
            soul_deploy_[i] = null;
        }

        IntPtr datatool = ExtData.get_deploy_data(extobj);
        int count = DeployArray.deploys_size(datatool);
        for (int i = 0; i < count; ++i)
        {
            IntPtr deployptr = DeployArray.get_deploys(datatool, i);
            SoulDeploy sd = SoulDeploy.ReadFromProto(deployptr);
            if (sd != null)
                soul_deploy_[sd.pos] = sd;
        }
    }

    //增加斗魂布阵
    public void OnAddDeploy(IntPtr obj)
    {
        int pos = Misc.SetDeploy.get_pos(obj);
        int level = Misc.SetDeploy.get_level(obj);
        

        // The slot is written and the event raised only if Create returns a deploy.
        SoulDeploy sd = SoulDeploy.Create(pos, level);
        if (sd != null)
        {
            soul_deploy_[pos] = sd;
            RaiseUpdateDeployEvent(sd, pos);
        }
    }

    //布阵升级
    public void OnSetDeploy(IntPtr obj)
    {
        int pos = Misc.SetDeploy.get_pos(obj);
        if (pos < 0 || pos >= (int)SoulDeploy.DeployType.EnumSoulDeployPos_DeployMax)
            return;

        SoulDeploy sd = soul_deploy_[pos];
        if (sd == null)
            return;

        // A level change reads that level's reference data again. If none exists, the slot is
        // cleared and no event is raised, and the spirit update in the same message is skipped.
        if (Misc.SetDeploy.has_level(obj))
        {
            int newLevel = Misc.SetDeploy.get_level(obj);
            sd.level = newLevel;
            sd.Prop = GetSoulDeployReference(sd);

            if (sd.Prop == null)
            {
                soul_deploy_[pos] = null;
                sd = null;
                return;
            }
            else
            {
                RaiseUpdateDeployEvent(sd, pos);
            }
        }
        // The spirit update raises its own event, so a message that carries both a level and a
        // spirit raises the event twice.
        if (Misc.SetDeploy.has_spirit(obj))
        {
            int spiritPower = Misc.SetDeploy.get_spirit(obj);
            sd.spirit_value = spiritPower;
            RaiseUpdateDeployEvent(sd, pos);
        }

    }

    public bool IsSoulDeployMaxLevel(SoulDeploy deploy)
    {
        if (deploy == null)
            return false;
        // A deploy counts as maxed at level 12, or earlier when the table has no entry for the
        // next level. A null deploy gives false.
        return (deploy.level >= 12) ||
            (Global.deploy_property[deploy.Prop.DeployPos, deploy.level + 1] == null);//现有等级最大
    }

    public SoulDeployReference GetSoulDeployReference(SoulDeploy deploy)
    {
        return Global.deploy_property[deploy.Prop.DeployPos, deploy.level];
    }

    public SoulDeployReference GetNextSoulDeployReference(SoulDeploy deploy)
    {
        if(IsSoulDeployMaxLevel(deploy))
            return null;
        // Returns null once the deploy is maxed, so callers can treat null as "no next level".
        return Global.deploy_property[deploy.Prop.DeployPos, deploy.level + 1];
    }

    public void SendDeploySoul(int dpos, int bind_soul)
    {
        using (MsgPacket.DeploySoul send = new MsgPacket.DeploySoul())
        {
            send.SetDeploy(dpos, bind_soul);
            send.Send();
        }
    }

    public void SendSpiritDeploy(int dpos)
    {
        using (MsgPacket.SpiritDeploy send = new MsgPacket.SpiritDeploy())
        {
            send.SetDeploy(dpos);
            send.Send();
        }
    }

    public SoulDeploy GetDeployByPos(int dpos)
    {
        // An out-of-range position returns null, like an empty slot. GetTotalSoulFightValue relies
        // on this for the unbound value -1.
        if (dpos < 0 || dpos >= (int)SoulDeploy.DeployType.EnumSoulDeployPos_DeployMax)
            return null;

        return soul_deploy_[dpos];
    }

    public Soul GetSoulBindDeploy(int dpos, out int soul_index)
    {
        // Returns the first soul bound to the position with its slot index; otherwise it returns
        // null and sets the index to -1.
        for (int i = 0; i < soul_.Length; ++i)
        {
            if (soul_[i] != null && soul_[i].BindDeploy == dpos)
            {
                soul_index = i;
                return soul_[i];
            }
        }

        soul_index = -1;

        return null;
    }
}

//星斗之魂
partial class MainPlayer
{
    private void StarsReadAll(IntPtr obj)
    {
        // Creates one star per enum value up to EnumStarSoul5, with the reference id one above the
        // slot. If any Create returns null, the method returns before reading server data.
        for (short i = 0; i < (short)MiscReference.StarSoulEnum.EnumStarSoul5 + 1; i++)
        {
            stars_[i] = ClientStars.Create((short)(i+1));
            if (stars_[i] == null)
            {
                return;
            }
        }
        int count = StarsArray.index_size(obj);
        for (short i = 0; i < count; ++i)
        {
            int index = StarsArray.get_index(obj, i);
            IntPtr stars_obj = StarsArray.get_stars(obj, i);
            // Indices outside the stars array are ignored.
            if(index < stars_.Length)
            {
                stars_[index].ReadFromProto(stars_obj);
            }
        }
    }

    public int GetStarsFightValue()
    {
        int fightValue = 0;
        // Adds up GetFightValue for every non-null star.
        for(int i=0; i< stars_.Length; i++)
        {
            if(stars_[i]!=null)
                fightValue += stars_[i].GetFightValue();
        }
        return fightValue;
    }

    public void ProcessStars(IntPtr ptr)
    {
        int subId = C2SStars.get_subid(ptr);
        // Only the soul-result subtype is handled; other subtypes are ignored.
        switch ((EnumC2SStarsType)subId)
        {
            case EnumC2SStarsType.enum_c2s_stars_soul:
                {
                    IntPtr sub_obj = C2SStars.get_soul_result(ptr);
                    OnReciveSoulResult(sub_obj);
                    break;
                }
            default:
                break;
        }
    }

    private void OnReciveSoulResult(IntPtr sub_obj)
    {
        StarSoulResult result = new StarSoulResult();
        result.starPos = C2SStars.StarsSoulUpResult.get_star_pos(sub_obj);
        result.exp = C2SStars.StarsSoulUpResult.get_exp(sub_obj);
        result.level = C2SStars.StarsSoulUpResult.get_level(sub_obj);
        result.crit = C2SStars.StarsSoulUpResult.get_crit(sub_obj);
        // Success means the server level is above the cached level. The level is then overwritten.
        result.success = stars_[result.starPos].level < result.level ? true : false;
        stars_[result.starPos].level = (short)result.level;
        //计算经验差
        int tempExp = result.exp - stars_[result.starPos].exp;
        result.addExp = tempExp;
        
        stars_[result.starPos].exp = result.exp;

        // Listeners receive the whole result, including the crit value and the computed
        // difference.
        if (StarSoulChanged != null)
            StarSoulChanged(result);

    }

    public bool GetStarsPropertyConf(short starPos, out StarSoulConfig outStarSoul)
    {
        // outStarSoul always gets a value, a default config when the method returns false.
        outStarSoul = new StarSoulConfig();
        if (starPos < 0 || starPos >= 5)
            return false;
        ClientStars star = stars_[starPos];
        if (star == null)
            return false;
        // The star must have a level from 1 to 36 that also indexes into its StarSoul table.
        if (star.level <= 0 || star.level > 36)
            return false;

        if (star.level >= star.Prop.StarSoul.Length)
            return false;
        outStarSoul = star.Prop.StarSoul[star.level];
        return true;
    }

    //发送星斗之魂升级
    public void SendStarSoulMsg(int starPos, int[] itemIndexs)
    {
        // A null item list sends nothing; an empty array is still sent.
        if (itemIndexs == null)
            return;
        using (MsgPacket.StarSoul send = new MsgPacket.StarSoul())
        {
            send.SetStarPos(starPos);
            send.SetItemIndex(itemIndexs);
            send.Send();
        }
    }

    public bool IsLevelUpStar()     //这里客户端检测一遍，后端检测一遍
    {
        bool isLevelUp = false;

        //按设定34级开放
        if (Instance.Level >= 34)
        {
            int count = stars_.Length;

            for (int i = 0; i < count; i++)
            {
                ClientStars istar_soul = Instance.stars_[i];

                if (istar_soul == null)
                    continue;

                // A star needs a cost entry for its current level, the player level for its
                // LevelLimit, a level inside its table and below 36, enough money, and the
                // required items in the bag.
                StarSoulCost starCost = MiscReference.GetStarSoulCost(istar_soul.Ref, istar_soul.level);

                if (starCost == null)
                    continue;

                if (Instance.Level < istar_soul.Prop.LevelLimit)
                    continue;

                if (istar_soul.level < 0 || istar_soul.level >= istar_soul.Prop.StarSoul.Length || istar_soul.level >= 36)
                    continue;

                int costMoney = starCost.costMoney;

                if (Instance.Money < costMoney)
                    continue;

                int[] itemIndex;

                bool bHaveItem = Instance.BagGetIndexsByRefid(starCost.costItemId, starCost.costItemCount, out itemIndex);

                if (!bHaveItem)
                    continue;

                isLevelUp = true;
                break;

            }
        }

        return isLevelUp;
    }

    public int GetStarLevelLimit(int index)
    {
        // An index past the end gives 0. A negative index is not checked.
        if (index >= stars_.Length)
            return 0;
        return stars_[index].Prop.LevelLimit;
    }
}

//商店
partial class MainPlayer
{
    public float receiveTime
    {
        get { return _receiveTime; }
    }

    private void OnStore(IntPtr ptr)
    {
        int subId = Store.get_subid(ptr);
        // Dispatches the store message by subtype; unknown subtypes are ignored.
        switch ((EnumS2CStoreType)subId)
        {
            case EnumS2CStoreType.enum_subid_sync_amount:
                IntPtr syncAmountObj = Store.get_sync_amount(ptr);
                OnSyncAmount(syncAmountObj);
                break;
            case EnumS2CStoreType.enum_subid_store_update:
                IntPtr subAmountObj = Store.get_store_update(ptr);
                OnStoreData(subAmountObj);
                break;
            case EnumS2CStoreType.enum_subid_sync_count:
                IntPtr syncCountObj = Store.get_sync_count(ptr);
                OnStoreCount(syncCountObj);
                break;
            case EnumS2CStoreType.enum_subid_panic_time:
                OnTimeForPanicBuying();
                break;
        }
    }

    private void OnTimeForPanicBuying()
    {
        GameMessgeUI.ShowSystemMsg(ErrorCodes.GetText(ErrorCodes.TIME_FOR_PANIC), string.Empty, 1);
        Chat.AddChatSystemMsg(ErrorCodes.GetText(ErrorCodes.TIME_FOR_PANIC));
    }

    private void OnSyncAmount(IntPtr ptr)
    {

        // Posts the difference as a gain or a spend message before caching the new amount. An
        // unchanged amount takes the spend branch and shows 0.
        int syncAmount = Store.Amount.get_amount(ptr);
        //同步获得/消费的数目
        if (syncAmount > amount_)
        {
            Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_AMOUNT_GET) + "{0}", syncAmount - amount_));
        }
        else
        {
            Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_AMOUNT_SPEND) + "{0}", amount_ - syncAmount));
        }

        amount_ = syncAmount;

        if (AmountChangedEvent != null)
            AmountChangedEvent();

    }

    public int amount
    {
        get { return amount_; }
    }

    public bool AmountIsEnough(int need_amount)
    {
        // A negative requirement is always refused.
        if (need_amount < 0)
            return false;
        return amount >= need_amount;
    }

    public Dictionary<int, StoreReference> storeData
    {
        get
        {
            return _storeData;
        }
    }

    public static bool hasOnUpdateStoreEvent(string functionName)
    {
        // Checks whether a handler with the given function name is already on the static event.
        return GlobalFun.IsEventHandlerRegistered(OnUpdateStoreEvent, functionName);
    }

    public static bool hasOnLootStoreEvent(string functionName)
    {
        return GlobalFun.IsEventHandlerRegistered(OnLootStoreEvent, functionName);
    }

    public StoreReference GetStoreRef(int storeId)
    {
        if (!storeData.ContainsKey(storeId))
            return null;
        return storeData[storeId];
    }

    //更新限时商品的购买记录
    private void OnStoreCount(IntPtr ptr)
    {
        // Updates how many of a limited item have been bought. Unknown store ids are ignored and
        // raise no event.
        int storeId = Store.SyncCount.get_store_id(ptr);
        int count = Store.SyncCount.get_count(ptr);

        StoreReference storeRef = GetStoreRef(storeId);
        if (storeRef == null)
            return;
        storeRef.current_count = count;
        if (OnLootStoreEvent != null)
            OnLootStoreEvent(storeId);
    }

    public void GetStoreData()
    {
        // Sends the cached store_version with the request, which lets the server reply with the
        // same version when nothing changed.
        using (MsgPacket.GetStoreItemList send = new MsgPacket.GetStoreItemList(store_version))
        {
            send.Send();
        }
    }

    private StoreReference OnOneStoreData(IntPtr obj)
    {
        StoreReference store_ref = new StoreReference();

        store_ref.ID = Store.StoreOne.get_id(obj);
        store_ref.Name = Store.StoreOne.get_name(obj);
        store_ref.Item = Store.StoreOne.get_item_id(obj);
        store_ref.Count = Store.StoreOne.get_item_cnt(obj);
        store_ref.Hot = Store.StoreOne.get_hot(obj);
        store_ref.Vip = Store.StoreOne.get_vip(obj);
        store_ref.MainType = Store.StoreOne.get_main_type(obj);
        store_ref.SubType = Store.StoreOne.get_sub_type(obj);
        store_ref.Price = Store.StoreOne.get_price(obj);
        store_ref.VipPrice = Store.StoreOne.get_price_vip(obj);
        store_ref.Comment = Store.StoreOne.get_comment(obj);
        store_ref.Sort = Store.StoreOne.get_sort(obj);
        store_ref.begin_tick = Store.StoreOne.get_begin_time(obj);
        store_ref.end_tick = Store.StoreOne.get_end_time(obj);
        store_ref.show_tick = Store.StoreOne.get_show_time(obj);
        store_ref.limited_count = Store.StoreOne.get_limited_count(obj);
        store_ref.CostType = Store.StoreOne.get_cost_type(obj);
        // current_count is read only for limited items; otherwise it keeps the StoreReference
        // default.
        if (store_ref.limited_count > 0)
            store_ref.current_count = Store.StoreOne.get_limited_current(obj);//限时商品对应已经购买的数量

        return store_ref;
    }

    public void OnStoreData(IntPtr obj)
    {
        uint version = Store.StoreUpdate.get_version(obj);
        // The same version keeps the cached items and the receive time, and only raises the update
        // event.
        if (store_version == version)
        {
            if (OnUpdateStoreEvent != null)
                OnUpdateStoreEvent();

            return;
        }

        // The receive time is reset only for new data, because countdowns are measured from it.
        _receiveTime = Time.time;
        store_version = version;

        int count = Store.StoreUpdate.stores_size(obj);
        _storeData.Clear();
        for (int i = 0; i < count; i++)
        {
            IntPtr store = Store.StoreUpdate.get_stores(obj, i);
            StoreReference store_ref = OnOneStoreData(store);
            // Dictionary.Add throws on a repeated key, so each ID may appear only once per update.
            _storeData.Add(store_ref.ID, store_ref);
        }
        foreach(StoreReference s in _storeData.Values)
        {
            LOG.Trace("商店数据查看ID{0}, Name{1}", s.ID , s.Name);
        }
        if (OnUpdateStoreEvent != null)
            OnUpdateStoreEvent();
    }

    public void BuyStoreItem(int storeId, int count = 1)
    {
        StoreReference storeRef = GetStoreRef(storeId);
        if (storeRef == null)
            return;

        // Limited items charge VipPrice, and other items charge Price, each multiplied by count.
        // For example, a limited item with VipPrice 50 bought 3 times costs 150.
        int totalCost = storeRef.Price * count;
        if (storeRef.limited_count > 0)
        {
            totalCost = storeRef.VipPrice * count;
        }

        // Cost type 0 checks money, 1 checks amount and 2 checks honor; any other type skips the
        // funds check.
        switch (storeRef.CostType)
        {
            case 0:
                if (!MoneyIsEnough(totalCost))
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MONEY);
                    return;
                }
                break;
            case 1:
                if (!AmountIsEnough(totalCost))
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.AMOUNT_IS_NOT_ENOUGH);
                    return;
                }
                break;
            case 2:
                if (totalCost > Instance.Honor)
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.HONOUR_IS_NOT_ENOUGH);
                    return;
                }
                break;
        }

        // The bag must have room for count copies of the item before the purchase is sent.
        if (!HasEmptyPosInBag(storeRef.Item, count))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.BAG_IS_NOT_ENOUGH);
            return;
        }

        using (MsgPacket.BuyStore send = new MsgPacket.BuyStore(storeId, count))
        {
            send.Send();
        }
    }

    public long GetShopLootCD(StoreReference storeRef)
    {
        // Remaining seconds are end_tick minus the whole seconds since the store data arrived. For
        // example, end_tick 600 with 100 seconds passed gives 500.
        long cd = storeRef.end_tick - (uint)(Time.time - MainPlayer.Instance.receiveTime);
        return cd;
    }

    public long GetLootBeginCD(uint begin_tick)
    {
        // Works like GetShopLootCD but for any start tick, and the elapsed time is truncated to
        // int.
        long cd = begin_tick - (int)(Time.time - MainPlayer.Instance.receiveTime);
        return cd;
    }

    public long GetLootEndCD(uint end_tick)
    {
        long cd = end_tick - (int)(Time.time - MainPlayer.Instance.receiveTime);
        return cd;
    }
}

//仓库
partial class MainPlayer
{
    private void RaiseStorehouseChangedEvent(int index, ClientItem item)
    {
        if (StorehouseChanged != null)
            StorehouseChanged(index, item);
    }

    private void RaiseStoreHousePasswordResult(bool isItem, bool isSuccess)
    {
		if(StoreHousePasswordResult!=null)
			StoreHousePasswordResult(isItem,isSuccess);
    }

    public bool storehousePasswordVerified
	{
		get{ return storehousePasswordVerified_;}
	}

    public int storehouseSize
    {
        get { return storehouseSize_; }
        set
        {
            // Sizes above 32 are clamped to 32. Listeners get the old and new sizes before the
            // field changes, so they can read the old size during the event.
            value = value > 32 ? 32 : value;

            if (StorehouseSizeChanged != null)
                StorehouseSizeChanged(storehouseSize_, value);

            storehouseSize_ = value;
        }
    }

    //角色的豆币数量
    public int StoreMoney
    {
        get { return StoreMoney_; }
    }

    public int curStoreHosueSize
    {
        // Used grids equal the size minus the empty grids. For example, a size of 32 with 10 empty
        // gives 22.
        get { return storehouseSize - StorehouseGetEmptyGrids(); }
    }
}
