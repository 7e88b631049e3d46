/*
 * Root of the skill window, with tabs for role skills and hotkeys plus a reset dialog. Awake
 * publishes instance_, which OpenTabs uses throughout. Update rewrites the skill point label only
 * when the value changes. Each enable clears the skill push marker and, after 0.2 seconds,
 * refreshes the role skill list and shows skill 1. Each disable hides the reset dialog and returns
 * to the role skill tab, so the next opening starts there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkillUI : MonoBehaviour
{

    #region Property

    public UILabel _label;

    public GameObject dialog;

    public static SkillUI instance_;
    public GameObject roleWind_;
    public GameObject hotkeyWind_;
    public GameObject repointWind_;

    public UICheckbox roleCheck_;
    public UICheckbox hotkeyCheck_;

    public UILabel roleLable_;
    public UILabel hotskillLable_;

    public UICamera GuiCamera;

    public enum TabType
    {
        RoleSkill,
        HotKey,
        RePoint
    }

    /// <summary>
    /// Starts at 0, so a player with 0 points never gets the label written by Update.
    /// </summary>
    private int skillPoint_ = 0;
    #endregion

    #region Method

    void Awake()
    {
        instance_ = this;
        // Takes the first UICamera found in this object or its children.
        this.GuiCamera = this.gameObject.GetComponentInChildren<UICamera>();
    }

    void OnBtnClose()
    {
        this.gameObject.SetActive(false);
    }

    void Update()
    {
        if (skillPoint_ != MainPlayer.Instance.SkillPoint)
        {
            skillPoint_ = MainPlayer.Instance.SkillPoint;
            _label.text = string.Format(ErrorCodes.GetText(ErrorCodes.SKILL_CURRENT_SKILL_POINT), skillPoint_);
        }
    }


    void OnShowRepoint()
    {
        if (!dialog.gameObject.activeInHierarchy)
        {
            dialog.gameObject.SetActive(true);
        }
    }

    void OnEnable()
    {
        PushStrongerIcon.SetPushShortCutActive_static(PushStrongerIcon.UIPushType.Skill, false);

        StartCoroutine(ShowWindow());
    }

    IEnumerator ShowWindow()
    {
        yield return new WaitForSeconds(0.2f);
        RoleSkillwindow.updatelist();
        RoleSkillwindow.ShowSkillInformation(1);
    }
    void OnDisable()
    {
        if (instance_ != null)
        {
            repointWind_.gameObject.SetActive(false);
            OpenTabs(TabType.RoleSkill);

            if (NoviceGuideUI.IsDoNoviceGuideAction(4))
                NoviceGuideUI.SetNoviceAction(-1);
        }
    }



    void OnDestroy()
    {
        instance_ = null;
    }


    /// <summary>
    /// Opens through WindowControl with the coexistence check and returns the window object.
    /// </summary>
    public static GameObject OpenSkillMianFace()
    {
        GameObject go = WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.SKILL);
        return go;
    }

    public void OnHotkeyWnd()
    {
        OpenTabs(TabType.HotKey);
    }

    public void OnRoleSkillWnd()
    {
        OpenTabs(TabType.RoleSkill);
    }

    /// <summary>
    /// optionCanBeNone is lifted while the tabs are unchecked, so the checkbox group may briefly
    /// have none checked, then set back to false. Every tab other than type is hidden and its label
    /// gets the unselected color. The chosen tab is then shown with the selected color. RePoint has
    /// no checkbox, so opening it leaves both checkboxes unchecked.
    /// </summary>
    private void OpenTabs(TabType type)
    {
        instance_.hotkeyCheck_.optionCanBeNone = true;
        instance_.roleCheck_.optionCanBeNone = true;

        if (type != TabType.RoleSkill)
        {
            instance_.roleWind_.SetActive(false);
            instance_.roleCheck_.isChecked = false;
            instance_.roleLable_.color = new Color(1.0f, 0.8509804f, 0.2627451f);
        }
        if (type != TabType.RePoint)
        {
            instance_.repointWind_.SetActive(false);
        }
        if (type != TabType.HotKey)
        {
            instance_.hotkeyWind_.SetActive(false);
            instance_.hotkeyCheck_.isChecked = false;
            instance_.hotskillLable_.color = new Color(1.0f, 0.8509804f, 0.2627451f);
        }

        switch (type)
        {
            case TabType.RoleSkill:
                instance_.roleWind_.SetActive(true);
                instance_.roleCheck_.isChecked = true;
                instance_.roleLable_.color = new Color(0.7764706f, 0.69411767f, 0.52156866f);
                break;
            case TabType.RePoint:
                instance_.repointWind_.SetActive(true);
                break;
            case TabType.HotKey:
                instance_.hotkeyWind_.SetActive(true);
                instance_.hotkeyCheck_.isChecked = true;
                instance_.hotskillLable_.color = new Color(0.7764706f, 0.69411767f, 0.52156866f);
                break;
        }

        instance_.hotkeyCheck_.optionCanBeNone = false;
        instance_.roleCheck_.optionCanBeNone = false;
    }

    #endregion
}
