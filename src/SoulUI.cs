/*
 * Runs a four-tab soul window: main soul, upgrade, a catalogue of obtainable souls, and
 * deployment. The static field sm records the shown tab. OnEnable subscribes to MainPlayer events
 * and calls ShowWindow to pick a tab, and OnDisable unsubscribes and calls Clear. Each tab handler
 * switches the four panel objects and the checkboxes together, and most then refresh that tab's
 * labels from MainPlayer data. The upgrade and catalogue tabs share one model object ro_ and one
 * quality effect, which are rebuilt only when the appearance, parent or quality changes. Upgrade,
 * seal, main-soul and obtain requests go to MainPlayer send methods, and OnSoulChanged triggers a
 * full refresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoulUI : SoulBaseUI
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy. OpenSoulUI reads it to hand back the window object,
    /// so it is null before the window's first Awake.
    /// </summary>
    public static SoulUI instance_ = null;
    /// <summary>
    /// Rewritten every frame by Update while the main tab is shown. It is blank when the cooldown
    /// reaches zero.
    /// </summary>
    public UILabel soulfacemainsoulCD;
    #region 战魂升级
    public UILabel soulUpfaceFightvalue; //战魂升级界面的战力
    public UILabel soulUpfacesoulname;
    public UILabel soulUpfacePropertylevel;
    public UILabel soulUpfacehp;
    /// <summary>
    /// Each "Next" label shows only the gain to the next level. UpdateSoulUPFaceDate hides the
    /// label's parent row when the current value of that stat is zero.
    /// </summary>
    public UILabel soulUpfacehpnNext;
    public UILabel soulUpfaceatt;
    public UILabel soulUpfaceattNext;
    public UILabel soulUpfacedef;
    public UILabel soulUpfacedefNext;
    public UILabel soulUpfacehit;
    public UILabel soulUpfacehitNext;
    public UILabel soulUpfaceavo;
    public UILabel soulUpfaceavoNext;
    public UILabel soulUpfaceavocri;
    public UILabel soulUpfaceavocriNext;
    public UILabel soulUpfacecri;
    public UILabel soulUpfacecriNext;
    public UILabel soulUpfacecd;  //出手间隔
    public UILabel soulUpfacecdNext;  //出手间隔
    public UILabel soulUpfacewindatt;	
    public UILabel soulUpfacewindattNext;	
    public UILabel soulUpfacewinddef;	
    public UILabel soulUpfacewinddefNext;	
    public UILabel soulUpfacefireatt;	
    public UILabel soulUpfacefireattNext;	
    public UILabel soulUpfacefiredef;	
    public UILabel soulUpfacefiredefNext;	
    public UILabel soulUpfacethunderatt;	
    public UILabel soulUpfacethunderattNext;	
    public UILabel soulUpfacethunderdef;
    public UILabel soulUpfacethunderdefNext;
    public UILabel soulUpfaceneedMaterial; //所需晶石
    /// <summary>
    /// Parent for ro_ on the upgrade tab. The same object receives the drag and press events wired
    /// in Awake.
    /// </summary>
    public Transform soulUpfacemodel;
    /// <summary>
    /// Seal confirmation dialog. DeleteSoulBtnPress opens it; closeModaldialog hides it, and
    /// DeleteSoul and UpdateAllSoulFaceDates both call closeModaldialog.
    /// </summary>
    public UnityEngine.GameObject Modaldialog;

    public UILabel deletename_;

    /// <summary>
    /// The single soul model shared by the upgrade and catalogue tabs. CreateSoulRoleboject
    /// replaces it, and DisposeRo releases it on Clear and OnDestroy.
    /// </summary>
    private RoleObject ro_;

    /// <summary>
    /// Its name holds the quality number as a string. CreateSoulRoleboject compares that name to
    /// decide whether a different effect must be loaded.
    /// </summary>
    private UnityEngine.GameObject colorEffect;

    /// <summary>
    /// Template label for the seal dialog. Awake makes it the first entry of ModaldialogLabels, and
    /// DeleteSoulBtnPress appends clones when a list needs more rows.
    /// </summary>
    public UILabel ModaldialogLabelItem;
    public UIGrid Modaldialoggrid;
    public UIDraggablePanel Modaldialogcontent_;

    public UnityEngine.GameObject SoulDesc;

    public UIImageButton fightBtn;
    public UIGrid SoulUpfacegrid;
    public UICamera GuiCamera;

    public UnityEngine.GameObject closeBtn;
    public UnityEngine.GameObject UpBtn;
    public UnityEngine.GameObject MaxLevelNotice;
    public UILabel Previewsoulname;
    public UILabel hp;
    public UILabel att;
    public UILabel def;
    public UILabel hit;
    public UILabel avoid;
    public UILabel avoidcri;
    public UILabel cri;
    public UILabel needsoulitem;
    public UISprite needsoulitemicon;
    public UISprite iconquality;
    public UnityEngine.GameObject ObtainNeedObj;
    public UnityEngine.GameObject GetSoulBtn;
    public PlayerQuestItemUI soulItem;
    public Transform PreviewParent_;
    public UnityEngine.GameObject Soulface;
    public UnityEngine.GameObject SoulUpFace;
    public UnityEngine.GameObject SouPreviewFace;
    public UnityEngine.GameObject SoulDeployFace;
    public UnityEngine.GameObject HaveSoul;
    public UIGrid soulItem_grid;
    public UIDraggablePanel soulItem_dragpanel;
    /// <summary>
    /// Starts with the template soulItem, added in Awake. InitSoulPreview only ever appends to it
    /// and hides spare widgets through active_, so the list never shrinks.
    /// </summary>
    private List<PlayerQuestItemUI> soulItems = new List<PlayerQuestItemUI>();
    /// <summary>
    /// Filled by InitSoulPreview. Position i here matches catalogue widget i, and that index is
    /// what reaches UpdateSoulPreviewItem.
    /// </summary>
    private List<SoulReference> soulrefs = new List<SoulReference>();
    /// <summary>
    /// Set by UpdateSoulPreviewItem. UpdateSoulPreviewNeedItem, ObtainSoul and OpenTip read it, and
    /// each does nothing while it is null.
    /// </summary>
    private SoulReference CurrentPreviewsoul = null;
    /// <summary>
    /// Cached by UpdateSoulPreviewNeedItem. ObtainSoul trusts this flag instead of recounting the
    /// bag, so it is only as current as the last refresh.
    /// </summary>
    private bool HaveNeedSoulitem = false;
    public UILabel itemname;
    public UISprite[] PreviewSoulstars;
    public UISprite SoulLuckyTf;
    /// <summary>
    /// Bar width for a lucky value of 2000. Smaller values scale linearly, as traced in
    /// UpdateSoulUPFaceDate.
    /// </summary>
    public float LuckyLength;
    public UILabel SoulLuckyValue;
    public UILabel succeedRate;
    #endregion
    /// <summary>
    /// Checkbox index i stands for the SoulMenu value i. ShowWindow checks box (int)sm, so the two
    /// orders must stay aligned.
    /// </summary>
    public UICheckbox[] mainmeun = new UICheckbox[4];
    /// <summary>
    /// Six slots, filled from a soul's skill list starting at its second entry. Slots left over are
    /// cleared.
    /// </summary>
    public IconItem[] soulUpfaceskills = new IconItem[6];
    public IconItem[] soulPreviewkills = new IconItem[6];
    /// <summary>
    /// The soul shown on the upgrade tab. Its value is passed as-is to SendUpgradeSoul and
    /// SendSealSoul, and OnSoulPropertyChange resets it to 0 whenever the soul count changes.
    /// </summary>
    private int CurrentSoulindex = 0;
    /// <summary>
    /// The soul count seen at the last refresh. OnSoulPropertyChange compares the current count
    /// against it to detect that a soul was added or removed.
    /// </summary>
    private int SoulCount;

    /// <summary>
    /// Static and public, so the value outlives a single window. Clear resets it to SOUL on every
    /// disable.
    /// </summary>
    public static SoulMenu sm = SoulMenu.SOUL;

    public UISprite SoulDeployType;

    /// <summary>
    /// Values 0 to 3 double as indices into mainmeun. Reordering them changes which checkbox each
    /// tab uses.
    /// </summary>
    public enum SoulMenu
    {
        SOUL,
        SOULUP,
        SoulPreview,
        SoulDeploy,
    }

    public UnityEngine.GameObject DeleteNotice_;

    /// <summary>
    /// Holds UILabel objects only. DeleteSoulBtnPress copies them into a UILabel array with
    /// ToArray(typeof(UILabel)).
    /// </summary>
    ArrayList ModaldialogLabels = new ArrayList();


    /// <summary>
    /// Sets instance_ before any other step, so OpenSoulUI can find the window as soon as it has
    /// woken. The cached soul count and the catalogue built here are the baseline that
    /// OnSoulPropertyChange compares against.
    /// </summary>
    void Awake()
    {
        instance_ = this;
        this.Init();
        // The upgrade tab's model takes the touches: a drag on it moves to the next soul.
        UIEventListener model = UIEventListener.Get(soulUpfacemodel.gameObject);
        model.onDrag = delegate(GameObject go, Vector2 delta) { OnDragUpdateNextSoul(delta); };
        model.onPress = delegate(GameObject go, bool down) { OnUpdateNextSoulPress(down); };
        // Both template widgets become entry 0 of their lists, so they are reused before any clone
        // is created.
        ModaldialogLabels.Add(ModaldialogLabelItem);
        this.soulItems.Add(this.soulItem);
        this.SoulCount = this.GetSoulCount();
        InitSoulPreview();
    }

    void OnDestroy()
    {
        DisposeRo();
        instance_ = null;
    }

    /// <summary>
    /// These subscriptions pair with the removals in OnDisable. ShowWindow runs last, after the
    /// handlers are attached.
    /// </summary>
    void OnEnable()
    {
        PushStrongerIcon.SetPushShortCutActive_static(PushStrongerIcon.UIPushType.Soul, false); //设置战魂按钮是否出现
        MainPlayer.OnRemoveItemAction += this.OnRemoveItem;
        MainPlayer.OnUpdateDeployEvent += UpdateSoulDeploy;
        MainPlayer.OnSoulChanged += this.OnSoulPropertyChange;
        ShowWindow();
    }

    void OnDisable()
    {
        MainPlayer.OnRemoveItemAction -= this.OnRemoveItem;
        MainPlayer.OnUpdateDeployEvent -= UpdateSoulDeploy;
        MainPlayer.OnSoulChanged -= this.OnSoulPropertyChange;
        // Clear resets sm to SOUL, so a reopened window starts on the main tab unless code sets sm
        // before opening it.
        this.Clear();
    }
    /// <summary>
    /// UpdateTabMenu runs first. With no main soul it moves to the deploy or catalogue tab and runs
    /// that tab's handler itself. After that, only the SOUL and SOULUP values call their handlers
    /// here.
    /// </summary>
    void ShowWindow()
    {

        UpdateTabMenu();
        UpdateDragSoulData(); //更新所有上阵战魂信息
        for (var i = 0; i < mainmeun.Length; i++)
        {
            // Example: sm is SOULUP (1), so only mainmeun[1] ends up checked.
            mainmeun[i].isChecked = i == (int)sm;
        }
        if ((int)sm == 0)
        {
            // Called with press false, so SoulClick proceeds only while no checkbox callback is in
            // progress (UICheckbox.current is null).
            SoulClick();
        }
        else if (sm == SoulMenu.SOULUP)
        {
            SoulUpClick();
        }
        this.soulItem_dragpanel.Reset();
        // Each guide step that is active points an arrow at a different tab and names the handler
        // to run.
        if (NoviceGuideUI.IsDoNoviceGuideAction(9))
        {
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera, mainmeun[2].gameObject, "SoulPreviewClick", this.gameObject, NoviceGuideUI.ArrowDir.UP, false, "单击兑换标签", true, null);
        }
        if (NoviceGuideUI.IsDoNoviceGuideAction(21))
        {
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera, mainmeun[1].gameObject, "SoulUpClick", this.gameObject, NoviceGuideUI.ArrowDir.UP, false, "单击培养标签", true, false);
        }
        if (NoviceGuideUI.IsDoNoviceGuideAction(14))
        {
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera, mainmeun[3].gameObject, "SoulDeployClick", this.gameObject, NoviceGuideUI.ArrowDir.UP, false, "单击阵法", true, false);
        }
    }

    /// <summary>
    /// Shows the window through WindowControl, then returns the window object if Awake has already
    /// set instance_, and null otherwise.
    /// </summary>
    public static UnityEngine.GameObject OpenSoulUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(WindowControl.WindowId.WID_SOULFORM, true, true, true);

        if (instance_ != null)
        {
            return instance_.gameObject;
        }

        return null;
    }

    public override int GetSoulCount()
    {
        return MainPlayer.Instance.GetSoulCount();
    }

    /// <summary>
    /// Closes the seal dialog before the base refresh, so the dialog is never left open over the
    /// refreshed view.
    /// </summary>
    protected override void UpdateAllSoulFaceDates()
    {
        closeModaldialog();
        base.UpdateAllSoulFaceDates();
    }
    /// <summary>
    /// Handler for OnUpdateDeployEvent. Both arguments are ignored: only the total fight value and
    /// the deploy tab's enabled state are refreshed.
    /// </summary>
    private void UpdateSoulDeploy(SoulDeploy sd, int pos)
    {
        this.UpdateMainSoulDate();
        mainmeun[3].enabled = FuncOpenDefine.IsOpen(FuncOpenDefine.FuncId.SoulDeploy);
    }
    /// <summary>
    /// Sums over all souls through MainPlayer. A total of 0 shows an empty label instead of "0".
    /// </summary>
    protected override void UpdateMainSoulDate()
    {
        int fight = MainPlayer.Instance.GetTotalSoulFightValue();
        soulfacemainsoulFight.text = (fight == 0 ? string.Empty : fight.ToString());
    }
    /// <summary>
    /// Works on the soul held by the selected drag item. The deploy sprite is hidden when
    /// GetDeployname returns an empty name. The fight button is disabled when the selected soul
    /// already is the main soul, and the base refresh runs only on the SOUL tab.
    /// </summary>
    public override void UpdateSoulFaceDate()
    {
        if (!Dragitem.Current) return;
        Soul s = Dragitem.Current.GetSoul();
        string sd = SoulTacticalMain.GetDeployname(s);
        this.SoulDeployType.spriteName = sd;
        this.SoulDeployType.gameObject.SetActive(string.IsNullOrEmpty(sd) ? false : true);
        if ((int)sm == 0 && s != null)
        {
            fightBtn.isEnabled = (s != GetMainSoul());
            base.UpdateSoulFaceDate();
        }
    }

    /// <summary>
    /// 更新战魂升级界面的信息
    /// </summary>
    void UpdateSoulUPFaceDate()
    {
        // Reads the soul at CurrentSoulindex. Nothing changes when the upgrade tab is not shown or
        // that slot is empty.
        Soul si = GetSoul(CurrentSoulindex);
        if (sm == SoulMenu.SOULUP && si != null)
        {
            SoulPropertyConfig sp = si.property;
            this.soulUpfacePropertylevel.text = si.Level.ToString();
            this.soulUpfacesoulname.text = si.Prop.Name;
            this.soulUpfacesoulname.color = ItemReference.GetColorByQuality(si.Prop.Quality);
            this.soulUpfacecd.text = sp.turn_time.ToString();
            this.soulUpfaceFightvalue.text = si.FightValue.ToString();

            this.soulUpfacehp.text = sp.max_hp.ToString();
            this.soulUpfaceatt.text = sp.normal_atk.ToString();
            this.soulUpfacedef.text = sp.normal_def.ToString();
            this.soulUpfacehit.text = sp.hit_value.ToString();
            this.soulUpfacecri.text = sp.crit_value.ToString();
            this.soulUpfaceavo.text = sp.dodge_value.ToString();
            this.soulUpfaceavocri.text = sp.critavoid_value.ToString();
            this.soulUpfacewindatt.text = sp.wind_atk.ToString();
            this.soulUpfacewinddef.text = sp.wind_def.ToString();
            this.soulUpfacefireatt.text = sp.fire_atk.ToString();
            this.soulUpfacefiredef.text = sp.fire_def.ToString();
            this.soulUpfacethunderatt.text = sp.thunder_atk.ToString();
            this.soulUpfacethunderdef.text = sp.thunder_def.ToString();

            SoulPropertyConfig np = si.next_property;
            // Example: current max_hp 100 and next 120 give "↑20". Equal values, or a lower next
            // value, give an empty label. The row is shown whenever the current value is above
            // zero, even with no gain.
            int addvalue = np.max_hp - sp.max_hp;
            this.soulUpfacehpnNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacehpnNext.transform.parent.gameObject.SetActive(sp.max_hp > 0);

            addvalue = np.normal_atk - sp.normal_atk;
            this.soulUpfaceattNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfaceattNext.transform.parent.gameObject.SetActive(sp.normal_atk > 0);

            // The attack interval is compared the same way as the other stats, so only a larger
            // next value gets an arrow.
            addvalue = np.turn_time - sp.turn_time;
            this.soulUpfacecdNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacecdNext.transform.parent.gameObject.SetActive(sp.turn_time > 0);

            addvalue = np.normal_def - sp.normal_def;
            this.soulUpfacedefNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacedefNext.transform.parent.gameObject.SetActive(sp.normal_def > 0);

            addvalue = np.hit_value - sp.hit_value;
            this.soulUpfacehitNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacehitNext.transform.parent.gameObject.SetActive(sp.hit_value > 0);

            addvalue = np.crit_value - sp.crit_value;
            this.soulUpfacecriNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacecriNext.transform.parent.gameObject.SetActive(sp.crit_value > 0);

            addvalue = np.dodge_value - sp.dodge_value;
            this.soulUpfaceavoNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfaceavoNext.transform.parent.gameObject.SetActive(sp.dodge_value > 0);

            addvalue = np.critavoid_value - sp.critavoid_value;
            this.soulUpfaceavocriNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfaceavocriNext.transform.parent.gameObject.SetActive(sp.critavoid_value > 0);

            addvalue = np.wind_atk - sp.wind_atk;
            this.soulUpfacewindattNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacewindattNext.transform.parent.gameObject.SetActive(sp.wind_atk > 0);

            addvalue = np.wind_def - sp.wind_def;
            this.soulUpfacewinddefNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacewinddefNext.transform.parent.gameObject.SetActive(sp.wind_def > 0);

            addvalue = np.fire_atk - sp.fire_atk;
            this.soulUpfacefireattNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacefireattNext.transform.parent.gameObject.SetActive(sp.fire_atk > 0);

            addvalue = np.fire_def - sp.fire_def;
            this.soulUpfacefiredefNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacefiredefNext.transform.parent.gameObject.SetActive(sp.fire_def > 0);

            addvalue = np.thunder_atk - sp.thunder_atk;
            this.soulUpfacethunderattNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacethunderattNext.transform.parent.gameObject.SetActive(sp.thunder_atk > 0);

            addvalue = np.thunder_def - sp.thunder_def;
            this.soulUpfacethunderdefNext.text = addvalue > 0 ? string.Format("↑{0}", addvalue) : string.Empty;
            this.soulUpfacethunderdefNext.transform.parent.gameObject.SetActive(sp.thunder_def > 0);

            // Repositions the grid after rows are hidden, so the remaining rows close up.
            this.SoulUpfacegrid.Reposition();

            // A null cost or a RefId of -1 is taken as the maximum level. The notice appears and
            // the material text is cleared, but the lucky bar and success rate keep their earlier
            // values.
            Soul.ItemCount cost = si.LevelUpCost();
            if (cost.Equals(null) || cost.RefId == -1)
            {
                MaxLevelNotice.SetActive(true);
                this.soulUpfaceneedMaterial.text = string.Empty;
            }
            else
            {
                MaxLevelNotice.SetActive(false);
                ItemReference item = Global.item_mgr.GetReference(cost.RefId);
                int havecount = MainPlayer.Instance.BagGetItemCountsByRef(cost.RefId);
                this.soulUpfaceneedMaterial.text = (item == null ? string.Empty : string.Format("{0}x{1}({2})", item.Name, cost.Count, havecount));
                // Green when the bag holds at least the required count, red otherwise. The text
                // shows the item name, the required count and the count held in brackets.
                this.soulUpfaceneedMaterial.color = havecount >= cost.Count ? Color.green : Color.red;

                Vector3 tfsacle = SoulLuckyTf.transform.localScale;
                // Example: levelUpLucky 500 with LuckyLength 280 gives a width of 500 / 2000 × 280
                // = 70. A value of 0 gives 0.01, and the bar is hidden on the next line.
                tfsacle.x = si.levelUpLucky != 0 ? ((float)si.levelUpLucky) / 2000f * LuckyLength : 0.01f;
                this.SoulLuckyTf.gameObject.SetActive(si.levelUpLucky != 0);
                // Widths of 14 or more use the sliced sprite type, and narrower bars use the
                // simple type.
                this.SoulLuckyTf.type = tfsacle.x >= 14f ? UISprite.Type.Sliced : UISprite.Type.Simple;
                SoulLuckyTf.transform.localScale = tfsacle;
                // Integer division by 100. Example: 550 shows "5/20" and 0 shows "0/20".
                this.SoulLuckyValue.text = string.Format("{0}/20", si.levelUpLucky == 0 ? 0 : si.levelUpLucky / 100);
                // The rate table is indexed by the current level and its entry is divided by 100
                // with integer division. Example: an entry of 7550 shows "75%". A level outside
                // the table's range would throw.
                this.succeedRate.text = string.Format("{0}%", Global.config.soullevelup_config.soul_levelup_baseper[si.Level] / 100);
            }
        }
    }

    /// <summary>
    /// Applies the soul's appearance and quality to the shared model, only while the upgrade tab is
    /// shown.
    /// </summary>
    private void UpdatesoulUpfacemodel()
    {
        Soul si = GetSoul(CurrentSoulindex);
        if (sm == SoulMenu.SOULUP && si != null)
        {
            CreateSoulRoleboject(si.Prop.ApprId, soulUpfacemodel, si.Prop.Quality);
        }
    }

    /// <summary>
    /// Keeps the existing model unless it is missing, lost its game object, has a different
    /// appearance or sits under another parent. Each call resets the model's rotation. The effect
    /// is reloaded only when it is missing, named for another quality, or under another parent.
    /// </summary>
    private void CreateSoulRoleboject(int ApprId, Transform parent, int quality)
    {
        if (!ro_ || ro_.RoleGameObject == null || ro_.cr.Apprid != ApprId || ro_.Transform.parent != parent)
        {
            if (ro_)
            {
                ro_.Dispose();
                ro_ = null;
            }
            //生成战魂的模型
            ClientRole r = new ClientRole(0);
            r.Apprid = ApprId;
            ro_ = RoleObject.CreateGameObject(r, -1, true);
            ro_.Setlayer(11);
            ro_.Transform.parent = parent;
            ro_.Transform.localScale = Vector3.one;
            ro_.Transform.localEulerAngles = Vector3.zero;
            ro_.Transform.localPosition = new Vector3(0, 0, 0);
        }
        ro_.Transform.localEulerAngles = Vector3.zero;

        // The load is asynchronous. The quality string travels as the context so OnEffectLoad can
        // name the effect after it, which the check above relies on.
        if (!colorEffect || colorEffect.name != quality.ToString() || colorEffect.transform.parent != parent)
        {
            XYSingleAssetLoader.AsyncLoad(GetSoulEffectByQuality(quality), OnEffectLoad, quality.ToString(), false);
        }
    }

    /// <summary>
    /// Qualities 1 to 5 each pick their own effect path. Any other value falls back to the quality
    /// 1 path.
    /// </summary>
    public static string GetSoulEffectByQuality(int quality)
    {
        string name = "res/effect/go_ui_eff_009_01.go";
        switch (quality)
        {
            case 1: name = "res/effect/go_ui_eff_009_01.go"; break;
            case 2: name = "res/effect/go_ui_eff_009_02.go"; break;
            case 3: name = "res/effect/go_ui_eff_009_03.go"; break;
            case 4: name = "res/effect/go_ui_eff_009_04.go"; break;
            case 5: name = "res/effect/go_ui_eff_009_05.go"; break;
        }
        return name;
    }

    /// <summary>
    /// The previous effect is destroyed before the new one is attached, so there is never more than
    /// one effect at a time. The effect is placed under ro_'s parent, so an effect that finishes
    /// loading after ro_ is gone is destroyed.
    /// </summary>
    void OnEffectLoad(object context, Object res)
    {
        if (colorEffect)
        {
            Destroy(colorEffect);
            colorEffect = null;
        }

        if (res)
        {
            if (!ro_)
            {
                Destroy(res);
                return;
            }
            colorEffect = res as GameObject;
            if (context != null)
                colorEffect.name = context as string;
            colorEffect.transform.parent = ro_.Transform.parent;
            colorEffect.transform.localPosition = new UnityEngine.Vector3(0, 0, -0.5f);
            colorEffect.transform.localRotation = UnityEngine.Quaternion.identity;
            colorEffect.transform.localScale = UnityEngine.Vector3.one * 0.5f;
            XYClientCommon.ChangeLayer(colorEffect, 11, true);
        }
    }

    /// <summary>
    /// Releases both the model and its effect. Clear and OnDestroy both call it.
    /// </summary>
    void DisposeRo()
    {
        if (ro_)
        {
            ro_.Dispose();
            ro_ = null;
        }
        if (colorEffect)
        {
            Destroy(colorEffect);
            colorEffect = null;
        }
    }

    /// <summary>
    /// Starts at the second skill entry, so entry 0 is never shown, and skips skills without an
    /// icon. Example: four entries where entry 2 has no icon fill slots 0 and 1 from entries 1 and
    /// 3, and slots 2 to 5 are cleared with an empty sprite and level -1.
    /// </summary>
    private void UpdateSoulUpFaceSkill()
    {
        Soul si = GetSoul(CurrentSoulindex);
        if (sm == SoulMenu.SOULUP && si != null)
        {
            SoulSkillConfig[] sd = si.Prop.Skill;
            int index = 0;
            for (var i = 1; i < sd.Length; i++)
            {
                SkillReference skill = Global.sr_mgr.GetReference(sd[i].skill_ref);
                if (string.IsNullOrEmpty(skill.IconFile)) continue;
                soulUpfaceskills[index].setSprite(skill.IconFile, skill, sd[i].level);
                index++;
            }
            for (var i = index; i < soulUpfaceskills.Length; i++)
            {
                soulUpfaceskills[i].setSprite(string.Empty, null, -1);
            }
        }
    }
    /// <summary>
    /// Set during a drag and read on release by OnUpdateNextSoulPress. The last drag event before
    /// release decides the direction.
    /// </summary>
    bool Isdragfront = false;
    bool Isdragback = false;
    /// <summary>
    /// Drags are ignored with one soul or none. A negative x delta selects the next soul in the
    /// front direction, and any other delta, including 0, selects the back direction.
    /// </summary>
    void OnDragUpdateNextSoul(Vector2 delta)
    {
        if (GetSoulCount() <= 1) return;

        this.Isdragfront = delta.x < 0.0f;
        this.Isdragback = !Isdragfront;
    }

    /// <summary>
    /// GetNextSoul is asked from the current index in the front direction, and the index is then
    /// re-read with GetSoulIndex. If no soul is returned, the tab stays unchanged.
    /// </summary>
    private void FrontSoulClick()
    {
        Soul s = MainPlayer.Instance.GetNextSoul(this.CurrentSoulindex, true);
        if (s != null)
        {
            this.CurrentSoulindex = MainPlayer.Instance.GetSoulIndex(s);
            this.UpdateSoulUPFaceDate();
            this.UpdatesoulUpfacemodel();
            UpdateSoulUpFaceSkill();
        }
    }

    private void BackSoulClick()
    {
        Soul s = MainPlayer.Instance.GetNextSoul(this.CurrentSoulindex, false);
        if (s != null)
        {
            this.CurrentSoulindex = MainPlayer.Instance.GetSoulIndex(s);
            this.UpdateSoulUPFaceDate();
            this.UpdatesoulUpfacemodel();
            UpdateSoulUpFaceSkill();
        }
    }

    /// <summary>
    /// Acts only on release. A press without a drag leaves both flags false and does nothing, and
    /// both flags are cleared afterwards so the next press starts fresh.
    /// </summary>
    void OnUpdateNextSoulPress(bool down)
    {
        if (down)
            return;
        if (Isdragfront)
        {

            FrontSoulClick();
        }
        else if (Isdragback)
        {
            BackSoulClick();
        }

        Isdragfront = false;
        Isdragback = false;
    }

    /// <summary>
    /// Opens the seal dialog for the upgrade tab's soul and lists what SealGet returns. Entries
    /// with a count of 0 are skipped, and entries sharing an item name are merged into one row.
    /// </summary>
    private void DeleteSoulBtnPress()
    {
        Soul s = GetSoul(this.CurrentSoulindex);
        if (s == null) return;

        Modaldialog.SetActive(true);
        deletename_.text = s.Prop.Name;
        deletename_.color = ItemReference.GetColorByQuality(s.Prop.Quality);
        List<Soul.ItemCount> itemlist = s.SealGet();
        var dic = new Dictionary<string, int>();
        var dicColor = new Dictionary<string, Color>();
        int existlist_num = 0;
        for (var i = 0; i < itemlist.Count; i++)
        {
            if (itemlist[i].Count == 0)
            {
                continue;
            }
            // After the loop this holds the merged total of the last non-zero entry. If every
            // count is 0 it stays 0 and the notice is hidden.
            existlist_num = itemlist[i].Count;
            var item = Global.item_mgr.GetReference(itemlist[i].RefId);
            string title = item.Name;
            if (!dic.ContainsKey(title))
            {
                dic[title] = existlist_num;
            }
            else
            {
                // Example: SealGet returns two stacks of the same item, 3 and 2. The second adds
                // the stored 3 and that row shows 5.
                existlist_num += dic[title];
                dic[title] = existlist_num;
            }

            dicColor[title] = ItemReference.GetColorByQuality(item.Quality);

        }
        DeleteNotice_.SetActive(existlist_num > 0);
        // Every pooled label is blanked first, so labels left from a longer earlier list show
        // nothing.
        UILabel[] labels = (UILabel[])this.ModaldialogLabels.ToArray(typeof(UILabel));
        for (var i = 0; i < labels.Length; i++)
        {
            labels[i].text = string.Empty;
        }
        int c = 0;
        foreach (var kvp in dic)
        {
            UILabel label = null;
            // Reuses pooled label c when one exists. Otherwise it clones the template under the
            // same parent and adds the clone to the pool for later dialogs.
            if (labels.Length >= c + 1)
            {
                label = labels[c];
            }
            else
            {
                UnityEngine.GameObject g = NGUITools.AddChild(ModaldialogLabelItem.transform.parent.gameObject, ModaldialogLabelItem.gameObject);
                label = g.GetComponent<UILabel>();
                label.transform.localScale = this.ModaldialogLabelItem.transform.localScale;
                ModaldialogLabels.Add(label);
            }
            label.color = dicColor[kvp.Key];
            // Inline color tags wrap the item name and the count, while the label's own color
            // comes from the item quality.
            label.text = string.Format("[{0}]{1} x [{2}]{3}", "ffcb68", kvp.Key, "ffffff", kvp.Value);
            c++;
        }
        Modaldialoggrid.Reposition();
        // The content drags only when there are more than four merged rows.
        Modaldialogcontent_.enabled = (dic.Count > 4);
    }

    /// <summary>
    /// Seals the soul at CurrentSoulindex, the one the dialog was opened for, then closes the
    /// dialog.
    /// </summary>
    void DeleteSoul()
    {
        MainPlayer.Instance.SendSealSoul(this.CurrentSoulindex);

        this.closeModaldialog();
    }

    void closeModaldialog()
    {
        Modaldialog.SetActive(false);
    }

    private void SetMainSoul()
    {
        //更改战魂顺序的时候会把当时操作时的还没更改次序信息的战魂跟新出来
        //引起了被拖拉选中的战魂的信息不是最新的.
        //这里这样处理是当拖拉组件有选中物体时完成设置主战魂.
        if (!Dragitem.Current) return;
        // Sends the index of the selected drag item, which SetMainSoul requires to exist.
        MainPlayer.Instance.SendRiseSoul(Dragitem.Current.Getindex());
        return;
    }

    /// <summary>
    /// The guide step is shown before any check, so it advances even when the upgrade is refused.
    /// OperateCD throttles repeated presses under the key "UpSoul". A maximum-level cost or too few
    /// items shows a prompt, and otherwise the upgrade request is sent.
    /// </summary>
    private void UpSoul()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(21))
        {
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera, closeBtn, "Close", this.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击关闭", true, null);

        }
        if (!OperateCD.IsOperate("UpSoul", 500f))
            return;
        Soul si = GetSoul(CurrentSoulindex);
        if (si == null) return;
        Soul.ItemCount cost = si.LevelUpCost();
        if (cost.Equals(null) || cost.RefId == -1)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_MAXIMUM);
            return;
        }
        if (MainPlayer.Instance.BagGetItemCountsByRef(cost.RefId) < cost.Count)
        {
            ItemReference item = Global.item_mgr.GetReference(cost.RefId);
            MainPlayer.Instance.PromptItemNotEnough(item);
            return;
        }
        MainPlayer.Instance.SendUpgradeSoul(this.CurrentSoulindex, 0);
    }

    /// <summary>
    /// Runs every frame while the main tab is shown. The remaining cooldown is cast to uint and
    /// divided by 1000; example: 65999 gives 65, and 999 gives 0, which blanks the label.
    /// </summary>
    void Update()
    {
        if (sm == SoulMenu.SOUL)
        {
            uint cd = (uint)MainPlayer.Instance.CDGetSoul().remain / 1000;
            this.soulfacemainsoulCD.text = cd == 0 ? string.Empty : string.Format(ErrorCodes.GetText(ErrorCodes.SOUL_CHANGE_BODY_CD), XYTime.GetCountDownMinuteStr(cd));
        }
    }

    /// <summary>
    /// Handler for OnSoulChanged; both arguments are ignored. If the count changed or is zero, the
    /// five drag models are cleared. A changed count also resets CurrentSoulindex to 0 and rebuilds
    /// the catalogue so ownership markers update. With zero souls it returns after clearing.
    /// </summary>
    void OnSoulPropertyChange(int index1, int index2)
    {
        UpdateTabMenu();
        if (NoviceGuideUI.IsDoNoviceGuideAction(9))
        {
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera, this.mainmeun[0].gameObject, "SoulClick", this.gameObject, NoviceGuideUI.ArrowDir.UP, false, "单击战魂标签", true, false);
        }
        int newSoulCount = this.GetSoulCount();
        bool isnewmodel = false;
        // Example: three souls before and four now. The models are cleared, the index returns to
        // 0, the catalogue is rebuilt, and the drag models are rebuilt further down.
        if (newSoulCount != this.SoulCount || newSoulCount == 0)
        {
            // There are always five drag model slots, matching the five soul slots checked
            // elsewhere.
            for (int i = 0; i < 5; i++)
            {
                Dragmodels[i].RemoveChild();
            }
            if (newSoulCount != this.SoulCount)
            {
                this.SoulCount = newSoulCount;
                CurrentSoulindex = 0;
                InitSoulPreview();
            }
            if (newSoulCount == 0) return;
            isnewmodel = true;
        }
        UpdateDragSoulData();
        if (isnewmodel) UpdateDragModels();
        UpdateMainSoulDate();
        UpdateSoulFaceDate();
        UpdateSoulUPFaceDate();
        UpdatesoulUpfacemodel();
        UpdateSoulUpFaceSkill();
    }
    /// <summary>
    /// Rebuilds the model in each of the five drag slots. It runs only after the soul count
    /// changes.
    /// </summary>
    void UpdateDragModels()
    {
        for (int i = 0; i < 5; i++)
        {
            Dragmodels[i].UpdateSoulRoleboject();
        }
    }
    /// <summary>
    /// The main and upgrade tabs need a main soul, and the upgrade tab also needs its function
    /// open. The deploy tab needs only its function open. With no main soul the window moves to the
    /// deploy tab when that is open, and to the catalogue otherwise.
    /// </summary>
    void UpdateTabMenu()
    {
        bool FuncOpen = FuncOpenDefine.IsOpen(FuncOpenDefine.FuncId.SoulDeploy);
        mainmeun[0].enabled = MainPlayer.Instance.MainSoul == null ? false : true;
        mainmeun[1].enabled = MainPlayer.Instance.MainSoul == null ? false : FuncOpenDefine.IsOpen(FuncOpenDefine.FuncId.SoulUp);
        mainmeun[3].enabled = FuncOpen;
        if (mainmeun[0].enabled == false)
        {
            if (FuncOpen)
            {
                sm = SoulMenu.SoulDeploy;
                for (int i = 0; i < mainmeun.Length; i++)
                {
                    mainmeun[i].isChecked = i == 3;
                }
                // Called with press false, so panels switch only when no checkbox callback is in
                // progress. sm and the checkboxes are already set either way.
                SoulDeployClick();
            }
            else
            {
                sm = SoulMenu.SoulPreview;
                for (int i = 0; i < mainmeun.Length; i++)
                {
                    mainmeun[i].isChecked = i == 2;
                }
                SoulPreviewClick();
            }
        }
    }
    /// <summary>
    /// The press flag is the state its tab's checkbox sends (UICheckbox.current is that checkbox): true only for
    /// clicks made by the player; a tab being unchecked does nothing. Calls from code fail without a prompt.
    /// </summary>
    private void SoulClick(bool press = false)
    {
        if (!press && UICheckbox.current != null)
            return;
        if (MainPlayer.Instance.MainSoul == null)
        {
            if (press)
                GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_NOTEXISTS);
            return;
        }
        sm = SoulMenu.SOUL;
        for (int i = 0; i < mainmeun.Length; i++)
        {
            mainmeun[i].isChecked = i == 0;
        }
        Soulface.SetActive(true);
        SoulUpFace.SetActive(false);
        SouPreviewFace.SetActive(false);
        SoulDeployFace.SetActive(false);
        // The base refresh fills the main tab, and then each of the five drag models replays its
        // animation.
        UpdateAllSoulFaceDates();
        for (var i = 0; i < 5; i++)
        {
            Dragmodels[i].UpdateAnimation();
        }
        if (NoviceGuideUI.IsDoNoviceGuideAction(9))
        {
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera, closeBtn, "Close", this.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击关闭", true, null);

        }
    }

    /// <summary>
    /// Requires a main soul and the SoulUp function. When the function is closed, a player's click
    /// gets a prompt naming the quest that opens it, or an empty name if there is none.
    /// </summary>
    private void SoulUpClick(bool press = false)
    {
        if (!press && UICheckbox.current != null)
            return;
        if (MainPlayer.Instance.MainSoul == null)
        {
            if (press)
                GameMessgeUI.ShowPrompt(ErrorCodes.SOUL_NOTEXISTS);
            return;
        }
        if (!FuncOpenDefine.IsOpen(FuncOpenDefine.FuncId.SoulUp))
        {
            if (press)
            {
                QuestReference q = FuncOpenDefine.GetOpenQuest(FuncOpenDefine.FuncId.SoulUp);
                GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.SOULUP_NOOPEN), q == null ? string.Empty : q.Name));
            }
            return;
        }
        sm = SoulMenu.SOULUP;
        for (int i = 0; i < mainmeun.Length; i++)
        {
            mainmeun[i].isChecked = i == 1;
        }
        // Starts the upgrade tab on the soul selected on the main tab. Without a selection it
        // keeps the last index.
        if (Dragitem.Current)
        {
            CurrentSoulindex = Dragitem.Current.Getindex();
        }
        Soulface.SetActive(false);
        SoulUpFace.SetActive(true);
        SouPreviewFace.SetActive(false);
        SoulDeployFace.SetActive(false);
        UpdateSoulUPFaceDate();
        UpdatesoulUpfacemodel();
        UpdateSoulUpFaceSkill();
        // Turning the animation component off and on, then stopping and cross-fading, plays the
        // stand1 clip again from the start.
        if (ro_ && ro_.Animation && ro_.Animation["stand1"])
        {
            ro_.Animation.enabled = false;
            ro_.Animation.enabled = true;
            ro_.Animation.Stop("stand1");
            ro_.Animation.CrossFade("stand1");
        }
        if (NoviceGuideUI.IsDoNoviceGuideAction(21))
        {
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera, UpBtn, "UpSoul", this.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击升级按钮,提升战魂等级", true, null);

        }
    }

    /// <summary>
    /// Requires only the SoulDeploy function. Unlike the other handlers it refreshes no data, only
    /// the panels and checkboxes.
    /// </summary>
    private void SoulDeployClick(bool press = false)
    {
        if (!press && UICheckbox.current != null)
            return;
        if (!FuncOpenDefine.IsOpen(FuncOpenDefine.FuncId.SoulDeploy))
        {
            if (press)
                GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.SOULDEPLOY_NOTEXISTS), 31));
            return;
        }
        sm = SoulMenu.SoulDeploy;
        for (int i = 0; i < mainmeun.Length; i++)
        {
            mainmeun[i].isChecked = i == 3;
        }

        Soulface.SetActive(false);
        SoulUpFace.SetActive(false);
        SouPreviewFace.SetActive(false);
        SoulDeployFace.SetActive(true);
    }

    /// <summary>
    /// Has no press flag or checkbox guard, so every call switches to the catalogue. It then resets
    /// the list to its first entry.
    /// </summary>
    private void SoulPreviewClick()
    {
        sm = SoulMenu.SoulPreview;
        for (int i = 0; i < mainmeun.Length; i++)
        {
            mainmeun[i].isChecked = i == 2;
        }
        Soulface.SetActive(false);
        SoulUpFace.SetActive(false);
        SouPreviewFace.SetActive(true);
        SoulDeployFace.SetActive(false);
        ReSetPreviewFace();
        if (ro_ && ro_.Animation && ro_.Animation["stand"])
        {
            ro_.Animation.Stop("stand");
            ro_.Animation.CrossFade("stand");
        }
        if (NoviceGuideUI.IsDoNoviceGuideAction(9))
        {
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera, GetSoulBtn, "ObtainSoul", this.gameObject, NoviceGuideUI.ArrowDir.DOWN, false, "单击兑换", true, null);

        }
    }
    /// <summary>
    /// Collects the non-null references from soul_mgr in its iteration order. Widgets are reused or
    /// cloned as needed. Each widget gets its index and the UpdateSoulPreviewItem name, marked
    /// InProgress if the soul is owned and Active otherwise. Widgets beyond the reference count are
    /// hidden.
    /// </summary>
    void InitSoulPreview()
    {
        this.soulrefs.Clear();
        Global.soul_mgr.ForEach((SoulReference sr) =>
        {
            if (sr != null) this.soulrefs.Add(sr);
        });
        for (int i = 0; i < this.soulItems.Count; i++)
        {
            this.soulItems[i].active_ = false;
        }
        for (var i = 0; i < this.soulrefs.Count; i++)
        {
            PlayerQuestItemUI pq = null;
            if (this.soulItems.Count >= (i + 1))
            {
                pq = this.soulItems[i];
            }
            else
            {
                UnityEngine.GameObject g = NGUITools.AddChild(this.soulItem.transform.parent.gameObject, this.soulItem.gameObject);
                pq = g.GetComponent<PlayerQuestItemUI>();
                pq.transform.localScale = this.soulItem.transform.localScale;
                this.soulItems.Add(pq);
            }
            pq.SetQuest(null, i, this.gameObject, "UpdateSoulPreviewItem", this.soulrefs[i].Name, (HavePreviewSoul(this.soulrefs[i].ID) ? PlayerQuestItemUI.ItemType.InProgress : PlayerQuestItemUI.ItemType.Active));
            pq.active_ = true;
        }

        for (int i = 0; i < this.soulItems.Count; i++)
        {
            soulItems[i].gameObject.SetActive(this.soulItems[i].active_);
        }
        this.soulItem_grid.Reposition(); //排序
        // Dragging is enabled only when the widget list holds more than seven entries.
        this.soulItem_dragpanel.enabled = this.soulItems.Count > 7;
    }

    /// <summary>
    /// Returns the scroll to its start, checks the first widget's checkbox, and activates only the
    /// first widget.
    /// </summary>
    void ReSetPreviewFace()
    {
        this.soulItem_dragpanel.Reset(); //重设成初始位置
        for (var i = 0; i < this.soulItems.Count; i++)
        {
            if (i == 0)
            {
                var box = this.soulItems[i].GetComponent<UICheckbox>();
                box.isChecked = true;
            }
            this.soulItems[i].OnActivate(i == 0);
        }
    }
    //判断战魂是否已经拥有了
    bool HavePreviewSoul(int refID)
    {
        // Checks soul slots 0 to 4 for a soul made from this reference.
        for (int i = 0; i < 5; i++)
        {
            Soul soul = MainPlayer.Instance.GetSoul(i);

            if (soul != null && soul.RefId == refID) return true;
        }
        return false;
    }

    /// <summary>
    /// Ignored unless the catalogue tab is shown. Shows the reference's max_property values. Stars
    /// below Star are colored and the rest gray; example: Star 3 with five sprites colors three and
    /// grays two. Skills fill the slots the same way as on the upgrade tab.
    /// </summary>
    void UpdateSoulPreviewItem(int index)
    {
        if (sm != SoulMenu.SoulPreview) return;
        this.CurrentPreviewsoul = this.soulrefs[index];
        CreateSoulRoleboject(soulrefs[index].ApprId, PreviewParent_, soulrefs[index].Quality);

        Previewsoulname.text = soulrefs[index].Name;
        this.Previewsoulname.color = ItemReference.GetColorByQuality(soulrefs[index].Quality);
        for (int i = 0; i < this.PreviewSoulstars.Length; i++)
        {
            this.PreviewSoulstars[i].color = (i < soulrefs[index].Star ? (Color)UIManager.color_1 : Color.gray);
        }
        hp.text = string.Format("{0}:[{1}]{2}", ErrorCodes.GetText(ErrorCodes.COMMON_LIFE), "ffe4c7", soulrefs[index].max_property.max_hp);
        att.text = string.Format("{0}:[{1}]{2}", ErrorCodes.GetText(ErrorCodes.COMMON_ATK), "ffe4c7", soulrefs[index].max_property.normal_atk);
        def.text = string.Format("{0}:[{1}]{2}", ErrorCodes.GetText(ErrorCodes.COMMON_DEF), "ffe4c7", soulrefs[index].max_property.normal_def);
        hit.text = string.Format("{0}:[{1}]{2}", ErrorCodes.GetText(ErrorCodes.COMMON_HIT), "ffe4c7", soulrefs[index].max_property.hit_value);
        avoid.text = string.Format("{0}:[{1}]{2}", ErrorCodes.GetText(ErrorCodes.COMMON_DODGE), "ffe4c7", soulrefs[index].max_property.dodge_value);
        avoidcri.text = string.Format("{0}:[{1}]{2}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRTMULTI), "ffe4c7", soulrefs[index].max_property.critavoid_value);
        cri.text = string.Format("{0}:[{1}]{2}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRT), "ffe4c7", soulrefs[index].max_property.crit_value);

        UpdateSoulPreviewNeedItem();
        SoulSkillConfig[] sd = soulrefs[index].Skill;
        int shownSkillCount = 0;
        for (var i = 1; i < sd.Length; i++)
        {
            SkillReference skill = Global.sr_mgr.GetReference(sd[i].skill_ref);
            if (string.IsNullOrEmpty(skill.IconFile)) continue;
            soulPreviewkills[shownSkillCount].setSprite(skill.IconFile, skill, sd[i].level);
            shownSkillCount++;
        }
        for (var i = shownSkillCount; i < soulPreviewkills.Length; i++)
        {
            soulPreviewkills[i].setSprite(string.Empty, null, -1);
        }
        this.HaveSoul.SetActive(HavePreviewSoul(soulrefs[index].ID));
    }
    /// <summary>
    /// A removed bag item can change the held count, so the requirement line is refreshed. It
    /// returns early when the catalogue is not shown.
    /// </summary>
    private void OnRemoveItem(ClientItem item, int count, int logtype)
    {
        this.UpdateSoulPreviewNeedItem();
    }
    /// <summary>
    /// 刷新获得战魂所需物品数据
    /// </summary>
    void UpdateSoulPreviewNeedItem()
    {
        // Only the first ObtainNeed entry is used. An item_ref of -1, or no entries, hides both
        // the requirement and the button. Example: need 10 and hold 4 shows "x10(4)" with the 4 in
        // the red tag and sets the flag false.
        if (CurrentPreviewsoul == null || sm != SoulMenu.SoulPreview)
            return;
        if (CurrentPreviewsoul.ObtainNeed != null && CurrentPreviewsoul.ObtainNeed.Length > 0)
        {
            SoulItemConfig sic = CurrentPreviewsoul.ObtainNeed[0];
            // On this path HaveNeedSoulitem keeps whatever value it had before.
            if (sic.Equals(null) || sic.item_ref == -1)
            {
                this.ObtainNeedObj.SetActive(false);
                this.GetSoulBtn.SetActive(false);
            }
            else
            {
                this.GetSoulBtn.SetActive(true);
                ItemReference item = Global.item_mgr.GetReference(sic.item_ref);
                int havecount = MainPlayer.Instance.BagGetItemCountsByRef(sic.item_ref);
                string countcolor = havecount >= sic.item_count ? "00ff00" : "ff0000";
                this.HaveNeedSoulitem = havecount >= sic.item_count;
                needsoulitem.text = item == null ? string.Empty : string.Format("x{0}([{1}]{2}[-])", sic.item_count, countcolor, havecount);
                this.ObtainNeedObj.SetActive(true);
                this.iconquality.color = ItemReference.GetColorByQuality(item.Quality);
                needsoulitemicon.spriteName = item.Icon;
                this.itemname.text = item.Name;
                this.itemname.color = ItemReference.GetColorByQuality(item.Quality);
            }
        }
        else
        {
            this.ObtainNeedObj.SetActive(false);
            this.GetSoulBtn.SetActive(false);
        }
    }

    void ObtainSoul() //往服务器发一条获得战魂的请求
    {
        // The checks run in order: a catalogue soul must be chosen, the cached item flag must be
        // true, and fewer than five souls must be owned. Only then is the request sent with the
        // reference ID.
        if (this.CurrentPreviewsoul == null) return;
        if (!this.HaveNeedSoulitem)
        {
            var item = Global.item_mgr.GetReference(this.CurrentPreviewsoul.ObtainNeed[0].item_ref);
            //缺少兑换物品
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.SOUL_MAT_NOT_ENOUGH), item.Name));
            return;
        }
        if (MainPlayer.Instance.GetSoulCount() >= 5)
        {
            //战魂数量超过上限
            GameMessgeUI.ShowPrompt(ErrorCodes.MAX_SOUL_COUNT_ERRO);
            return;
        }
        MainPlayer.Instance.ObtainSoul(this.CurrentPreviewsoul.ID);
    }

    /// <summary>
    /// Shows a tip for a single unit of the first required item, and only when the chosen soul has
    /// a requirement.
    /// </summary>
    void OpenTip()
    {
        if (this.CurrentPreviewsoul != null && this.CurrentPreviewsoul.ObtainNeed != null && this.CurrentPreviewsoul.ObtainNeed.Length > 0)
        {
            SoulItemConfig sic = this.CurrentPreviewsoul.ObtainNeed[0];
            if (!sic.Equals(null))
                ActivitySignUI.ShowItemTips(ClientItem.CreateProp(sic.item_ref, 1));
        }
    }

    /// <summary>
    /// Indices below 0 or above 5 return null without asking MainPlayer.
    /// </summary>
    public override Soul GetSoul(int i)
    {
        if (i < 0 || i > 5) return null;
        return MainPlayer.Instance.GetSoul(i);
    }

    protected override Soul GetMainSoul()
    {
        return MainPlayer.Instance.MainSoul;
    }

    /// <summary>
    /// Runs on OnDisable and on level load. It resets sm to SOUL, runs the base clear, and releases
    /// the model and effect.
    /// </summary>
    public override void Clear()
    {
        sm = SoulMenu.SOUL;
        base.Clear();
        DisposeRo();
    }

    /// <summary>
    /// Unity calls this after a scene loads. It clears the window the same way disabling does.
    /// </summary>
    void OnLevelWasLoaded()
    {
        this.Clear();
    }

    void OpenSoulDesc()
    {
        SoulDesc.SetActive(true);
    }

    void CloseSoulDesc()
    {
        SoulDesc.SetActive(false);
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    public override void Close()
    {
        // If any of the three guide steps is active, the guide action is reset to -1. Checking the
        // first tab follows, and deactivating the object triggers OnDisable and therefore Clear.
        if (NoviceGuideUI.IsDoNoviceGuideAction(9) || NoviceGuideUI.IsDoNoviceGuideAction(21) || NoviceGuideUI.IsDoNoviceGuideAction(14))



        {
            NoviceGuideUI.SetNoviceAction(-1);

        }
        for (int i = 0; i < mainmeun.Length; i++)
        {
            mainmeun[i].isChecked = i == 0;
        }
        gameObject.SetActive(false);
    }
}
