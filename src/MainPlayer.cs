/*
 * Holds the local player's client-side state and wires the network to it: the private constructor
 * registers handlers for storehouse, item, equip, stars, relation, store, team, group, group sync,
 * sky book and NPC chat messages. Activity progress works as one loop. ActiveRead loads a snapshot
 * and OnActiveDataUpdate applies changes to active_data_. calculateHasActiveValue rebuilds the
 * earned total from config, and StepDegree derives the three reward thresholds that hasReward and
 * GetDegreeAwardNumber compare against the used and earned totals. Bag messages enter through
 * ProcessOnItemMain, which records the message's log type and dispatches by action and bag type.
 * BagSetItem keeps the item count in step and raises the change events. Most other methods each
 * build one request packet, send it and dispose it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using static Common;
using static Proto;
using MsgPacket;
using UnityEngine;

internal partial class MainPlayer : ClientRole
{
    #region Attribute
    /// <summary>
    /// Number of bits in levelGiftRcvdMask; each bit tracks one level gift.
    /// </summary>
    const int maxlevelGift = 40;
    /// <summary>
    /// Number of bits in open_server_gift.
    /// </summary>
    public const int OSGEndDay = 7;
    /// <summary>
    /// Length of the savvyBooks array.
    /// </summary>
    public const int SAVVY_BOOK_NUM = 3;

    /// <summary>
    /// These static events are shared by every MainPlayer; the methods below null-check them before
    /// raising, so having no subscriber is allowed.
    /// </summary>
    public static event Action ActiveAwardResultEvent;
    /// <summary>
    /// Raised with (type id, new value) per updated option; OnActiveValueClear raises it with type
    /// id -1 and value 0 to mean every option was reset.
    /// </summary>
    public static event Action<int, int> ActiveOptionChange;
    public static event Action OnActiveDegreeChanged;
    public static event Action<int> OfflineArenaRewardEvent;
    public static event Action<int, ClientItem> BagItemChanged;
    public static event Action<int, int> BagSizeChanged;
    public static event Action<ClientItem, int, int> OnObtainNewItemAction;
    public static event Action<ClientItem, int, int> OnRemoveItemAction;
    public static event Action actionRcvVipUpTLAward;
    public static event ResponseCompensateResultEventHandler ResponseCompensateResultEvent;
    public static event Action OnConsumeAwardFlagChangedEvent;
    public static event Action<int> ItemCDUpdated;
    public static event Action<int> SkillCDUpdated;
    public static event Action<float> PublicCDUpdated;
    public static event Action<float> PublicItemCDUpdated;
    public static event Action<int> SoulCDUpdated;
    public static event Action<int> MazeFindGemCDUpdated;
    public static event Action<int> SlideBottleCDUpdated;
    public static event Action<bool> OnSlideBottleEvent;
    public static event Action<int> OnlineGiftCDUpdate;
    public static event Action<int, ClientItem> EquipPropertyChanged;
    public static event Action<int> ItemEffectEvent;
    public static event Action<ClientItem, int, int> OnEquipConvertEvent;
    public static event Action GroupListDataGetted;
    public static event Action RequestListDataGetted;
    public static event Action GroupEnterSucces;
    public static event Action GroupInfoUpdate;
    public static event Action<int> OnGroupContributionChanged;
    /// <summary>
    /// Instance events, unlike the static ones around them, are bound to one MainPlayer object.
    /// </summary>
    public event Action OnReceiveGroupWalfare;
    public event Action<int, string> OnRequestListCountChanged;
    public static event Action OnEventLevelGiftAward;
    public static event Action<bool> OfflineExpExchangedEvent;
    public static event Action<bool> OfflineExpDataEvent;
    public static event Action OpenServerGiftEvent;
    public static event Action<Proto.RankInfo.Type, PlayerRankInfo[], int> OnUpdateRankEvent;
    public static event Action<Proto.RankInfo.Type, RankDigest[], int> OnRankDigestEvent;
    public static event Action RelationShipChanged;
    public static event Action<bool, ClientRelationMem> FindPlayerInfoBack;
    public static event Action<int, ClientRelationMem> BecameFrinedEvent;
    public static event Action<ArrayList> GetOnlineFriendsEvent;
    public static event Action<bool> getIsHemyFriendEvent;
    public static event Action<int, ShortCut> ShortCutChanged;
    public static event Action<bool, int> SignInChangedEvent;
    public event Action OnSkyChangedEvent;
    public static event Action<int, int> OnSoulChanged;
    public static event Action<SoulDeploy, int> OnUpdateDeployEvent;
    public static event Action<StarSoulResult> StarSoulChanged;
    public static event Action OnUpdateStoreEvent;
    public static event Action<int> OnLootStoreEvent;
    public static event Action AmountChangedEvent;
    public static event Action<int, ClientItem> StorehouseChanged;
    public static event Action<int, int> StorehouseSizeChanged;
    public static event Action<bool, bool> StoreHousePasswordResult;
    public static event Action<TeamMember> TeamMemberAdded;
    public static event Action<TeamMember> TeamMemberLeft;
    public static event Action<int> TeamCaptainChanged;
    public static event Action TeamDismissed;
    public static event Action<TeamMember> TeamMemberOffline;
    public static event Action<TeamMember> TeamMemberOnline;
    public static event Action TeamMemberChanged;
    public static event Action<TeamMember> TeamMemberDataChanged;
    public static event Action<bool, int> OnTitleGotOrLoseEvent;
    public static event Action vipAwardEvent;
    public static event Action<string> vipCardUseEvent;
    public static event MailCountResultEventHandler MailCountResultEvent;
    public static event MailDigestListResultEventHandler MailDigestListResultEvent;
    public static event MailContentResultEventHandler MailContentResultEvent;
    public static event MailDropResultEventHandler MailDropResultEvent;
    public static event MailTakeAttachResultEventHandler MailTakeAttachResultEvent;
    public static event MailReceiveResultEventHandler MailReceiveResultEvent;
    public static event MailReceiveHavenoReadHandler MailHavenoReadMailEvent;
    public static event Action<bool> OnEvent_MainPlayerDeadStateChanged;
    public static event Action OnEventAllDataRead;
    public static event Action<bool> OnEvent_TurnSoul;
    public static event Action<bool> OnEvent_AutoFight;
    public static event Action<bool> OnEvent_AutoPath;
    public static event Action<int> OnEvent_LevelUp;
    public static event Action<int, int> OnEvent_ActiveEnterCount;
    public static event Action<int, int> OnEvent_SoulTempleEnterCount;
    public static event Action<int, int> OnEvent_ProvenderCount;
    public static event Action<int, int> OnSoulTempleResult;
    /// <summary>
    /// 接受任务时触发此事件
    /// </summary>
    public static event EventHandler<QuestEventArgs> OnQuestAcceptEvent;
    /// <summary>
    /// 提交任务时触发此事件
    /// </summary>
    public static event EventHandler<QuestEventArgs> OnQuestSubmitEvent;
    /// <summary>
    /// 删除任务时触发此事件
    /// </summary>
    public static event EventHandler<QuestEventArgs> OnQuestCancelEvent;
    /// <summary>
    /// 任务状态发生变化时触发此事件
    /// </summary>
    public static event EventHandler<QuestEventArgs> OnQuestStatusChangeEvent;
    /// <summary>
    /// 请求更新问答题时触发此事件
    /// </summary>
    public static event Action<MainPlayer, Quest.QuestionInfo> OnQuestQuestionEvent;

    /// <summary>
    /// Activity points already spent on claimed tiers; overwritten by ActiveRead and
    /// OnActiveValueUpdate and compared against the tier thresholds.
    /// </summary>
    private int used_active_value_ = 0;
    public int used_active_value { get { return used_active_value_; } }
    /// <summary>
    /// Earned activity points: calculateHasActiveValue rebuilds it from zero, while
    /// OnActiveDataUpdate adds to the current total.
    /// </summary>
    private int has_active_value_;
    public int has_active_value { get { return has_active_value_; } set { has_active_value_ = value; } }
    /// <summary>
    /// Progress per activity option, indexed by option type id; incoming ids of 15 or more are
    /// dropped.
    /// </summary>
    private int[] active_data_ = new int[15]; //游戏进度全服参数类
    public int[] active_data { get { return active_data_; } }
    /// <summary>
    /// The three tier thresholds in ascending order, filled by StepDegree; they stay zero until
    /// StepDegree first runs.
    /// </summary>
    private int[] needActiveValue = new int[3];
    private int OfflineArenaRewardCount_ = 0;
    #region Bag Item
    /// <summary>
    /// Capped at 60 by the bagSize setter so it never exceeds the Bag array length.
    /// </summary>
    private int bagSize_ = 0;
    private int curBagSize_ = 0;
    /// <summary>
    /// Fixed 60 slots; a null slot is empty.
    /// </summary>
    public ClientItem[] Bag = new ClientItem[60];
    /// <summary>
    /// Count of non-null Bag slots, kept in step by BagSetItem.
    /// </summary>
    private int itemSize_ = 0;
    /// <summary>
    /// Log type of the item message being processed, or -1 when the message carried none;
    /// RaiseObtainNewItem and RaiseRemoveItem pass it to listeners.
    /// </summary>
    private int ItemLogType = -1;
    private int retValue = ErrorCodes.NONE;

    //充值
    private List<int> rcvdChargeAwardList = new List<int>();
    public bool firstPayAward = true; // 首充
    private BitMask rcvdVipTLAwardList = new BitMask(30);
    private readonly CompensateCacheList CompensateCache_ = new CompensateCacheList();
    private BitMask rcvdConsumeAwardFlag = new BitMask(30); //消费奖励
    private readonly CoolDownManager itemCD_ = new CoolDownManager();
    private readonly CoolDownManager skillCD_ = new CoolDownManager();
    private readonly CoolDownManager soulCD_ = new CoolDownManager();
    private readonly CoolDownManager wipeDungeonCD_ = new CoolDownManager();
    private readonly CoolDownManager activityCD_ = new CoolDownManager();
    private readonly CoolDownManager HpBottleCD_ = new CoolDownManager();
    private int publicCDEndTime_ = 0;
    private float publicItemCDEndTime_ = 0;
    #endregion
    private int hiddenPropertyIndex = 0;
    
    #region 公會
    public List<GroupInfoData> groupsInfo = new List<GroupInfoData>();
    public Dictionary<int, GroupMemberData> groupMembersInfo = new Dictionary<int, GroupMemberData>();
    public List<GroupRequestData> groupReuqestesInfo = new List<GroupRequestData>();
    private int MyGroupContribution_;
    public BitMask GroupActFlag = new BitMask(46); 
    #endregion
    private readonly byte[] guideFlag_ = new byte[64];
    protected ClientHorse horse = null;
    public int horse_train_times;
    
    private BitMask levelGiftRcvdMask = new BitMask(maxlevelGift);
    //玩家离线数据
    private OfflineData offline_data_ = new OfflineData();
    public bool isOfflineAwarded = false;
    //开服礼包
    private BitMask open_server_gift = new BitMask(OSGEndDay);

    #region 社交
    public Dictionary<int, ClientRelationMem> Friends = new Dictionary<int, ClientRelationMem>();//好友集合
    public Dictionary<int, ClientRelationMem> Blacks = new Dictionary<int, ClientRelationMem>();// 黑名单
    private bool isRequestedList_ = true;  // 是否申请了好友列表
    #endregion
    /// <summary>
    /// Four shortcut slots; soul_short_cuts_ below has the same size.
    /// </summary>
    private readonly ShortCut[] shortCuts_ = new ShortCut[4];

    private readonly ShortCut[] soul_short_cuts_ = new ShortCut[4];
    public SignIn signIn_ = new SignIn();

    #region 技能天书
    private ClientSkill[] Skills = new ClientSkill[20];
    private ClientSkill[] soul_skills_ = new ClientSkill[7];
    public Action<SkillReference> AddNewSkillEvent;
    /// <summary>
    /// skybook_ and SkyBook both hold seven equipped books; the store arrays hold 16.
    /// </summary>
    public ClientSkyBook[] skybook_ = new ClientSkyBook[7];//装备栏天书7本
    public ClientSkyBook[] skybooks_store_ = new ClientSkyBook[16];
    public ClientSkyBookWithIndex[] SkyBook = new ClientSkyBookWithIndex[7];//装备栏天书7本
    public ClientSkyBookWithIndex[] SkyBookStore = new ClientSkyBookWithIndex[16];
    private SavvyBook[] savvyBooks = new SavvyBook[SAVVY_BOOK_NUM];//有悟的天书
    public bool isEatBook = false;
    public int outExp = 0;
    public ClientSkyBook eatBook = null;
    public bool isRemoveBookBack = false;//是否取下天书后
    #endregion
    #region 战魂
    private Soul[] soul_= new Soul[5];
    private Soul[] Fightsoul_ = new Soul[4];
    private SoulDeploy[] soul_deploy_ = new SoulDeploy[4];
    #endregion
    #region 星座
    public ClientStars[] stars_ = new ClientStars[5];
    #endregion
    #region 商店/商团
    //商店
    private int amount_;  //烽火令
    private float _receiveTime = 0.0f; //数据接收的时间
    private uint store_version = 0;
    private Dictionary<int, StoreReference> _storeData = new Dictionary<int, StoreReference>();
    private int StoreMoney_; //烽火令、商会积分
    public ClientItem[] storeHouseItem_ = new ClientItem[32];
    private bool storehousePasswordVerified_ = false;
    private bool storeHouseItemListInit_ = false;
    private int storehouseSize_;
    #endregion
    #region 组队
    private int teamID_ = -1;
    private int captainSN_ = 0;
    private List<TeamMember> teamMembers_ = new List<TeamMember>();
    public bool isRequestedDglist_ = true; // 是否申请了副本列表
    #endregion
    #region 称号
    private readonly Dictionary<int, Title> titles = new Dictionary<int, Title>();
    private int vip_gift_cnt = 0;
    #endregion
    private readonly MailBoxCacheList mailBoxCache_ = new MailBoxCacheList();
    private readonly MailCacheList mailCache_ = new MailCacheList();

    #region 账号信息
    public string Account;
    #endregion

    /// <summary>
    /// Backing field for the single instance; the constructor is private, so objects can only be
    /// created inside this class.
    /// </summary>
    private static MainPlayer instance_ = null;

    #region 次数相关
    private Dictionary<int, int> dungeonEnterCount_ = new Dictionary<int, int>();
    private Dictionary<int, int> actEnterCount_ = new Dictionary<int, int>();
    private Dictionary<int, int> SoulTempleEnterCount_ = new Dictionary<int, int>();
    private Dictionary<int, int> ProvenderCount_ = new Dictionary<int, int>();
    #endregion

    #region 该剧情是否结束
    private int finished_story_index_ = -1;
    #endregion

    private bool IsAutoFighting_ = false;
    private bool IsAutoPathFinding_ = false;
    private int mazeRewardCount_ = 0;

    /// <summary>
    /// These question fields start at -1 before any question data arrives.
    /// </summary>
    private int QuestionLastGrade_ = -1;
    private int questionCurRefid_ = -1;
    private int questionAnswerId_ = -1;

    private readonly PlayerCompletedQuestList completedQuestList_ = new PlayerCompletedQuestList();
    private readonly PlayerCurrentQuestList currentQuestList_ = new PlayerCurrentQuestList();
    private float checkTimeoutTime_ = 0.0f;

    /// <summary>
    /// A public static field rather than an event, so any code can replace or invoke its handlers
    /// directly.
    /// </summary>
    public static Action OnDayChangeEvent = null;
    private readonly List<PlayerCurrentQuest> ClientQuestList = new List<PlayerCurrentQuest>();
    #endregion

    /// <summary>
    /// Passes 0 to ClientRole and registers each message handler once; each handler receives a
    /// pointer to the native message for its command id.
    /// </summary>
    private MainPlayer() :
        base(0)
    {
        NetworkManager.RegisterProtocol((int)Command.StoreHouse, new Action<IntPtr>(OnStorehouse));
        NetworkManager.RegisterProtocol((int)Command.Item, new Action<IntPtr>(ProcessOnItemMain));
        NetworkManager.RegisterProtocol((int)Command.Equip, new Action<IntPtr>(ProcessEquip));
        NetworkManager.RegisterProtocol((int)Command.Stars, new Action<IntPtr>(ProcessStars));

        NetworkManager.RegisterProtocol((int)Command.Relation, new Action<IntPtr>(ProcessRelation));
        NetworkManager.RegisterProtocol((int)Command.Store, new Action<IntPtr>(OnStore));

        NetworkManager.RegisterProtocol((int)Command.Team, new Action<IntPtr>(OnTeam));
        NetworkManager.RegisterProtocol((int)Command.Group, new Action<IntPtr>(OnGroup));
        NetworkManager.RegisterProtocol((int)Command.GroupSync, new Action<IntPtr>(OnGroupSync));
        NetworkManager.RegisterProtocol((int)Command.SkyBook, new Action<IntPtr>(OnSkyBook));
        // NPC chat is routed to a static NpcQuestUI handler instead of a MainPlayer method.
        NetworkManager.RegisterProtocol((int)Command.NPCChat, new Action<IntPtr>(NpcQuestUI.OnNPCChat));
    }
    /// <summary>
    /// 处理充值七档次进度
    /// </summary>
    /// <param name="obj"></param>
    public void ActiveRead(IntPtr obj)
    {
        IntPtr point = ExtData.get_active_data(obj);
        used_active_value_ = ActiveData.get_used_active_value(point);
        // Zeroing first makes options absent from the snapshot read as 0 rather than keeping stale
        // values.
        for (int i = 0; i < this.active_data.Length; i++)
        {
            this.active_data[i] = 0;
        }
        int sizes = ActiveData.active_options_size(point);
        for (int i = 0; i < sizes; i++)
        {
            int L = i;
            int value = ActiveData.get_active_options(point, i);
            // Values past the 15 slots are discarded; for example, a snapshot with 17 options
            // keeps only the first 15.
            if (L < this.active_data.Length)
            {
                this.active_data[L] = value;
            }
        }
    }

    /// <summary>
    /// Applies an incremental update. Each option carries a type id and a value; the slot is
    /// overwritten, listeners are told, and activeValueGet times the value is added to
    /// has_active_value_. For example, value 2 on an option worth 5 adds 10. OnActiveDegreeChanged
    /// fires once after the loop, even for an empty update.
    /// </summary>
    public void OnActiveDataUpdate(IntPtr obj)
    {
        int size = Proto.Misc.ActiveDataUpdate.active_options_size(obj);
        // Rejects the whole update, with no event, when it lists more options than there are
        // slots.
        if (size > active_data_.Length)
        {
            return;
        }
        for (int i = 0; i < size; i++)
        {
            IntPtr ptr = Proto.Misc.ActiveDataUpdate.get_active_options(obj, i);
            int value = Proto.Misc.ActiveOption.get_value(ptr);
            int typeId = Proto.Misc.ActiveOption.get_type_id(ptr);
            // An unknown high type id skips only that option; the rest still apply.
            if (typeId >= this.active_data.Length)
            {
                continue;
            }

            this.active_data_[typeId] = value;
            if (ActiveOptionChange != null)
            {
                ActiveOptionChange(typeId, value);
            }
            //计算当前活跃值
            ActiveOption option = ActiveObject.GetActiveOption(typeId);
            this.has_active_value_ += option.activeValueGet * value; 
        }
        if (OnActiveDegreeChanged != null)
        {
            OnActiveDegreeChanged();
        }
    }
    /// <summary>
    /// 计算当前拥有的活跃值
    /// </summary>
    /// <returns></returns>
    public int calculateHasActiveValue()
    {
        has_active_value_ = 0;
        for (int i = 0; i < this.active_data.Length; i++)
        {
            if (i >= Global.config.active.activeOption.Length)
            {
                break;
            }
            ActiveOption option = Global.config.active.activeOption[i];
            // The clamp changes the stored progress, not just this calculation.
            if (active_data[i] >= option.activeGetMax)
            {
                active_data[i] = option.activeGetMax;
            }
            if (!option.rewardActiveUtilMax)
            {
                   this.has_active_value_ += option.activeValueGet * this.active_data[i];
            }
            else
            {
                if (this.active_data[i] == option.activeGetMax)
                {
                    has_active_value_ += option.activeValueGet;
                }
            }
        }

        return has_active_value_;

    }
    /// <summary>
    /// 查看是否有奖励可以领取
    /// </summary>
    /// <returns>true是有可领取 否则false</returns>
    public bool hasReward()
    {
        calculateHasActiveValue();
        StepDegree();
        return hasReward(used_active_value,has_active_value);
    }
    /// <summary>
    /// 拿到每次奖励的活跃值档次
    /// </summary>
    /// <returns></returns>
    public bool hasReward(int used_active_value,int has_active_value)
    {
        bool hasReward = false;
        int index;
        for(int i = 0; i< needActiveValue.Length;i++)
        {
            index = needActiveValue[i];
           if (index > used_active_value && index <= has_active_value)
            {
                hasReward = true; 
                break;
            }
        }
        return hasReward;
    }
    /// <summary>
    /// Returns the live array, not a copy; its values are only meaningful after StepDegree has run.
    /// </summary>
    public int[] getNeedActiveValue()
    {
        return needActiveValue;
    }
    /// <summary>
    /// 拿到活跃试炼的档次
    /// </summary>
    /// <returns></returns>
    public int[] StepDegree()
    {
        ActiveReward[] _reward = Global.config.active.activeReward;
        int[] ord = new int[3];//档次
        int[] arr = new int[3];//档次中的次数
        int value;
        int indexOfArr;
        ActiveReward ar;
        int len = _reward.Length;
        for (int i = 0; i < len; i++)
        {
            ar = _reward[i];
            value = ar.needActiveValue;
            indexOfArr = GlobalFun.IndexOf(ord,value);
            if (indexOfArr != -1)
            {
                arr[indexOfArr] = arr[indexOfArr]+1;
            }
            else
            {
                indexOfArr = push(ord,value);//遍历这个数组
                arr[indexOfArr] = 1;
            }
        }
        for (int i = 0; i < ord.Length; i++)
        {
            needActiveValue[i] = ord[i];
        }
        // The ascending order is what makes index 0 the lowest tier for GetActiveReward and the
        // reward screens.
        Array.Sort(needActiveValue);
        return needActiveValue;
    }

    /// <summary>
    /// 获取活跃值奖励的描述
    /// </summary>
    /// <param name="need"></param>
    /// <returns></returns>
    public string GetActiveRewardDes(int need)
    {
        List<ActiveReward> listAr = GetActiveReward(need);
        int money = 0;
        int exp = 0;
        string itemName = string.Empty;
        string desc = string.Empty;
        int sum = listAr.Count;
        for (int i = 0; i < sum; i++)
        {
            ActiveReward ar = listAr[i];
            money = money + ar.rewardMoney;
            exp = exp + ar.rewardExp;
            ItemReference iref = Global.item_mgr.GetReference(ar.rewardItemID);
            if (iref == null)
            {
                continue;
            }
            string name = iref.Name;//物品名称
            int count = ar.rewardItemCount;//物品个数
            // For example, two items produce "A x2\nB x1\n", placed after the money and exp lines.
            itemName = itemName + name + "x" + count + '\n';
        }
        if (money > 0)
        {
            desc = desc + ErrorCodes.GetText(ErrorCodes.COMMON_MONEY) + " " + money +'\n';
        }
        if (exp > 0)
        {
            desc = desc + ErrorCodes.GetText(ErrorCodes.COMMON_EXP) + " " + exp + '\n';
        }

        desc = desc + itemName;
        return desc;
    }

    /// <summary>
    /// 按照所需活跃值 获取活跃奖励的id
    /// </summary>
    /// <param name="need"></param>
    /// <returns></returns>
    public List<ActiveReward> GetActiveReward(int need)
    {
        List<ActiveReward> listAR = new List<ActiveReward>();//同一档次的奖励集合
        int ret = needActiveValue[need];//活跃值档次
        ActiveReward[] ar = Global.config.active.activeReward;
        int sum = ar.Length;
        ActiveReward temp;
        for (int i = 0; i < sum; i++)
        {
            temp = ar[i];
            if (temp.needActiveValue == ret)
            {
                pushActiveRewardToList(listAR,temp);
            }
        }
        return listAR;
    }

    /// <summary>
    /// 将活跃奖励 排序后加入显示列表
    /// 技能书或装备道具从小到大排列
    /// </summary>
    /// <param name="arList"></param>
    /// <param name="ar"></param>
    private void pushActiveRewardToList(List<ActiveReward> arList,ActiveReward ar)
    {
        int size = arList.Count;
        ActiveReward temp;
        bool isPush = false;
        for(int i = 0; i < size; i++)
        {
            temp = arList[i];
            if (temp.rewardItemID == ar.rewardItemID)
            {
                isPush = true;
                // These additions are made on a copy that replaces the list entry.
                ActiveReward sumAr = new ActiveReward();
                sumAr.needActiveValue = temp.needActiveValue;
                sumAr.rewardItemID = temp.rewardItemID;
                sumAr.rewardExp = temp.rewardExp + ar.rewardExp;
                sumAr.rewardMoney = temp.rewardMoney + ar.rewardMoney;
                sumAr.rewardItemCount = temp.rewardItemCount + ar.rewardItemCount;
                arList[i] = sumAr;
                break;
            }
        }
        if (!isPush)
        {
            arList.Add(ar);
        }
    }
    /// <summary>
    /// push
    /// </summary>
    /// <param name="arr"></param>
    /// <param name="a"></param>
    /// <returns></returns>
    public int push(int[] arr, int a)
    {
        int L = -1;
        for (int i = 0, j = arr.Length; i < j; i++)
        {
            if (arr[i] == 0)
            {
                arr[i] = a;
                L = i;
                break;
            }
        }
        return L;
    }

    /// <summary>
    /// Applies the server's new spent total after a claim, then raises the award-result event and
    /// the degree-changed event, in that order.
    /// </summary>
    public void OnActiveValueUpdate(IntPtr obj)
    {
        int value = Proto.Misc.ActiveValueUpdate.get_active_used(obj);
        used_active_value_ = value;
        if (ActiveAwardResultEvent != null)
        {
            ActiveAwardResultEvent();
        }
        if (OnActiveDegreeChanged != null)
        {
            OnActiveDegreeChanged();
        }
    }
    /// <summary>
    /// 清空游戏进度 
    /// </summary>
    public void OnActiveValueClear()
    {
        this.has_active_value_ = 0;
        this.used_active_value_ = 0;
        for (int i = 0; i < active_data.Length; i++)
        {
            active_data[i] = 0;
        }
        if (ActiveOptionChange != null)
        {
            ActiveOptionChange(-1, 0);
        }
    }
    /// <summary>
    /// 查看奖励界面
    /// </summary>
    public void RequestActiveReward()
    {
        // The using block disposes the packet right after Send; the other request methods below
        // follow the same pattern.
        using (RequestActiveRequest packet = new RequestActiveRequest())
        {
            packet.Send();
        }
    }
    /// <summary>
    /// 拿到可领奖励个数
    /// </summary>
    /// <returns></returns>
    public int GetDegreeAwardNumber()
    {
        calculateHasActiveValue();
        Instance.StepDegree();
        int used_active_value = this.used_active_value;
        int has_active_value = this.has_active_value;
        int index = 0;
        for (int i = 0; i < needActiveValue.Length; i++)
        {
            int value = needActiveValue[i];

            if (used_active_value >= value)
            {
                continue;
            }
            if (has_active_value >= value)
            {
                index++;
            }
        }
        return index;
    }


    #region 过关斩将
    #region Property

    public int OfflineArenaRewardCount
    {
        get { return OfflineArenaRewardCount_; }
        // Raises OfflineArenaRewardEvent only when the count actually changes, so repeated
        // identical values stay silent.
        set
        {
            if (OfflineArenaRewardCount_ != value)
            {
                OfflineArenaRewardCount_ = value;
                if (OfflineArenaRewardEvent != null)
                {
                    OfflineArenaRewardEvent(OfflineArenaRewardCount_);
                }
            }
        }
    }

    #endregion
    public void ReadOfflineArena(IntPtr ptr)
    {
        IntPtr offline_arena = ExtData.get_offline_arena(ptr);
        // Assigns through the property rather than the field, so a changed count notifies
        // listeners.
        OfflineArenaRewardCount = Proto.OfflineArena.get_reward_count(offline_arena);
    }
    #endregion

    #region 战场
    /// <summary>
    /// 开始匹配战场
    /// </summary>
    public void StartBattleFieldMatch()
    {
        using (BattleFieldMatch packet = new BattleFieldMatch())
        {
            packet.Send();
        }
    }
    /// <summary>
    /// 取消匹配战场
    /// </summary>
    public void CancelBattleFieldMatch()
    {
        using (BattleFieldMatchCancel packet = new BattleFieldMatchCancel())
        {
            packet.Send();
        }
    }

    #endregion

    #region 乱世王者

    /// <summary>
    /// 购买并使用物品
    /// </summary>
    public void BuyAndUseItem(int index)
    {
        using (BuyAndUseItemInKingDefence packet = new BuyAndUseItemInKingDefence())
        {
            packet.SetItemIndex(index);
            packet.Send();
        }
    }

    #endregion

    #region 世界Boss
    /// <summary>
    /// 进入世界Boss
    /// </summary>
    public void EnterWorldBoss()
    {
        using (WorldBoss packet = new WorldBoss())
        {
            // The same WorldBoss packet type serves both requests; Enter or RequetRanklist selects
            // which one before Send.
            packet.Enter();
            packet.Send();
        }
    }

    /// <summary>
    /// 请求世界Boss排行榜
    /// </summary>
    public void RequestWorldBossRankList()
    {
        using (WorldBoss packet = new WorldBoss())
        {
            packet.RequetRanklist();
            packet.Send();
        }
    }
    #endregion

    #region 离线竞技
    /// <summary>
    /// 请求离线竞技玩家信息
    /// </summary>
    public void RequestOfflineInfo()
    {
        using (OfflineArenaInfo packet = new OfflineArenaInfo())
        {
            packet.Send();
        }
    }

    /// <summary>
    /// 请求开始挑战玩家
    /// </summary>
    /// <param name="sn"></param>
    public void StartOfflineArenaFight(int sn, int rank)
    {
        using (OfflineArenaFight packet = new OfflineArenaFight())
        {
            // The challenge carries both the target's sn and the rank passed in.
            packet.SetTargetSn(sn);
            packet.setTargetRank(rank);
            packet.Send();
        }
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    public void RequestOfflineArenaReward()
    {
        using (OfflineArenaGetAward packet = new OfflineArenaGetAward())
        {
            packet.Send();
        }
    }

    /// <summary>
    /// 请求排名
    /// </summary>
    public void RequestOfflineArenaRank()
    {
        using (MsgPacket.OfflineArenaRank packet = new MsgPacket.OfflineArenaRank())
        {
            packet.Send();
        }
    }

    #endregion

    #region 被困密室

    public void RequestOnlineHook()
    {
        using (OnlineHook packet = new OnlineHook())
        {
            packet.Send();
        }
    }

    #endregion

    #region 王者宝藏
    /// <summary>
    /// 请求进入王者宝藏
    /// </summary>
    public void RequestPalaceTreasure()
    {
        using (PalaceTreasureMsg packet = new PalaceTreasureMsg())
        {
            packet.RequestDungeon();
            packet.Send();
        }
    }
    #endregion

    #region 比武
    /// <summary>
    /// 请求比武自己排名
    /// </summary>
    public void RequestRidingAloneSelfRank(int type)
    {
        using (RidngAloneSelfRank packet = new RidngAloneSelfRank())
        {
            Debug.Log("rank type : " + type);
            packet.setType(type);
            packet.Send();
        }
    }

    /// <summary>
    /// 请求比武排行
    /// </summary>
    public void RequestRidingAloneRankList(int type)
    {
        using (RidngAloneRankList packet = new RidngAloneRankList())
        {
            packet.setType(type);
            packet.Send();
        }
    }

    #endregion

    #region 借箭

    public void EnterBorrowArrow()
    {
        using (BorroArrowEnter packet = new BorroArrowEnter())
        {
            packet.Send();
        }
    }

    public void StartBorrowArrow()
    {
        using (BorroArrowStart packet = new BorroArrowStart())
        {
            packet.Send();
        }
    }

    public void ExchangeArrow(int score, C2SActivity.BoatArrow.ScoreToMoney.Type type)
    {
        using (BorrowArrowExchange packet = new BorrowArrowExchange())
        {
            // The exchange carries the conversion type and the score to convert.
            packet.SetType(type);
            packet.SetIntegral(score);
            packet.Send();
        }
    }
    #endregion

    #region 诸侯王

    public void RequestWarlordData()
    {
        using (WarlordsData packet = new WarlordsData())
        {
            packet.Send();
        }
    }

    public void EnterWarlord(int dungeon)
    {
        using (WarlordsEnter packet = new WarlordsEnter())
        {
            packet.SetDungeonId(dungeon);
            packet.Send();
        }
    }

    public void RequestWarlordRank()
    {
        using (WarlordsRank packet = new WarlordsRank())
        {
            packet.Send();
        }
    }
    #endregion

    #region 诛魔战传

    public void EnterGroupDungeon()
    {
        using (GroupDungeon packet = new GroupDungeon())
        {
            packet.Send();
        }
    }

    #endregion

    #region 公会领土
    public void RequestGroupTerritoryInfo()
    {
        using (GroupTerritoryInfo packet = new GroupTerritoryInfo())
        {
            packet.Send();
        }
    }

    public void GetGroupTerritoryAward()
    {
        using (GroupTerritoryAward packet = new GroupTerritoryAward())
        {
            packet.Send();
        }
    }

    public void EnterGroupTerritory(int id)
    {
        using (EnterGroupTerritory packet = new EnterGroupTerritory())
        {
            packet.SetId(id);
            packet.Send();
        }
    }

    public void RequestTerritotyRank()
    {
        using (GroupTerritoryRank packet = new GroupTerritoryRank())
        {
            packet.Send();
        }
    }
    #endregion

    #region 幸运礼包
    public void GetLuckyPackage()
    {
        using (LuckyPackageMsg packet = new LuckyPackageMsg())
        {
            packet.Send();
        }
    }
    #endregion

    #region bag process handler

    /// <summary>
    /// Besides notifying bag listeners, this reports a BagItem property change to the quest side,
    /// so quest progress that depends on bag contents is checked on every slot change.
    /// </summary>
    private void RaiseBagItemChangedEvent(int index, ClientItem item)
    {
        if (BagItemChanged != null)
        {
            BagItemChanged(index, item);
        }
        this.OnPlayerPropertyChanged(Quest.PlayerProperty.BagItem, false);
    }

    /// <summary>
    /// Listeners also receive the log type of the message being processed.
    /// </summary>
    private void RaiseObtainNewItem(ClientItem item, int count)
    {
        if (OnObtainNewItemAction != null)
            OnObtainNewItemAction(item, count, this.ItemLogType);
    }

    private void RaiseRemoveItem(ClientItem item, int count)
    {
        if (OnRemoveItemAction != null)
            OnRemoveItemAction(item, count, this.ItemLogType);
    }

    #endregion bag process handler

    #region Property

    /// <summary>
    /// Values above 60 are clamped. BagSizeChanged fires with (old, new) only when the bag grows
    /// after the first assignment. Example: 0 to 30 raises nothing, 30 to 40 raises (30, 40), and
    /// 70 is stored as 60.
    /// </summary>
    public int bagSize
    {
        get { return bagSize_; }
        set
        {
            value = value > 60 ? 60 : value;
            if (value > bagSize_ && bagSize_ != 0 && BagSizeChanged != null)
            {
                BagSizeChanged(bagSize_, value);
            }
            bagSize_ = value;
        }
    }


    #endregion Property

    /// <summary>
    /// Adjusts itemSize_ only on empty/filled transitions; replacing one item with another leaves
    /// the count unchanged. index must lie within 0 to 59 of the Bag array.
    /// </summary>
    private void BagSetItem(int index, ClientItem item)
    {
        if (Bag[index] == null && item != null)
        {
            itemSize_++;
        }
        if (Bag[index] != null && item == null)
        {
            itemSize_--;
        }
        Bag[index] = item;
        RaiseBagItemChangedEvent(index, item);
    }

    /// <summary>
    /// 背包状态更新,收到背包类型为 0 ，仓库类型为 2
    /// </summary>
    /// <param name="bagType"></param>
    /// <param name="size"></param>
    public void ProcessExtendsCells(int bagType, int size)
    {
        if (bagType == (int)BagType.BAG)
        {
            bagSize = size;
        }
        else if (bagType == (int)BagType.STOREHOUSE)
        {
            storehouseSize = size;
        }
    }

    /// <summary>
    /// 物品状态更新 处理增加 数据 改变 更新
    /// </summary>
    /// <param name="ptr"></param>
    public void ProcessOnItemMain(IntPtr ptr)
    {
        int tag = C2SItem.get_subid(ptr);
        BagType bagType = (BagType)C2SItem.get_bag_type(ptr);
        // Reset on every message so a log type from an earlier message is not reported with this
        // one.
        ItemLogType = -1;
        if (C2SItem.has_log_type(ptr))
        {
            ItemLogType = C2SItem.get_log_type(ptr);
        }
        switch (tag)
        {
            case (int)C2SItem.ActionType.ADD_ITEM:
                IntPtr itemtemp = C2SItem.get_add_item(ptr);
                if (bagType == BagType.BAG)
                {
                    BagProcessOnItemAdd(itemtemp, ItemLogType);
                }
                else if (bagType == BagType.STOREHOUSE)
                {
                    StorehouseProcessOnItemAdd(itemtemp);
                }
                break;
            case (int)C2SItem.ActionType.ITEM_DATA:
                itemtemp = C2SItem.get_item_data(ptr);
                if (bagType == BagType.BAG)
                {
                    BagOnItemData(itemtemp, ItemLogType);
                }
                else if (bagType == BagType.STOREHOUSE)
                {
                    StorehouseProcessItemData(itemtemp, ItemLogType);
                }
                break;
            case (int)C2SItem.ActionType.UPDATE_ITEM:
                BagOnUpdateItem(C2SItem.get_update_item(ptr), bagType);
                break;
            case (int)C2SItem.ActionType.ITEM_TIME_OUT:
                OnItemTimeOut(C2SItem.get_item_time_out(ptr));
                break;
            case (int)C2SItem.ActionType.COLLATION:
                OnCollationItems(C2SItem.get_collation_bag(ptr), bagType);
                break;
        }
    }

    /// <summary>
    /// Builds a ClientItem from the message and stores it at the given index. EQUIP updates are
    /// ignored. Storehouse writes go straight into the array and raise the storehouse event,
    /// without the bag's item-count bookkeeping.
    /// </summary>
    private void BagOnUpdateItem(IntPtr ptr, BagType bt)
    {
        IntPtr itemPtr = C2SItem.UpdateItem.get_item(ptr);
        int index = C2SItem.UpdateItem.get_index(ptr);
        ClientItem item = ClientItem.Create(itemPtr);
        switch (bt)
        {
            case BagType.BAG:
                BagSetItem(index, item);
                break;
            case BagType.EQUIP:
                break;
            case BagType.STOREHOUSE:
                storeHouseItem_[index] = item;
                RaiseStorehouseChangedEvent(index, item);
                break;
        }
    }

    /// <summary>
    /// Places the new item, then reports it as newly obtained unless the log type is EXTEND_CELLS
    /// or CLEAR_WAREHOUSE.
    /// </summary>
    private void BagProcessOnItemAdd(IntPtr ptr, int itemLogType)
    {
        ClientItem newItem = ClientItem.Create(C2SItem.AddItem.get_item(ptr));
        BagSetItem(C2SItem.AddItem.get_index(ptr), newItem);
        switch (itemLogType)
        {
            case ItemLog.EXTEND_CELLS:
                break;
            case ItemLog.CLEAR_WAREHOUSE:
                break;
            default:
                RaiseObtainNewItem(newItem, newItem.count);
                break;
        }
    }
    /// <summary>
    /// Count sets the item's count and returns null when it drops to 0 or below, leaving removal to
    /// the caller. Flag sets the flag. Any other data type returns the item unchanged. Example: a
    /// Count value of 0 returns null.
    /// </summary>
    private ClientItem ProcessItemDataChange(ClientItem item, IntPtr ptr, int itemLogType,
            C2SItem.DataType actionType)
    {
        int value = C2SItem.ItemData.get_value(ptr);
        switch (actionType)
        {
            case C2SItem.DataType.Count:
                item.count = value;
                if (item.count <= 0)
                {
                    item = null;
                }
                break;
            case C2SItem.DataType.Flag:
                item.SetFlag(value);
                break;
        }
        return item;
    }
}
