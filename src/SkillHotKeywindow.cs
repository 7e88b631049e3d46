/*
 * Runs the skill hotkey panel: a list of the player's Initiative skills and four shortcut slots,
 * changed by drag and drop. Awake stores the single instance, Init loads the player's skills and
 * shortcuts, and UpdateData fills the list rows and slot icons. Drops edit only the local
 * shortcut_ copy until OnSendOK writes each of the four slots to MainPlayer. Most static members
 * reach the window through Instance_ and do nothing, or return a default, when it is null. The
 * file also holds the skill reset dialog, which enables its OK button only when the configured
 * money and item are present.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// Pairs a skill refid with its level. Its index in SkillIndex_ is the list row it was drawn into.
/// </summary>
class ShortCutItem
{
    int refid_;
    public int refid
    {
        get { return refid_; }
        set { refid_ = value; }
    }

    int level_;
    public int level
    {
        get { return level_; }
        set { level_ = value; }
    }
}


public class SkillHotKeywindow : MonoBehaviour
{

    #region Propertity

    public GameObject skillList;

    public GameObject ctrlboard;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. The static members work through it.
    /// </summary>
    private static SkillHotKeywindow Instance_;

    /// <summary>
    /// List rows, where row i shows SkillIndex_[i]. Init hides all rows, and only rows that SetIcon
    /// fills are shown again.
    /// </summary>
    public HotkeyListItem[] hotKeyList_;

    /// <summary>
    /// Slot widgets: widget i displays shortcut_[i], though SetData matches widgets by their Pos
    /// field.
    /// </summary>
    public hotKeyItem[] hotkeyitem_;

    /// <summary>
    /// The listed Initiative skills in the order of the player's skill array. Drag indexes from the
    /// list resolve through it.
    /// </summary>
    List<ShortCutItem> SkillIndex_;

    ClientSkill[] skill_;

    /// <summary>
    /// Local slot data that drops change. SetData and ClearHotkey mark an empty slot with refid -1.
    /// </summary>
    ShortCut[] shortcut_;

    private bool isSendok_ = false;

    #endregion

    #region Method

    private UIAtlas atlas_;
    void Awake()
    {
        Instance_ = this;
        SkillIndex_ = new List<ShortCutItem>();
        // Init copies shortcut.Length entries into this array, so the player must report at most
        // four. OnEnable and OnSendOK always use exactly four.
        shortcut_ = new ShortCut[4];

        atlas_ = UIManager.GetUIAtlas("IconAtlas");

        // Init must come first, because UpdateData reads the skill_ and shortcut_ that Init fills.
        this.Init();
        this.UpdateData();
    }

    void OnDestroy()
    {
        Instance_ = null;
    }

    private void Init() 
    {
        this.skill_ = MainPlayer.Instance.GetSkillArray();
        foreach (HotkeyListItem item in hotKeyList_) {
            item.gameObject.SetActive(false);
        }
        ShortCut[] shortcut = MainPlayer.Instance.GetshortCuts();
        for (int i = 0; i < shortcut.Length; i++) {
            this.shortcut_[i].refid = shortcut[i].refid;
            // Pos records the slot index. GetShortCutByPos matches against it.
            this.shortcut_[i].Pos  = i;
        }
        for (int i = 0; i < this.hotkeyitem_.Length; i++) {
            this.hotkeyitem_[i].Icon.enabled = false;
        }
    }

    private void UpdateData()
    {
        // Rebuilt on every call, so row indexes restart at zero.
        SkillIndex_.Clear();

        foreach (ClientSkill item in this.skill_) {
            // A null entry ends the scan, and so does a skill without a reference; neither is just
            // skipped.
            if (item == null)
                break;
            if (item.IsNormalAttack)
                continue;

            SkillReference skillref = item.reference;
            if (skillref == null)
                break;

            // Only Initiative skills are listed. For example, [normal attack, Initiative A, other
            // B, Initiative C] gives row 0 = A and row 1 = C.
            if (skillref.TriggerType == (int)ESkillTriggerType.Initiative)
            {
                ShortCutItem shortitem = new ShortCutItem();
                shortitem.refid = item.refid;
                shortitem.level = item.level;
                // The count before Add is the row this item will occupy.
                SetIcon(shortitem, SkillIndex_.Count);
                SkillIndex_.Add(shortitem);
            }
        }

        for (int i = 0; i < shortcut_.Length; i++) {
            SetShortKey(shortcut_[i].refid, i);
        }
    }

    void OnEnable()
    {
        if (Instance_ != null) {
            // Each opening reloads the refids from the player, which discards unsent local edits.
            // The Pos values set in Init are kept.
            ShortCut[] shortcut = MainPlayer.Instance.GetshortCuts();
            for (int i = 0; i < 4; i++) {
                this.shortcut_[i].refid = shortcut[i].refid;
            }
            this.UpdateCtrlList();
            UpdateData();
        }
    }

    void OnDisable()
    {
        //如果离开技能界面时未点确定，从控制文件恢复热键数据
        if (Instance_ != null && !isSendok)
        {
            UpdateCtrlList();
            isSendok = false;
        }
    }

    /// <summary>
    /// Draws the slot icons from the player's stored shortcuts instead of from shortcut_, so the
    /// saved state is shown. shortcut_ itself is not changed.
    /// </summary>
    private void UpdateCtrlList()
    {
        ShortCut[] shortcut = MainPlayer.Instance.GetshortCuts();
        for (int i = 0; i < shortcut.Length; i++)
        {
            SetShortKey(shortcut[i].refid, i);
        }
    }

    /// <summary>
    /// Fills list row index from the player's skill with the given refid. If the player no longer
    /// has that skill, the row stays as it was. Icon_ and FixIcon get the same sprite from the
    /// shared icon atlas.
    /// </summary>
    private void SetIcon(ShortCutItem data, int index)
    {
        ClientSkill skill = MainPlayer.Instance.SkillGetByRefid(data.refid);
        if (skill == null)
            return;

        SkillReference skillref = skill.reference;

        hotKeyList_[index].gameObject.SetActive(true);
        hotKeyList_[index].Icon_.enabled = true;
        hotKeyList_[index].FixIcon.enabled = true;
        hotKeyList_[index].Icon_.atlas = atlas_;
        hotKeyList_[index].FixIcon.atlas = atlas_;
        string iconname = skillref.Icon;
        hotKeyList_[index].Icon_.spriteName = iconname;
        hotKeyList_[index].FixIcon.spriteName = iconname;
        hotKeyList_[index].levelLabel_.text = data.level.ToString();
    }

    /// <summary>
    /// If no skill matches refid, the slot icon is hidden. A skill without a reference leaves the
    /// icon untouched.
    /// </summary>
    private void SetShortKey(int refid, int pos)
    {
        ClientSkill skill = MainPlayer.Instance.SkillGetByRefid(refid, true);
        if (skill == null)
        {
            this.hotkeyitem_[pos].Icon.enabled = false;
            return;
        }
        SkillReference skillref = skill.reference;

        if (skillref != null)
        {
            this.hotkeyitem_[pos].Icon.enabled = true;
            this.hotkeyitem_[pos].Icon.spriteName = skillref.Icon;
        }
    }

    /// <summary>
    /// Swaps only refids and sprite names. Pos fields and the icons' enabled state stay with their
    /// slots; OnDrop then calls UpdateHotKey, which redraws every slot from the swapped refids.
    /// </summary>
    private void SwapShortKey(int pos1, int pos2)
    {
        int tmpRefid = shortcut_[pos1].refid;
        shortcut_[pos1].refid = shortcut_[pos2].refid;
        shortcut_[pos2].refid = tmpRefid;

        string tmp = hotkeyitem_[pos1].Icon.spriteName;
        hotkeyitem_[pos1].Icon.spriteName = hotkeyitem_[pos2].Icon.spriteName;
        hotkeyitem_[pos2].Icon.spriteName = tmp;
    }

    /// <summary>
    /// Writes the skill into slot pos, or -1 when skillref is null. It then changes the sprite of
    /// every widget whose Pos equals pos, matching by Pos rather than by array index. pos must lie
    /// within 0 to 3.
    /// </summary>
    public static void SetData(SkillReference skillref, int pos)
    {
        if (Instance_ == null) return;

        Instance_.shortcut_[pos].refid =  skillref == null ? -1 : skillref.ID;
            Instance_.shortcut_[pos].Pos = pos;

        for (int i = 0; i < Instance.hotkeyitem_.Length; i++)
        {
            if (Instance.hotkeyitem_[i].Pos == pos)
            {
                Instance.hotkeyitem_[i].Icon.spriteName = skillref == null ? string.Empty : skillref.Icon;
            }
        }
    }


    /// <summary>
    /// Shows or hides each slot icon depending on whether its refid is positive, so both 0 and -1
    /// hide it. Sprite names are left alone.
    /// </summary>
    public static void UpdateHotkeys()
    {
        if (Instance_ != null)
        {
            for (int i = 0; i < Instance_.hotkeyitem_.Length; ++i)
            {
                if (Instance_.shortcut_[i].refid <= 0)
                {
                    Instance_.hotkeyitem_[i].Icon.enabled = false;
                }
                else
                {
                    Instance_.hotkeyitem_[i].Icon.enabled = true;
                }
            }
        }
    }

    /// <summary>
    /// Empties only the first slot holding refid.
    /// </summary>
    public static void ClearHotkey(int refid)
    {
        if (Instance_ != null)
        {
            for (int i = 0; i < Instance_.shortcut_.Length; ++i)
            {
                if (Instance_.shortcut_[i].refid == refid)
                {
                    Instance_.shortcut_[i].refid = -1;
                    Instance_.hotkeyitem_[i].Icon.enabled = false;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Returns a default-constructed ShortCut when there is no window or when no slot's Pos
    /// matches.
    /// </summary>
    public static ShortCut GetShortCutByPos(int pos)
    {
        ShortCut t_shortCut = new ShortCut();
        if (Instance_ != null)
        {
            for (int i = 0; i < Instance_.shortcut_.Length; i++)
            {
                if (Instance_.shortcut_[i].Pos == pos)
                {
                    t_shortCut = Instance_.shortcut_[i];
                    break;
                }
            }
        }
        return t_shortCut;
    }

    /// <summary>
    /// Returns the window's own array, not a copy. It reads Instance_ without a check, so call it
    /// only while the window exists.
    /// </summary>
    public static ShortCut[] getShortCut()
    {
        return Instance_.shortcut_;
    }

    public static SkillHotKeywindow Instance
    {
        get { return Instance_; }
    }

    public static bool IsHotKeyWindowShow()
    {
        if (Instance_ != null && Instance_.gameObject.activeInHierarchy)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Like getShortCut, it needs a live instance.
    /// </summary>
    public static bool isSendok
    {
        get { return Instance_.isSendok_; }
        set { Instance_.isSendok_ = value; }
    }

    /// <summary>
    /// Maps a list row to its skill reference. No window, an index out of range, or a skill the
    /// player no longer has all give null.
    /// </summary>
    public static SkillReference getListSkillReference(int index)
    {
        if (Instance_ == null || index < 0 || index >= Instance_.SkillIndex_.Count)
            return null;

        ClientSkill skill = MainPlayer.Instance.SkillGetByRefid(Instance_.SkillIndex_[index].refid);
        if (skill != null)
            return skill.reference;

        return null;
    }

    public static SkillReference getShortSkillReference(int index)
    {
        if (Instance_ == null || index < 0 || index >= Instance_.shortcut_.Length)
            return null;

        ClientSkill skill = MainPlayer.Instance.SkillGetByRefid(Instance_.shortcut_[index].refid);
        if (skill != null)
            return skill.reference;
        return null;
    }

    public static void UpdateCtrlLists()
    {
        if (Instance_ != null)
            Instance_.UpdateCtrlList();
    }

    /// <summary>
    /// Calls ShortcutSet(slot, 0, refid) for all four slots, including empty ones.
    /// </summary>
    private void OnSendOK()
    {
        for (int i = 0; i < 4; i++)
        {
            MainPlayer.Instance.ShortcutSet(i, 0, shortcut_[i].refid);
        }
    }

    public static void UpdateHotKey()
    {
        if (Instance_ != null)
        {
            Instance_.UpdateData();
        }
    }

    public static void clearSkill()
    {
        if (Instance_ != null)
        {
            Instance_.Init();
        }
    }

    /// <summary>
    /// Handles three drop cases. A list row dropped onto a slot assigns the skill, a slot dropped
    /// onto a slot swaps the two, and a slot whose drop type is 0 clears that source slot.
    /// </summary>
    void OnDrop(NDragDropItemInfo info)
    {
        Debug.Log("DragItem type=" + info.drapItemType + ", index=" + info.drapItemIndex +
            " -> DropItem type=" + info.dropItemType + ", index=" + info.dropItemIndex);

        if (info.drapItemType == NDragDropItemType.SkillListItem && info.dropItemType == NDragDropItemType.HotkeyItem)
        {
            // Example: dragging row 1 onto slot 2 empties any slot already holding that skill,
            // writes the skill into slot 2, and then redraws everything.
            SkillReference skillref = getListSkillReference(info.drapItemIndex);
            if (skillref != null)
            {
                // 先清除快捷栏其它相同技能，再设置新的快捷栏
                SkillHotKeywindow.ClearHotkey(skillref.ID);
                SkillHotKeywindow.SetData(skillref, info.dropItemIndex);

                SkillHotKeywindow.UpdateHotKey();
            }
        }
        else if (info.drapItemType == NDragDropItemType.HotkeyItem && info.dropItemType == NDragDropItemType.HotkeyItem)
        {
            SwapShortKey(info.drapItemIndex, info.dropItemIndex);
            SkillHotKeywindow.UpdateHotKey();
        }
        else if (info.drapItemType == NDragDropItemType.HotkeyItem && info.dropItemType == 0)
        {
            SetData(null, info.drapItemIndex);
            SkillHotKeywindow.UpdateHotKey();
        }
    }

    #endregion
}

/// <summary>
/// Skill reset confirmation. When SkillPoint equals Level it shows the nothing-to-reset text in red
/// and disables OK; otherwise isCheckThingMoney decides whether OK is enabled.
/// </summary>
public class SkillRepointwindow : MonoBehaviour
{
    public UILabel textLabel_;
    public UILabel thingLabel_;
    public UILabel moneyLabel_;

    public UIImageButton button_Ok_;

    void OnEnable()
    {
        if (MainPlayer.Instance != null)
        {
            if (MainPlayer.Instance.SkillPoint != MainPlayer.Instance.Level)
            {
                isCheckThingMoney();
                textLabel_.color = Color.white;
                textLabel_.text = string.Format(ErrorCodes.GetText(ErrorCodes.SKILL_REPOINT_SKILL_WARNNING));
            }
            else
            {
                textLabel_.text = ErrorCodes.GetText(ErrorCodes.SKILL_REPOINT_NOTHING_SKILL);
                textLabel_.color = Color.red;
                button_Ok_.isEnabled = false;
            }
        }

    }
    /// <summary>
    /// Toggles the active state, which closes the dialog when it is open.
    /// </summary>
    void OnClose()
    {
        gameObject.SetActive(!gameObject.activeInHierarchy);

    }

    void OnCancelButton()
    {
        gameObject.SetActive(!gameObject.activeInHierarchy);
    }

    void OnOkButton()
    {
        MainPlayer.Instance.SkillRepoint();
        this.OnClose();
    }

    /// <summary>
    /// Reads the cost from the first misc_conf entry: p3 is money, p1 is the item id and p2 the
    /// item count. OK ends up enabled only if the money is enough and the bag holds the item. The
    /// bag check looks only for whether the item is there; p2 appears only in the label. Example:
    /// with p3 = 500 and 300 money, the label turns red and isok stays false.
    /// </summary>
    void isCheckThingMoney()
    {
        bool isok = false;
        int moneyvalue = 0;
        int thingid = 0;
        MiscReference misc_reference = Global.misc_mgr.GetMiscReference(MiscConfig.SKILL_REPOINT);
        if (misc_reference == null)
        {
            // With no config, the method returns before touching either label or the OK button.
            return;
        }
        
        moneyvalue = misc_reference.misc_conf[0].p3;
        if (moneyvalue > 0)
        {
            moneyLabel_.text = string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_MONEY) + ":{0}", moneyvalue);
        }
        if (MainPlayer.Instance.Money < moneyvalue)
        {
            moneyLabel_.color = Color.red;
        }
        else if (moneyvalue == 0)
        {
            isok = true;
        }
        else
        {
            moneyLabel_.color = Color.white;
            isok = true;
        }

        thingid = misc_reference.misc_conf[0].p1;
        // A missing item can clear isok but never sets it, so a shortage of money is never
        // overridden here.
        if (MainPlayer.Instance.BagGetByRefid(thingid) == null)
        {
            thingLabel_.color = Color.red;
            isok = false;
        }
        else
        {
            thingLabel_.color = Color.white;
        }
        thingLabel_.text = Global.item_mgr.GetReference(thingid).Name + "x" + misc_reference.misc_conf[0].p2;

        if (isok)
        {
            button_Ok_.isEnabled = true;
        }
        else
        {
            button_Ok_.isEnabled = false;
        }
    }
}
