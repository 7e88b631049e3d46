using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Title tab of the player panel (MainPlayerUI.TITLE_UI): a row for each title of the table (the role's own can be
/// chosen, the others are greyed), the chosen title's stats, and a button that wears the chosen title or, for the worn
/// one, takes it off. It redraws when a title is gained or lost and when the worn title changes.
/// </summary>
public class PlayerTitleUI : MonoBehaviour
{
    public PlayerTitleItem itemTemplate;    //隐藏的模板行，每个称谓克隆一行
    public UIGrid grid;
    public UILabel AttrLabel;               //选中称谓的属性
    public DisAbleButton EquipBtn;          //佩戴/卸下
    public UILabel EquipBtnLabel;
    TitleReference[] titles_;
    List<PlayerTitleItem> items_ = new List<PlayerTitleItem>();
    int chosen_;

    void Awake()
    {
        titles_ = Global.title_mgr.ToArray();
        for (int i = 0; i < titles_.Length; i++)
        {
            items_.Add(NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject).GetComponent<PlayerTitleItem>());
        }
        grid.repositionNow = true;
    }

    void OnEnable()
    {
        MainPlayer.OnTitleGotOrLoseEvent += OnTitleGotOrLose;
        MainPlayer.Instance.RegBasePropertyHandler(OnTitleChanged, BaseProperty.title);
        Refresh();
    }

    void OnDisable()
    {
        MainPlayer.OnTitleGotOrLoseEvent -= OnTitleGotOrLose;
        MainPlayer.Instance.UnregBasePropertyHandler(OnTitleChanged, BaseProperty.title);
    }

    void Refresh()
    {
        // The choice stays while the role owns it; otherwise the worn title is chosen.
        if (!MainPlayer.Instance.HasTitle(chosen_))
            chosen_ = MainPlayer.Instance.title;
        for (int i = 0; i < items_.Count; i++)
        {
            items_[i].setValues(titles_[i].ID, titles_[i].Name, MainPlayer.Instance.HasTitle(titles_[i].ID), titles_[i].ID == chosen_);
        }
        OnChoose(chosen_);
    }

    void OnTitleGotOrLose(bool isGot, int tid)
    {
        Refresh();
    }

    void OnTitleChanged(ClientRole cr, int stateType, object oldValue)
    {
        Refresh();
    }

    /// <summary>
    /// A row was chosen (PlayerTitleItem sends its id): its stats, one "name+value" a line, and the button's text.
    /// </summary>
    void OnChoose(int id)
    {
        chosen_ = id;
        List<string> lines = new List<string>();
        TitleReference tr = Global.title_mgr.GetReference(id);
        if (tr != null)
        {
            foreach (KeyValuePair<string, int> attr in tr.getAttr())
                lines.Add(string.Format("{0}+{1}", attr.Key, attr.Value));
        }
        AttrLabel.text = string.Join("\n", lines.ToArray());
        EquipBtn.SetEnabled(MainPlayer.Instance.HasTitle(id));
        EquipBtnLabel.text = ErrorCodes.GetText(id == MainPlayer.Instance.title ? ErrorCodes.EQUIP_TAKE_DOWN : ErrorCodes.EQUIP_TAKE_EQUIP);
    }

    void OnEquip()
    {
        if (chosen_ == MainPlayer.Instance.title)
            MainPlayer.Instance.UnEquipTitle();
        else
            MainPlayer.Instance.EquipTitle(chosen_);
    }
}
