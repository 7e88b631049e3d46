/*
 * Keeps the client-side view of the main player's bag in step with server messages and answers
 * item queries against it, then handles level, camp, group and state changes and several reward
 * and compensation flag sets. Server callbacks take native pointers, update Bag, Equip, the
 * storehouse or the flag lists, and raise change events for the UI. Query methods mostly scan Bag
 * slots 0 to bagSize-1 and return the first match or a sum. Use requests run BagCanUseItem first
 * and only send the UseItem packet when it returns ErrorCodes.NONE. The arrange flow builds a
 * target order with GetSortItemsIndex or GetStackItemsIndex and then passes it to
 * SendArrangeBagRequestToServer.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using static Proto;
using Object = UnityEngine.Object;

partial class MainPlayer : ClientRole
{
    #region Bag
    
    /// <summary>
    /// Number of occupied slots, derived from the empty-slot scan; e.g. bagSize 48 with 10 empty
    /// slots gives 38.
    /// </summary>
    public int curBagSize { get { return bagSize - BagGetEmptyGrids(); } }

    /// <summary>
    /// Applies one server item-data update to a bag slot; only count updates compare counts and may
    /// raise obtain or remove events.
    /// </summary>
    private void BagOnItemData(IntPtr ptr, int itemLogType/*返回 ModifyItem 成功的日志类型*/)
    {
       int index = C2SItem.ItemData.get_index(ptr);
       var dtype = C2SItem.ItemData.get_type(ptr);
       // item keeps the object that was in the slot before ProcessItemDataChange, and that object
       // is what the obtain and remove events receive.
       ClientItem item = Bag[index];
       ClientItem value = Bag[index];
       if (dtype == C2SItem.DataType.Count)
       {
           // Captured before the update so the change in count can be worked out afterwards.
           int oldCount = value.count;

           value = ProcessItemDataChange(value, ptr, itemLogType, dtype);
           BagSetItem(index, value);

           // 部分日志类型不发道具变化事件
           switch (itemLogType)
           {
               case 7:
               case 11:
                   break;
               default:
                   // A slot emptied by the update counts as 0; e.g. old 5 and new null gives
                   // RaiseRemoveItem(item, 5), while old 2 and new 6 gives
                   // RaiseObtainNewItem(item, 4).
                   int valueCount = value == null ? 0 : value.count;
                   if (oldCount > valueCount)
                   {
                       RaiseRemoveItem(item, oldCount - valueCount);
                   }
                   else if (oldCount < valueCount)
                   {
                       RaiseObtainNewItem(item, valueCount - oldCount);
                   }
                   break;
           }
       }
       else
       {
           // Non-count updates change the slot but raise no obtain or remove event.
           value = ProcessItemDataChange(value, ptr, itemLogType, dtype);
           BagSetItem(index, value);
       }
    }

    //背包物品时间到了
    private void OnItemTimeOut(IntPtr ptr)
    {
        // The bag type picks the container to clear, and each container has its own notification
        // path.
        BagType bagType = (BagType)C2SItem.ItemTimeOut.get_bag_type(ptr);
        int index = C2SItem.ItemTimeOut.get_index(ptr);
        if (bagType == BagType.BAG)
        {
            // Bag slots go through BagSetItem, the same route the item-data update uses.
            BagSetItem(index, null);
        }
        else if (bagType == BagType.EQUIP)
        {
            // Equipment slots are cleared directly, then the property-changed and sync steps run
            // for that slot.
            Equip[index] = null;
            RaiseEquipPropertyChanged(index, null);

            DoSyncEquipEvent(index);
        }
        else if (bagType == BagType.STOREHOUSE)
        {
            // Storehouse slots are cleared directly and announced through the storehouse event;
            // any other bag type is ignored.
            storeHouseItem_[index] = null;
            RaiseStorehouseChangedEvent(index, null);
        }
    }

    //读取全部背包物品
    void BagReadAll(IntPtr obj)
    {
        // itemSize_ keeps the value returned by ReadItemArray, and BagGetEmptyGridsFast reads it;
        // the callback raises a change event for each slot that is read.
        itemSize_ = ClientItem.ReadItemArray(obj, Bag, (index, item) =>
        {
            RaiseBagItemChangedEvent(index, item);
        });
    }

    /// <summary>
    /// Returns the lowest-index bag slot holding refid, or null.
    /// </summary>
    public ClientItem BagGetByRefid(int refid)
    {
        for (int i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null && Bag[i].refid == refid)
            {
                return Bag[i];
            }
        }
        return null;
    }

    // 获取第一个指定IK3值的道具
    public ClientItem GetFirstPropByIK3(short IK3)
    {
        // Slots without a reference are skipped, so only configured items can match.
        ClientItem retItem = null;
        for (int i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null && Bag[i].reference != null)
            {
                var refer = Bag[i].reference;
                if (refer.IK3 == IK3)
                {
                    retItem = Bag[i];
                    break;
                }
            }
        }
        return retItem;
    }


    // 判断背包里面是否含有指定IK3值的道具
    public bool HasPropByIK3(short IK3)
    {
        return GetFirstPropByIK3(IK3) != null;
    }

    // 从背包里面获取第一个IK3值等于指定值的道具的页码(0为主背包)
    public int GetPropInPageByIK3(short IK3)
    {
        int page = -1;
        for (int i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null && Bag[i].reference != null)
            {
                var refer = Bag[i].reference;
                if (refer.IK3 == IK3)
                {
                    // Slots are grouped 12 per page, so slot 30 is on page 2; -1 means no match.
                    page = i / 12;
                    break;
                }
            }
        }
        return page;
    }

    // 和GetPropInPageByIK3功能相同，但是用参数index带回道具在背包里面的位置
    public int GetPropInPageByIK3(short IK3, out int index)
    {
        int page = -1;
        index = -1;
        for (int i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null && Bag[i].reference != null)
            {
                var refer = Bag[i].reference;
                if (refer.IK3 == IK3)
                {
                    // Same 12-per-page grouping; index gets the slot itself, e.g. slot 13 gives
                    // page 1 and index 13.
                    page = i / 12;
                    index = i;
                    break;
                }
            }
        }
        return page;
    }

    /// <summary>
    /// Bounds-checked slot access: out-of-range indices give null instead of an exception.
    /// </summary>
    public ClientItem BagGetByIndex(int index)
    {
        if (index < bagSize && index >= 0)
        {
            return Bag[index];
        }
        return null;
    }

    /// <summary>
    /// Adds up the counts of every slot with this refid; locked items are included.
    /// </summary>
    public int BagGetTotalNumOfItemByID(int refId)
    {
        int Num = 0;
        for (int i = 0; i < bagSize; ++i)
        {
            if (Bag[i] != null && Bag[i].refid == refId)
            {
                Num = Num + Bag[i].count;
            }
        }
        return Num;
    }

    /// <summary>
    /// Looks up the slot by serial number; a non-positive sn or no match gives null.
    /// </summary>
    public ClientItem BagGetBySN(long sn)
    {
        int index = BagGetIndexBySN(sn);
        if (index >= 0)
        {
            return Bag[index];
        }
        return null;
    }

    //GMCommand使用,获取指定功能的道具
    public ClientItem BagGetByItemFun(int itemFun)
    {
        ClientItem clientItem = null;
        for (int i = 0; i < bagSize; ++i)
        {
            clientItem = Bag[i];

            if (clientItem == null)
            {
                continue;
            }
            if (clientItem.IsUILocked)
            {
                continue;
            }
            if (clientItem.reference.ItemFunParam == null)
            {
                continue;
            }

            int effNum = clientItem.reference.ItemFunParam.Length;
            for (short id = 0; id < effNum; ++id)
            {
                if (clientItem.reference.ItemFunParam[id].FuncID == itemFun)
                {
                    return clientItem;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Predicate used by BagGetAllByCondition; it is never called with a null item.
    /// </summary>
    public delegate bool GetAllItemConditionDelegate(ClientItem item);
    /// <summary>
    /// Returns a new list of matching items in slot order; it is empty when nothing matches.
    /// </summary>
    public List<ClientItem> BagGetAllByCondition(GetAllItemConditionDelegate condition)
    {
        List<ClientItem> items = new List<ClientItem>();
        for (int i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null)
            {
                if (condition(Bag[i]))
                {
                    items.Add(Bag[i]);
                }
            }
        }
        return items;
    }

    

    /// <summary>
    /// Slot index of the first stack with refid, or -1.
    /// </summary>
    public short BagGetIndexByRefid(int refid)
    {
        for (short i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null && Bag[i].refid == refid)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Collects slots with refid in ascending order until their counts cover needCount; a stack
    /// with count 0 counts as 1.
    /// </summary>
    public bool BagGetIndexsByRefid(int refid, int needCount,out int[] ret)
    {
        // Each match lowers needCount by at least one when counts are positive, so the matches fit
        // in an array of the original needCount.
        int[] tmpRet = new int[needCount];
        short index = 0;
        ret = null;
        for (short i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null && Bag[i].refid == refid)
            {
                needCount -= Bag[i].count == 0 ? 1 : Bag[i].count;
                tmpRet[index++] = i;
                // E.g. need 5 with stacks of 3 and 4 gives 5, then 2, then -2, so ret holds both
                // slots and the call returns true; running out of slots leaves ret null and
                // returns false.
                if (needCount <= 0)
                {
                    ret = new int[index];
                    for (int j = 0; j < index; j++)
                    {
                        ret[j] = tmpRet[j];
                    }
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取指定道具的总数量
    /// </summary>
    public int BagGetItemCountsByRef(int refid)
    {
        // Same result as BagGetTotalNumOfItemByID: every slot with refid, locked ones included.
        int sum = 0;
        for (short i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null && Bag[i].refid == refid)
            {
                sum += Bag[i].count;
            }
        }
        return sum;
    }

    /// <summary>
    /// Searches the whole Bag array by reference identity, not by refid; returns -1 when the item
    /// is null or not present.
    /// </summary>
    public int BagGetIndexByItem(ClientItem item)
    {
        if (item == null)
        {
            return -1;
        }

        return Array.FindIndex<ClientItem>(Bag, delegate(ClientItem ci)
        {
            return ci == item;
        });
    }

    /// <summary>
    /// 通过SN获取索引
    /// </summary>
    public int BagGetIndexBySN(long sn)
    {
        // Serial numbers of zero or less are never looked up and give -1 straight away.
        if (sn <= 0)
        {
            return -1;
        }
        return Array.FindIndex<ClientItem>(Bag, delegate(ClientItem ci)
        {
            return ci != null && ci.sn == sn;
        });
    }

    // 获取第一个指定IK3值的道具
    public ClientItem BagGetItemByIK3(int ik3)
    {
        // Wraps BagGetFirstIndexByIK3 and turns a -1 index into null.
        int index = BagGetFirstIndexByIK3(ik3);
        if (index >= 0)
        {
            return Bag[index];
        }
        return null;
    }

    //获取指示物品行为的索引
    public int BagGetIndexByFunc(int itemFun)
    {
        // The list is sorted by the expiry comparer, so this gives the first item in that order,
        // not the lowest slot.
        List<IndexAndItem> list = BagGetItemsByFunc(itemFun);
        if (list != null && list.Count > 0)
            return list[0].IndexOfBag;

        return -1;
    }

    //获取指示物品行为的索引
    private List<IndexAndItem> BagGetItemsByFunc(int itemFun)
    {

        // Only items that are present, configured, unlocked, have a function list and are not
        // equipment are considered.
        var retList = new List<IndexAndItem>(60);

        for (int i = 0; i < bagSize_; ++i)
        {
            ClientItem clientObj = Bag[i];
            if (clientObj == null || clientObj.reference == null)
            {
                continue;
            }
            if (clientObj.IsUILocked)
            {
                continue;
            }
            if (clientObj.reference.ItemFunParam == null)
            {
                continue;
            }
            //装备不做处理
            if (clientObj.reference.isEquip)
            {
                continue;
            }

            foreach (FunItemConf effectObj in clientObj.reference.ItemFunParam)
            {
                if (effectObj.FuncID == itemFun)
                {
                    //返回物品所在的索引
                    retList.Add(new IndexAndItem(i, clientObj));

                    // An item is added once even if several of its entries share itemFun.
                    break;
                }
            }
        }

        // Callers get null rather than an empty list when nothing matches.
        if (retList.Count > 0)
        {
            retList.Sort(new IndexAndItemComparer_ByExpire());
            return retList;
        }

        return null;
    }

    /// <summary>
    /// Returns the first failing error code, or ErrorCodes.NONE when the item can be used; the
    /// order of the checks decides which code is reported.
    /// </summary>
    public int BagCanUseItem(ClientItem ci)
    {
        // While dead, only items whose reference has item function 13 pass this check; a null item
        // falls through to the ITEM_NOTEXISTS check below.
        if (StateDead)
        {
            if (ci != null && ci.reference != null && !ci.reference.HasItemFunc(13))
            {
                return ErrorCodes.ITEM_USE_PLAYERDEAD;
            }
        }

        if (ci == null || ci.reference == null)
        {
            return ErrorCodes.ITEM_NOTEXISTS;
        }
        if (ci.reference.CanNotUseInFight)
        {
            if (StateInFight)
            {
                return ErrorCodes.ITEM_CANNOT_USE_INFIGHT;
            }
        }

        if (!ci.reference.CanUse)
        {
            return ErrorCodes.ITEM_USE_UNUSEABLE;
        }
        // Occupation 100 on the item allows any occupation.
        if (ci.reference.occupation != base.Occupation && ci.reference.occupation != 100)
        {
            return ErrorCodes.ITEM_USE_OCCUPATION;
        }
        // MaxUselevel 0 means no upper level limit; e.g. level 30 with min 20 and max 25 fails.
        if ((ci.reference.level > Level) ||
             (ci.reference.MaxUselevel != 0 && Level > ci.reference.MaxUselevel))
        {
            return ErrorCodes.ITEM_USE_LEVEL;
        }

        switch (ci.reference.IK3)
        {
            //检测验证秘宝的公式
            case 12:
                // Items with IK3 12 are judged only by Treasury.UseTreasuryItem, and none of the
                // later checks run for them.
                return Treasury.UseTreasuryItem(ci);
        }

        //检查条件
        int code = ErrorCodes.NONE;

        //满足全部条件
        ItemUseConditionConfig[] conditions = ci.reference.UseCondition;
        // Every condition in this list must pass; the first failure is returned.
        if (conditions != null)
        {
            for (int i = 0; i < conditions.Length; i++)
            {
                code = CheckItemUseCondition(conditions[i]);
                if (code != ErrorCodes.NONE)
                {
                    return code;
                }
            }
        }

        //满足其中一个条件
        conditions = ci.reference.UseConditionOr;
        // When this list exists its result is final: NONE if any entry passes, otherwise the last
        // entry's failure code. The effect and soul-token checks below are then never reached. An
        // empty list returns NONE.
        if (conditions != null)
        {
            for (int i = 0; i < conditions.Length; i++)
            {
                code = CheckItemUseCondition(conditions[i]);
                if (code == ErrorCodes.NONE)
                {
                    break;
                }
            }
            return code;
        }

        // Effect checks refuse items whose effect cannot apply now, e.g. a buff the player already
        // has.
        if (ci.reference.ItemFunParam != null)
        {
            code = CheckItemUseEffect(ci.reference.ItemFunParam);
            if (code != ErrorCodes.NONE)
            {
                return code;
            }
        }

        if (ci.reference.ItemFunParamRandom != null)
        {
            code = CheckItemUseEffect(ci.reference.ItemFunParamRandom);
            if (code != ErrorCodes.NONE)
            {
                return code;
            }
        }

        //灵魂通牒，需要功能开启了才能使用
        if (ci.reference.isSoulToken && !FuncOpenDefine.IsOpen(FuncOpenDefine.Func_Soul))
        {
            return ErrorCodes.ITEM_USE_UNUSABLE_SOUL_TOKEN;
        }
        return ErrorCodes.NONE;
    }

    /// <summary>
    /// Checks one use condition; condition types not handled below pass.
    /// </summary>
    int CheckItemUseCondition(ItemUseConditionConfig conf)
    {
        switch (conf.cond)
        {
            case 2: //需要背包空间
                if (!BagHasEngouhGrids(conf.p1))
                {
                    return ErrorCodes.BAG_NOSPACE_TO_USE;
                }
                break;
            case 5: //需要道具
                if (BagGetAvailableCount(conf.p1) < conf.p2)
                {
                    return ErrorCodes.BAG_ITEM_NOT_ENOUGH;
                }
                break;
            case 1: //指定地图及位置
                if (World.currentMapRefid != conf.p1)
                {
                    return ErrorCodes.ITEM_NOT_IS_MAP;
                }
                // Distance is measured on the ground plane, position x and z against p2 and p3,
                // with p4 as the radius.
                if (OutOfDistance(RoleObject.mainPlayer.Transform.position.x, RoleObject.mainPlayer.Transform.position.z, conf.p2, conf.p3, conf.p4))
                {
                    return ErrorCodes.ITEM_TARGET_TOOFAR;
                }
                break;
            case 3: //指定地图类型
                if (World.currentMap.Type != conf.p1)
                {
                    return ErrorCodes.ITEM_NOT_IS_MAP_TIP;
                }
                break;
        }
        return ErrorCodes.NONE;
    }

    /// <summary>
    /// Scans the effect entries in order and returns the first refusal; other FuncIDs always pass.
    /// </summary>
    int CheckItemUseEffect(FunItemConf[] config)
    {
        for (int i = 0; i < config.Length; i++)
        {
            switch (config[i].FuncID)
            {
                case 27: //物品效果：行动力
                    {
                        if (military_orders >= Global.config.military_order_config.MaxOrders)
                        {
                            return ErrorCodes.MILITARY_IS_MAX;
                        }
                    }
                    break;
                case 3: //物品效果：buff
                    {
                        if (MainPlayer.Instance.HasBuff(config[i].p1))
                        {
                            return ErrorCodes.ITEM_BUFF_ALREADY_HAS;
                        }
                    }
                    break;
            }
        }
        return ErrorCodes.NONE;
    }

    /// <summary>
    /// Shows the stored prompt and then ends the casting display.
    /// </summary>
    private void OnCastCallBack()
    {
        GameMessgeUI.ShowPrompt(retValue, false, 0, maxlevelGift, 1.5f);
        GameMessgeUI.EndCasting();
    }

    /// <summary>
    /// Uses the first slot with refid and passes the player's own Sn as the target; returns
    /// ITEM_NOTEXISTS when none is found.
    /// </summary>
    public int BagUseItemByRefid(int refid)
    {
        for (short i = 0; i < bagSize; i++)
        {
            if (Bag[i] != null && Bag[i].refid == refid)
            {
                return BagUseItem(i, Sn);
            }
        }
        return ErrorCodes.ITEM_NOTEXISTS;
    }

    public int BagUseItem(int index)
    {
        return BagUseItem(index, Sn);
    }

    /// <summary>
    /// Nothing is sent unless BagCanUseItem returns NONE; on success the returned code is NONE.
    /// </summary>
    public int BagUseItem(int index, int targetSN)
    {
        ClientItem item = Bag[index];
        int code = ErrorCodes.NONE;

        if ((code = BagCanUseItem(item)) != ErrorCodes.NONE)
        {
            return code;
        }

        SendUseItem(index);

        return code;
    }

    //使用背包里一个道具
    public void SendUseItem(int itemPos)
    {
        // -1 tells the server that no quest is linked to this use.
        int curProcessQuestIndex = -1;

        //目标: 该任务尚未完成收集过程一部分, 且该道具能够用来满足那个尚未完成的条件
        ClientItem ci = BagGetByIndex(itemPos);
        if (null != ci)
        {
            ItemReference ir = ci.reference;

            if (null != ir)
            {
                // Picks the first current quest that still needs this item ID so the server can
                // credit it.
                curProcessQuestIndex = currentQuestList_.IndexOf(pcq => pcq.IsItemQuestCompleteNeed(ir.ID));
            }
        }

        // The packet is sent and disposed inside the using block.
        using (MsgPacket.UseItem tmp = new MsgPacket.UseItem())
        {
            tmp.SetItemIndex(itemPos);
            tmp.SetQuestIndex(curProcessQuestIndex);
            tmp.Send();
        }
    }


    /// <summary>
    /// 是否在范围之外
    /// </summary>
    /// <param name="x1">当前位置X</param>
    /// <param name="y1">当前位置Y</param>
    /// <param name="x2">目标位置X</param>
    /// <param name="y2">目标位置Y</param>
    /// <param name="dist">最大有效距离</param>
    public bool OutOfDistance(float x1, float y1, float x2, float y2, float dist)
    {
        // Squared distances are compared, so no square root is needed; (0,0) to (3,4) with dist 5
        // gives 25 > 25, false, so the boundary counts as in range.
        return (((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2)) > (dist * dist));
    }

    /// <summary>
    /// Applies a server-side sort: the listed slots, in list order, are moved to the front of the
    /// container.
    /// </summary>
    private void OnCollationItems(IntPtr ptr, BagType bagType)
    {
        List<ClientItem> ret = new List<ClientItem>();
        ClientItem[] Items;
        if (bagType == BagType.BAG) // 背包
        {
            Items = Bag;
        }
        else if (bagType == BagType.STOREHOUSE) // 仓库
        {
            Items = storeHouseItem_;
        }
        else
        {
            LOG.Debug("error, OnCollationItems, unsupport bagtype:{0}", bagType);
            return;
        }

        int curSize = C2SItem.CollationBag.index_size(ptr);
        for (int i = 0; i < curSize; i++)
        {
            // Each listed slot is taken and emptied before any write, so an item cannot be
            // overwritten while it is still being moved.
            int index = C2SItem.CollationBag.get_index(ptr, i);
            ret.Add(Items[index]);
            Items[index] = null;
        }
        for (int i = 0; i < curSize; i++)
        {
            // E.g. indices [5, 2] put the old slot 5 item in slot 0 and the old slot 2 item in
            // slot 1.
            Items[i] = ret[i];
        }
        if (bagType == BagType.BAG) // 背包
        {
            // Events go out for every slot, not only the changed ones, so the UI redraws the whole
            // container.
            for (int i = 0; i < bagSize_; i++)
            {
                RaiseBagItemChangedEvent(i, Items[i]);
            }
        }
        else if (bagType == BagType.STOREHOUSE) // 仓库
        {
            for (int i = 0; i < storehouseSize_; i++)
            {
                RaiseStorehouseChangedEvent(i, Items[i]);
            }
        }
    }

    /// <summary>
    /// 【根据优先级进行排序】获取整理后道具的索引
    /// </summary>
    public static int[] GetSortItemsIndex(ClientItem[] items, int size)
    {
        // resultIndex[i] is the original slot of the item that CollationComparer puts in position
        // i.
        int[] resultIndex = new int[size];//返回的结果数组
        List<IndexAndItem> retSortedList = new List<IndexAndItem>(size);//整理后的列表
        for (int i = 0; i < size; i++) 
        {
            // Every slot, empty ones included, gets an entry, so the result covers all size
            // positions.
            retSortedList.Add(new IndexAndItem(i, items[i]));//初始化
        }

        retSortedList.Sort(new CollationComparer());//进行排序

        for (int i = 0; i < size; i++)
        {
            resultIndex[i] = retSortedList[i].IndexOfBag;
        }
        return resultIndex;
    }

    /// <summary>
    /// 【根据叠加性质途整理】获取剩余叠加物品的索引
    /// </summary>
    public static void GetStackItemsIndex(ClientItem[] items, int size,ref int[] indexs,ref Dictionary<int,ArrayList> stacks)
    {
        // Merges happen in newItems, built from ClientItem.Clone, and items is not written to.
        ClientItem[] newItems = new ClientItem[size];
        for (int i = 0; i < size; i++) //克隆处理后的结果
        {
            newItems[i] = ClientItem.Clone(items[i]);
        }
        for (int i = 0; i < size; i++) //处理叠加
        {
            ClientItem itemA = newItems[i];
            if (itemA == null)
            {
                continue;
            }
            if (itemA.reference.IK1 == 0) //不可叠加，跳过
            {
                continue;
            }
            if (itemA.count >= itemA.reference.Count)//已经堆满，跳过
            {
                continue;
            }
            // stacks must not already hold key i, because Dictionary.Add throws on duplicate keys;
            // an entry is made even when nothing merges into i.
            stacks.Add(i, new ArrayList());
            for (int j = i + 1; j < size; j++)
            {
                ClientItem itemB = newItems[j];
                if (itemB == null)
                {
                    continue;
                }
                if (itemB.reference.IK1 == 0)//不可叠加跳过
                {
                    continue;
                }
                if (itemB.count >= itemB.reference.Count)//已经堆满，跳过
                {
                    continue;
                }
                // Stacks merge only with the same reference ID and the same binding state.
                if (itemA.reference.ID == itemB.reference.ID && itemA.IsBinded() == itemB.IsBinded())//可以叠加
                {
                    // E.g. limit 10, A at 6 and B at 7: delta 4, move 4, A becomes 10 and B 3; j
                    // is recorded even though B is only partly moved.
                    int delta = itemA.reference.Count - itemA.count;
                    int actr = itemB.count <= delta ? itemB.count : delta;
                    itemA.count += actr;
                    itemB.count -= actr;
                    stacks[i].Add(j);//记录叠加方式
                    // A source that is emptied leaves an empty slot, which the collation sort
                    // below then places.
                    if (itemB.count == 0)//清除叠加后剩余的物品
                    {
                        newItems[j] = null;
                    }
                    // Once A is full the scan stops; a part-filled B can still become a target
                    // later, when the outer loop reaches j.
                    if (itemA.count == itemA.reference.Count)//堆满了，就不继续叠加了
                    {
                        break;
                    }
                }
            }
        }
        //根据优先级整理处理叠加后剩余的物品
        List<IndexAndItem> list = new List<IndexAndItem>(size);
        for (int i = 0; i < size; i++)
        {
            list.Add(new IndexAndItem(i, newItems[i]));
        }

        list.Sort(new CollationComparer());

        for (int i = 0; i < size; i++)
        {
            // indexs must have room for size entries; it gets the post-merge order in the same
            // form as GetSortItemsIndex.
            indexs[i] = list[i].IndexOfBag;
        }
    }

    /// <summary>
    /// 发送整理背包请求
    /// </summary>
    public void SendArrangeBagRequestToServer(int[] newIndexs, Dictionary<int, ArrayList> stacks, BagType bagType)
    {
        // Sends the merge map and the new slot order together as one arrange request for the given
        // bag type.
        using (MsgPacket.ArrangeBag tmp = new MsgPacket.ArrangeBag(bagType))
        {
            tmp.SetStacks(stacks);
            tmp.SetNewIndex(newIndexs);
            tmp.Send();
        }
    }

    /// <summary>
    /// 是否背包已经满格
    /// </summary>
    public bool CheckBagFull()
    {
        // True when no slot is empty.
        return BagGetEmptyGrids() <= 0;
    }

    /// <summary>
    /// 背包空格子数量
    /// </summary>
    public int BagGetEmptyGrids()
    {
        // Counts null slots within bagSize by a full scan.
        int retValue = 0;
        for (int i = 0; i < bagSize; i++)
        {
            if (Bag[i] == null)
            {
                retValue++;
            }
        }
        return retValue;
    }

    public int BagGetEmptyGridsFast()
    {
        // Uses bagSize and the itemSize_ value that BagReadAll stores, without scanning slots.
        return bagSize - itemSize_;
    }

    public bool BagHasEngouhGrids(int need)
    {
        // Used by the bag-space use condition and by HasEmptyPosInBag.
        return BagGetEmptyGrids() >= need;
    }

    public int BagGetFirstEmpty()
    {
        // Lowest empty slot index, or -1 when the bag is full.
        for (int i = 0; i < bagSize; i++)
        {
            if (Bag[i] == null)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 获取指定道具可用数量
    /// </summary>
    public int BagGetAvailableCount(int refid)
    {
        int value = 0;

        // Scans the whole Bag array and leaves out UI-locked items, so locked stacks cannot be
        // counted as spendable.
        foreach (ClientItem item in Bag)
        {
            if (item != null && item.refid == refid && !item.IsUILocked)
            {
                value += item.count;
            }
        }

        return value;
    }

    /// <summary>
    /// 通过IK3 获取可以消耗的数量
    /// </summary>
    public int BagGetAvailableCountByIK3(int IK3, bool bIgnoreLock)
    {
        int value = 0;

        foreach (ClientItem item in Bag)
        {
            if (item == null) continue;
            // With bIgnoreLock true, locked items are counted too.
            if (!bIgnoreLock && item.IsUILocked) continue;
            if (item.reference.IK3 == IK3)
                value += item.count;
        }
        return value;
    }


    // 获取第一个指定点数的道具位置
    public int BagGetFirstIndexByIK3(int ik3)
    {
        // Lowest slot whose reference IK3 equals ik3, or -1.
        for (int i = 0; i < bagSize; ++i)
        {
            if (Bag[i] != null && Bag[i].reference.IK3 == ik3)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// 获取与参数道具组相同类型的道具的索引数组
    /// </summary>
    public List<int> BagGetIndexsByIK3(int ik3)
    {
        // All matching slots in ascending order; empty when none match.
        var index = new List<int> { };

        for (int i = 0; i < bagSize; ++i)
        {
            if (Bag[i] != null && Bag[i].reference.IK3 == ik3)
            {
                index.Add(i);
            }
        }

        return index;
    }

    public void BagQuickSellItems(int[] indexs)
    {
        // Sends the given slot indices as they are; the server does the selling.
        using (MsgPacket.QuickSellItems tmp = new MsgPacket.QuickSellItems())
        {
            tmp.SetIndex(indexs);
            tmp.Send();
        }
    }

    /// <summary>
    /// Works out the price of one quick purchase of grids and sends the request only when the
    /// player can pay it.
    /// </summary>
    public int QuickBuyGrids(BagType type)
    {
        int grids = 0;
        int numGrids = 0;
        int max = 0;
        switch (type)
        {
            case BagType.BAG:
                numGrids = Global.config.quick_buygrids_config.BagBuyCount;
                // The grant is capped so the bag never goes past 60 grids; e.g. BagBuyCount 8 with
                // bagSize 56 gives 4 grids at 4 times BagBuyPrice.
                max = 60 - Instance.bagSize;
                numGrids = numGrids < max ? numGrids : max;
                grids = Global.config.quick_buygrids_config.BagBuyPrice * numGrids;

                break;
            case BagType.STOREHOUSE:
                numGrids = Global.config.quick_buygrids_config.StoreBuyCount;
                // The storehouse is capped the same way at 32 grids.
                max = 32 - Instance.storehouseSize;
                numGrids = numGrids < max ? numGrids : max;
                grids = Global.config.quick_buygrids_config.StoreBuyPrice * numGrids;
                break;
            default:
                break;
        }

        // For other bag types the price stays 0, so the money check and the request still go
        // ahead.
        if (!AmountIsEnough(grids))
        {
            return ErrorCodes.MONEY_NOT_ENOUGH_CANNOT_UNLUCKGRIDS;
        }

        using (MsgPacket.QuickBuyGridsMsg req = new MsgPacket.QuickBuyGridsMsg(type))
        {
            req.Send();
        }
        return ErrorCodes.NONE;
    }

    /// <summary>
    /// 如果背包中有空位，可以添加进去这个物品吗？
    /// </summary>
    public bool HasEmptyPosInBag(int itemID, int itemCnt)
    {
        // Wraps a single item in a one-entry check list.
        List<ItemCheck> item_checks = new List<ItemCheck>();
        ItemCheck tmp;
        tmp.itemRef = itemID;
        tmp.itemCnt = itemCnt;
        item_checks.Add(tmp);
        
        return HasEmptyPosInBag(item_checks);
    }
    /// <summary>
    /// 如果背包中有空位，可以添加另外添加这些物品吗？
    /// </summary>
    public bool HasEmptyPosInBag(List<ItemCheck> item_checks)
    {
        //计算需要的容量的时候要考虑可以堆叠的情况
        int need_room = 0;
        // Works out how many empty slots the items need after topping up matching part-filled
        // stacks, then checks the bag has that many.
        int cnt;
        for (int i = 0; i < item_checks.Count; i++)
        {
            cnt = item_checks[i].itemCnt;
            ItemReference reference = Global.item_mgr.GetReference(item_checks[i].itemRef);
            // Unknown item IDs need no room.
            if (reference == null) continue;
            //这些类型不参与计算
            if (reference.IK1 == 3 || 
                reference.IK1 == 4 || 
                reference.IK1 == 2)
            {
                continue;
            }
            //可重叠的物品
            if (reference.IK1 != 0 && reference.Count > 1)
            {
                // Only existing stacks of the same refid whose two flag bits match the reference
                // can take more of the item.
                for (int j = bagSize - 1; j >= 0; --j)
                {
                    ClientItem clientObj = Bag[j];

                    if (clientObj == null)
                    {
                        continue;
                    }

                    if (clientObj.refid != item_checks[i].itemRef)
                    {
                        continue;
                    }

                    if (reference.HasFlag(131072) !=
                        clientObj.HasFlag(131072))
                    {
                        continue;
                    }

                    if (reference.HasFlag(2097152) !=
                        clientObj.HasFlag(2097152))
                    {
                        continue;
                    }

                    //背包里已有的物品为了计算还需要占多少格子，还是要扣除的
                    cnt -= (short)(reference.Count - Bag[j].count);
                    if (cnt <= 0)
                        break;
                }
            }

            //按照物品可放置的格子数为1组 计数
            while (cnt > 0)
            {
                // E.g. 25 needed, limit 10 and an existing stack of 7: 22 remain, so this loop
                // runs 3 times and 3 slots are needed.
                cnt -= reference.Count;
                ++need_room;
            }
        }
        
        return BagHasEngouhGrids(need_room);
    }

    /// <summary>
    /// 返回该角色的所有背包中指定道具的总数量
    /// </summary>
    public int FindItem(int itemTypeId)
    {
        int totalCount = 0;
        // Same sum as BagGetItemCountsByRef, but over the whole Bag array instead of only the
        // first bagSize slots.
        foreach (ClientItem clientObj in Bag)
        {
            if (clientObj != null && clientObj.refid == itemTypeId)
            {
                totalCount += clientObj.count;
            }
        }
        return totalCount;
    }

    /// <summary>
    /// 获取装备
    /// </summary>
    public ClientItem GetEquipItem()
    {
        // Returns the first occupied slot whose reference IK1 is 0, or null.
        for (int i = 0; i < Instance.Bag.Length; i++)
        {
            if (Instance.Bag[i] == null)
                continue;

            if (Instance.Bag[i].reference.IK1 == 0)
            {
                return Instance.Bag[i];
            }
        }
        return null;
    }
#endregion

#region MainPlayer
    /// <summary>
    /// The base runs first; then the level property change is raised, listeners get the event, and
    /// the level-up is recorded for statistics.
    /// </summary>
    public override void OnLevelUp(int level)
    {
        base.OnLevelUp(level);

        OnPlayerPropertyChanged(Quest.PlayerProperty.Level);

        if (null != OnEvent_LevelUp)
            OnEvent_LevelUp(level);

        GamePL.StatisticsLevelUp(instance_.Name, level);
    }
    #endregion

    public override int Camp
    {
        get
        {
            return base.Camp;
        }
        set
        {
            // Camp listeners are notified only when the value actually changes.
            if (base.Camp != value)
            {
                base.Camp = value;
                OnPlayerPropertyChanged(Quest.PlayerProperty.Camp);
            }
        }
    }

    public override int GroupSn
    {
        get
        {
            return base.GroupSn;
        }
        set
        {
            // Group listeners are notified only on a real change, so setting the same group again
            // does not re-run those checks.
            if (base.GroupSn != value)
            {
                base.GroupSn = value;

                //检查队伍
                OnPlayerPropertyChanged(Quest.PlayerProperty.Group);
            }
        }
    }

    protected override void OnStateChanged(int stateValue, bool added)
    {

        // The base class applies the state before these handlers react to it.
        base.OnStateChanged(stateValue, added);


        switch (stateValue)
        {
            case 4096: //限制移动
                {
                    LOG.Debug("StateChange,RESTRICT_MOVE:{0}", added);
                    break;
                }
            case 16: //战斗
                {
                    OnStateFightChanged(added);
                    break;
                }
            case 32: //死亡
                if (OnEvent_MainPlayerDeadStateChanged != null)
                {
                    OnEvent_MainPlayerDeadStateChanged(added);
                }
                break;
            // This state flag is passed on to OnEvent_TurnSoul listeners with the added flag.
            case 256:
                if (null != OnEvent_TurnSoul)
                {
                    OnEvent_TurnSoul(added);
                }
                break;
        }
    }

    void OnStateFightChanged(bool added)
    {
        RaiseEnterFightEvent(added);
    }

    #region 玩家充值奖励

    /// <summary>
    /// Appends every received-amount entry from the extended data; nothing is added when that data
    /// is missing, and entries already in the list stay.
    /// </summary>
    private void ReadChargeAwards(IntPtr extDataPtr)
    {
        if (!ExtData.has_pay_amount_data(extDataPtr))
        {
            return;
        }
        var payAmountDataPtr = ExtData.get_pay_amount_data(extDataPtr);
        int accAwardSetPtrSize = IntArray.value_size(payAmountDataPtr);
        for (int i = 0; i < accAwardSetPtrSize; i++)
        {
            int value = IntArray.get_value(payAmountDataPtr, i);
            rcvdChargeAwardList.Add(value);
        }
    }

    private void ReadFirstPay(IntPtr extDataPtr)
    {
        firstPayAward = ExtData.get_first_pay_gift(extDataPtr);
    }

    /// <summary>
    /// 指定的奖励是否已经领取
    /// </summary>
    public ChargeAwardStatus GetChargeAwardStatus(int amount)
    {
        // A pay total that is too low wins over the received check, so an amount not yet reached
        // reads NOT_CHARGE_ENOUGH even if it is listed.
        if (Instance.AccumulatePay < amount)
        {
            return ChargeAwardStatus.NOT_CHARGE_ENOUGH;
        }
        if (IsRcvdChargeAward(amount))
        {
            return ChargeAwardStatus.RECEIVED;
        }
        return ChargeAwardStatus.CAN_RECEIVE;
    }

    public bool IsRcvdChargeAward(int amount)
    {
        bool find = rcvdChargeAwardList.Exists(sp => sp == amount);
        return find;
    }

    /// <summary>
    /// 领取指定金额的累计充值奖励
    /// </summary>
    public void RcvSpecifyAward(int amount)
    {
        // The amount is marked received locally right after the request, so a second call for the
        // same amount sends nothing.
        if (GetChargeAwardStatus(amount) == ChargeAwardStatus.CAN_RECEIVE)
        {
            using (MsgPacket.ChargeAwardMsg req = new MsgPacket.ChargeAwardMsg())
            {
                req.SetAmount(amount);
                req.Send();
            }
            rcvdChargeAwardList.Add(amount);
        }
    }

    #endregion 玩家充值奖励

    #region Vip提升一级

    private void ReadVipTLAward(IntPtr extDataPtr)
    {
        // Reads the flags without a reset, unlike OnRcvVipTLAward.
        if (!ExtData.has_tl_vip_lvup_falg(extDataPtr))
        {
            return;
        }
        var valuePtr = ExtData.get_tl_vip_lvup_falg(extDataPtr);
        rcvdVipTLAwardList.Read(valuePtr);
    }

    /// <summary>
    /// 玩家登录时收到领取标志信息
    /// </summary>
    public void OnRcvVipTLAwardFlag(IntPtr tlVipLvUpAwardPtr)
    {
        var flagInfoPtr = C2SActivity.TLVipLvUpAward.get_flag_info(tlVipLvUpAwardPtr);
        // Reset first so flags missing from this message do not keep old values.
        rcvdVipTLAwardList.Reset();
        rcvdVipTLAwardList.Read(flagInfoPtr);
        if (actionRcvVipUpTLAward != null)
        {
            actionRcvVipUpTLAward();
        }
    }

    /// <summary>
    /// 获取指定等级的Vip提升奖励的状态
    /// </summary>
    public AwardStatus GetVipTLAwardStatus(int lv)
    {
        // Received is checked before VIP level, so a claimed reward stays RECEIVED whatever the
        // current level.
        if (IsRcvdVipTLAward(lv))
        {
            return AwardStatus.RECEIVED;
        }
        if (Instance.vipLevel < lv)
            return AwardStatus.PREMISSION_NOT_OK;
        return AwardStatus.CAN_RECEIVE;
    }

    public bool IsRcvdVipTLAward(int lv)
    {
        return rcvdVipTLAwardList.IsSet(lv);
    }

    public int GetVipTLAwardCount()
    {
        int n = 0;
        // Counts configured rewards that can be claimed now.
        MiscVipTLAwardConfig.ForEachAward((award) =>
        {
            if (GetVipTLAwardStatus(award.value) == AwardStatus.CAN_RECEIVE)
                n++;

        }
        );
        return n;
    }

    public bool IsRecvdAllVipTLAward()
    {
        bool isRcvdAll = true;
        // Starts true, so a config with no rewards reports that everything is received.
        Action<TLVipLvUpConfig> detectFun = (award) =>
        {
            if (!IsRcvdVipTLAward(award.value))
                isRcvdAll = false;
        };

        MiscVipTLAwardConfig.ForEachAward(detectFun);
        return isRcvdAll;
    }

    public int GetVipTLAmountAwardCount(int lv)
    {
        int amount = 0;
        // Gives the amount of the last configured reward at level lv, or 0 when none matches.
        MiscVipTLAwardConfig.ForEachAward((award) =>
        {
            if (award.value == lv)
                amount = award.amount;
        }
        );

        return amount;
    }

    /// <summary>
    /// 领取指定等级的VIP提升奖励
    /// </summary>
    public void RcvVipTLAward(int lv)
    {
        // Unlike RcvSpecifyAward, no local flag is set here.
        using (MsgPacket.VipTLAward req = new MsgPacket.VipTLAward())
        {
            req.SetLevel(lv);
            req.Send();
        }
    }
    #endregion Vip提升1级
    #region 玩家补偿
    public CompensateCacheList CompensateCache { get { return CompensateCache_; } }
    public void DebugCompensateCache()
    {
        if (Instance == null)
            return;

        // Replaces the cache with 11 placeholder entries, numbered 0 to 10.
        instance_.CompensateCache_.Clear();
        CompensateData _cdata;
        for (int i = 0; i < 11; ++i)
        {
            _cdata = new CompensateData("id", "comment", 0, 0, i);
            instance_.CompensateCache_.Add(_cdata);
        }
    }

    public void OnNotifyCompensate(IntPtr ptr)
    {
        if (Instance == null)
            return;

        Debug.Log("MainPlayer.OnNotifyCompensate compensates_size=" + CompensateList.compensates_size(ptr));
        // Each notice replaces the whole cache.
        instance_.CompensateCache_.Clear();
        for (int i = 0; i < CompensateList.compensates_size(ptr); ++i)
        {
            Debug.Log("MainPlayer.OnNotifyCompensate No. " + i + " : ");
            IntPtr compensatePtr = CompensateList.get_compensates(ptr, i);
            CompensateData _cdata = new CompensateData(compensatePtr);
            instance_.CompensateCache_.Add(_cdata);
        }
    }

    public void OnResponseCompensate(IntPtr ptr)
    {
        if (Instance == null)
            return;

        Debug.Log("MainPlayer.OnResponseCompensate id=" + Compensate.get_id(ptr));
        String _id = Compensate.get_id(ptr);
        // Removes the answered entry by id before the result event fires, so listeners see the
        // cache without it.
        CompensateCache_.Remove(_id);

        if (ResponseCompensateResultEvent != null)
            ResponseCompensateResultEvent(_id);
    }
    #endregion 玩家补偿

    #region 每日消耗奖励

    private void ReadConsumeAwards(IntPtr extDataPtr)
    {
        if (!ExtData.has_cost_amount_data(extDataPtr))
        {
            return;
        }
        var costAmountDataPtr = ExtData.get_cost_amount_data(extDataPtr);
        var flagInfoPtr = TLCostAmountData.get_cost_amount_data(costAmountDataPtr);
        // Loads the consume-award flags from the extended data when that data is present.
        rcvdConsumeAwardFlag.Read(flagInfoPtr);
    }

    public void OnHandleConstAmount(IntPtr ptr)
    {
        int subID = C2SActivity.CostAmount.get_subid(ptr);
        switch (subID)
        {
            case C2SActivity.CMD_MS2C_DAY_COST_AMOUNT://0x03：返回当日累积消费领取信息
                {
                    var flagInfoPtr = C2SActivity.CostAmount.get_flag_info(ptr);
                    int size = C2SActivity.CostAmount.FlagInfo.flag_size(flagInfoPtr);
                    for (int i = 0; i < size; i++)
                    {
                        var index = C2SActivity.CostAmount.FlagInfo.get_index(flagInfoPtr, i);
                        var flag = C2SActivity.CostAmount.FlagInfo.get_flag(flagInfoPtr, i);
                        // Server indices are stored one higher; index 0 sets flag 1, and
                        // IsRcvdConsumeAward applies the same shift.
                        rcvdConsumeAwardFlag.Set(index + 1, flag);
                    }
                }
                break;
            case C2SActivity.CostAmount.clear_flag://0x04：清除领取信息
                rcvdConsumeAwardFlag.Reset();
                break;
            default:
                break;
        }

        // Listeners are notified for every sub-command, unknown ones included.
        if (OnConsumeAwardFlagChangedEvent != null)
        {
            OnConsumeAwardFlagChangedEvent();
        }
    }

    /// <summary>
    /// 指定的消费奖励是否已经领取
    /// </summary>
    public ChargeAwardStatus GetConsumeAwardStatus(int index, int amount)
    {
        // Like GetChargeAwardStatus, but the flag is looked up by index while the threshold comes
        // from amount.
        if (Instance.AccumulateConsume < amount)
        {
            return ChargeAwardStatus.NOT_CHARGE_ENOUGH;
        }
        if (IsRcvdConsumeAward(index))
        {
            return ChargeAwardStatus.RECEIVED;
        }
        return ChargeAwardStatus.CAN_RECEIVE;
    }

    public bool IsRcvdConsumeAward(int index)
    {
        return rcvdConsumeAwardFlag.IsSet(index + 1);
    }

    #endregion 每日消耗奖励
}
