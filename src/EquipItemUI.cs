/*
 * Displays one equipment slot of the main player, chosen by ik3 as an index into
 * MainPlayer.Instance.Equip. Start draws the slot and subscribes to the static equip-change event,
 * and OnDestroy removes that handler; changes for other indices are ignored. A click opens an
 * equip tip at this slot's screen position and keeps it in CurTip_, so a later click or double
 * click can close it. A double click unequips the slot.
 */
using UnityEngine;
using System;
//控制table里的每一个小模块的行为

public class EquipItemUI : MonoBehaviour
{
    public int ik3;
    /// <summary>
    /// Null while the slot is empty; OnClick and Select then do nothing.
    /// </summary>
    private ClientItem item;//每个table对应的item的引用
    public Camera uiCamera;
    public UISprite Icon;//图片
    public UISprite FrameIcon;//边框
    public UISprite BKIcon;//背景1
    public UISprite SelectedIcon;//当前是否点击到了
    public Action<int> OnEquipClick;

    public UISprite bindIcon;
    public RoleModel rolemodel;

    TipControl CurTip_;
    // Use this for initialization
    void Start()
    {
        InitEquipInfo();
        // The event is static, so OnDestroy must unsubscribe or the handler would outlive this
        // component.
        MainPlayer.EquipPropertyChanged += OnEquipChanged;
        return;
    }

    void OnDestroy()
    {
        MainPlayer.EquipPropertyChanged -= OnEquipChanged;
    }

    void OnDoubleClick()
    {
        int errcode = MainPlayer.Instance.UnEquip((short)ik3);
        // UnEquip's code is shown as a prompt only when the slot is still occupied afterwards, so
        // a successful unequip shows no prompt.
        if (!MainPlayer.Instance.IsIKEquipEmpty((short)ik3))
        {
            GameMessgeUI.ShowPrompt(errcode);
        }
        if (CurTip_)
            CurTip_.BreakOffTipShow();
    }

    void OnClick()
    {
        if (item == null)
            return;

        if (CurTip_)
            CurTip_.BreakOffTipShow();

        GameObject tipGo = MianFaceUI.ShowEquipTip();

        EquipTipUI equipTipUI = tipGo.GetComponent<EquipTipUI>();
            equipTipUI.UpdateEquipInfo(item, item.reference.IK3, "UseInEquip");
        
        TipControl tipControl = tipGo.GetComponent<TipControl>();
        // The tip is anchored at this slot's screen point, converted through uiCamera.
        tipControl.SetTipPos(uiCamera.WorldToScreenPoint(this.transform.position));
        CurTip_ = tipControl;

        // Listeners receive the slot index, not the item.
        if (OnEquipClick != null)
        {
            OnEquipClick(ik3);
        }

    }

    /// <summary>
    /// Resets to the empty look: only the background shows, and the quality effect drops to 0.
    /// </summary>
    void Clear()
    {
        item = null;
        if (Icon.enabled)
            Icon.enabled = false;
        if (FrameIcon.enabled)
            FrameIcon.enabled = false;
        if (!BKIcon.enabled)
            BKIcon.enabled = true;
        if (SelectedIcon.enabled)
            SelectedIcon.enabled = false;
        if (bindIcon)
            bindIcon.gameObject.SetActive(false);

        QualityIconEffect bgEffect = GetComponent<QualityIconEffect>();
        bgEffect.SetQuality(0);
    }

    void InitEquipInfo()
    {
        if (MainPlayer.Instance.Equip == null || MainPlayer.Instance.Equip[ik3] == null)
        {
            Clear();
        }
        else
        {
            item = MainPlayer.Instance.Equip[ik3];
            if (!Icon.enabled)
                Icon.enabled = true;
            if (!FrameIcon.enabled)
                FrameIcon.enabled = true;
            if (BKIcon.enabled)
                BKIcon.enabled = false;
            if (SelectedIcon.enabled)
                SelectedIcon.enabled = false;
            Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
            Icon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
            int itemQuality = item.quality;
            // Negative quality is clamped to 0 before the colour lookup and the effect use it.
            if (itemQuality < 0)
                itemQuality = 0;

            FrameIcon.color = ItemReference.GetColorByQuality(itemQuality);
            SelectedIcon.color = ItemReference.GetColorByQuality(itemQuality);
            if (null != bindIcon)
            {
                LOG.Trace("Equip bind={0},ik={1}", item.IsBinded(), ik3);
                bindIcon.gameObject.SetActive(false);
            }
            QualityIconEffect bgEffect = GetComponent<QualityIconEffect>();
            bgEffect.SetQuality(itemQuality);
            
        }
    }


    void OnEquipChanged(int index, ClientItem equip)
    {
        // Only the change for this slot's index redraws it; the role model, if set, is updated
        // first.
        if (index == ik3)
        {
            if(rolemodel)
                rolemodel.UpdateEquip(ik3, equip);
            InitEquipInfo();
        }
    }

    public void Select()
    {
        // The highlight is shown only for an occupied slot.
        if (!SelectedIcon.enabled)
        {
            if (item != null)
            {
                SelectedIcon.enabled = true;
            }
        }
    }

    public void UnSelect()
    {
        if (SelectedIcon.enabled)
        {
            SelectedIcon.enabled = false;
        }
    }

}
