/*
 * Builds and drives the head UI for player roles: name, VIP icon, camp, group, title and health
 * bar, arranged in a grid. OpenPlayerUI clones the hidden prefab above the role and sends Init by
 * name. Init subscribes to Hp, MaxHp, title and VIP changes and to group events, then
 * RefreshHeadUI draws every part. Update shows Parent only for the main player, outside city maps,
 * or when the hide-all-players setting is off, and the handlers skip work while it is hidden.
 * Parts that change size set Grid_.repositionNow so the grid lays them out again.
 */
using UnityEngine;
using static XYCoroutineEngine;

public class HeadUI_Player : HeadUI
{
    public float bloodlength;

    public UIGrid Grid_;
    public UILabel RoleName_UI, RoleMesh_;
    public UISprite Blood_, Blood_bg;

    public UILabel CampLabel_UI, GroupLabel_UI;

    public UILabel TitleName_UI, TitleIcon;

    public UILabel Vip_UI;
    
    public GameObject Parent;
    
    public static void OpenPlayerUI(RoleObject ro)
    {
        if (!ro || ro.cr == null || !GameManager.isInGame) return;

        GameObject go = Instantiate(LoadPlayerUI()) as GameObject;
        if (!go) return;
        if (!go.activeInHierarchy) go.SetActive(true);
        go.name = ro.Name + "_HeadUI";
        go.transform.parent = ro.Transform;
        Vector3 pos = ro.Transform.position;
        pos.y += ro.BoxcolliderSize.y * ro.BaseRoleConfig.Scale.x;
        go.transform.position = pos;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one * 0.01375f;

        go.SendMessage("Init", ro, SendMessageOptions.DontRequireReceiver);
    }

    public static GameObject LoadPlayerUI()
    {
        GameObject go = UIManager.GetUIprefab("HeadUI_Player");
        go.SetActive(false);
        go.hideFlags = HideFlags.HideInHierarchy;
        return go;
    }

    private void Init(RoleObject ro)
    {
        // Repeat calls return early, so handlers are registered only once per component.
        if (isinit || !ro || ro.cr == null) return;

        ro.SetHeadUI(this);

        isinit = true;
        ro_ = ro;
        cr_ = ro.cr;
        // This property list must match the one passed to UnregBasePropertyHandler in Clear.
        cr_.RegBasePropertyHandler(BasePropertyChanged, BaseProperty.Hp, BaseProperty.MaxHp
                                                            , BaseProperty.title, BaseProperty.VipLevel
                                                            );
        cr_.OnEventGroup += UpdateGroup;
        RefreshHeadUI();
    }

    protected override void Update()
    {
        if (!isinit) return;

        if (!ro_ || cr_ == null)
        {
            Destroy(this);
            return;
        }

        // Visibility is decided before base.Update, so the fixed rotation is still applied while
        // Parent is hidden.
        Parent.SetActive(cr_.IsMainPlayer() || !World.IsCity() || !Setting.HideAllPlayer);

        base.Update();

        // While Parent is inactive, the mesh-label toggle below is skipped.
        if (!Parent.activeInHierarchy) return;

        RoleMesh_.enabled = !ro_ || (!ro_.IsLoadOver || ro_.optimized);
    }

    public override void Clear()
    {
        isinit = false;

        if (cr_ != null)
        {
            cr_.UnregBasePropertyHandler(BasePropertyChanged, BaseProperty.Hp, BaseProperty.MaxHp
                                                                        , BaseProperty.title, BaseProperty.VipLevel
                                                                        );
            cr_.OnEventGroup -= UpdateGroup;
        }

        ro_ = null;
        cr_ = null;
    }

    void OnDestroy()
    {
        Clear();
    }

    private void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
        // Property changes that arrive while Parent is hidden are not applied here.
        if (!Parent.activeInHierarchy) return;

