/*
 * Runs the soul deploy screen. It has four deploy positions, each with a level label and a bound
 * soul icon. For the selected position it also shows spirit progress, upgrade cost, and the
 * current and next bonus. The instance registers itself as instance_ for SoulSelectItem. While
 * enabled, it listens for Charm and Gold changes and for deploy updates, and both lead into
 * UpdateDeploy. AddDeploy sends the upgrade request, and the result returns through those events.
 * oldstep and oldspiritValue hold the last shown values, with -1 meaning nothing shown yet.
 */
using UnityEngine;
public class SoulTacticalMain : MonoBehaviour
{
    public Transform spirit_bar;
    /// <summary>
    /// Full width of the spirit bar, captured in Awake. UpdateDeploy scales x as a fraction of it.
    /// </summary>
    public float barlength = 0f;

    public UILabel[] steps;
    public UILabel spirit_Rate;
    public UILabel needmoney;
    public UILabel currentdesc;
    public UILabel nextdesc;
    public GameObject spirit_parent;
    public GameObject maxstep_parent_;
    public GameObject CloseBtn;
    public static SoulTacticalMain instance_;
    public SoulDeploy currentSD_ = null;
    public Camera Camera_;
    /// <summary>
    /// -1 marks that no value has been shown yet for the selected deploy, which suppresses gain
    /// prompts in UpdateDeploy.
    /// </summary>
    private float oldspiritValue = -1;
    private float oldstep = -1;

    public GameObject SoulDeployParent;
    public UITexture[] icons;
    public Collider[] colliders;
    public GameObject UpBtn;
    public GameObject SoulDeploy_QLBtn;
    public GameObject OpenSoulDeployBtn;

    void Awake()
    {
        instance_ = this;
        barlength = spirit_bar.localScale.x;
    }
    void OnDestroy()
    {
        instance_ = null;
    }
    void OnActivateQL(bool isactive)
    {
        if (isactive)
        {
            // Resetting the markers before switching means the new deploy's values never trigger
            // gain prompts on first display.
            oldspiritValue = -1f;
            oldstep = -1f;
            // currentSD_ becomes null when this position has no deploy, and the detail labels then
            // keep their previous text.
            currentSD_ = MainPlayer.Instance.GetDeployByPos((int)PromptSoulDeploy.EnumPromptDeploy.Enum_QL);
            if (currentSD_ != null)
            {
                UpdateDeploy(currentSD_, currentSD_.pos);
            }
        }
    }
    void OnActivateBH(bool isactive)
    {
        if (isactive)
        {
            oldspiritValue = -1f;
            oldstep = -1f;
            currentSD_ = MainPlayer.Instance.GetDeployByPos((int)PromptSoulDeploy.EnumPromptDeploy.Enum_BH);
            if (currentSD_ != null)
            {
                UpdateDeploy(currentSD_, currentSD_.pos);
            }
        }
    }
    void OnActivateZQ(bool isactive)
    {
        if (isactive)
        {
            oldspiritValue = -1f;
            oldstep = -1f;
            currentSD_ = MainPlayer.Instance.GetDeployByPos((int)PromptSoulDeploy.EnumPromptDeploy.Enum_ZQ);
            if (currentSD_ != null)
            {
                UpdateDeploy(currentSD_, currentSD_.pos);
            }
        }
    }

    void OnActivateXW(bool isactive)
    {
        if (isactive)
        {
            oldspiritValue = -1f;
            oldstep = -1f;
            currentSD_ = MainPlayer.Instance.GetDeployByPos((int)PromptSoulDeploy.EnumPromptDeploy.Enum_XW);
            if (currentSD_ != null)
            {
                UpdateDeploy(currentSD_, currentSD_.pos);
            }
        }
    }
	
