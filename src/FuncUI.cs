/*
 * Runs the main function menu as a singleton: a checkbox array indexed by the SKILL to SKYBOOK
 * constants, an experience bar, and two tweened panels, left and top-left, that slide in and out
 * together. Static entry points first call OpenFuncUI to create or activate the window, then act
 * on instance_. Initialize subscribes FuncOpen so that unlocking a function shows its checkbox and
 * re-lays out the grids. Once LeftFinished and TopLeftFinished have both run, AllFinished notifies
 * MianFaceUI, plays a highlight on a pending funcOpenID and points the novice guide at a checkbox.
 */
using UnityEngine;

public class FuncUI : MonoBehaviour,IUIEntry {
    //左边功能
    public const int SKILL = 0;
    public const int EQUIP = 1;
    public const int SOUL = 2;
    public const int PET = 3;
    public const int BAG = 4;
    public const int GROUP = 5;
    public const int CAMP = 6;
    public const int PROPERTY = 7;
    public const int SHOP = 8;
    public const int QUEST = 9;
    public const int FREND = 10;
    public const int STAR = 11;
    public const int SKYBOOK = 12;

    public static FuncUI instance_;
    /// <summary>
    /// Indexed by the constants above; FuncOpen maps an open-define ID onto the same index through
    /// FuncOpenDefine.GetFuncID.
    /// </summary>
    public UICheckbox[] Checkboxs = new UICheckbox[13];
    public UISprite Exp;
    public GameObject Expobj;
    /// <summary>
    /// Full width of the experience bar, taken from the sprite's starting x scale in Init; the fill
    /// is ExpLength times Exp over nextlevelexp.
    /// </summary>
    private float ExpLength;
    public TweenPosition LeftTp_;
    public TweenPosition TopLeftTp_;
    public NumberPromptUI GroupRequestCount;
    public Camera camera_;
    public UIGrid leftgrid;
    public UIGrid topleftgrid;
    /// <summary>
    /// Checkbox index waiting for a highlight effect, -1 for none; SetOpenID stores it and
    /// AllFinished consumes it once the menu is shown.
    /// </summary>
    int funcOpenID = -1;
    /// <summary>
    /// True while the matching tween is idle; ShowAndCloseFuncObj drops calls until both are true
    /// again.
    /// </summary>
    bool isLeftFinished = true;
    bool isTopLeftFinished = true;
    /// <summary>
    /// True after the panel finished its Linear tween, which moves it to the hidden offset set in
    /// the finish handlers; Isout needs both to be true.
    /// </summary>
    bool isLeftout = true;
    bool isTopout = true;

    /// <summary>
    /// Shared by Init, which applies each ID's current open state, and by Initialize, which
    /// subscribes FuncOpen to later changes.
    /// </summary>
    static int[] FuncOpenDefines = {
        FuncOpenDefine.Func_Equip, FuncOpenDefine.Func_Soul, FuncOpenDefine.Func_Pet,
        FuncOpenDefine.Func_Group, FuncOpenDefine.Func_Camp,
        FuncOpenDefine.Tab_ERSkyBook, FuncOpenDefine.Tab_Stars_1
    };

    GameObject EffectObj = null;

