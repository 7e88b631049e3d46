/*
 * Drives the main in-game HUD through one live instance, held in instance_, which most static
 * helpers elsewhere reach after a null check. Awake subscribes to player, activity, chat and
 * treasury events, then InitData records the full bar widths and fills every panel; OnDestroy
 * removes those subscriptions and clears instance_. OnDetailUIAfterLoadLevel switches per-map
 * panels such as king defence, world boss, warlords, group dungeon and territory, while Update
 * polls the radar, low-health flash, treasure timeout, warlord timer and bottle cooldown each
 * frame. A three-slot quest tracker, a selected-target frame, buff icons and chained novice guides
 * complete it.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Awake publishes the component in instance_ and OnDestroy clears it. The static members therefore
/// act on whichever face is currently alive, and most of them do nothing when none exists.
/// </summary>
public class MianFaceUI : MonoBehaviour, IUIEntry
{
    #region define
    /// <summary>
    /// TreasureUpdate compares this with a difference of Time.time values, so it means 300 seconds,
    /// not milliseconds.
    /// </summary>
    const int TREASURE_DELAY_TIME = 300;        //宝物箱自动消失时间
    /// <summary>
    /// OnWarlordComboCountChanged adds this to GameTimer.mtime to get the absolute time at which
    /// UpdateWarlords hides the combo counter, so it uses that timer's millisecond units.
    /// </summary>
    const int BeheadsDisplayTime = 3000;  		//多少时间消失Behead（ms）
    /// <summary>
    /// Sets the size of GroupDugeonGoalLabel and caps how many gather goals SetGroupGungeonGoal can
    /// list, even when the config holds more.
    /// </summary>
    public const int GROUPDUNGEON_MAX_GOAL_COUNT = 4;
    #endregion

    #region const
    #endregion
    #region UIObj
    public UILabel MpName;
    public UILabel selectname;
    public UILabel MpLevel;
    public UILabel selectlevel;
    public UILabel MpMoney;
    public UISprite MpCamp;
    public UISprite selectcamp;
    public UISprite MpBlood;
    public UISprite selectblood;
    public UISprite UIhead;//头像
    public UILabel Hp;
    public UILabel selecthp;
    public UISprite selecthead;
    public UISprite LowHpPrompt;//低血量警告
    /// <summary>
    /// True when Hp is above zero and at most a fifth of MaxHp. UpdateLowHpPrompt reads it every
    /// frame to decide whether LowHpPrompt pulses.
    /// </summary>
    private bool isInLowHp;		//是否进入低血量状态
    /// <summary>
    /// Set to true once BasePropertyChanged drinks a bottle automatically. It is cleared only when
    /// a later Hp update rises above the previous value, so one low-health dip triggers at most one
    /// automatic bottle.
    /// </summary>
    private bool isUsedHp;		//是否使用了HP
    /// <summary>
    /// Flips on each pulse step to choose whether LowHpPrompt fades in or fades out next.
    /// </summary>
    private bool isLowHpIn;
    /// <summary>
    /// GameTimer.mtime of the last pulse toggle. The next toggle waits until more than 400 ms have
    /// passed since this value.
    /// </summary>
    private int LowHpPromptTime;
    // 选中目标
    public Transform SelectTf;//选中目标
    public Transform LookButton;//查看
    public Transform SecretButton;//私聊
    public Transform FriendButton;//加好友
    /// <summary>
    /// The ShowItemTip, ShowEquipTip and ShowCompareEquipTip helpers create these tip windows on
    /// first request. After that the same objects are cached and reactivated rather than rebuilt.
    /// </summary>
    GameObject ItemTipTf;
    GameObject EquipTipTf;  //装备Tip
    GameObject CompareEquipTipTf;

    public UILabel MapName;
    public static MianFaceUI instance_;
    /// <summary>
    /// Full x scale of MpBlood, read in InitData before any health update shrinks the bar. Every
    /// later player bar width is this value times Hp/MaxHp.
    /// </summary>
    float BloodLength;//最末态血量长度
    /// <summary>
    /// Full x scale of selectblood, read in InitData. It is the base for every selected-target bar
    /// width.
    /// </summary>
    float selectcrBloodLength;//目标血量
    /// <summary>
    /// The role shown in the target frame. While it is set, SelectBasePropertyChanged is registered
    /// on it for Hp, MaxHp and Camp; that registration is removed when the target changes or the
    /// face is destroyed.
    /// </summary>
    ClientRole selectcr_;
    public GameObject TeamMemberView;
    public TeamHeadUI TeamMemberOne;
    public TeamHeadUI TeamMemberTwo;
    public TeamHeadUI TeamMemberThree;
    public MainFaceFuncBt funButton_;
    public MianFaceSkillCtrl[] skillCtrl_;
    public GameObject fullscreenUI;
    public UILabel addHpCount;
    public GameObject shortcutTf;
    public BoxCollider PlayerHeadCollider;
    /// <summary>
    /// The window handed in through Setfullscreen. While it is active in the hierarchy, Update
    /// keeps fullscreenUI shown, and LateUpdate then stops closing the function panel.
    /// </summary>
    GameObject FullGameobj;
    public UILabel mailLabel_;		//邮件数量label

    //隐藏与显示模块
    public GameObject HideParent;
    /// <summary>
    /// Disabled whenever the function panel starts opening or closing, and re-enabled only by
    /// HideMainFaceFinished. ShowAndCloseFuncObj ignores clicks in between.
    /// </summary>
    public Collider co_;

    //宝物箱
    public TreasuryIcon treasure_obj_;
    /// <summary>
    /// -1 means no treasure reference is held; OnUseTreasureItem does nothing in that state.
    /// </summary>
    int treasure_refid = -1;
    /// <summary>
    /// Time.time at the latest treasure event, used for the TREASURE_DELAY_TIME timeout.
    /// </summary>
    float treasure_start_time_ = 0;

    //头像
    public GameObject MPHeadobj;
    public Camera camera_;

    public GameObject TouchObj;

    /// <summary>
    /// QuestCbs, quests and questTypes are parallel three-slot arrays; slot i always renders
    /// QuestStack[i].
    /// </summary>
    public UICheckbox[] QuestCbs = new UICheckbox[3];
    public UILabel[] quests = new UILabel[3];
    public UILabel[] questTypes = new UILabel[3];
    public Transform questBK_;
    public Transform questBK_target;
    /// <summary>
    /// Tracked quests in display order. The list holds no more than three entries after
    /// KeepQuestMaxCount or UpdateQuestListText has run. Index 0 is the top slot and gets trace
    /// index 1.
    /// </summary>
    public List<QuestReference> QuestStack = new List<QuestReference>();

    public GameObject taskcontrol;
    public GameObject GameTaskNotice_;//任务指引

    public UISprite Blood_CD;
    public UILabel ChatButtonText;
    #region 小功能按钮 兼容
    public GameObject ButtonAutoFight;
    public GameObject ButtonExitDungeon;
    public GameObject ButtonActivity;
    public GameObject ButtonActivitySign;
    public GameObject AddHpBtn;
    public GameObject SoulFactoryBtn;
    #endregion
    public UISprite StartAut0Fight;//开始自动战斗
    public GameObject AutoFightSprite;
    public GameObject AutoPathSprite;
    public GameObject MinimapObjectContainer;//小地圖UI頭像deppth比較高, 所以需要指定另外一個容器,設置它的深度比任何小地圖單位深度高
    public GameObject MapSpriteObject;
    public MeshRenderer RadarRender;
    public UILabel LabelPos;

    public GameObject BuffOne;//buff一
    public UISprite BuffBackgroundOne;
    public UISprite BuffIconOne;
    public GameObject BuffTwo;
    public UISprite BuffBackgroundTwo;
    public UISprite BuffIconTwo;
    public GameObject BuffThree;
    public UISprite BuffBackgroundThree;
    public UISprite BuffIconThree;
    public GameObject BuffFour;
    public UISprite BuffBackgroundFour;
    public UISprite BuffIconFour;

    /// <summary>
    /// Counter for ShortCutUpdate's confirmation prompt. It cycles from 1 to 4, so while the hotkey
    /// window is open the prompt shows on the first of every four shortcut changes.
    /// </summary>
    private int Shows = 1;


    //种族战
    public UILabel MatchTimeLabel;

    #endregion
    #region KingDefence
    public GameObject KingRefenceObject;
    public UISprite KingHead;
    public UISprite KingHp;
    public UILabel KingRefenceWave;
    public UILabel KingEnemyLeft;
    public GameObject KingRefenceMoveObject;	//国战防守活动按钮移动Object
    public GameObject KingRefenceButton;
    /// <summary>
    /// Full x scale of KingHp, read in InitData and used as the full-health width.
    /// </summary>
    float KingBloodLengh;
    /// <summary>
    /// Slide distance for the king-defence panel. Its sign flips after each slide, so successive
    /// clicks move the panel out and back. MoveWorldBossObj reads and flips this same value.
    /// </summary>
    float kingDefencePosOffset = -360f;
    /// <summary>
    /// False while a king-defence or world-boss slide tween runs. MoveKingDefence and
    /// MoveWorldBossObj both check and clear it, and either finish callback sets it again.
    /// </summary>
    bool isMoveKingDefence = true;

    public GameObject WorldBossObject;
    public GameObject WorldBossMoveObject;	//世界BOSS移动Object
    public GameObject BtnRecord;            //世界BOSS战报排行按钮
    public GameObject WorldBossButton;
    public UISprite WorldBossHp;
    public UISprite WorldBossHead;
    public UILabel WorldBossScoreLbl;
    public UILabel WorldBossBloodNumLbl;
    public UILabel WorldBossTimeLeftLbl;

    /// <summary>
    /// Full x scale of WorldBossHp, read in InitData and used as the full-health width.
    /// </summary>
    float WorldBossLengh;
    #endregion

    #region Warlords
    public GameObject WarlordsObject;
    public UILabel SelfScoreLable;
    public UILabel TargetScoreLable;
    public UILabel MyScoreLable;
    public UILabel LeftTimeLable;
    public GameObject BeheadsPromptObject;
    public UILabel BeheadCountLabel;
    /// <summary>
    /// Absolute GameTimer.mtime after which UpdateWarlords hides the combo prompt.
    /// </summary>
    int BeheadDispearTime;  //断头数显示消失倒计时
    public GameObject WarlordsMoveObject;
    public GameObject WarlordsButton;
    /// <summary>
    /// Flips sign after each warlords slide, like kingDefencePosOffset, but only MoveWarlords uses
    /// it.
    /// </summary>
    float WarlordPosOffset = -360f;
    bool isMoveWarlords = true;
    #endregion 

    #region RidingAlone
    public GameObject DungeonGoalObject;
    public GameObject DungeonGoalMoveObject;	//BOSS移动Object
    public GameObject DungeonGoalButton;
    public UILabel DungeonGoalLabel;

    /// <summary>
    /// Flips sign after each dungeon-goal slide, so the panel alternates between moving out and
    /// moving back.
    /// </summary>
    float dungeonGoalPosOffset = -360f;
    bool isMovedungeonGoal = true;
    #endregion
    #region PushActivity
    public PushClientItemUI pushClientItemUI;
    public PushActivityUI PushActivityUI;
    public UIGrid pushgrid;
    public UIGrid shortcutGrid;
    public PushActivityUI PushActivity;
    #endregion

    #region 摇杆
    public UIAnchor anchorBottomLeft;
    public UIAnchor anchorTopRight;

    public GameObject joyStick2;
    public EasyJoystick joyCtrl2;
    public SphereCollider joySC;
    public Transform guidTransform;
    #endregion 
    #region 紧急救助
    #endregion

    #region GroupDungeon
    public GameObject GroupDungeonObject;
    public UILabel GroupDungeonMonsterGoal;
    /// <summary>
    /// One label per possible gather goal. setIsGroupDungeon hides them all, and
    /// SetGroupGungeonGoal shows each one as its goal is filled in.
    /// </summary>
    public UILabel[] GroupDugeonGoalLabel = new UILabel[GROUPDUNGEON_MAX_GOAL_COUNT];
    #endregion

    #region GroupTerritory
    public GameObject TerritoryObject;
    public UILabel TerritoryFlagHp;
    public GameObject TerritoryLeftInfo;
    public GameObject TerritoryOccInfo;
    public GameObject TerritoryRankInfo;
    public UILabel TerritoryOccLabel;
    public UILabel TerritoryFirstLabel;
    public UILabel TerritorySecondLabel;
    public UILabel TerritoryThirdLabel;
    #endregion

    /// <summary>
    /// Returns 0 for this entry in every case.
    /// </summary>
    public int GetDefineID()
    {
        return 0;
    }

    /// <summary>
    /// Subscribes the static OnTeamMemberChanged handler. The handler checks instance_, so it can
    /// stay subscribed across face lifetimes, and OnDestroy does not remove it. Each extra call
    /// adds the handler once more.
    /// </summary>
    public static void Initialize()
    {
        MainPlayer.TeamMemberChanged += OnTeamMemberChanged;
    }

    /// <summary>
    /// instance_ is set first because InitData reaches UpdateSkillCtrl, which reads instance_
    /// without a check. The two auto-state calls sync the fight and path sprites with the player's
    /// current state, since those events only report later changes. InitData runs last, after every
    /// handler is in place.
    /// </summary>
    void Awake()
    {
        instance_ = this;
        MainPlayer.AmountChangedEvent += OnAmountChanged;
        // OnDestroy must pass these same twelve property ids to UnregBasePropertyHandler.
        // SkillPoint has no case in BasePropertyChanged and falls through the switch untouched.
        MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, new int[] {
            (int)BasePropertyType.SkillPoint,
            (int)BasePropertyType.Level,
            (int)BasePropertyType.Hp,
            (int)BasePropertyType.MaxHp,
            (int)BasePropertyType.Camp,
            (int)BasePropertyType.HpBottle,
            (int)BasePropertyType.Exp,
            (int)BasePropertyType.Money,
            (int)BasePropertyType.Honor,
            (int)BasePropertyType.FightValue,
            (int)BasePropertyType.VipType,
            (int)BasePropertyType.MilitaryOrders });
        MainPlayer.OnQuestAcceptEvent += OnQuestChange;
        MainPlayer.OnQuestStatusChangeEvent += OnQuestChange;
        MainPlayer.OnQuestCancelEvent += OnQuestSubmit;
        MainPlayer.OnQuestSubmitEvent += OnQuestSubmit;
        MainPlayer.ShortCutChanged += ShortCutUpdate;
        MainPlayer.OnEvent_TurnSoul += OnTurnSoul;
        MainPlayer.OnEvent_AutoFight += OnEventAutoFight;
        MainPlayer.OnEvent_AutoPath += OnEventAutoPath;
        XYRoleMotionAnimator.OnPlaySlowAniEvent += SetAniSpeed;
        OnEventAutoPath(MainPlayer.Instance.IsAutoPathFinding);
        OnEventAutoFight(MainPlayer.Instance.IsAutoFighting);
        MainPlayer.OnObtainNewItemAction += OnNewItemToBag;
        Treasury.OnEventUseTreasury += OnEventUseTreasury;
        MainPlayer.OnSlideBottleEvent += OnSlideBottleEvent;
        MainPlayer.Instance.BuffAdded += OnBuffChanged;
        MainPlayer.Instance.BuffRemoved += OnBuffChanged;
        GameData.SelectedTargetChanged += OnSelectedTargetChanged;
        ActivityData.OnKingDefence += SetKingRefence;
        ActivityData.OnKingRefenceWaveChange += SetKingRefenceWave;
        ActivityData.OnWorldBoss += OnWorldBossBlood;
        ActivityData.OnWorldBossRank += OnOpenWorldBossRank;
        MainPlayer.MailHavenoReadMailEvent += OnHaveUnReadMail;
        MainPlayer.OnSoulChanged += OnSoulPropertyChange;
        MainPlayer.vipCardUseEvent += OnVipCardUse;
        ActivityManager.OnEvent_ActivityOpen += PushActivityOpen;
        ActivityData.OnWarlordScoreChanged += UpdateWarlordsInfo;
        ActivityData.OnWarlordComboCountChanged += OnWarlordComboCountChanged;
        ActivityData.OnGroupDungeonDataChanged += SetGroupGungeonGoal;
        ActivityData.OnGroupTerritoryFlagInfo += SetGroupTerritoryFlagInfo;
        ActivityData.OnGroupTerritoryOccupy += SetGroupTerritoryOccInfo;
        ActivityData.OnGroupTerritoryThreeRank += SetGroupTerritoryRankInfo;
        Chat.OnNewChatMessgage += GetNewChatMessaget;
        InitData();
    }

    /// <summary>
    /// Converts the player portrait's world position to screen pixels through the UI camera_.
    /// Returns Vector3.zero when no face exists.
    /// </summary>
    public static Vector3 GetMianHeadUIpos()
    {
        if (instance_)
        {
            return instance_.camera_.WorldToScreenPoint(instance_.UIhead.transform.position);
        }
        return Vector3.zero;
    }

    /// <summary>
    /// The four width reads must come before anything rescales the bars, because every later width
    /// is a fraction of them. OnDetailUIAfterLoadLevel then sets up the per-map panels, and the
    /// last chat channel primes the chat button caption.
    /// </summary>
    void InitData()
    {
        HidePlayerMenuOperate();
        selectcrBloodLength = selectblood.transform.localScale.x;
        KingBloodLengh = KingHp.transform.localScale.x;
        WorldBossLengh = WorldBossHp.transform.localScale.x;
        BloodLength = MpBlood.transform.localScale.x;
        OnHaveUnReadMail(MainPlayer.Instance.mail_unreadcount);
        InitStackQuestList();
        MpName.text = MainPlayer.Instance.Name;
        MpMoney.text = MainPlayer.Instance.amount.ToString();
        MpLevel.text = MainPlayer.Instance.Level.ToString();
        MpCamp.spriteName = ClientRole.CampUIname(MainPlayer.Instance.Camp);
        MpCamp.enabled = !string.IsNullOrEmpty(MpCamp.spriteName);
        // Values of 100000 or more are shown in units of ten thousand using integer division:
        // 123456 becomes "12W", while 99999 stays "99999".
        string cur = MainPlayer.Instance.Hp >= 100000 ? (MainPlayer.Instance.Hp / 10000) + "W" : MainPlayer.Instance.Hp + "";
        string max = MainPlayer.Instance.MaxHp >= 100000 ? (MainPlayer.Instance.MaxHp / 10000) + "W" : MainPlayer.Instance.MaxHp + "";
        Hp.text = string.Format("{0}/{1}", cur, max);
        UIhead.spriteName = ClientRole.HeadUIname(MainPlayer.Instance.Occupation);
        Vector3 tmp = MpBlood.transform.localScale;
        // The width is a fraction of the recorded full width. With MaxHp 0 it falls back to 0.01
        // instead of dividing by zero.
        tmp.x = MainPlayer.Instance.MaxHp == 0 ? 0.01f : BloodLength * (MainPlayer.Instance.Hp / ((float)MainPlayer.Instance.MaxHp));
        // A width of exactly 0 is raised to 0.01 so the scale never collapses. The bar is hidden
        // only when the width is still under 0.01; for example, BloodLength 200 with Hp 1 of
        // 100000 gives 0.002, which hides it.
        tmp.x = (tmp.x == 0) ? 0.01f : tmp.x;
        MpBlood.gameObject.SetActive(tmp.x >= 0.01f);
        MpBlood.transform.localScale = tmp;
        addHpCount.text = MainPlayer.Instance.HpBottle.ToString();
        // An empty bottle stock shows "+" instead of 0. AddHpBtnClick opens the bottle purchase UI
        // in that case.
        if (MainPlayer.Instance.HpBottle == 0)
        {
            addHpCount.text = "+";
        }
        // Hp*5 <= MaxHp tests for at most 20% without division. Hp 200 of 1000 gives 1000 <= 1000,
        // so the pulse starts; Hp 0 is excluded.
        isInLowHp = (MainPlayer.Instance.Hp * 5 <= MainPlayer.Instance.MaxHp && MainPlayer.Instance.Hp != 0);
        LabelPos.gameObject.SetActive(false);
        OnBuffChanged(MainPlayer.Instance, null);
        // Registers the scene's template item as the first push-activity slot. PushActivityOpen
        // reuses it or clones new slots from it.
        PushActivitys.Add(PushActivity);
        OnDetailUIAfterLoadLevel();
        MapName.text = World.currentMap.Name;
        fullscreenUI.SetActive(false);
        setRadarInfo();
        SetJoyBoxCollider();
        GetNewChatMessaget(Chat.Instance.LastMessageChannel);
    }

    /// <summary>
    /// Stores the window whose visibility Update mirrors into fullscreenUI. Does nothing when no
    /// face exists.
    /// </summary>
    public static void Setfullscreen(GameObject fullobj)
    {
        if (instance_)
        {
            instance_.FullGameobj = fullobj;
        }
    }

    /// <summary>
    /// Undoes every subscription made in Awake, including the target handler, and closes the radar
    /// opened in InitData. instance_ is cleared last, which turns the null-checking static helpers
    /// into no-ops.
    /// </summary>
    void OnDestroy()
    {
        Debug.Log("MainFaceFUi OnDestroyXXXX");
        MainPlayer.OnQuestAcceptEvent -= OnQuestChange;
        MainPlayer.OnQuestStatusChangeEvent -= OnQuestChange;
        MainPlayer.OnQuestSubmitEvent -= OnQuestSubmit;
        MainPlayer.OnQuestCancelEvent -= OnQuestSubmit;
        MainPlayer.ShortCutChanged -= ShortCutUpdate;
        MainPlayer.OnEvent_TurnSoul -= OnTurnSoul;
        MainPlayer.OnObtainNewItemAction -= OnNewItemToBag;
        GameData.SelectedTargetChanged -= OnSelectedTargetChanged;
        MainPlayer.OnEvent_AutoFight -= OnEventAutoFight;
        MainPlayer.OnEvent_AutoPath -= OnEventAutoPath;
        XYRoleMotionAnimator.OnPlaySlowAniEvent -= SetAniSpeed;
        Treasury.OnEventUseTreasury -= OnEventUseTreasury;
        MainPlayer.OnSlideBottleEvent -= OnSlideBottleEvent;
        if (selectcr_ != null)
        {
            selectcr_.UnregBasePropertyHandler(SelectBasePropertyChanged, new int[] { (int)BasePropertyType.Hp, (int)BasePropertyType.MaxHp, (int)BasePropertyType.Camp });
        }
        MainPlayer.Instance.BuffAdded -= OnBuffChanged;
        MainPlayer.Instance.BuffRemoved -= OnBuffChanged;
        MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, new int[] {
            (int)BasePropertyType.SkillPoint,
            (int)BasePropertyType.Level,
            (int)BasePropertyType.Hp,
            (int)BasePropertyType.MaxHp,
            (int)BasePropertyType.Camp,
            (int)BasePropertyType.HpBottle,
            (int)BasePropertyType.Exp,
            (int)BasePropertyType.Money,
            (int)BasePropertyType.Honor,
            (int)BasePropertyType.FightValue,
            (int)BasePropertyType.VipType,
            (int)BasePropertyType.MilitaryOrders });
        ActivityData.OnKingDefence -= SetKingRefence;
        ActivityData.OnKingRefenceWaveChange -= SetKingRefenceWave;
        ActivityData.OnWorldBoss -= OnWorldBossBlood;
        ActivityData.OnWorldBossRank -= OnOpenWorldBossRank;
        MainPlayer.MailHavenoReadMailEvent -= OnHaveUnReadMail;
        MainPlayer.AmountChangedEvent -= OnAmountChanged;
        Radar.Instance.Close();
        MainPlayer.OnSoulChanged -= OnSoulPropertyChange;
        MainPlayer.vipCardUseEvent -= OnVipCardUse;
        ActivityManager.OnEvent_ActivityOpen -= PushActivityOpen;
        ActivityData.OnWarlordScoreChanged -= UpdateWarlordsInfo;
        ActivityData.OnWarlordComboCountChanged -= OnWarlordComboCountChanged;
        ActivityData.OnGroupDungeonDataChanged -= SetGroupGungeonGoal;
        ActivityData.OnGroupTerritoryFlagInfo -= SetGroupTerritoryFlagInfo;
        ActivityData.OnGroupTerritoryOccupy -= SetGroupTerritoryOccInfo;
        ActivityData.OnGroupTerritoryThreeRank -= SetGroupTerritoryRankInfo;
        Chat.OnNewChatMessgage -= GetNewChatMessaget;
        instance_ = null;
    }

    public static void CreateMianFace()
    {
        WindowControl.ShowWindowWithCheckCoExist(WindowControl.WindowName.MianFace, false, false, true);
    }

    /// <summary>
    /// Unity message sent after a scene load. The guide checks are deferred into a coroutine.
    /// </summary>
    void OnLevelWasLoaded()
    {
        StartCoroutine(DoNoviceGuide());
    }

    /// <summary>
    /// Hides the face without destroying it: the UI camera stops rendering and the joystick is
    /// deactivated, and Show reverses both. Subscriptions and the per-frame Update keep running
    /// meanwhile.
    /// </summary>
    public static void Close()
    {
        if (instance_)
        {
            if (instance_.camera_ && instance_.camera_.enabled)
            {
                instance_.camera_.enabled = false;
            }
            instance_.ShowJoy(false);
        }
    }

    public static void Show()
    {
        if (instance_)
        {
            if (instance_.camera_ && !instance_.camera_.enabled)
            {
                instance_.camera_.enabled = true;
            }
            instance_.ShowJoy(true);
        }
    }

    #region NoviceGuide
    /// <summary>
    /// Waits 0.35 s after a level load before testing guides. Most checks return early while a
    /// guide or function-open sequence is running, so in this fixed order the first one that starts
    /// a guide usually blocks the rest for this load.
    /// </summary>
    IEnumerator DoNoviceGuide()
    {
        yield return new WaitForSeconds(0.35f);
        FuncOpenDefine.CheckCanOpen(null, 2, null);
        NoviceGuideUseTouch();
        NoviceGuideAutoFight();
        NoviceGuideEquip();
        NoviceGuideEquipStars();
        NoviceGuideERSkyBook();
        NoviceGuideEquipStrengthen();
        NoviceGuideEquipRandomP();
        NoviceGuideEquipForge();
        NoviceGuideEquipCombine();
        NoviceGuideSoul();
        NoviceGuideSoulUp();
        NoviceGuideSkill();
        NoviceGuideSoulDeploy();
        NoviceGuideTreasury();
        NoviceFirstSoulTemple();
    }

    /// <summary>
    /// Movement guide, run only outside cities and only while guide flag 23 is unset. It points at
    /// TouchObj with ClickTouchObj as the callback, and OKClick then chains to the attack button.
    /// The dialogue check runs independently of the first branch.
    /// </summary>
    public void NoviceGuideUseTouch()
    {
        if (World.IsCity())
            return;

        if (!MainPlayer.Instance.IsGuideFlagSet(23))
        {
            NoviceGuideUI.SetNoviceAction(23);
            NoviceGuideUI.SetGuideUI_static(camera_, TouchObj, "ClickTouchObj", this.gameObject, NoviceGuideUI.ArrowDir.LEFT, false, "摇杆控制角色移动", true, null);
        }
        if (!MainPlayer.Instance.IsGuideFlagSet(24) && MiscStoryProxy.IsFirstDungeon())
        {
            DialogueUI.OpenDialogueUI();
        }
    }

    void ClickTouchObj()
    {
        OKClick();
    }

    /// <summary>
    /// Second step of guide 23. If that guide is still the active action, the arrow moves to the
    /// attack button; otherwise nothing happens.
    /// </summary>
    void OKClick()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(23))
        {
            NoviceGuideUI.SetGuideUI_static(camera_, funButton_.gameObject, "OnClick", funButton_.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "使用大键进行普通攻击", true, null);
        }
    }

    /// <summary>
    /// Third step of the same guide, pointing at the first skill slot. skillCtrl_ must have at
    /// least one entry.
    /// </summary>
    public void NoviceFirstUseSkill()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(23))
        {
            NoviceGuideUI.SetGuideUI_static(camera_, skillCtrl_[0].gameObject, "OnClick", skillCtrl_[0].gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "使用技能进行技能攻击", true, null);
        }
    }

    /// <summary>
    /// Auto-fight guide, started only where CanOpenAutoFight allows the button, so never in a city.
    /// The callback name matches onHandleButtonAutoFight, which ends action 12 when clicked.
    /// </summary>
    public void NoviceGuideAutoFight()
    {
        if (!NoviceGuideUI.IsDoNoviceGuideOrFuncOpen() && CanOpenAutoFight() && !MainPlayer.Instance.IsGuideFlagSet(12))
        {
            NoviceGuideUI.SetNoviceAction(12);
            NoviceGuideUI.SetGuideUI_static(camera_, ButtonAutoFight, "onHandleButtonAutoFight", this.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击使用自动战斗", true, null);
        }
    }

    //引导玩家点击头像,打开功能栏
    void GuideToFuncObj(string text)
    {
        // When HideParent is visible, the function panel is closed, so the arrow points at the
        // portrait, whose ShowFuncObj opens the panel. Otherwise the panel is already open and
        // FuncUI continues the guide itself.
        if (HideParent.activeInHierarchy)
        {
            NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", this.gameObject, NoviceGuideUI.ArrowDir.UP, false, text, true, null);
        }
        else
        {
            FuncUI.DoNoviceGuideUI_static();
        }
    }

    /// <summary>
    /// Equip guide, started only in a city and only when the item from GetEquipItem passes
    /// CanEquipItem. OnNewItemToBag re-runs it whenever an item with IK1 0 arrives.
    /// </summary>
    public void NoviceGuideEquip()
    {
        if (!NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && !MainPlayer.Instance.IsGuideFlagSet(2)
            && World.IsCity()
            && ErrorCodes.IsOK(MainPlayer.Instance.CanEquipItem(MainPlayer.Instance.GetEquipItem())))
        {
            NoviceGuideUI.SetNoviceAction(2);
            GuideToFuncObj("单击角色头像,打开背包");
        }
    }

    /// <summary>
    /// Star guide. It needs its tab open, level 34 or more and flag 15 unset; the static wrapper
    /// lets other screens re-trigger it.
    /// </summary>
    public void NoviceGuideEquipStars()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Tab_Stars_1)
            && !MainPlayer.Instance.IsGuideFlagSet(15)
            && World.IsCity()
            && MainPlayer.Instance.Level >= 34
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(15);
            GuideToFuncObj("单击角色头像,打开背包");
        }
    }

    public static void NoviceGuideEquipStars_static()
    {
        if (instance_)
            instance_.NoviceGuideEquipStars();
    }

    /// <summary>
    /// Same pattern as the star guide, but with level 40 and flag 16.
    /// </summary>
    public void NoviceGuideERSkyBook()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Tab_ERSkyBook)
            && !MainPlayer.Instance.IsGuideFlagSet(16)
            && World.IsCity()
            && MainPlayer.Instance.Level >= 40
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(16);
            GuideToFuncObj("单击角色头像,打开背包");
        }
    }

    public static void NoviceGuideERSkyBook_static()
    {
        if (instance_)
            instance_.NoviceGuideERSkyBook();
    }

    /// <summary>
    /// Strengthen guide. It depends on InfoPushSystem reporting something to strengthen; items with
    /// IK3 60 re-trigger it through OnNewItemToBag.
    /// </summary>
    public void NoviceGuideEquipStrengthen()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Func_Equip)
            && !MainPlayer.Instance.IsGuideFlagSet(8)
            && World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && InfoPushSystem.CanEquipStrengthen())
        {
            NoviceGuideUI.SetNoviceAction(8);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    public static void NoviceGuideEquipStrengthen_static()
    {
        if (instance_)
            instance_.NoviceGuideEquipStrengthen();
    }

    /// <summary>
    /// Random-property guide. It depends on InfoPushSystem.CanEquipRandomP and flag 22, and is
    /// reachable again through its static wrapper.
    /// </summary>
    public void NoviceGuideEquipRandomP()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Tab_EquipRandom)
            && !MainPlayer.Instance.IsGuideFlagSet(22)
            && World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && InfoPushSystem.CanEquipRandomP())
        {
            NoviceGuideUI.SetNoviceAction(22);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    public static void NoviceGuideEquipRandomP_static()
    {
        if (instance_)
            instance_.NoviceGuideEquipRandomP();
    }

    /// <summary>
    /// Skill guide. It needs unspent skill points at level 2 or more; BasePropertyChanged re-runs
    /// it on each level up.
    /// </summary>
    public void NoviceGuideSkill()
    {
        if (!MainPlayer.Instance.IsGuideFlagSet(4)
            && MainPlayer.Instance.Level >= 2
            && World.IsCity()
            && MainPlayer.Instance.SkillPoint > 0
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(4);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    /// <summary>
    /// Forge guide. It depends on InfoPushSystem.CanEquipForge; items with IK3 61 re-trigger it.
    /// </summary>
    public void NoviceGuideEquipForge()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Tab_EquipForge)
            && !MainPlayer.Instance.IsGuideFlagSet(11)
            && World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && InfoPushSystem.CanEquipForge())
        {
            NoviceGuideUI.SetNoviceAction(11);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    public static void NoviceGuideEquipForge_static()
    {
        if (instance_)
            instance_.NoviceGuideEquipForge();
    }

    /// <summary>
    /// Combine guide. It requires HasComposeEquip; items with IK3 66 re-trigger it.
    /// </summary>
    public void NoviceGuideEquipCombine()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Tab_EquipConbine)
            && !MainPlayer.Instance.IsGuideFlagSet(13)
            && World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && MainPlayer.Instance.HasComposeEquip())
        {
            NoviceGuideUI.SetNoviceAction(13);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    public static void NoviceGuideEquipCombine_static()
    {
        if (instance_)
            instance_.NoviceGuideEquipCombine();
    }

    /// <summary>
    /// Soul guide. It depends on the bag holding refid 2401, and OnNewItemToBag re-runs it when
    /// that id arrives.
    /// </summary>
    public void NoviceGuideSoul()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Func_Soul)
            && !MainPlayer.Instance.IsGuideFlagSet(9)
            && World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && MainPlayer.Instance.BagGetByRefid(2401) != null)
        {
            NoviceGuideUI.SetNoviceAction(9);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    public static void NoviceGuideSoul_static()
    {
        if (instance_)
            instance_.NoviceGuideSoul();
    }

    /// <summary>
    /// Soul-upgrade guide. It requires a MainSoul and a bag item with IK3 64, which is also the
    /// item kind that re-triggers it.
    /// </summary>
    public void NoviceGuideSoulUp()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Tab_SoulUp)
            && MainPlayer.Instance.MainSoul != null
            && !MainPlayer.Instance.IsGuideFlagSet(21)
            && World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && MainPlayer.Instance.BagGetItemByIK3(64) != null)
        {
            NoviceGuideUI.SetNoviceAction(21);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    public static void NoviceGuideSoulUp_static()
    {
        if (instance_)
            instance_.NoviceGuideSoulUp();
    }

    /// <summary>
    /// Soul property changes serve here only as a trigger for the deploy guide; both indices are
    /// ignored.
    /// </summary>
    void OnSoulPropertyChange(int index, int index2)
    {
        NoviceGuideSoulDeploy();
    }

    /// <summary>
    /// Deploy guide. It needs at least two souls, which is why OnSoulPropertyChange re-runs it
    /// after every soul change.
    /// </summary>
    void NoviceGuideSoulDeploy()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.Tab_SoulDeploy_QL)
            && World.IsCity()
            && MainPlayer.Instance.GetSoulCount() >= 2
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && !MainPlayer.Instance.IsGuideFlagSet(14))
        {
            NoviceGuideUI.SetNoviceAction(14);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    public static void NoviceGuideSoulDeploy_static()
    {
        if (instance_)
            instance_.NoviceGuideSoulDeploy();
    }

    public void NoviceGuideTreasury()
    {
        // Returns before touching any guide state unless the bag holds refid 566 and its reference
        // accepts the current level.
        ClientItem treasury = MainPlayer.Instance.BagGetByRefid(566);
        if (treasury == null || treasury.reference == null || !treasury.reference.MeetLevel(MainPlayer.Instance.Level))
            return;

        if (!MainPlayer.Instance.IsGuideFlagSet(18)
            && World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(18);
            GuideToFuncObj("单击角色头像,打开功能栏");
        }
    }

    /// <summary>
    /// Unlike the portrait guides, this one opens the top-right group, closes the function panel
    /// and repositions the shortcut grid. That way SoulFactoryBtn is laid out before the arrow is
    /// placed on it.
    /// </summary>
    void NoviceFirstSoulTemple()
    {
        if (FuncOpenDefine.IsOpen(FuncOpenDefine.MianFace_SoulTemple)
            && World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && !MainPlayer.Instance.IsGuideFlagSet(20))
        {
            ShowTopRight();
            CloseFuncObj();
            shortcutGrid.Reposition();
            NoviceGuideUI.SetNoviceAction(20);
            NoviceGuideUI.SetGuideUI_static(camera_, SoulFactoryBtn, "OnClick", SoulFactoryBtn, NoviceGuideUI.ArrowDir.UP, false, "单击战魂殿", true, null);
        }
    }

    public static void NoviceFirstSoulTemple_static()
    {
        if (instance_)
            instance_.NoviceFirstSoulTemple();
    }
    #endregion

    void InitStackQuestList()
    {
        // Skipped on maps that hide the tracker. Otherwise, accepted quests with a nonzero
        // TraceIndex are restored before filling.
        if (MiscDungeon.IsDungeonHideTraskTrace(World.currentMap.ID))
            return;

        List<PlayerCurrentQuest> tmplist = new List<PlayerCurrentQuest>();
        //拿到此时QusetStack, 这里长度不会大于3个
        foreach (PlayerCurrentQuest q in MainPlayer.Instance.GetSortCurrentQuestList())
        {
            if (q == null || q.Ref == null)
                continue;
            if (q.TraceIndex == 0)
                continue;
            tmplist.Add(q);
        }
        // Sorts by descending TraceIndex, so indices 1, 3, 2 become 3, 2, 1. UpdateQuestListText
        // then reassigns 1, 2, 3 by slot, so the quest that held 3 becomes trace 1.
        tmplist.Sort((p1, p2) =>
        {
            int trace1 = 0;
            if (p1 != null)
                trace1 = p1.TraceIndex;

            int trace2 = 0;
            if (p2 != null)
                trace2 = p2.TraceIndex;

            return trace2.CompareTo(trace1);
        });
        for (int i = 0; i < tmplist.Count; ++i)
            QuestStack.Add(tmplist[i].Ref);

        //上面不会出现3个的情况,防止此时MainPlayer.Instance.GetSortCurrentQuestList()没有追踪的有效任务
        KeepQuestMaxCount();
        UpdateQuestListText();
    }

    //保持任务最大个数
    void KeepQuestMaxCount()
    {
        // Drops null entries, then tops the stack up to three. It fills first from the player's
        // current quests in sorted order, then from unaccepted quests whose MinPlayerLevel the
        // player meets.
        for(int tmp=0;tmp<QuestStack.Count;tmp++)
        {
            if(QuestStack[tmp] == null)
            {
                QuestStack.RemoveAt(tmp);
            }
        }
        // Holds the last quest added by either fill pass; any addition shows the task-trace
        // notice.
        QuestReference refer = null;
        if (QuestStack.Count < 3)
        {
            foreach (PlayerCurrentQuest q in MainPlayer.Instance.GetSortCurrentQuestList())
            {
                if (QuestStack.Contains(q.Ref))
                    continue;

                QuestStack.Add(q.Ref);
                refer = q.Ref;
                if (QuestStack.Count >= 3)
                    break;
            }
        }
        //好了,这里如果你身上的任务个数小于3
        if (QuestStack.Count < 3)
        {
            QuestListGroupByMap unaccepted = new QuestListGroupByMap(QuestListGroupByMap.Kind.Unaccepted, false);
            System.Collections.Generic.IEnumerable<QuestListGroupByMap.Info> en = unaccepted.GetInfoList();
            if ((object)en != null)
            {
                foreach (QuestListGroupByMap.Info q in en)
                {
                    if (QuestStack.Contains(q.Ref) || q.Ref.MinPlayerLevel > MainPlayer.Instance.Level)
                        continue;
                    QuestStack.Add(q.Ref);
                    refer = q.Ref;
                    if (QuestStack.Count >= 3)
                        break;
                }
            }
        }
        if (refer != null)
        {
            OpenTaskTraceNotice(true);
        }
        // The fill passes stop at three, but UpdateQuestList can push a fourth entry to the front
        // before calling here. The tail is then cut: with [new, A, B, C], C is dropped.
        if (QuestStack.Count > 3)
            QuestStack = QuestStack.GetRange(0, 3);
    }


    /// <summary>
    /// 更新任务列表
    /// </summary>
    /// <param name="q"></param>
    /// <param name="Accept">true是接受</param>
    public void UpdateQuestList(QuestReference q, bool Accept)
    {
        // With Accept true, an accepted quest is moved or inserted to the top and slot 0 is
        // checked; if the quest was absent and the stack was full, the third entry goes first.
        // With Accept false, the quest is removed and every checkbox is unchecked. Either way,
        // KeepQuestMaxCount refills the stack and the text is redrawn.
        if (q == null)
            return;
        for (int tmp = 0; tmp < QuestStack.Count; tmp++)
        {
            if (QuestStack[tmp] == null)
            {
                QuestStack.RemoveAt(tmp);
            }
        }
        PlayerCurrentQuest pq = MainPlayer.Instance.GetCurrentQuest(q.QuestId);
        // A completed quest hides the trace notice before the reorder; KeepQuestMaxCount may show
        // it again if it adds quests.
        if (pq != null && pq.WasCompleted)
        {
            OpenTaskTraceNotice(false);
        }
        // Status-change events also arrive with Accept true, so a quest that makes progress moves
        // back to the top on each update.
        if (Accept && MainPlayer.Instance.IsQuestAlreadyAccepted(q.ID))
        {
            if (QuestStack.Contains(q))   //如果是已经在任务列表中,就换成新状态的
                QuestStack.Remove(q);
            else if (QuestStack.Count == 3)   //如果不是已经在任务列表中 并且列表已经满了  就删除第3个
                QuestStack.RemoveAt(2);

            QuestStack.Insert(0, q);

            //默认选中第一个
            QuestCbs[0].gameObject.SetActive(true);
            QuestCbs[0].isChecked = true;
        }
        else if (!Accept&&QuestStack.Contains(q))
        {
            for (int tmp = 0; tmp < QuestCbs.Length; tmp++)
            {
                QuestCbs[tmp].isChecked = false;
            }
            //示例: 为列表中,那么就要删除
            QuestStack.Remove(q);
        }

        //最后做列表范围检测,因为上面的情况可能会存在3个以上,最多是4个,所以需要再检测
        KeepQuestMaxCount();
        this.UpdateQuestListText();
    }

    //把QusetStack列表呈现出来,以便用户查看
    private void UpdateQuestListText()
    {
        // Renders each stack entry into its slot and gives accepted quests trace index slot+1
        // through SetTraceIndex, which also tells the server. The null cleanup and the three-entry
        // cut are repeated here because this method is also called directly, without
        // KeepQuestMaxCount.
        for (int tmp = 0; tmp < QuestStack.Count; tmp++)
        {
            if (QuestStack[tmp] == null)
            {
                QuestStack.RemoveAt(tmp);
            }
        }
        if (QuestStack.Count > 3)
            QuestStack = QuestStack.GetRange(0, 3);

        for (int i = 0; i < QuestStack.Count; i++)
        {
            // The header is the quest group in brackets followed by the name. For completed
            // quests, the QUEST_COMPLETE template replaces it, using the same two values.
            questTypes[i].text = string.Format("[{0}]{1}", Quest.QuestGroupToString.Execute(QuestStack[i]), QuestStack[i].Name);

            PlayerCurrentQuest pq = MainPlayer.Instance.GetCurrentQuest(QuestStack[i].QuestId);
            if (pq != null)
            {
                if (pq.WasCompleted)
                {
                    RoleReference npcr = Global.role_mgr.GetReference(QuestStack[i].EndNpcTypeId);
                    questTypes[i].text = string.Format(ErrorCodes.GetText(ErrorCodes.QUEST_COMPLETE), Quest.QuestGroupToString.Execute(QuestStack[i]), QuestStack[i].Name);
                    // The end-NPC lookup falls back in stages. TaskType 3 uses the configured
                    // emperor NPC; TaskType 4 with no NPC shows the group submission text; any
                    // other missing NPC puts its id in the slot and logs a trace.
                    if (npcr == null && QuestStack[i].TaskType == 3)//帝国任务
                    {
                        npcr = Global.role_mgr.GetReference(Global.config.emperor_config.EmperorNpcId);
                    }
                    if(npcr == null && QuestStack[i].TaskType == 4){
                        quests[i].text = ErrorCodes.GetText(ErrorCodes.TASK_GO_SUMMIT_GROUP_TASK);
                        continue;
                    }

                    if (npcr == null)
                    {
                        quests[i].text = string.Format("找不到交任务的npc,ID={0}",QuestStack[i].EndNpcTypeId);
                        LOG.Trace("奇怪，找不到交任务的npc");
                        continue;
                    }
                    quests[i].text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_SUMMIT_TASK), npcr.Name);
                }
                else
                {
                    //设置为CBS为可见
                    QuestCompleteCondition.Base.CompleteDescInfo cdinfo = pq.GetNextUnCompleteDesc();
                    QuestCbs[i].gameObject.SetActive(true);
                    quests[i].text = cdinfo.Text;
                }
                SetTraceIndex(pq, i + 1);
            }
            else
            {
                // Unaccepted quests: the NGUI colour tag ff0000 marks a level requirement the
                // player has not reached yet, and ffffaf marks a quest that can be accepted now.
                if (MainPlayer.Instance.Level < QuestStack[i].MinPlayerLevel)
                {
                    quests[i].text = string.Format("[{0}]【{1}{2}{3}】", "ff0000", QuestStack[i].MinPlayerLevel, ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL), ErrorCodes.GetText(ErrorCodes.TASK_CAN_ACCEPT_IT));
                }
                else
                {
                    quests[i].text = string.Format("[{0}]【{1}{2}】", "ffffaf", ErrorCodes.GetText(ErrorCodes.CHAT_CURRENT), ErrorCodes.GetText(ErrorCodes.TASK_CAN_ACCEPT_IT));
                }
            }
            //设置为CBS为可见
            QuestCbs[i].gameObject.SetActive(true);
        }
        // Slots beyond the stack are unchecked and hidden, so TraceIndex never reports them.
        for (int i = QuestStack.Count; i < QuestCbs.Length; i++)
        {
            QuestCbs[i].isChecked = false;
            QuestCbs[i].gameObject.SetActive(false);
        }
        //如果没有就要提示
        if (QuestStack.Count == 0)
        {
            quests[0].text = "任务列表";
            questTypes[0].text = string.Empty;
        }

        UpdatequestBKSize();
    }
    void UpdatequestBKSize()
    {
        // Resizes the background's y scale to the rendered height of questBK_target, only while
        // the background is visible. A zero height becomes 0.001 so the scale stays nonzero.
        // SetHideParentActive repeats this when the HUD group reappears.
        questBK_target.gameObject.SetActive(this.QuestStack.Count > 0);
        if (this.questBK_.gameObject.activeInHierarchy
            && this.QuestStack.Count > 0)
        {  //通知背景面板修改大小
            float sizeY = NGUIMath.CalculateRelativeWidgetBounds(questBK_target).size.y;
            Vector3 seanL = questBK_.localScale;
            seanL.y = sizeY;
            if (seanL.y == 0)
            {
                seanL.y = 0.001f;
            }
            this.questBK_.localScale = seanL;
        }
    }



    /// <summary>
    /// 接受或提交任务事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    void OnQuestChange(object sender, MainPlayer.QuestEventArgs args)
    {
        // Accept and status-change events both land here. An id with no quest reference only
        // redraws the current stack.
        if (MiscDungeon.IsDungeonHideTraskTrace(World.currentMap.ID))
            return;
        if ((object)args != null)
        {
            QuestReference q = Global.quest_mgr.GetReference(args.QuestId);
            if (q != null)
            {
                UpdateQuestList(q, true);
            }
            else
            {
                UpdateQuestListText();
            }
        }
    }

    /// <summary>
    /// 提交任务事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    void OnQuestSubmit(object sender, MainPlayer.QuestEventArgs args)
    {
        // Submit and cancel both remove the quest from the tracker through UpdateQuestList with
        // Accept false.
        if (MiscDungeon.IsDungeonHideTraskTrace(World.currentMap.ID))
            return;
        if ((object)args != null)
        {
            QuestReference q = Global.quest_mgr.GetReference(args.QuestId);
            if (q != null)
            {
                UpdateQuestList(q, false);
            }
        }
    }

    /// <summary>
    /// 任务指引   更新任务按钮
    /// </summary>
    /// <param name="active"></param>
    public void OpenTaskTraceNotice(bool active)
    {
        // The notice appears only for players at level 10 or below, in a city, with no guide
        // running. Passing false always hides it.
        this.GameTaskNotice_.SetActive(MainPlayer.Instance.Level <= 10 && active && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen() && World.IsCity());
    }

    void SetTraceIndex(PlayerCurrentQuest pq, int TraceIndex)
    {
        if (pq == null)
            return;

        //如果这个任务本来就是追踪的任务,结束这里
        if (pq.TraceIndex != TraceIndex)
        {
            pq.TraceIndex = TraceIndex;
            MainPlayer.Instance.RequestQuestTrace(pq.Reference.ID, TraceIndex);
        }

        //查找其他的任务是否为已经追踪过
        foreach (PlayerCurrentQuest q in MainPlayer.Instance.GetSortCurrentQuestList())
        {
            //如果是本身,直接过滤
            if ((object)pq == (object)q)
                continue;

            //如果不是本身的追踪任务,要把其他的追踪任务取消
            if (q.TraceIndex == TraceIndex)
            {
                //通知服务器,只分配追踪功能
                q.TraceIndex = 0;
                MainPlayer.Instance.RequestQuestTrace(q.Reference.ID, 0);

            }
        }



    }

    private void QuestClick(GameObject obj)
    {
        // Checkbox click handler. With an empty tracker it opens the task window on the Missed
        // tab; otherwise it auto-moves to the quest in the clicked slot, returning at the first
        // slot index beyond the stack.
        OpenTaskTraceNotice(false);

        if (QuestStack.Count == 0)
        {
            TaskMianFaceUI.OpenTaskMianFace();
            TaskMianFaceUI.SetTab(TaskMianFaceUI.TaskType.Missed);
        }
        else
        {
            for (int i = 0; i < QuestCbs.Length; i++)
            {
                if (i >= QuestStack.Count)
                    return;
                if (obj == QuestCbs[i].gameObject)
                {
                    NpcQuestUI.AutoMoveTo(QuestStack[i]);
                }
            }
        }
    }

    //当前选中的追踪任务
    public static int TraceIndex()
    {
        // Returns the 1-based slot of the first visible, checked checkbox, or 0 when none is
        // checked or no face exists. Hidden slots are skipped even if they are still checked.
        if (instance_)
        {
            for (int i = 0; i < instance_.QuestCbs.Length; i++)
            {
                if (!instance_.QuestCbs[i].gameObject.activeInHierarchy)
                    continue;

                if (instance_.QuestCbs[i].isChecked)
                {
                    return i + 1;
                }
            }
        }
        return 0;

    }

    public void ShortCutUpdate(int index, ShortCut cut)
    {
        // Refreshes the icon of the changed slot; index must lie within skillCtrl_. The prompt
        // follows the Shows cycle: calls 1 to 4 show it once, then the fifth resets Shows from 5
        // to 1 and shows it again.
        MianFaceSkillCtrl[] skillctrl = skillCtrl_;
        skillctrl[index].UpdateIcon();

        SkillHotKeywindow.UpdateCtrlLists();
        if (SkillHotKeywindow.IsHotKeyWindowShow())
        {
            if (Shows > 4)
            {
                Shows = 1;
            }
            if (Shows == 1)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKILL_SHORTCUT_SET_OK));
            }
            Shows++;
        }
    }

    public static void UpdateSkillCtrl()
    {
        // Unlike most static helpers, this one reads instance_ without a null check, so it must
        // only run while a face exists. InitData reaches it through OnDetailUIAfterLoadLevel after
        // Awake has set instance_.
        if (instance_.funButton_ != null)
        {
            instance_.funButton_.ChangeBg(World.IsCity());
        }

        foreach (MianFaceSkillCtrl skillctrl in instance_.skillCtrl_)
        {
            skillctrl.ChangeBg(World.IsCity());
        }
    }

    public void OnTurnSoul(bool turn)
    {
        // Ignores turn and refreshes every skill icon, reaching them through instance_ rather than
        // this.
        MianFaceSkillCtrl[] skillctrl = instance_.skillCtrl_;
        foreach (MianFaceSkillCtrl skillctrls in skillctrl)
        {
            skillctrls.UpdateIcon();
        }
    }

    void OnAmountChanged()
    {
        MpMoney.text = MainPlayer.Instance.amount.ToString();
    }

    void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
        // Shared handler for all twelve registered properties; it ignores every role except the
        // main player. For most gains it compares the new value with oldValue and prompts the
        // difference.
        if ((object)cr != (object)MainPlayer.Instance)	//属性数据更新.
            return;

        switch (stateType)
        {
            case (int)BasePropertyType.Level:
                LOG.Trace("******MainFaceUI levelup {0}", MainPlayer.Instance.Level);
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.COMMON_PLAYER_LEVEL_UPGRADE));
                MpLevel.text = MainPlayer.Instance.Level.ToString();
                // Recomputes the bottle button on level up: it is shown in dungeons other than
                // battlefield and offline-arena maps.
                AddHpBtn.SetActive(World.IsDungeon() 
                    && !MiscDungeon.IsBattleField(World.currentMap.ID) 
                    && !MiscDungeon.IsOfflineArena(World.currentMap.ID));
                NoviceGuideSkill();
                break;
            case (int)BasePropertyType.MaxHp:
            case (int)BasePropertyType.Hp:
                {
                    // Uses the same number formatting and bar-width rules as InitData, but here
                    // the active state is set after the scale.
                    string cur = MainPlayer.Instance.Hp >= 100000 ? (MainPlayer.Instance.Hp / 10000) + "W" : MainPlayer.Instance.Hp + "";
                    string max = MainPlayer.Instance.MaxHp >= 100000 ? (MainPlayer.Instance.MaxHp / 10000) + "W" : MainPlayer.Instance.MaxHp + "";
                    Hp.text = string.Format("{0}/{1}", cur, max);
                    Vector3 tmp = MpBlood.transform.localScale;
                    tmp.x = MainPlayer.Instance.MaxHp == 0 ? 0.01f : BloodLength * (MainPlayer.Instance.Hp / ((float)MainPlayer.Instance.MaxHp));
                    tmp.x = (tmp.x == 0) ? 0.01f : tmp.x;
                    MpBlood.transform.localScale = tmp;
                    MpBlood.gameObject.SetActive(tmp.x >= 0.01f);
                    // This is an integer percentage, so 149 of 1000 gives 14. If MaxHp is 0 it is
                    // taken as 100, like the bar width above, which also guards against 0.
                    var lowHpPercentage = MainPlayer.Instance.MaxHp == 0 ? 100 : MainPlayer.Instance.Hp * 100 / MainPlayer.Instance.MaxHp;
                    isInLowHp = (lowHpPercentage <= 20 && MainPlayer.Instance.Hp != 0);
                    // Automatic drinking only happens while the bottle button is showing. With
                    // MaxHp 2000, Hp 300 gives 15, which meets the threshold. A bottle is then
                    // used if the player is auto fighting, alive, holding bottles and not already
                    // latched.
                    if (AddHpBtn.activeInHierarchy)
                    {
                        // oldValue is unboxed as int. Only Hp updates can clear the latch, and
                        // only when Hp rose.
                        if (isUsedHp && stateType == (int)BasePropertyType.Hp)
                        {
                            if (MainPlayer.Instance.Hp > (int)oldValue)
                            {
                                isUsedHp = false;
                            }
                        }
                        if (lowHpPercentage <= 15
                            && MainPlayer.Instance.IsAutoFighting
                            && MainPlayer.Instance.HpBottle > 0
                            && !MainPlayer.Instance.StateDead
                            && !isUsedHp)
                        {
                            MainPlayer.Instance.UseHpBottle();
                            isUsedHp = true;
                        }
                    }
                }
                break;
            case (int)BasePropertyType.Camp:
                MpCamp.spriteName = ClientRole.CampUIname(MainPlayer.Instance.Camp);
                MpCamp.enabled = !string.IsNullOrEmpty(MpCamp.spriteName);
                GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.CAMP_JOIN_CAMP_TEXT), CampType.GetCampName(MainPlayer.Instance.Camp)));
                break;
            case (int)BasePropertyType.HpBottle:
                {
                    // A gain shows a prompt with the difference, so going from 3 to 5 shows 2. A
                    // loss only updates the count label.
                    int newvalue = MainPlayer.Instance.HpBottle;
                    int oldvalue = (int)oldValue;
                    addHpCount.text = newvalue.ToString();
                    if (newvalue == 0)
                    {
                        addHpCount.text = "+";
                    }
                    if (newvalue > oldvalue)
                    {
                        GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.HP_BOTTLE_ADD_NUM), (newvalue - oldvalue)), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_HpBottle);
                    }
                }
                break;
            case (int)BasePropertyType.Exp:
                // Prints oldValue itself after the plus sign.
                GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_EXP) + "+{0}", ((int)oldValue)), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Exp);
                break;
            case (int)BasePropertyType.Money:
                {
                    // Timestamps taken around the prompt are logged to measure how long showing it
                    // takes.
                    long startTime = GlobalFun.GetTimestamp();
                    if (MainPlayer.Instance.Money > (int)oldValue)
                    {
                        GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_MONEY) + "+{0}", (MainPlayer.Instance.Money - (int)oldValue)), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Money);
                    }
                    long endTime = GlobalFun.GetTimestamp();
                    Debug.Log("MianFaceUI startTime=" + startTime + "ms, endTime=" + endTime + "ms, delayTime= " + (endTime - startTime) + "ms");
                }
                break;
            case (int)BasePropertyType.Honor:
                if (MainPlayer.Instance.Honor > (int)oldValue)
                {
                    GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_HONOR) + "+{0}", (MainPlayer.Instance.Honor - (int)oldValue)), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Honor);
                    Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_GET_HONOR), MainPlayer.Instance.Honor - (int)oldValue));
                }
                break;
            case (int)BasePropertyType.FightValue:
                // Passes both the old and new fight value to GameMessgeUI's dedicated display.
                GameMessgeUI.ShowFightValueChanged((int)oldValue, MainPlayer.Instance.FightValue);
                break;
            case (int)BasePropertyType.VipType:
                {
                    // Any VIP type change opens the expiry reminder box.
                    OnVipSurplusTime();
                    break;
                }
            case (int)BasePropertyType.MilitaryOrders:
                // Military orders prompt and post to chat in both directions, with + for a gain
                // and - for spending; equal values show nothing.
                if (MainPlayer.Instance.military_orders > (int)oldValue)
                {
                    GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_MILITRAY_ORDER) + "+{0}", MainPlayer.Instance.military_orders - (int)oldValue), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
                    Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_GET_MILITARY_ORDER), (MainPlayer.Instance.military_orders - (int)oldValue)));
                }
                else if (MainPlayer.Instance.military_orders < (int)oldValue)
                {
                    GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_MILITRAY_ORDER) + "-{0}", ((int)oldValue - MainPlayer.Instance.military_orders)), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
                    Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_USE_MILITARY_ORDER), ((int)oldValue - MainPlayer.Instance.military_orders)));
                }
                break;
        }
    }
    #region hide and show
    public static void SetHideParentActive(bool active)
    {
        // Toggles the main HUD group only when its state differs. On showing, the quest background
        // is resized because the tracker may have changed while the group was hidden.
        if (instance_)
        {
            if (instance_.HideParent.activeInHierarchy != active)
            {
                instance_.HideParent.SetActive(active);
            }
            if (active)
            {
                instance_.UpdatequestBKSize();
            }
        }
    }

    public void ShowAndCloseFuncObj()
    {
        // Toggle entry for the portrait button. It returns while co_ is disabled, meaning a
        // transition is running, and otherwise disables co_ until HideMainFaceFinished is called.
        if (!co_.enabled)
            return;
        co_.enabled = false;
        SetHideParentActive(false);
        FuncUI.ShowAndCloseFuncObj();
    }

    public void ShowFuncObj()
    {
        // Forces the panel open without the co_ check, still disabling co_ until
        // HideMainFaceFinished; CloseFuncObj does the same for closing.
        co_.enabled = false;
        SetHideParentActive(false);
        FuncUI.ShowFuncObj();
    }

    public void CloseFuncObj()
    {
        co_.enabled = false;
        SetHideParentActive(true);
        FuncUI.CloseFuncObj();
    }

    public static void HideMainFaceFinished()
    {
        // Called when the function panel finishes its transition; re-enables the collider so the
        // portrait toggle works again.
        if (instance_)
            instance_.co_.enabled = true;
    }
    #endregion
    public void ShowPlayerMenuOperate()
    {
        // Only player targets get the look, chat and friend buttons, and only on city, dungeon,
        // border or battlefield maps. Elsewhere, and with no target, the call does nothing.
        if (World.IsCity() || World.IsDungeon() || World.IsBorder() || World.IsBattleField())
        {
            if (selectcr_ != null)
            {
                if (selectcr_.IsPlayer)
                {
                    LookButton.gameObject.SetActive(true);
                    SecretButton.gameObject.SetActive(true);
                    FriendButton.gameObject.SetActive(true);
                }
                else
                {
                    HidePlayerMenuOperate();
                }
            }
        }
    }
    public void HidePlayerMenuOperate()
    {
        LookButton.gameObject.SetActive(false);
        SecretButton.gameObject.SetActive(false);
        FriendButton.gameObject.SetActive(false);
    }
    public void TogglePlayerMenuOperate()
    {
        // LookButton's state stands for all three buttons, which are always shown and hidden
        // together.
        if (LookButton.gameObject.activeInHierarchy)
            HidePlayerMenuOperate();
        else
            ShowPlayerMenuOperate();
    }
    public void ShowChatWindow()
    {
        // Each target action uses the current target's name or Sn and does nothing when no target
        // is selected.
        if (selectcr_ != null)
        {
            ChatUI.takePlayerToChat(selectcr_.Name);
        }
    }
    public void AddFriendHandler()
    {
        if (selectcr_ != null)
        {
            MainPlayer.Instance.SendAddRelationMsg(selectcr_.Sn, selectcr_.Name, 1);
        }
    }
    public void ShowPlayerProperty()
    {
        if (selectcr_ != null)
        {
            QueryPlayer.SendQuery(selectcr_.Sn);
        }
    }

    #region ShowTipWindow
    // 静态方法方便其他事件调用
    public static void ShowTip(int ID, int count, Vector3 pos)
    {
        // Builds a temporary item from the id and count. IK1 1 or 2 uses the item tip; IK1 0 uses
        // the comparison tip when an equipped item shares its IK3, otherwise the plain equipment
        // tip. Other IK1 values show nothing; every tip opens in UseInChat mode at pos.
        ClientItem targetItem = ClientItem.Create(ID, count);
        if (targetItem.reference.IK1 == 1 || targetItem.reference.IK1 == 2)
        {
            GameObject clone = ShowItemTip();
            ItemTipUI item = clone.GetComponent<ItemTipUI>();
            item.UpdateItemInfo(targetItem, 0, "UseInChat");
            TipControl tip1 = clone.GetComponent<TipControl>();
            tip1.SetTipPos(pos);
        }
        else if (targetItem.reference.IK1 == 0)
        {
            //查找当前装备里面有没有IK3相同的装备
            ClientItem compareItem = MainPlayer.Instance.GetEquipByIK3FromEquips(targetItem.reference.IK3);            
            GameObject clone;
            if (compareItem != null)
            {
                clone = ShowCompareEquipTip();
                CompareEquipTipUI item = clone.GetComponent<CompareEquipTipUI>();
                item.UpdateEquipsInfo(targetItem, compareItem, 0, "UseInChat");
            }
            else
            {
                clone = ShowEquipTip();
                EquipTipUI item = clone.GetComponent<EquipTipUI>();
                item.UpdateEquipInfo(targetItem, 0, "UseInChat");
            }
            TipControl tip = clone.GetComponent<TipControl>();
            tip.SetTipPos(pos);
        }
    }
    public static GameObject ShowItemTip()
    {
        if (instance_ != null)
        {
            // Creates the window once, then reactivates the cached object on later calls; returns
            // null when no face exists.
            if (instance_.ItemTipTf == null)//先创建窗口
                instance_.ItemTipTf = WindowControl.ShowWindowWithCheckCoExist(WindowControl.WindowName.ItemTip);
            else if (!instance_.ItemTipTf.activeInHierarchy)//已经创建了窗口
                instance_.ItemTipTf.SetActive(true);

            return instance_.ItemTipTf;//打开窗口
        }
        return null;
    }
    public static GameObject ShowEquipTip()
    {
        if (instance_ != null)
        {
            if (instance_.EquipTipTf == null)//先创建窗口
                instance_.EquipTipTf = WindowControl.ShowWindowWithCheckCoExist(WindowControl.WindowName.EquipTip);
            else if (!instance_.EquipTipTf.activeInHierarchy)//已经创建了窗口
                instance_.EquipTipTf.SetActive(true);

            return instance_.EquipTipTf;//打开窗口
        }
        return null;
    }
    public static GameObject ShowCompareEquipTip()
    {
        if (instance_ != null)
        {
            if (instance_.CompareEquipTipTf == null)//先创建窗口
                instance_.CompareEquipTipTf = WindowControl.ShowWindowWithCheckCoExist(WindowControl.WindowName.Compare_EquipTip);
            else if (!instance_.CompareEquipTipTf.activeInHierarchy)//已经创建了窗口
                instance_.CompareEquipTipTf.SetActive(true);

            return instance_.CompareEquipTipTf;//打开窗口
        }
        return null;
    }
    #endregion


    private void SelectBasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
        // Registered only on selectcr_. With MaxHp 0 the target bar is drawn at full width, unlike
        // the player bar, which drops to 0.01.
        switch (stateType)
        {
            case (int)BasePropertyType.MaxHp:
            case (int)BasePropertyType.Hp:
                {
                    string cur = selectcr_.Hp >= 100000 ? (selectcr_.Hp / 10000) + "W" : selectcr_.Hp + "";
                    string max = selectcr_.MaxHp >= 100000 ? (selectcr_.MaxHp / 10000) + "W" : selectcr_.MaxHp + "";
                    selecthp.text = string.Format("{0}/{1}", cur, max);
                    Vector3 tmp = selectblood.transform.localScale;
                    tmp.x = selectcr_.MaxHp == 0 ? selectcrBloodLength : selectcrBloodLength * (selectcr_.Hp / ((float)selectcr_.MaxHp));
                    tmp.x = (tmp.x == 0) ? 0.01f : tmp.x;
                    selectblood.transform.localScale = tmp;
                    selectblood.gameObject.SetActive(tmp.x >= 0.01f);
                }
                break;
            case (int)BasePropertyType.Camp:
                selectcamp.spriteName = ClientRole.CampUIname(selectcr_.Camp);
                selectcamp.enabled = !string.IsNullOrEmpty(selectcamp.spriteName);
                break;
        }
    }

    void OnSelectedTargetChanged(ClientRole kTarget)
    {
        // A null target, or one whose role reference is object AI, hides the frame and drops the
        // subscription. A new target swaps the registration before selectcr_ is reassigned, so the
        // old role stops calling SelectBasePropertyChanged. Reselecting the same role only
        // refreshes the labels.
        if (!MianFaceUI.instance_)
            return;

        //如果场景里没有选中的 就不显示
        if (kTarget == null || kTarget.RoleRef.isObjectAI)
        {
            SelectTf.gameObject.SetActive(false);
            if (selectcr_ != null)
            {
                selectcr_.UnregBasePropertyHandler(SelectBasePropertyChanged, new int[] { (int)BasePropertyType.Hp, (int)BasePropertyType.MaxHp, (int)BasePropertyType.Camp });
                selectcr_ = null;
            }
        }
        else
        {
            SelectTf.gameObject.SetActive(true);
            if ((object)selectcr_ != (object)kTarget)
            {
                if (selectcr_ != null)
                {
                    selectcr_.UnregBasePropertyHandler(SelectBasePropertyChanged, new int[] { (int)BasePropertyType.Hp, (int)BasePropertyType.MaxHp, (int)BasePropertyType.Camp });
                }
                selectcr_ = kTarget;
                selectcr_.RegBasePropertyHandler(SelectBasePropertyChanged, new int[] { (int)BasePropertyType.Hp, (int)BasePropertyType.MaxHp, (int)BasePropertyType.Camp });
            }
            selecthp.enabled = true;
            string cur = selectcr_.Hp >= 100000 ? (selectcr_.Hp / 10000) + "W" : selectcr_.Hp + "";
            string max = selectcr_.MaxHp >= 100000 ? (selectcr_.MaxHp / 10000) + "W" : selectcr_.MaxHp + "";
            selecthp.text = string.Format("{0}/{1}", cur, max);

            // Any selection hides the player action buttons; ClickPlayerHead can show them again.
            HidePlayerMenuOperate();
            selectname.text = kTarget.Name;
            selectlevel.text = kTarget.Level.ToString();
            selectcamp.spriteName = ClientRole.CampUIname(kTarget.Camp);
            // The camp icon appears only for player targets with a non-empty camp sprite.
            selectcamp.enabled = !string.IsNullOrEmpty(selectcamp.spriteName) && selectcr_.IsPlayer;
            Vector3 tmp = selectblood.transform.localScale;
            tmp.x = selectcr_.MaxHp == 0 ? selectcrBloodLength : selectcrBloodLength * (selectcr_.Hp / ((float)selectcr_.MaxHp));
            tmp.x = (tmp.x == 0) ? 0.01f : tmp.x;
            selectblood.transform.localScale = tmp;
            selectblood.gameObject.SetActive(tmp.x >= 0.01f);
            // Boss monster types get the xuetiao4 bar sprite; all other targets get xuetiao3.
            selectblood.spriteName = MonsterType.IsBoss(selectcr_.RoleRef.monster_type) ? "xuetiao4" : "xuetiao3";
            if (selectcr_.IsPlayer)
            {
                selecthead.spriteName = ClientRole.HeadUIname(kTarget.Occupation);
            }
            else
            {
                selecthead.spriteName = UIManager.GetUISprintname(selectcr_.RoleRef.Icon);
            }
        }
    }
    #region other functions

    void AddHpBtnClick()
    {
        // With no bottles, opens the purchase UI. Otherwise it drinks only when the cooldown fill
        // has reached 0 and the player is alive.
        if (MainPlayer.Instance.HpBottle == 0)
        {
            bloodBottle.OpenHpBottleUI();
            return;
        }
        if (Blood_CD.fillAmount <= 0f)
        {
            if (!MainPlayer.Instance.StateDead)
            {
                MainPlayer.Instance.UseHpBottle();
            }
        }
    }

    public void GetNewChatMessaget(int type)
    {
        // Maps the last message channel to the chat button's caption. Channels 0, 2, 3 and 4 have
        // captions, and any other value clears it; the colour is set for every value.
        switch (type)
        {
            case 0:
                ChatButtonText.text = ErrorCodes.GetText(ErrorCodes.CHAT_MIANFACE_BUTTON_PRIVATE);
                break;
            case 2:
                ChatButtonText.text = ErrorCodes.GetText(ErrorCodes.CHAT_MIANFACE_BUTTON_TEAM);
                break;
            case 3:
                ChatButtonText.text = ErrorCodes.GetText(ErrorCodes.CHAT_MIANFACE_BUTTON_GROUP);
                break;
            case 4:
                ChatButtonText.text = ErrorCodes.GetText(ErrorCodes.CHAT_MIANFACE_BUTTON_CAMP);
                break;
            default:
                ChatButtonText.text = string.Empty;
                break;
        }
        ChatButtonText.color = ChatMiddle.GetChannelColor(type);
    }

    public void OnChat()
    {
        // Opens chat and clears the stored last channel that InitData reads for the caption.
        ChatUI.OpenChatMianFace();
        Chat.Instance.ClearLastMessageChannel();
    }

    void ShowInterActive()
    {
        InterActive.OpenInterActive();
    }
    public void setActiveByMapType()
    {
        //所有场景都关闭功能按钮
        CloseFuncObj();

        // Per-map button setup. The fight record button shows on world boss, warlords and
        // territory maps, and exit shows on any non-normal map except warlords.
        SetPushShortCutActive(UIGridType.FightRecord,
            MiscDungeon.IsWorldBoss(World.currentMap.ID)
            || MiscDungeon.IsWarlords(World.currentMap.ID)
            || MiscDungeon.IsGroupTerritory(World.currentMap.ID));
        SetPushShortCutActive(UIGridType.ExitDungeon, !World.IsNormal() && !MiscDungeon.IsWarlords(World.currentMap.ID));

        //其他类型开始
        ButtonAutoFight.SetActive(CanOpenAutoFight());
        // The bottle button needs a dungeon, border or battlefield world that is not a battlefield
        // or offline-arena map, plus guide flag 24.
        AddHpBtn.SetActive((World.IsDungeon() || World.IsBorder() || World.IsBattleField()) && (!MiscDungeon.IsBattleField(World.currentMap.ID) && !MiscDungeon.IsOfflineArena(World.currentMap.ID)) && MainPlayer.Instance.IsGuideFlagSet(24));        
        if (MiscDungeon.IsBattleField(World.currentMap.ID) || MiscDungeon.IsOfflineArena(World.currentMap.ID))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.FIGHT_WILL_START);
        }
        StartAut0Fight.spriteName = MainPlayer.Instance.IsAutoFighting ? "icon_tingzhizidongzhandou" : "icon_zidongzhandou";
    }

    public bool CanOpenAutoFight()
    {
        // Auto fight requires a non-city map, guide flag 24, and a map that is not a battlefield,
        // not warlords and not the battlefield ready state.
        return !World.IsCity() && MainPlayer.Instance.IsGuideFlagSet(24) && !MiscDungeon.IsBattleField(World.currentMap.ID)
                && !MiscDungeon.IsWarlords(World.currentMap.ID) && !MiscDungeon.IsReadyBattleField();
    }

    void OpenWorldMap()
    {
        WorldMapUI.OpenWorldMapUI();
    }

    public void OpenSoulFactory()
    {
        SoulFactoryUI.OpenSoulFactoryUI();
    }

    public void OnExitDungeon()
    {
        //取消战斗的弹出页面
        CommonMsgBoxUI.CreateCommonMsgBox(OnHandleExitDungeonWindow, ErrorCodes.GetText(ErrorCodes.DUNGEON_EXIT_DUNGEON_TEXT), ErrorCodes.GetText(ErrorCodes.DUNGEON_IS_EXIT_DUNGEON), ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
    }
    private void OnHandleExitDungeonWindow(CommonMsgBoxUI.CommonMsg om)
    {
        // Only the first button exits; any other result does nothing.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            MainPlayer.Instance.ExitDungeon();
        }
    }

    public void onHandleButtonAutoFight()
    {
        // Works as a toggle. When already auto fighting, it sends the player to the ground at the
        // current position; otherwise it starts auto killing on the current map from there. Guide
        // action 12 is ended first.
        if (NoviceGuideUI.IsDoNoviceGuideAction(12))
        {
            NoviceGuideUI.SetNoviceAction(-1);
        }

        if (MainPlayControl.Instance != null)
        {
            if (MainPlayer.Instance.IsAutoFighting)
                AutoMove.GotoGround(MainPlayControl.Instance.Position.x, MainPlayControl.Instance.Position.z);
            else
                AutoMove.Goto_AutoKillMonster(MainPlayControl.Instance.Position.x, MainPlayControl.Instance.Position.z, World.currentMap.ID);
        }
    }

    public void OnEventAutoFight(bool ret)
    {
        // The button sprite always follows IsAutoFighting. The overlay follows ret and is hidden
        // while the slow animation plays.
        StartAut0Fight.spriteName = MainPlayer.Instance.IsAutoFighting ? "icon_tingzhizidongzhandou" : "icon_zidongzhandou";
        if (AutoFightSprite)
        {
            AutoFightSprite.SetActive(ret && !XYRoleMotionAnimator.PlaySlowAni);
        }
    }

    public void SetAniSpeed(float anispeed)
    {
        // The speed value is unused; the slow-animation event only needs the overlay rechecked.
        OnEventAutoFight(MainPlayer.Instance.IsAutoFighting);
    }

    public void OnEventAutoPath(bool ret)
    {
        if (AutoPathSprite != null)
        {
            AutoPathSprite.SetActive(ret);
        }
    }
    void Update()
    {
        // Per-frame polling. fullscreenUI is kept active exactly while FullGameobj is active. The
        // cooldown fill is remain/total, so 3 of 10 gives 0.3, and it is 0 when total is not
        // positive.
        UpdateRadar();
        UpdateLowHpPrompt();
        if (FullGameobj && FullGameobj.activeInHierarchy)
        {
            if (!fullscreenUI.activeInHierarchy)
            {
                fullscreenUI.SetActive(true);
            }
        }
        else
        {
            if (fullscreenUI.activeInHierarchy)
            {
                fullscreenUI.SetActive(false);
            }
        }
        TreasureUpdate();
        UpdateWarlords();
        UpdateBattleField();

        if (Blood_CD.gameObject.activeInHierarchy)
        {
            if (MainPlayer.Instance.CDGetHpBottle(0).total > 0)
            {
                Blood_CD.fillAmount = (float)MainPlayer.Instance.CDGetHpBottle(0).remain / (float)MainPlayer.Instance.CDGetHpBottle(0).total;
            }
            else
            {
                Blood_CD.fillAmount = 0f;
            }
        }
    }

    void LateUpdate()
    {
        // Runs after Update. Any mouse-button release or touch closes the function panel, unless
        // the press was on UI, the main HUD group is showing, or a fullscreen window or guide is
        // up.
        if (UIManager.isUIPressed()
            || HideParent.activeInHierarchy
            || fullscreenUI.activeInHierarchy
            || NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
            return;

        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2) || Input.touchCount > 0)
        {
            CloseFuncObj();
        }
    }

    public void ClickPlayerHead()
    {
        TogglePlayerMenuOperate();
    }

    void UpdateLowHpPrompt()
    {
        // Every 400 ms the prompt starts a 0.5 s alpha tween in the opposite direction, so it
        // keeps pulsing while isInLowHp holds. Each tween is restarted before it reaches its end.
        if (!LowHpPrompt)
            return;
        if (isInLowHp)
        {
            LowHpPrompt.gameObject.SetActive(true);
            if ((GameTimer.mtime - LowHpPromptTime) > 400)
            {
                isLowHpIn = !isLowHpIn;
                if (isLowHpIn)
                {
                    LowHpPrompt.color = new Color(1, 1, 1, 0);
                    TweenAlpha.Begin(LowHpPrompt.gameObject, .5f, 1);
                }
                else
                {
                    LowHpPrompt.color = new Color(1, 1, 1, 1);
                    TweenAlpha.Begin(LowHpPrompt.gameObject, .5f, 0);
                }
                LowHpPromptTime = GameTimer.mtime;
            }
        }
        else
        {
            isInLowHp = false;
            LowHpPrompt.gameObject.SetActive(false);
        }
    }

    private void setRadarInfo()
    {
        Radar.Instance.Open(MinimapObjectContainer, MapSpriteObject, RadarRender);
    }

    private void UpdateRadar()
    {
        Radar.Instance.Update();
    }

    public void OnBuffChanged(ClientRole role, ClientBuff buf)
    {
        // Clears all four slots, then lets ForeachBuff fill them in iteration order. The buf
        // argument is unused, so the role's whole buff list is redrawn.
        BuffOne.SetActive(false);
        BuffTwo.SetActive(false);
        BuffThree.SetActive(false);
        BuffFour.SetActive(false);
        role.ForeachBuff(RefreshBuffIcon);
    }

    public void ClearBuffIcon(ClientRole role, ClientBuff buf)
    {
        BuffOne.SetActive(false);
        BuffTwo.SetActive(false);
        BuffThree.SetActive(false);
        BuffFour.SetActive(false);
    }

    public bool RefreshBuffIcon(ClientBuff buf)
    {
        // Places the buff in the first inactive slot; a buff without an icon takes no slot.
        // Returns false for a null buff or when all four slots are full, and true otherwise.
        if (buf == null)
            return false;
        if (string.IsNullOrEmpty(buf.reference.IconFile))
            return true;

        GameObject obj = null;
        UISprite iconSprite = null;
        UISprite background = null;

        if (!BuffOne.activeSelf)
        {
            obj = BuffOne;
            iconSprite = BuffIconOne;
            background = BuffBackgroundOne;
        }
        else if (!BuffTwo.activeSelf)
        {
            obj = BuffTwo;
            iconSprite = BuffIconTwo;
            background = BuffBackgroundTwo;
        }
        else if (!BuffThree.activeSelf)
        {
            obj = BuffThree;
            iconSprite = BuffIconThree;
            background = BuffBackgroundThree;
        }
        else if (!BuffFour.activeSelf)
        {
            obj = BuffFour;
            iconSprite = BuffIconFour;
            background = BuffBackgroundFour;
        }
        else
        {
            return false;
        }

        if (obj)
        {
            obj.SetActive(true);
            // IsBuff gets the blue background; every other effect gets the red one.
            if (buf.reference.IsBuff)
            {
                background.spriteName = "bg_buff_blue";
            }
            else
            {
                background.spriteName = "bg_buff_red";
            }
            iconSprite.spriteName = UIManager.GetUISprintname(buf.reference.IconFile);
        }
        return true;
    }

    public static void OpenChart()
    {
        // Charts open only in cities.
        if (World.currentMap != null
                && World.IsCity())
        {
            chartsUI.OpenchartsUI();
        }
    }

    #region BattleField
    public void SetIsBattleFieldMatchMap(bool ret)
    {
        // Called every frame from Update through UpdateBattleField. The time to the next match
        // round is the interval minus elapsed time modulo the interval: interval 60, TimeLimit 600
        // and TimeLeft 530 give elapsed 70, remainder 10, so 50 is shown.
        MatchTimeLabel.gameObject.SetActive(ret);
        if (ret)
        {
            ActivityReference ar = Global.activity_mgr.GetReference(5);
            if (ar != null)
            {
                MatchTimeLabel.gameObject.SetActive(ar.IsOpen);
                if (ar.IsOpen)
                {
                    int timer = MiscOnlineArenaProxy.GetMatchInterval() - ((ar.TimeLimit - ar.TimeLeft) % MiscOnlineArenaProxy.GetMatchInterval());
                    MatchTimeLabel.text = ErrorCodes.GetText(ErrorCodes.BATTLEFIELD_MATCH_TIME) + GameTimer.GetTimeString(timer);
                }
            }
        }
    }

    public void UpdateBattleField()
    {
        SetIsBattleFieldMatchMap(MiscOnlineArenaProxy.IsMatchMap(World.currentMap.ID));
    }
    #endregion

    #region KingDefence
    public void setIsKingRefence(bool ret)
    {
        // Resets the king bar to full, shows the zero-based wave as wave+1 of MaxWave, and prompts
        // the start only on wave 0.
        KingRefenceObject.SetActive(ret);
        if (ret)
        {
            Vector3 sacleVec = KingHp.transform.localScale;
            sacleVec.x = KingBloodLengh;
            KingHp.transform.localScale = sacleVec;

            RoleReference roleRefer = Global.role_mgr.GetReference(Global.config.king_defence.KingRefId);
            if (roleRefer != null)
            {
                KingHead.spriteName = UIManager.GetUISprintname(roleRefer.Icon);
            }
            //display wave
            KingRefenceWave.text = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_TIMES) + ":{0}/{1}", ActivityData.Instance.mKingDefeceData.mWaveCount + 1, Global.config.king_defence.MaxWave);

            KingEnemyLeft.text = string.Format(ErrorCodes.GetText(ErrorCodes.ENEMY_LEFT) + ":" + ActivityData.Instance.mKingDefeceData.mEnemyCount);
            //刚进场时，提示第一波
            if (ActivityData.Instance.mKingDefeceData.mWaveCount == 0)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.DUNGEON_KING_DEFENCE_START));
            }
        }
    }

    public void SetKingRefence()
    {
        KingDefenceData KingData = ActivityData.Instance.mKingDefeceData;
        Vector3 sacleVec = KingHp.transform.localScale;
        // Returns when MaxHp is 0. Otherwise the width is the full width times Hp over MaxHp, so
        // 150 × 300 / 1000 gives 45, with a floor of 0.001 so the bar never collapses.
        if (KingData.mKingMaxHp == 0)
            return;
        sacleVec.x = KingBloodLengh * KingData.mKingHp / KingData.mKingMaxHp;
        if (sacleVec.x < 0.001)
            sacleVec.x = 0.001f;

        KingHp.transform.localScale = sacleVec;
        KingEnemyLeft.text = string.Format(ErrorCodes.GetText(ErrorCodes.ENEMY_LEFT) + ":{0}", KingData.mEnemyCount);
    }

    public void SetKingRefenceWave()
    {
        GameMessgeUI.ShowPrompt(Global.config.king_defence.NextWaveHint);
        KingRefenceWave.text = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_TIMES) + ":{0}/{1}", ActivityData.Instance.mKingDefeceData.mWaveCount + 1, Global.config.king_defence.MaxWave);
    }

    public void OnEnterKingDefenceShop()
    {
        KingDefenceShop.OpenKingDefenceShop();
    }

    void MoveKingDefence()
    {
        // Slides the panel by the current offset and rotates the button by half of it, so -360
        // moves it left and turns it -180 degrees; the next call reverses both. The finish
        // callback is looked up by name through eventReceiver, so it must match
        // MoveKingDefenceFinish.
        if (!isMoveKingDefence)
            return;
        isMoveKingDefence = false;
        Vector3 position = KingRefenceMoveObject.transform.localPosition;
        position.x += kingDefencePosOffset;
        Vector3 eulerAngles = KingRefenceButton.transform.localEulerAngles;
        eulerAngles.z += kingDefencePosOffset / 2;
        KingRefenceButton.transform.localEulerAngles = eulerAngles;
        TweenPosition tp = TweenPosition.Begin(KingRefenceMoveObject, 0.3f, position);
        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "MoveKingDefenceFinish";
        kingDefencePosOffset = -kingDefencePosOffset;
    }

    void MoveKingDefenceFinish()
    {
        isMoveKingDefence = true;
    }

    public void OpenFightRank()
    {
        // Requests the ranking that matches the current activity map; other maps only log the
        // trace line.
        if (MiscDungeon.IsWorldBoss(World.currentMap.ID))
        {
            MainPlayer.Instance.RequestWorldBossRankList();
        }
        else if (MiscDungeon.IsWarlords(World.currentMap.ID))
        {
            MainPlayer.Instance.RequestWarlordRank();
        }
        else if (MiscDungeon.IsGroupTerritory(World.currentMap.ID))
        {
            MainPlayer.Instance.RequestTerritotyRank();
        }

        LOG.Trace("开始请求获取排行榜");
    }
    public void OnOpenWorldBossRank()
    {
        WorldBossRankListUI.OpenUI();
    }
    #endregion

    #region WorldBoss
    public void setIsWorldBoss(bool ret)
    {
        // Resets the bar to full, sets the head from the first configured world boss role, and
        // applies the cached boss data at once.
        WorldBossObject.gameObject.SetActive(ret);
        if (ret)
        {
            Vector3 sacleVec = WorldBossHp.transform.localScale;
            sacleVec.x = WorldBossLengh;
            WorldBossHp.transform.localScale = sacleVec;

            RoleReference roleRefer = Global.role_mgr.GetReference(Global.config.world_boss.RoleRefId[0]);
            if (roleRefer != null)
            {
                WorldBossHead.spriteName = UIManager.GetUISprintname(roleRefer.Icon);
            }

            OnWorldBossBlood(ActivityData.Instance.mWorldBossData);
        }
    }
    #endregion // WorldBoss
    #region OfflineArena
    public void setIsLastMapOfflineArena(bool ret)
    {
        // Runs when the previous map was the offline arena. It waits 1.5 s before handing control
        // back to OfflineArena, and is skipped during guides or outside the game.
        if (ret)
        {
            if (NoviceGuideUI.IsDoNoviceGuideOrFuncOpen() || !GameManager.isInGame)
                return;

            StartCoroutine(OpenOfflineArena());
        }
    }

    IEnumerator OpenOfflineArena()
    {
        yield return new WaitForSeconds(1.5f);
        OfflineArena.OnHandleOfflineArena();
    }
    public void OnWorldBossBlood(WorldBossData data)
    {
        // The division is done in double, and the width is floored at 0.001. Negative Hp leaves
        // both the bar and the count label unchanged, and a negative score leaves the score label
        // unchanged.
        if (WorldBossHp == null)
        {
            return;
        }

        Vector3 sacleVec = WorldBossHp.transform.localScale;
        if (data.mWorldBossMaxHp > 0 && data.mWorldBossHp >= 0)
        {
            sacleVec.x = (float)(WorldBossLengh * ((double)data.mWorldBossHp / (double)data.mWorldBossMaxHp));
            if (sacleVec.x < 0.001)
                sacleVec.x = 0.001f;

            WorldBossHp.transform.localScale = sacleVec;
        }

        if (WorldBossBloodNumLbl != null && data.mWorldBossHp >= 0)
        {
            WorldBossBloodNumLbl.text = data.mWorldBossHp + "/" + data.mWorldBossMaxHp;
        }


        if (WorldBossScoreLbl != null && data.mMyScore >= 0)
        {
            WorldBossScoreLbl.text = "我的战绩：" + data.mMyScore;
        }
    }

    void MoveWorldBossObj()
    {
        // Uses the same flag and offset as MoveKingDefence, so a running king-defence slide blocks
        // this one, and each call flips the shared direction.
        if (!isMoveKingDefence)
            return;
        isMoveKingDefence = false;
        Vector3 position = WorldBossMoveObject.transform.localPosition;
        position.x += kingDefencePosOffset;
        Vector3 eulerAngles = WorldBossButton.transform.localEulerAngles;
        eulerAngles.z += kingDefencePosOffset / 2;
        WorldBossButton.transform.localEulerAngles = eulerAngles;
        TweenPosition tp = TweenPosition.Begin(WorldBossMoveObject, 0.3f, position);
        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "MoveWorldBossFinish";
        kingDefencePosOffset = -kingDefencePosOffset;
    }

    void MoveWorldBossFinish()
    {
        isMoveKingDefence = true;
    }

    #endregion

    #region Warlords
    void setIsWarlords(bool ret)
    {
        // Shows the warlords panel. The camp prompt appears once per entry because
        // IsNeedPromptWarlordCamp is cleared right after it.
        WarlordsObject.SetActive(ret);
        if (ret)
        {
            UpdateWarlordsInfo();
            LeftTimeLable.text = string.Empty;
            if (ActivityData.Instance.IsNeedPromptWarlordCamp)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.WARLORD_ENTER_DONGZHUO_PROMPT + ActivityData.Instance.WarlordCamp);
                ActivityData.Instance.IsNeedPromptWarlordCamp = false;
            }
            ActivityReference ar = Global.activity_mgr.GetReference((int)ActivityDefine.WARLORDS);
            if (ar != null)
            {
                LeftTimeLable.text = GameTimer.GetTimeString((int)ar.TimeLeft);
            }
        }
    }

    public void UpdateWarlordsInfo()
    {
        // The player's own side's score goes first: the Warlords_CampStart camp sees the DONGZHUO
        // score as its own, and any other camp sees the ZHUHOU score first.
        if (MainPlayer.Instance.TempCamp == (int)CampType.Warlords_CampStart)
        {
            SelfScoreLable.text = ErrorCodes.GetText(ErrorCodes.WARLORD_DONGZHUO_SCORE) + ActivityData.Instance.ScroeOfDongZhuo;
            TargetScoreLable.text = ErrorCodes.GetText(ErrorCodes.WARLORD_ZHUHOU_SCORE) + ActivityData.Instance.ScoreOfZhuHou;
        }
        else
        {
            SelfScoreLable.text = ErrorCodes.GetText(ErrorCodes.WARLORD_ZHUHOU_SCORE) + ActivityData.Instance.ScoreOfZhuHou;
            TargetScoreLable.text = ErrorCodes.GetText(ErrorCodes.WARLORD_DONGZHUO_SCORE) + ActivityData.Instance.ScroeOfDongZhuo;
        }

        MyScoreLable.text = ActivityData.Instance.ScoreOfMine.ToString();
    }

    public void OnWarlordComboCountChanged()
    {
        //显示3秒计数，然后消失
        BeheadDispearTime = GameTimer.mtime + BeheadsDisplayTime;
        BeheadCountLabel.text = DamageInfo.getNumberString(ActivityData.Instance.WarlordComboCount, DamageInfo.NumberType.NumberType_Yellow);
        BeheadsPromptObject.SetActive(true);
        if (MiscWarlords.IsComboNeedPrompt(ActivityData.Instance.WarlordComboCount))
        {
            Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.WARLORD_COMBO_PROMPT), ActivityData.Instance.WarlordComboCount));
        }
    }

    public void UpdateWarlords()
    {
        // Runs every frame but does nothing off warlords maps. On those maps it hides the combo
        // prompt after its deadline and refreshes the time left.
        if (!MiscDungeon.IsWarlords(World.currentMap.ID))
            return;
        if (BeheadsPromptObject.activeInHierarchy && GameTimer.mtime > BeheadDispearTime)
        {
            BeheadsPromptObject.SetActive(false);
        }

        ActivityReference ar = Global.activity_mgr.GetReference((int)ActivityDefine.WARLORDS);
        if (ar != null)
        {
            LeftTimeLable.text = GameTimer.GetTimeString((int)ar.TimeLeft);
        }
    }

    void MoveWarlords()
    {
        if (!isMoveWarlords)
            return;
        isMoveWarlords = false;
        Vector3 position = WarlordsMoveObject.transform.localPosition;
        position.x += WarlordPosOffset;
        Vector3 eulerAngles = WarlordsButton.transform.localEulerAngles;
        eulerAngles.z += WarlordPosOffset / 2;
        WarlordsButton.transform.localEulerAngles = eulerAngles;
        TweenPosition tp = TweenPosition.Begin(WarlordsMoveObject, 0.3f, position);
        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "MoveWarlordsFinish";
        WarlordPosOffset = -WarlordPosOffset;
    }

    void MoveWarlordsFinish()
    {
        isMoveWarlords = true;
    }
    #endregion

    public void OnDetailUIAfterLoadLevel()
    {
        // Per-map setup, run from InitData. Each setIs call hides its panel when its map test is
        // false, so leaving a map clears it; the treasure icon is always dismissed.
        setActiveByMapType();
        MianFaceUI.UpdateSkillCtrl();
        OnDetailTeamMemberInfo();
        setIsKingRefence(MiscDungeon.IsKingDefence(World.currentMap.ID));
        setIsRidingAlone(MiscDungeon.IsRidingDungeon(World.currentMap.ID));
        setIsWorldBoss(MiscDungeon.IsWorldBoss(World.currentMap.ID));
        setIsWarlords(MiscDungeon.IsWarlords(World.currentMap.ID));
        setIsGroupDungeon(MiscDungeon.IsGroupDungeon(World.currentMap.ID));
        SetIsGroupTerritory(MiscDungeon.IsGroupTerritory(World.currentMap.ID));
        setIsLastMapOfflineArena(MiscDungeon.IsOfflineArena(World.lastMapRefid));
        TreasureDisappear();
        taskcontrol.SetActive(!MiscDungeon.IsDungeonHideTraskTrace(World.currentMap.ID));
        SetIsBattleFieldMatchMap(MiscOnlineArenaProxy.IsMatchMap(World.currentMap.ID));
        OpenTaskTraceNotice(true);//图标通知
    }

    public static void OnTeamMemberChanged()
    {
        if (instance_ != null)
            instance_.OnDetailTeamMemberInfo();
    }

    public void OnDetailTeamMemberInfo()
    {
        // Shows up to three other members in team order, skipping the player's own Sn. The view is
        // hidden in cities and when there is no team.
        TeamMemberView.SetActive(false);
        if (World.IsCity())
            return;
        int nCount = MainPlayer.Instance.GetMemberCount();
        if (nCount == 0)
        {
            TeamMemberView.SetActive(false);
            return;
        }
        else
        {
            TeamMemberView.SetActive(true);
            TeamMemberOne.gameObject.SetActive(false);
            TeamMemberTwo.gameObject.SetActive(false);
            TeamMemberThree.gameObject.SetActive(false);
            int nShow = 1;
            for (int i = 0; i < nCount; ++i)
            {
                TeamMember member = MainPlayer.Instance.GetTeamMemberByIndex(i);
                if (member.Sn != MainPlayer.Instance.Sn)
                {
                    TeamHeadUI cur;
                    if (nShow == 1)
                        cur = TeamMemberOne;
                    else if (nShow == 2)
                        cur = TeamMemberTwo;
                    else if (nShow == 3)
                        cur = TeamMemberThree;
                    else
                        break;

                    nShow++;
                    cur.gameObject.SetActive(true);
                    cur.setDisplayInfo(member);
                }
            }
        }
    }

    #region obtain new item
    //获得新物品
    void OnNewItemToBag(ClientItem item, int addCount, int logtype)
    {
        // Unknown refids are ignored entirely: no prompt, no chat line and no guide.
        ItemReference itemRef = Global.item_mgr.GetReference(item.refid);
        if (itemRef == null)
            return;
        DetailItemLog(logtype);
        string ItemMessage = ItemReference.GetColorByQulity(itemRef.Quality, itemRef.Name) + "[00ff00]x" + addCount + "[-]";
        // The floating prompt is suppressed while a lottery window shows, but the chat line is
        // always posted, with an item link when ChatMiddle returns one.
        if (!WindowControl.CheckWindowShow(WindowControl.WindowName.LotteryNewFrame) && !WindowControl.CheckWindowShow(WindowControl.WindowName.LotteryUseItem))
        {
            GameMessgeUI.ShowGamePromptInfo(ItemMessage, GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Exp);
        }

        ItemMessage = ErrorCodes.GetText(ErrorCodes.ITEM_REWARED_ITEMS) + ItemMessage; //"获得物品"
        string newItem = ChatMiddle.DisplayItemInChat(item.sn);         //获得的物品上加链接
        if (newItem != null)
        {
            ItemMessage = string.Format(ErrorCodes.GetText(ErrorCodes.ITEM_REWARED_ITEMS) + newItem + "[00ff00]x" + addCount + "[-]");
        }
        Chat.AddChatSystemMsg(ItemMessage);

        // Only the first matching branch runs, so an item with IK1 0 never reaches the IK3 or id
        // checks.
        if (itemRef.IK1 == 0)
        {
            NoviceGuideEquip();
        }
        else if (itemRef.IK3 == 60)
        {
            NoviceGuideEquipStrengthen();
        }
        else if (itemRef.IK3 == 61)
        {
            NoviceGuideEquipForge();
        }
        else if (itemRef.IK3 == 66)
        {
            NoviceGuideEquipCombine();
        }
        else if (itemRef.ID == 2401)
        {
            NoviceGuideSoul();
        }
        else if (itemRef.IK3 == 64)
        {
            NoviceGuideSoulUp();
        }
        else if (itemRef.IK3 == 63)
        {
            NoviceGuideEquipStars();
        }
        else if (itemRef.ID == 566)
        {
            NoviceGuideTreasury();
        }
    }

    void DetailItemLog(int type)
    {
        // Log types 4, 5 and 23 play the item-obtained effect; all other types play nothing.
        switch (type)
        {
            case 4:
            case 5:
            case 23:
                GameMessgeUI.ShowGetItemEffect();
                break;
        }
    }

    #endregion

    public static void ReqShopData()
    {
        ShopUI.Initialize();
        MainPlayer.Instance.GetStoreData();
    }
    void setIsRidingAlone(bool ret)
    {
        // The riding-dungeon panel shows the map's first completion condition.
        DungeonGoalObject.SetActive(ret);

        if (ret)
        {
            DungeonGoalLabel.text = World.currentMap.CompleteCondition1;
        }
    }
    void MoveDungeonGoal()
    {
        if (!isMovedungeonGoal)
            return;
        isMovedungeonGoal = false;
        Vector3 position = DungeonGoalMoveObject.transform.localPosition;
        position.x += dungeonGoalPosOffset;
        Vector3 eulerAngles = DungeonGoalButton.transform.localEulerAngles;
        eulerAngles.z += dungeonGoalPosOffset / 2;
        DungeonGoalButton.transform.localEulerAngles = eulerAngles;
        TweenPosition tp = TweenPosition.Begin(DungeonGoalMoveObject, 0.3f, position);
        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "MoveDungeonGoalFinish";
        dungeonGoalPosOffset = -dungeonGoalPosOffset;
    }

    void MoveDungeonGoalFinish()
    {
        isMovedungeonGoal = true;
    }

    #region  Push Activity
    private List<PushActivityUI> PushActivitys = new List<PushActivityUI>();
    private void PushActivityOpen(ActivityReference Ar, int cdRemain)
    {
        // Only time-limited activities are pushed. The slot reused is the one already showing this
        // activity, else the first slot with id -1, else a new clone of the template appended to
        // PushActivitys.
        if (Ar == null)
            return;
        if (!Ar.HasTimeLimit)
        {
            return;
        }
        PushActivityUI preObj = null;
        PushActivityUI emptyObj = null;
        for (int i = 0; i < PushActivitys.Count; ++i)
        {
            // The scan stops at a match, so an empty slot found earlier is used only when no slot
            // holds this activity.
            if (PushActivitys[i].GetActivityID() == Ar.ID)
            {
                preObj = PushActivitys[i];
                break;
            }
            if (PushActivitys[i].GetActivityID() == -1 && emptyObj == null)
            {
                emptyObj = PushActivitys[i];
            }
        }
        if (preObj == null)
        {
            preObj = emptyObj;
        }
        if (preObj == null)
        {
            GameObject obj = NGUITools.AddChild(PushActivity.transform.parent.gameObject, PushActivity.gameObject);
            preObj = obj.GetComponent<PushActivityUI>();
            PushActivitys.Add(preObj);
        }

        preObj.SetPushActivity(Ar, cdRemain);
    }

    public enum UIGridType
    {
        ExitDungeon,
        FightRecord,
    }

    public static void SetPushShortCutActive_static(UIGridType type, bool active)
    {
        if (instance_)
            instance_.SetPushShortCutActive(type, active);
    }

    private void SetPushShortCutActive(UIGridType type, bool active)
    {
        // The grid is repositioned after every call so the visible shortcut buttons close any
        // gaps.
        switch (type)
        {
            case UIGridType.ExitDungeon:
                if (ButtonExitDungeon.activeSelf != active)
                    ButtonExitDungeon.SetActive(active);
                break;
            case UIGridType.FightRecord:
                if (this.BtnRecord.activeSelf != active)
                    this.BtnRecord.SetActive(active);
                break;
        }
        shortcutGrid.repositionNow = true;
        shortcutGrid.Reposition();
    }
    #endregion

    #region mail
    private void OnHaveUnReadMail(int count)
    {
        this.mailLabel_.text = count.ToString();

        if (this.mailLabel_.transform.parent)
        {
            // The badge's parent is hidden when the count is 0.
            this.mailLabel_.transform.parent.gameObject.SetActive(count > 0);
        }
    }

    private void OnOpenMail()
    {
        InterActive.OpenMailTab();
    }
    #endregion
    #region VIP
    public static void OpenAssistant()
    {
        LittleAssistantUI.OpenUI();
    }
    private void OnVipSurplusTime()
    {
        // Shows the VIP expiry box with the formatted remaining time. OnVipExpireOKHandler opens
        // VipUI whatever result it receives.
        string vip_time_str = GlobalFun.formatTime1(MainPlayer.Instance.vipAboutToExpired, 0);
        string title = ErrorCodes.GetText(ErrorCodes.VIP_VERGE_TIME_TITLE);
        string text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_VERGE_TIME_PROMPT), vip_time_str);
        CommonMsgBoxUI.CreateCommonMsgBox(OnVipExpireOKHandler,
            title, text,
            ErrorCodes.GetText(ErrorCodes.VIP_IMMEDIATELY_PAY_MONEY),
            ErrorCodes.GetText(ErrorCodes.VIP_CLOSE));
    }
    private void OnVipExpireOKHandler(CommonMsgBoxUI.CommonMsg om)
    {
        VipUI.ShowUI();
    }

    private void OnVipCardUse(string name)
    {
        // Skipped while the VIP centre is already open; the first button opens it.
        if (!WindowControl.CheckWindowShow(WindowControl.WindowName.VIPCenter))
        {
            string title = ErrorCodes.GetText(ErrorCodes.VIP_ITEM_USE_SUCC_TITLE);
            string text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_ITEM_USE_SUCC), name);

            CommonMsgBoxUI.CreateCommonMsgBox(OnVipSpecialHandler,
                title, text,
                ErrorCodes.GetText(ErrorCodes.VIP_LOOK_SPECIAL),
                ErrorCodes.GetText(ErrorCodes.VIP_CLOSE),0,UIWidget.Pivot.Left);
        }
    }
    private void OnVipSpecialHandler(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            WindowControl.ShowWindowWithCheckCoExist(WindowControl.WindowName.VIPCenter, true, true, true);
        }
    }
    public static void OpenVip()
    {
        WindowControl.ShowWindowWithCheckCoExistDelay(WindowControl.WindowName.VIPCenter);
    }



    #endregion
    #region 宝物箱
    public void OnEventUseTreasury(int refid)
    {
        // -1 is ignored. Any other refid replaces the held treasure and restarts the 300-second
        // timer, even if the icon is already visible.
        if (refid != -1)
        {
            treasure_obj_.RefId = treasure_refid = (int)refid;
            if (!treasure_obj_.gameObject.activeInHierarchy)
            {
                treasure_obj_.gameObject.SetActive(true);
            }

            treasure_start_time_ = Time.time;
        }
    }

    public void OnUseTreasureItem()
    {
        // Uses one bag item with the held refid and shows the returned result text.
        if (treasure_refid != -1)		//未成功领取到数据,则不执行领取操作
        {
            GameMessgeUI.ShowPrompt(MainPlayer.Instance.BagUseItemByRefid(treasure_refid));
        }
    }

    void TreasureDisappear()
    {
        if (treasure_obj_.gameObject.activeInHierarchy)
        {
            treasure_obj_.gameObject.SetActive(false);
        }
    }
    public static void TreasureShortKeyEnd()
    {
        if (instance_)
        {
            instance_.TreasureDisappear();
        }
    }

    void TreasureUpdate()
    {
        // Hides the icon once more than TREASURE_DELAY_TIME seconds have passed since the latest
        // treasure event.
        if (treasure_obj_.gameObject.activeInHierarchy)
        {
            if (Time.time - treasure_start_time_ > TREASURE_DELAY_TIME)
            {
                TreasureShortKeyEnd();
            }
        }
    }
    #endregion 

    #region 摇杆
    public void SetJoyBoxCollider()
    {
        // The coroutine needs an active object, so the collider is not set up while inactive;
        // ShowJoy calls this again when showing.
        if (this.gameObject.activeInHierarchy)
            StartCoroutine(SetJoy());
    }
    public IEnumerator SetJoy()
    {
        // Waits one frame so the joystick rect is laid out, then polls for a nonzero rect up to 30
        // times, 0.3 s apart, before giving up.
        yield return null;
        if (joySC && joyCtrl2)
        {
            //根据UI设置摇杆碰撞框
            int setCount = 0;
            Rect rect = joyCtrl2.GetRealRect();
            while (rect.width < 0.01 || rect.height < 0.01)
            {
                if (++setCount >= 30)
                {
                    yield break;
                }
                rect = joyCtrl2.GetRealRect();
                yield return new WaitForSeconds(0.3f);
            }

            // The rect is flipped to y-up against Screen.height, then scaled from pixels to UI
            // units by the anchor width over the screen width. On 1920×1080 with a 1280-unit
            // width, the ratio is 0.667. A rect at x 200, y 700, size 200 has centre (300, 800),
            // flipped to (300, 280), giving a collider centre near (200, 187) and radius 66.7.
            Vector3 point = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
            point.y = Screen.height - point.y;

            float virtualCameraWidth = anchorTopRight.transform.localPosition.x - anchorBottomLeft.transform.localPosition.x;
            //  https://wiki.unity3d.com/index.php/VirtualResizingWithCameraOrtho#Touch.sampleFor
            //sample 1
            float radioX = virtualCameraWidth / Screen.width;

            joySC.center = point * radioX;
            joySC.radius = (((rect.x + rect.width) * radioX) - (rect.x * radioX)) / 2;

            //设置箭头位置
            if (guidTransform)
            {
                guidTransform.localPosition = joySC.center;
            }



        }
    }
    public void ShowJoy(bool isShow)
    {
        // Acts only when the joystick's state differs; showing re-runs the collider setup before
        // activation.
        if (joyStick2
            && joyStick2.activeSelf != isShow)
        {
            if (isShow && this.gameObject)
            {
                SetJoyBoxCollider();
                joyStick2.SetActive(true);
            }
            else
            {
                joyStick2.SetActive(false);
            }
        }

    }
    #endregion 冰雪试炼 采集类开启小游戏
    public void OnSlideBottleEvent(bool ok)
    {
        // Ignores ok and opens the slide-bottle game after 1.5 s.
        StartCoroutine(StartGame());
    }

    IEnumerator StartGame()
    {
        yield return new WaitForSeconds(1.5f);
        SlideBottleUI.OpenSlideBottleUI();

    }

    #region GroupDungeon
    public void setIsGroupDungeon(bool ret)
    {
        // Hides every goal label first, so goals absent from the config stay hidden.
        GroupDungeonObject.SetActive(ret);
        if (ret)
        {
            for (int i = 0; i < GROUPDUNGEON_MAX_GOAL_COUNT; ++i)
            {
                GroupDugeonGoalLabel[i].gameObject.SetActive(false);
            }
            SetGroupGungeonGoal();
        }
    }

    public void SetGroupGungeonGoal()
    {
        // Lists up to four gather goals, skipping ids with no map-object reference, then the kill
        // goal. Current values use the [53B436] tag, and the max switches to [ED1D00] while unmet.
        // Once every listed goal and the kill count are met, such as 5 of 5 gathered and 20 of 20
        // killed, the whole panel hides.
        bool finished = true;
        if (MiscGroupDungeonPorxy.config == null
            || MiscGroupDungeonPorxy.config.GatItems == null)
        {
            return;
        }
        GatherConfig gcat = null;
        for (int i = 0; i < MiscGroupDungeonPorxy.GetGatherItemCount() && i < GROUPDUNGEON_MAX_GOAL_COUNT; ++i)
        {
            gcat = MiscGroupDungeonPorxy.config.GatItems[i];
            MapObjectReference MO = Global.mapobj_r_mgr.GetReference(gcat.id);
            if (MO != null)
            {
                string curValue = "[53B436]" + ActivityData.Instance.mGroupDungeonData[i] + "[-]";
                string maxValue = "[53B436]" + gcat.count + "[-]";
                if (ActivityData.Instance.mGroupDungeonData[i] < gcat.count)
                {
                    maxValue = "[ED1D00]" + gcat.count + "[-]";
                    finished = false;
                }
                GroupDugeonGoalLabel[i].text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_DUNGEON_GOAL_PROMPT), MO.Name, curValue, maxValue);
                GroupDugeonGoalLabel[i].gameObject.SetActive(true);
            }
        }
        string M_curValue = "[53B436]" + ActivityData.Instance.mGroupDungeonMonsterCount + "[-]";
        string M_maxValue = "[53B436]" + MiscGroupDungeonPorxy.config.killcount + "[-]";
        if (ActivityData.Instance.mGroupDungeonMonsterCount < MiscGroupDungeonPorxy.config.killcount)
        {
            M_maxValue = "[ED1D00]" + MiscGroupDungeonPorxy.config.killcount + "[-]";
            finished = false;
        }
        GroupDungeonMonsterGoal.text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_DUNGEON_MONSTER_GOAL_PROMPT), M_curValue, M_maxValue);
        if (finished)
        {
            GroupDungeonObject.SetActive(false);
        }
    }
    #endregion

    #region GroupTerritory
    public void SetIsGroupTerritory(bool ret)
    {
        // Shows or hides both territory panels; when showing, it fills the flag, occupant and
        // ranking at once.
        TerritoryObject.SetActive(ret);
        TerritoryLeftInfo.SetActive(ret);
        if (ret)
        {
            SetGroupTerritoryFlagInfo();
            SetGroupTerritoryOccInfo();
            SetGroupTerritoryRankInfo();
        }
    }

    public void SetGroupTerritoryFlagInfo()
    {
        TerritoryFlagHp.text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_FLAG_HP),
            ActivityData.Instance.TerritoryFlagHp, ActivityData.Instance.TerritoryFlagMaxHp);
    }

    public void SetGroupTerritoryOccInfo()
    {
        string occupyName = ActivityData.Instance.CurrentTerritoryOccupyName;
        if (string.IsNullOrEmpty(ActivityData.Instance.CurrentTerritoryOccupyName))
        {
            occupyName = "---";
        }
        TerritoryOccLabel.text = ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_OCCUPANT) + occupyName;
    }

    public void SetGroupTerritoryRankInfo()
    {
        // The ranking panel appears only once a first-place name exists; empty second or third
        // names show ---.
        bool active = !string.IsNullOrEmpty(ActivityData.Instance.TerritoryThreeName[0]);
        if (active)
        {
            TerritoryFirstLabel.text = ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_FIRST) + ActivityData.Instance.TerritoryThreeName[0];
            string name = ActivityData.Instance.TerritoryThreeName[1];
            if (string.IsNullOrEmpty(name))
            {
                name = "---";
            }
            TerritorySecondLabel.text = ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_SECONED) + name;
            name = ActivityData.Instance.TerritoryThreeName[2];
            if (string.IsNullOrEmpty(name))
            {
                name = "---";
            }
            TerritoryThirdLabel.text = ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_THIRD) + name;
        }
        this.TerritoryRankInfo.SetActive(active);
    }
    #endregion 

    #region 充值界面
    private void OnHanleReharge()
    {
        RechargeView.OpenRechargeView();
    }
    #endregion

    #region 右上角功能
    #region 一键活动的界面
    void HideObjClick()
    {
        // Toggles the top-left group and switches the icon sprite to match its new state.
        TopLeftParent_.SetActive(!TopLeftParent_.activeSelf);
        Icon_.spriteName = TopLeftParent_.activeSelf ? "icon_ying" : "icon_zhan";
    }
    public GameObject TopLeftParent_;
    public void ShowTopRight()
    {
        if (!TopLeftParent_.activeSelf)
            TopLeftParent_.SetActive(true);
    }

    public UISprite Icon_;
    #endregion
    #endregion
    #endregion
}