    void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
        if (currentSD_ == null) 
        {
            return;
        }
        // A Charm or Gold change refreshes the cost text and its color against the player's Money.
        UpdateDeploy(currentSD_, currentSD_.pos);
    }

    void OnEnable()
    {
        MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, (int)StateType.Charm, (int)StateType.Gold);
        MainPlayer.OnUpdateDeployEvent += UpdateDeploy;

        for (int i = 0; i < 4; i++ )
        {
            SoulDeploy m_deploy = MainPlayer.Instance.GetDeployByPos(i);
            UpdataDeployLevel(m_deploy, i);
            UpdataDeployIcon(m_deploy, i);
        }

        // QL is the deploy selected each time the panel is enabled.
        OnActivateQL(true);
        if (currentSD_ != null)
        {
            UpdateDeploy(currentSD_, currentSD_.pos);
        }

        if (NoviceGuideUI.IsDoNoviceGuideAction(14))
        {
            NoviceGuideUI.SetGuideUI_static(Camera_, SoulDeploy_QLBtn, "OpenSoulDeployGuide", gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击阵法", true, null);
        }
    }

    void OpenSoulDeployGuide()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(14))
        {
            NoviceGuideUI.SetGuideUI_static(Camera_, OpenSoulDeployBtn, "OpenSoulDeploy", gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击阵法,进入炼阵界面", true, null);
        }
    }

    void OnDisable()
    {
        MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, (int)StateType.Charm, (int)StateType.Gold);
        MainPlayer.OnUpdateDeployEvent -= UpdateDeploy;
        oldspiritValue = -1f;
        oldstep = -1f;
    }

    void AddDeploy()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(14))
        {
            NoviceGuideUI.SetGuideUI_static(Camera_, CloseBtn, "OnClick", CloseBtn, NoviceGuideUI.ArrowDir.RIGHT, false, "单击关闭", true, null);
        }

        if (currentSD_ == null)
        {
            return;
        }
        // Money is checked before max level, so a maxed deploy the player cannot afford reports
        // missing money.
        if (MainPlayer.Instance.Money < currentSD_.Prop.CostMoney)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MONEY, false, 0, 40, 1.5f);
            return;
        }
        if (MainPlayer.Instance.IsSoulDeployMaxLevel(currentSD_))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOULDERPLOY_MAXLEVEL, false, 0, 40, 1.5f);
            return;
        }
        MainPlayer.Instance.SendSpiritDeploy(currentSD_.pos);
    }
    void UpdateDeploy(SoulDeploy sd, int pos)
    {

        // All four level labels and icons refresh before the null check, so they update even when
        // sd is null or pos is 4 or more.
        for (int i = 0; i < 4; i++ )
        {
            SoulDeploy m_deploy = MainPlayer.Instance.GetDeployByPos(i);
            UpdataDeployLevel(m_deploy, i);
            UpdataDeployIcon(m_deploy, i);
        }

        if (sd == null || pos >= 4) return;

        // A prompt appears only when the level rose since the last display. The -1 marker skips
        // the first display.
        if (oldstep < sd.level && oldstep != -1)
        {
            GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.LEVEL_UP_OK)), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
        }
        oldstep = sd.level;
        needmoney.text = string.Format("{0}({1})", sd.Prop.CostMoney, MainPlayer.Instance.Money);
        needmoney.color = MainPlayer.Instance.Money >= sd.Prop.CostMoney ? Color.green : Color.red;

        if (oldspiritValue < sd.spirit_value && oldspiritValue != -1)
        {
            // The gain prompt shows the difference: going from 40 to 70 shows +30.
            GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_EXP) + "+{0}", sd.spirit_value - oldspiritValue), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
        }
        oldspiritValue = sd.spirit_value;
        spirit_Rate.text = string.Format("{0}/{1}", sd.spirit_value, sd.Prop.NextLevelSpirit);
        Vector3 euler = spirit_bar.localScale;
        float ratio = ((float)sd.spirit_value / (float)sd.Prop.NextLevelSpirit);
        // Spirit 30 of 120 gives 0.25 of barlength. Zero becomes 0.001, and the bar is hidden on
        // the next lines.
        euler.x = barlength * ratio;
        if (euler.x == 0) euler.x = 0.001f;
        spirit_bar.gameObject.SetActive(sd.spirit_value != 0);

        spirit_bar.localScale = euler;


        currentdesc.text = string.Format(ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_PROP), GetDeployStr(sd),sd.Prop.PropAddRate);

        // At max level, the spirit and max step groups are hidden and the next line shows the max
        // level text in red.
        spirit_parent.SetActive(!MainPlayer.Instance.IsSoulDeployMaxLevel(sd));
        maxstep_parent_.SetActive(!MainPlayer.Instance.IsSoulDeployMaxLevel(sd));
        if (MainPlayer.Instance.IsSoulDeployMaxLevel(sd))
        {
            nextdesc.text = ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_MAXLEVEL);
            nextdesc.color = Color.red;
        }
        else
        {
            nextdesc.color = UISpriteColor.Yellow;
            // Below max level, the next line uses the next level's PropAddRate in the same format
            // as the current line.
            nextdesc.text = string.Format(ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_PROP), GetDeployStr(sd), MainPlayer.Instance.GetNextSoulDeployReference(sd).PropAddRate);
        }
    }

    public string GetDeployStr(SoulDeploy sd) 
    {
        if (sd == null) 
        {
            return string.Empty;
        }

        if (sd.pos == (int)PromptSoulDeploy.EnumPromptDeploy.Enum_QL)
        {
            return ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_QL);
        }
        if (sd.pos == (int)PromptSoulDeploy.EnumPromptDeploy.Enum_BH)
        {
            return ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_BH);
        }
        if (sd.pos == (int)PromptSoulDeploy.EnumPromptDeploy.Enum_ZQ)
        {
            return ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_ZQ);
        }
        // Any position other than QL, BH and ZQ is named XW.
        return ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_XW);
    }

    /// <summary>
    /// 根据战魂获得所属阵法的名字
    /// </summary>
    /// <param name="soul"></param>
    /// <returns></returns>
    public static string GetDeployname(Soul soul) 
    {
        // Null souls and unbound souls (BindDeploy -1) get an empty string. Any other value that
        // matches none of QL, BH or ZQ falls through to the last key.
        if (soul == null || soul.BindDeploy == -1)
        {
            return string.Empty;
        }
        if (soul.BindDeploy == (int)PromptSoulDeploy.EnumPromptDeploy.Enum_QL)
        {
            return "T_qinglongzhen";
        }
        if (soul.BindDeploy == (int)PromptSoulDeploy.EnumPromptDeploy.Enum_BH)
        {
            return "T_baihuzhen";
        }
        if (soul.BindDeploy == (int)PromptSoulDeploy.EnumPromptDeploy.Enum_ZQ)
        {
            return "T_zhuquezhen";
        }
        return "T_xuanwuzhen";
    }

    void UpdataDeployLevel(SoulDeploy sd, int pos) 
    {
        if (pos >= 4)
        {
            return;
        }

        if (sd == null || sd.level <= 0)
        {
            // An unopened or level-zero deploy shows the opening level, read from
            // Global.deploy_property at row pos, column 1.
            steps[pos].text = string.Format(ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_OPENLEVEL), Global.deploy_property[pos, 1].OpenLevel);
            steps[pos].color = UIManager.color_9;
        }
        else
        {
            steps[pos].text = string.Format(ErrorCodes.GetText(ErrorCodes.SOULDEPLOY_STEP), XYIntegerToChinese.General.Execute( sd.level) ) ;
            steps[pos].color = UIManager.color_E;
        }
    }

    void UpdataDeployIcon(SoulDeploy sd, int pos) 
    {
        // The collider and icon start off, so a missing deploy stays unclickable and a deploy
        // without a bound soul or icon path shows no icon.
        colliders[pos].enabled = false;
        icons[pos].gameObject.SetActive(false);
        if (sd == null)
        {
            return;
        }
        colliders[pos].enabled = true;
        int slot = 0;
        Soul m_soul = MainPlayer.Instance.GetSoulBindDeploy(sd.pos, out slot);
        if (m_soul == null || string.IsNullOrEmpty( m_soul.Prop.IconPath ) )
        {
            return;
        }
        else
        {
            icons[pos].gameObject.SetActive(false);
            // The target UITexture is passed as the context and stays hidden until OnSoulheadLoad
            // receives the texture.
            XYSingleAssetLoader.AsyncLoad(m_soul.Prop.IconPath, OnSoulheadLoad, icons[pos], false);
        }
    }
    void OnSoulheadLoad(object context, Object res)
    {
        // A failed load or a null context leaves the icon hidden.
        if (res && context != null)
        {
            UITexture uiTexture = context as UITexture;
            uiTexture.gameObject.SetActive(true);
            uiTexture.mainTexture = res as Texture;
        }
    }
    void OpenSoulDeploy()
    {
        // Exactly one soul blocks the picker with a prompt, and any other count opens it.
        if (MainPlayer.Instance.GetSoulCount() == 1)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.ONLY_MAIN_SOUL, false, 0, 40, 1.5f);
            return;
        }
        if (SoulDeployParent)
        {
            SoulDeployParent.SetActive(true);
        }
    }
    public void CloseSoulDeploy()
    {
        if (SoulDeployParent)
        {
            SoulDeployParent.SetActive(false);
        }

        // During guide step 14, closing the picker moves the arrow on to the upgrade button.
        if (NoviceGuideUI.IsDoNoviceGuideAction(14))
        {
            NoviceGuideUI.SetGuideUI_static(Camera_, UpBtn, "AddDeploy", gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击炼阵", true, null);
        }
    }
}