        switch (stateType)
        {
            case (int)BaseProperty.Hp:
            case (int)BaseProperty.MaxHp:
                UpdateBlood(true);
                break;
            case (int)BaseProperty.title:
                UpdateTitle(true);
                break;
            case (int)BaseProperty.VipLevel:
                UpdateVip();
                break;
        }
    }

    public override void RefreshHeadUI()
    {
        base.gameObject.SetActive(true);
        UpdateBlood();
        UpdateName();
        UpdateVip();
        UpdateCamp();
        UpdateGroup();
        UpdateTitle();
        Grid_.repositionNow = true;
    }

    private void UpdateBlood(bool resetpos = false)
    {
        // The main player's bar is left untouched, neither shown nor hidden here.
        if (cr_.IsMainPlayer()) return;
        // A bar is shown for players on battle-field or offline-arena maps, or on border maps when
        // they are definite enemies.
        if (cr_.IsPlayer && (MiscDungeon.IsBattleField(World.currentMap.ID) || MiscDungeon.IsOfflineArena(World.currentMap.ID) ||
              (World.IsBorder() && MainPlayer.Instance.IsDefinitelyEnemy(cr_))))
        {
            Vector3 pos = Blood_.transform.localScale;
            // Width is bloodlength times the Hp fraction. For example, 80 with Hp 300 of 600 gives
            // 40. MaxHp 0, or a width of 0, falls back to 0.01.
            pos.x = cr_.MaxHp == 0 ? 0.01f : this.bloodlength * cr_.Hp / cr_.MaxHp;
            pos.x = pos.x == 0 ? 0.01f : pos.x;
            Blood_.transform.localScale = pos;
            if (Blood_.transform.parent) Blood_.transform.parent.gameObject.SetActive(true);
            Blood_.enabled = true;
            Blood_bg.enabled = true;
        }
        else
        {
            Blood_.enabled = false;
            Blood_bg.enabled = false;
            if (Blood_.transform.parent) Blood_.transform.parent.gameObject.SetActive(false);
        }

        // Only the property handler passes resetpos; RefreshHeadUI requests one reposition after
        // it has drawn all parts.
        if (resetpos) Grid_.repositionNow = true;
    }

    private void UpdateName()
    {
        RoleName_UI.text = cr_.Name;
		if (cr_.IsMainPlayer())
		{
			RoleName_UI.color = Color.white;
		}
		else if(MainPlayer.Instance.IsDefinitelyEnemy(cr_))
		{
			RoleName_UI.color = UIManager.color_Name;
		}
		else
		{
			RoleName_UI.color = ItemReference.GetColorByQuality(1);
		}
	}

    private void UpdateVip()
    {
        Vip_UI.text = GetVipIconStr(cr_);
        Vip_UI.enabled = !string.IsNullOrEmpty(Vip_UI.text);
        if (Vip_UI.enabled)
        {
            Vector3 pos = RoleName_UI.transform.localPosition;
            // Places the VIP icon left of the name by half the width of the name's parent bounds.
            // For example, a name at x 0 with bounds 80 wide puts the icon at x -40, with y fixed
            // at 3.
            pos.x -= NGUIMath.CalculateRelativeWidgetBounds(RoleName_UI.transform.parent).size.x / 2;
            pos.y = 3;
            Vip_UI.transform.localPosition = pos;
        }
    }

    public static string GetVipIconStr(ClientRole cr)
    {
        // A null role, or one that is not VIP, gets an empty string, and UpdateVip then disables
        // the icon.
        if (cr == null || !cr.IsVip()) return string.Empty;
        return GetVipIconStr(cr.vipLevel);
    }

    public static string GetVipIconStr(int vipLevel)
    {
        if (vipLevel <= 0) return string.Empty;
        // Levels 1 to 9 give a pvip name such as pvip3, and levels 10 and above give an mvip name
        // such as mvip12.
        if (vipLevel < 10) return string.Format("pvip{0}", vipLevel);
        return string.Format("mvip{0}", vipLevel);
    }

    private void UpdateCamp()
    {
        string Camp_text = string.Empty;
        // Camp text is shown only for players on border maps; otherwise the label and its parent
        // are hidden.
        if (cr_.IsPlayer && World.IsBorder())
        {
            Camp_text = CampType.GetSpecielCampColorName(cr_.Camp);
        }
        if (CampLabel_UI.transform.parent) CampLabel_UI.transform.parent.gameObject.SetActive(!string.IsNullOrEmpty(Camp_text));
        CampLabel_UI.text = Camp_text;
        CampLabel_UI.enabled = !string.IsNullOrEmpty(Camp_text);
    }

    private void UpdateGroup()
    {
        // Also runs as the group-event handler, and skips all work while Parent is hidden.
        if (!Parent.activeInHierarchy) return;

        string Group_text = string.Empty;
        if (!MiscDungeon.IsWarlords(World.currentMap.ID))
        {
            // A GroupSn of -1 leaves the text empty. Otherwise the text is the group name followed
            // by the member type in brackets. The member type is coloured by one NGUI colour tag
            // for plain members and another for other ranks, and [-] closes the tag.
            if (cr_.GroupSn != -1)
            {
                Group_text = string.Format("{0}{1}【{2}】[-]", cr_.GroupName, cr_.GroupType == (int)GroupConst.Member ? "[0ad2fd]" : "[d200ff]", GroupMemberType.ToString(cr_.GroupType));
                GroupLabel_UI.color = UIManager.color_Group;
            }
        }
        if (GroupLabel_UI.transform.parent) GroupLabel_UI.transform.parent.gameObject.SetActive(!string.IsNullOrEmpty(Group_text));
        GroupLabel_UI.text = Group_text;
        GroupLabel_UI.enabled = !string.IsNullOrEmpty(Group_text);
        Grid_.repositionNow = true;
    }

    private void UpdateTitle(bool resetpos = false)
    {
        string title_text = string.Empty;
        string titleicon = string.Empty;
        if (MiscDungeon.IsWarlords(World.currentMap.ID))
        {
            if (cr_.IsPlayer)
            {
                // On warlords maps the title is the ErrorCodes text at WARLORD_DONGZHUO offset by
                // the player's TempCamp, and no icon is set.
                title_text = ErrorCodes.GetText(ErrorCodes.WARLORD_DONGZHUO + cr_.TempCamp);
            }
        }
        else
        {
            if (cr_.IsPlayer)
            {
                TitleReference tempTitleRef = Global.title_mgr.GetReference(cr_.title);
                if (tempTitleRef != null)
                {
                    title_text = tempTitleRef.Name;
                    TitleName_UI.color = TitleReference.GetColorByQuality(tempTitleRef.Quality);
                    // Titles of green quality get one icon string and higher qualities get
                    // another; lower qualities get no icon.
                    if (tempTitleRef.Quality >= (int)ETitleQuality.GreenTitle)
                    {
                        if (tempTitleRef.Quality == (int)ETitleQuality.GreenTitle)
                        {
                            titleicon = "LZ         RZ";
                        }
                        else
                        {
                            titleicon = "LH         RH";
                        }
                    }
                }
            }
        }
        TitleName_UI.text = title_text;
        TitleName_UI.enabled = !string.IsNullOrEmpty(title_text);

        TitleIcon.text = titleicon;
        TitleIcon.enabled = !string.IsNullOrEmpty(titleicon);
        // The title row stays visible when either the title name or the icon has text.
        if (TitleName_UI.transform.parent) TitleName_UI.transform.parent.gameObject.SetActive(TitleIcon.enabled || TitleName_UI.enabled);

        if (resetpos) Grid_.repositionNow = true;
    }
}