    void Awake() {
        instance_ = this;
        // Registered here and removed in OnDestroy with the same handler and key, so a destroyed
        // menu gets no more EXP or request-count callbacks.
        MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, (int)(MainPlayer.ENUM_BASE.EXP));
        MainPlayer.Instance.OnRequestListCountChanged += OnGroupRequestCountChanged;
        Init();
    }


    void OnDestroy() {
        MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, (int)(MainPlayer.ENUM_BASE.EXP));
        MainPlayer.Instance.OnRequestListCountChanged -= OnGroupRequestCountChanged;
        if (EffectObj) {
            Destroy(EffectObj);
            EffectObj = null;
        }
        instance_ = null;
    }

    void Init() {
        Vector3 s = Exp.transform.localScale;
        ExpLength = Exp.transform.localScale.x;
        // Example: ExpLength 1, Exp 30 and nextlevelexp 120 give 0.25. A zero nextlevelexp skips
        // the division and yields 0.01, a zero ratio becomes 0.01 so the bar keeps a sliver, and
        // anything above ExpLength is clamped to it.
        s.x = MainPlayer.Instance.RoleRef.nextlevelexp == 0 ? 0.01f : (float)(ExpLength * MainPlayer.Instance.Exp) / MainPlayer.Instance.RoleRef.nextlevelexp;
        s.x = s.x == 0 ? 0.01f : s.x;
        s.x = s.x > ExpLength ? ExpLength : s.x;
        Exp.gameObject.SetActive((float)(s.x) >= 0.01f);
        Exp.transform.localScale = s;
        Expobj.SetActive(true);
        GroupRequestCount.setCount(MainPlayer.Instance.GroupRequestListCount);
        for (int i = 0; i < FuncOpenDefines.Length; i++) {
            FuncOpen(FuncOpenDefines[i]);
        }
        leftgrid.repositionNow = true;
        topleftgrid.repositionNow = true;

        funcOpenID = -1;
    }

    /// <summary>
    /// Close and Show hide or show the menu by toggling its camera only, leaving the GameObject and
    /// slide state as they are.
    /// </summary>
    public static void Close() {
        if (instance_ && instance_.camera_ && instance_.camera_.enabled) {
            instance_.camera_.enabled = false;
        }
    }

    public static void Show()
    {
        if (instance_ && instance_.camera_ && !instance_.camera_.enabled)
        {
            instance_.camera_.enabled = true;
        }
    }

    /// <summary>
    /// Shows the checkbox when the define is open and hides it otherwise. Indexes outside the array
    /// are ignored, and relayout is requested here only while in game, since Init flags the grids
    /// itself.
    /// </summary>
    static void FuncOpen(int id) {
        if (!instance_) {
            return;
        }
        int funcID = FuncOpenDefine.GetFuncID(id);
        if (instance_ && funcID >= 0 && funcID < instance_.Checkboxs.Length) {
            instance_.Checkboxs[funcID].gameObject.SetActive(FuncOpenDefine.IsOpen(id));
            if (GameManager.isInGame) {
                instance_.leftgrid.repositionNow = true;
                instance_.topleftgrid.repositionNow = true;
            }
        }
    }

    public int GetDefineID() {
        return 0;
    }
    #region menu
    /// <summary>
    /// Needs no instance, so it can run before the window exists; FuncOpen returns early until
    /// instance_ is set.
    /// </summary>
    public static void Initialize() {
        for (int i = 0; i < FuncOpenDefines.Length; i++) {
            FuncOpenDefine.RegBaseFuncOpenEvent(FuncOpen, FuncOpenDefines[i]);
        }
    }

    /// <summary>
    /// 打开功能面板
    /// </summary>
    public static FuncUI OpenFuncUI() {
        if (!instance_) {
            // instance_ is assigned only when the created window runs Awake, so callers test the
            // result before use.
            WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.FUNC_UI, false, false, true);
        } else {
            if (!instance_.gameObject.activeInHierarchy) {
                instance_.gameObject.SetActive(GameManager.isInGame);
            }
        }
        return instance_;
    }

    public static void ShowFuncObj() {
        OpenFuncUI();
         if (instance_) {
            // Starts a slide only when both panels are out; if the menu is already shown,
            // AllFinished reruns the effect and guide steps. CloseFuncObj mirrors this for hiding.
            if (instance_.Isout()) {
                 ShowAndCloseFuncObj();
             } else {
                 instance_.AllFinished();
             }
         }
    }

    public static void CloseFuncObj() {
        OpenFuncUI();
        if (instance_) {
            if (!instance_.Isout()) {
                ShowAndCloseFuncObj();
            } else {
                instance_.AllFinished();
            }
        }
    }

    public static void ShowAndCloseFuncObj() {
        OpenFuncUI();
        if (instance_) {
            // A toggle is ignored while either tween is still running, so both panels start each
            // slide together.
            if (!instance_.isLeftFinished || !instance_.isTopLeftFinished) {
                return;
            }
            instance_.isLeftFinished = false;
            instance_.isTopLeftFinished = false;
            // Enabling the tweens plays them with the from, to and method the finish handlers set
            // last, so each call reverses the previous slide.
            instance_.LeftTp_.enabled = true;
            instance_.TopLeftTp_.enabled = true;
        }
    }

    void LeftFinished() {
        // Sets up the opposite move for the next toggle. After the Linear slide the panel is out,
        // so the next run bounces in to x 50 over 0.5 s. After the bounce it is shown, so the next
        // run slides out linearly to x -70 over 0.2 s. The tween then stays stopped until
        // ShowAndCloseFuncObj enables it.
        Vector3 v = LeftTp_.transform.localPosition;
        LeftTp_.from = LeftTp_.transform.localPosition;
        if (LeftTp_.method == UITweener.Method.Linear) {
			v.x = 50;
			LeftTp_.method = UITweener.Method.BounceIn;
			LeftTp_.duration = 0.5f;
            isLeftout = true;
        } else {
			v.x = -70;
			LeftTp_.method = UITweener.Method.Linear;
			LeftTp_.duration = 0.2f;
            isLeftout = false;
        }
        LeftTp_.to = v;
        LeftTp_.Reset();
        LeftTp_.enabled = false;
        isLeftFinished = true;
        AllFinished();
    }

    void TopLeftFinished() {
        // Same as LeftFinished, on y: bounce in to -50 over 0.5 s, or slide out linearly to 70
        // over 0.2 s.
        Vector3 v = TopLeftTp_.transform.localPosition;
        TopLeftTp_.from = TopLeftTp_.transform.localPosition;
        if (TopLeftTp_.method == UITweener.Method.Linear) {
			v.y = -50;
			TopLeftTp_.duration = 0.5f;
			TopLeftTp_.method = UITweener.Method.BounceIn;
            isTopout = true;
        } else {
			v.y = 70;
			isTopout = false;
			TopLeftTp_.duration = 0.2f;
			TopLeftTp_.method = UITweener.Method.Linear;
        }
        TopLeftTp_.to = v;
        TopLeftTp_.Reset();
        TopLeftTp_.enabled = false;
        isTopLeftFinished = true;
        AllFinished();
    }

    public bool Isout() {
        return isLeftout && isTopout;
    }

    public static bool IsShowFunc(){
		if(instance_ != null){
			return !instance_.Isout();
        }
		return false;
    }


    /// <summary>
    /// 将关闭的显示出来 并显示光效
    /// </summary>
    /// <param name="id"></param>
    public static void SetOpenID(int id) {
        // Ignored without an instance; the effect appears on the next AllFinished while the menu
        // is shown, for example through ShowFuncObj.
        if (instance_)
		{
            instance_.funcOpenID = id;
        }
    }

    /// <summary>
    /// 弹入弹出结束
    /// </summary>
    void AllFinished() {
        // AllFinished runs after each tween, so MianFaceUI is notified only once both have
        // finished.
        if (isLeftFinished && isTopLeftFinished) {
            MianFaceUI.HideMainFaceFinished();
            MianFaceUI.SetHideParentActive(Isout());
        }
        if (!Isout() && funcOpenID >= 0 && funcOpenID < Checkboxs.Length) {
            // Loads asynchronously with the checkbox as context; funcOpenID is cleared at once so
            // the effect is requested only once.
            XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_019.go", EffectLoad, Checkboxs[funcOpenID].gameObject);
            funcOpenID = -1;
        }
        DoNoviceGuideUI(); 
    }

    /// <summary>
    /// Keeps at most one effect: the previous one is destroyed before the new one is adopted, and a
    /// null context discards it. It is parented to the checkbox, given the checkbox's layer, and
    /// placed at z -50 with scale 40.
    /// </summary>
    void EffectLoad(object context, UnityEngine.Object res) {
        if (!res) {
            return;
        }
        if (EffectObj) {
            Destroy(EffectObj);
            EffectObj = null;
        }
        EffectObj = res as GameObject;
        if (context == null) {
            Destroy(EffectObj);
            EffectObj = null;
            return;
        }
        GameObject go = context as GameObject;
        EffectObj.transform.parent = go.transform;
        XYClientCommon.ChangeLayer(EffectObj, go.layer);
        EffectObj.transform.localPosition = new Vector3(0, 0, -50);
        EffectObj.transform.localEulerAngles = Vector3.zero;
        EffectObj.transform.localScale = Vector3.one * 40;
    }

	public static void DoNoviceGuideUI_static()
	{
		OpenFuncUI();
		if( instance_ )
			instance_.DoNoviceGuideUI();
	}

    /// <summary>
    /// Guides only while the menu is shown. Fullscreen windows are closed even when no step
    /// matches. The first matching step, in this order, aims an up arrow at a checkbox: 9, 14 or 21
    /// at SOUL (2), 4 at SKILL (0), 8, 11, 13 or 22 at EQUIP (1), 15 at STAR (11), 16 at SKYBOOK
    /// (12), and 2 or 18 at BAG (4).
    /// </summary>
    void DoNoviceGuideUI() {
        if (Isout()) {
            return;
        }
        UIManager.CloseAllFullscreenWnd();
        if (NoviceGuideUI.IsDoNoviceGuideAction(9) 
            || NoviceGuideUI.IsDoNoviceGuideAction(14)
            || NoviceGuideUI.IsDoNoviceGuideAction(21)
            )
        {
            NoviceGuideUI.SetGuideUI_static(instance_.camera_, instance_.Checkboxs[2].gameObject,"OnClick",instance_.Checkboxs[2].gameObject,
                NoviceGuideUI.ArrowDir.UP,false,"单击战魂按钮,进入战魂界面",true);
        }
        else if (NoviceGuideUI.IsDoNoviceGuideAction(4)) {
            NoviceGuideUI.SetGuideUI_static(instance_.camera_, instance_.Checkboxs[0].gameObject, "OnClick", instance_.Checkboxs[0].gameObject,
                NoviceGuideUI.ArrowDir.UP, false, "单击技能,打开技能界面", true);
        }
        else if (NoviceGuideUI.IsDoNoviceGuideAction(8)
            || NoviceGuideUI.IsDoNoviceGuideAction(11)
            || NoviceGuideUI.IsDoNoviceGuideAction(13)
            || NoviceGuideUI.IsDoNoviceGuideAction(22)
            ) 
        {
            NoviceGuideUI.SetGuideUI_static(instance_.camera_, instance_.Checkboxs[1].gameObject, "OnClick", instance_.Checkboxs[1].gameObject,
                NoviceGuideUI.ArrowDir.UP, false, "单击打造,打开打造界面", true);
        }
        else if (NoviceGuideUI.IsDoNoviceGuideAction(15)) {
            NoviceGuideUI.SetGuideUI_static(instance_.camera_, instance_.Checkboxs[11].gameObject, "OnClick", instance_.Checkboxs[11].gameObject,
                NoviceGuideUI.ArrowDir.UP, false, "单击占星", true);
        }
        else if (NoviceGuideUI.IsDoNoviceGuideAction(16))
        {
            NoviceGuideUI.SetGuideUI_static(instance_.camera_, instance_.Checkboxs[12].gameObject, "OnClick", instance_.Checkboxs[12].gameObject,
                NoviceGuideUI.ArrowDir.UP, false, "单击天书", true);
        }
        else if (NoviceGuideUI.IsDoNoviceGuideAction(2)
            || NoviceGuideUI.IsDoNoviceGuideAction(18)
            ) 
        {
            NoviceGuideUI.SetGuideUI_static(instance_.camera_, instance_.Checkboxs[4].gameObject, "OnClick", instance_.Checkboxs[4].gameObject,
               NoviceGuideUI.ArrowDir.UP, false, "单击人物按钮,打开背包", true);
        } 
    }

    #endregion

    void BasePropertyChanged(ClientRole cr, int stateType, object oldValue) {
        // Only the main player's EXP changes update the bar, using the same formula and limits as
        // Init.
        if (cr != MainPlayer.Instance) {
            return;
        }
        switch (stateType) {
            case (int)MainPlayer.ENUM_BASE.EXP:
                Vector3 v3 = Exp.transform.localScale;
                v3.x = MainPlayer.Instance.RoleRef.nextlevelexp == 0 ? 0.01f : (float)(ExpLength * MainPlayer.Instance.Exp) / MainPlayer.Instance.RoleRef.nextlevelexp;
                v3.x = v3.x == 0 ? 0.01f : v3.x;
                v3.x = v3.x > ExpLength ? ExpLength : v3.x;
                Exp.transform.localScale = v3;
                Exp.gameObject.SetActive((float)(v3.x) >= 0.01f);
                break;
        }

    }

    #region over
    /// <summary>
    /// Checks the box and opens its window; PET, BAG and any other ID have no case and do nothing
    /// beyond opening the menu.
    /// </summary>
    public static void ShowChild(int id) {
        OpenFuncUI();
        if (instance_) {
            switch (id) {
                case EQUIP:
                    instance_.Checkboxs[EQUIP].isChecked = true;
                    instance_.ShowEquipEnchance();
                    break;
                case PROPERTY:
                    instance_.Checkboxs[PROPERTY].isChecked = true;
                    instance_.ShowMPProperty();
                    break;
                case QUEST:
                    instance_.Checkboxs[QUEST].isChecked = true;
                    instance_.OpenTaskFace();
                    break;
                case SKILL:
                    instance_.Checkboxs[SKILL].isChecked = true;
                    instance_.ShowSkill();
                    break;
                case FREND:
                    instance_.Checkboxs[FREND].isChecked = true;
                    instance_.OnSocial();
                    break;
                case SOUL:
                    instance_.Checkboxs[SOUL].isChecked = true;
                    instance_.OpenSoulFace();
                    break;
                case CAMP:
                    instance_.Checkboxs[CAMP].isChecked = true;
                    instance_.ShowCamp();
                    break;
                case GROUP:
                    instance_.Checkboxs[GROUP].isChecked = true;
                    instance_.ShowGroup();
                    break;
                case SHOP:
                    instance_.Checkboxs[SHOP].isChecked = true;
                    instance_.OpenShopUI();
                    break;
				case STAR:
					instance_.Checkboxs[STAR].isChecked = true;
					instance_.OpenStar();
					break;
				case SKYBOOK:
					instance_.Checkboxs[SKYBOOK].isChecked = true;
					instance_.OpenSkyBook();
					break;
            }
        }
    }

    public GameObject ShowSkill() {
		// In a city, before guide flag 4 is set, shows a not-open prompt and returns null instead
		// of opening the skill window.
		if (World.IsCity () && !MainPlayer.Instance.IsGuideFlagSet (4)) {
						GameMessgeUI.ShowPrompt (ErrorCodes.GetText (ErrorCodes.SKILL_SYSTEM_NOT_OPEN));
						return null;
				}
		return SkillUI.OpenSkillMianFace ();
    }
    GameObject OpenTaskFace() {
        return TaskMianFaceUI.OpenTaskMianFace();
    }
    GameObject OpenSoulFace() {
        return SoulUI.OpenSoulUI();
    }
    GameObject OnSocial() {
        return InterActive.OpenInterActive();
    }
    GameObject ShowEquipEnchance() {
		return EquipEnchanceMainUI.OpenEquipEnchance ();
    }
    public GameObject ShowMPProperty() {
        return MainPlayerUI.OpenBagUI();
    }
	public GameObject ShowCamp(){
		return CampOperateUI.OpenUI ();
	}
    public void ShowGroup() {
		GroupView.OpenGroupWindow();
    }
    GameObject OpenSettingUI() {
        return SettingUI.OpenSettingUI();
    }
	
	void OpenPetUI() {
		GameMessgeUI.ShowPrompt("尚未满足系统开放条件，请继续努力！");
    }
	void OpenFemaleUI() {
		GameMessgeUI.ShowPrompt("尚未满足系统开放条件，请继续努力！");
    }
    public void OpenShopUI() {
        // Opens no window here; it only requests shop data through MianFaceUI.
        MianFaceUI.ReqShopData();
    }

    public void OnGroupRequestCountChanged(int count, string name) {
        // The badge always updates; a non-null name also posts a system chat line that starts with
        // that name.
        GroupRequestCount.setCount(count);
        if (name != null) {
            string strName = name + ErrorCodes.GetText(ErrorCodes.GROUP_REQUEST_IN_PROMPT);

            Chat.AddChatSystemMsg(strName);
        }
    }

	void OpenStar()
	{
        WindowControl.ShowWindowWithCheckCoExistDelay(GameUIDefine.ASTROLOGY_UI, true, true, true);
	}
	void OpenSkyBook()
	{
        WindowControl.ShowWindowWithCheckCoExistDelay(GameUIDefine.SKY_BOOK_UI, true, true, true);
	}
    #endregion
}
