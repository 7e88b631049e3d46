/*
 * Shows the equipment selected in the enchant main window for recasting, with its properties and
 * the item cost, and sends the recast request after confirmation. Each time the panel is enabled,
 * OnEnable asks EquipEnchanceMainUI for the selection. It then either fills the panel through
 * SetEquipInfo or shows a no-equipment hint and deactivates itself. SetEquipInfo stores the item,
 * type and index that OnRecast and DoRecastEquip use later, so the request always refers to the
 * last item shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
public class RecastEquipUI : MonoBehaviour {
    public UISprite EquipIcon;
    public UILabel  EquipName;
    public UILabel  EquipType;
    public UISprite IconFrame;
    public UILabel EnchanceLevel;
    public List<UILabel> PropertyTip;
    public List<UILabel> Property;
    public UILabel  NeedItem;
    public UILabel  NeedYin;
    /// <summary>
    /// Start point for the vertical property layout, read from the first tip label in Awake.
    /// </summary>
    private Vector3 propertyPos;
    public GameObject MainWnd;
    public UILabel NoEquipTip;
    public GameObject Content;
    private ClientItem cur_item = null;

    /// <summary>
    /// Type and index of the selected equipment as reported by the main window; both are sent
    /// unchanged with the recast request.
    /// </summary>
    private int   CurType_  = 0;
    private int   CurIndex_ = 0;
    void Awake()
    {
        propertyPos = PropertyTip[0].transform.localPosition;
    }
    void OnEnable()
    {
        EquipEnchanceMainUI main = MainWnd.GetComponent<EquipEnchanceMainUI>();
        int type, index;
        ClientItem item;
        bool select = main.GetEquipSelect(out item, out type, out index);
        // With nothing selected the panel disables itself and stays hidden until it is enabled
        // again.
        if(!select)
        {
            if(NoEquipTip.gameObject.activeInHierarchy == false)
                NoEquipTip.gameObject.SetActive(true);
            if (base.gameObject.activeInHierarchy == true)
                base.gameObject.SetActive(false);

            return;
        }
        else
        {
            if(NoEquipTip.gameObject.activeInHierarchy == true)
                NoEquipTip.gameObject.SetActive(false);
            if(base.gameObject.activeInHierarchy == false)
                base.gameObject.SetActive(true);
            SetEquipInfo(item, type,index);
        }
        
    }
    public void SetEquipInfo(ClientItem item, int type,int index)
    {
        cur_item = item;
        CurType_ = type;
        CurIndex_ = index;
        EquipIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
        EquipIcon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
        EquipName.text = item.reference.Name;
        EquipName.color = ItemReference.GetColorByQuality(item.quality);
        IconFrame.color = ItemReference.GetColorByQuality(item.quality);
        EquipType.text = ItemKindDisplay.GetItemKind3Name(item.reference.IK3);
        // Shows current stars over the reference maximum, for example 3/10.
        EnchanceLevel.text = item.stars + "/" + item.reference.MaxStar;
        

        // Up to five property rows are drawn, so PropertyTip and Property each need at least five
        // labels.
        EquipHoldEffectConfig [] effect = item.reference.HoldEffect;
        if(effect == null)
        {
            for(int i = 0; i < 5; i++)
            {
                PropertyTip[i].text = string.Empty;
                Property[i].text = string.Empty;
            }
        }
        else
        {
            int count = effect.Length;
            List<Transform> trans = new List<Transform>();
            for (int i = 0; i < 5; i++)
            {
                if (i < count)
                {
                       PropertyTip[i].text = HoldEffect.GetDisplayCaption(effect[i].funcid) + "：";
                       trans.Add(PropertyTip[i].gameObject.transform);
                       // The value is the hold value at the item's quality, plus, when the item
                       // has stars, an enchant bonus computed from that same base.
                       int value = ClientItem.GetHoldValue(item.quality, effect[i].p1);
                       if (item.stars > 0)
                       {
                           int enchanceValue = HoldEffect.GetEnchanceAddValue(ClientItem.GetHoldValue(item.quality, effect[i].p1), item.stars, effect[i].enchanceFuncId);
                           value += enchanceValue;
                       }
                       Property[i].text = value + "  ";
                       trans.Add(Property[i].gameObject.transform);
                }
                else
                {
                    PropertyTip[i].text = string.Empty;
                    Property[i].text = string.Empty;
                }
                // Only filled rows are collected, so empty rows take no space in the sort.
                UISort.Sort(trans, UISort.Style.Vertical, propertyPos, 96, 35);
            }
        }


        NeedItem.text = string.Empty;
        NeedYin.text = string.Empty;
        // The first two entries of the recast list fill NeedItem and NeedYin; a shorter list
        // leaves the remaining label empty.
        List<ItemCheck> reward_info = ItemReference.GetRecastEquipReward(item);
        if (reward_info.Count >= 1)
        {
            LOG.Trace("??11111111");
            NeedItem.text = Global.item_mgr.GetReference(reward_info[0].itemRef).Name + "x" + reward_info[0].itemCnt;
        }
        if (reward_info.Count >= 2)
        {
            NeedYin.text = Global.item_mgr.GetReference(reward_info[1].itemRef).Name + "x" + reward_info[1].itemCnt;
            LOG.Trace("??2222");
        }
    }
    void OnRecast()
    {
        if (cur_item == null)
            return;
        // Items with no stars cannot be recast; a prompt is shown and no dialog opens.
        if(cur_item.stars <= 0)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ENCH_LEVEL_IS_ZERO));
            return;
        }
        // The recast proceeds only from the dialog's confirm callback; the cancel callback does
        // nothing.
        ModalDlg1UI.ShowDialog();
        string str = ErrorCodes.GetText(ErrorCodes.ENCH_REENCH_THE_EQUIP_DISAPPEAR);
        ModalDlg1UI.SetDlgInfo("NewMianFaceAtlas", "chongzhuzi",
                                                            90, 21,
                                                            79 , str,
                                                            Color.white,
                                                          delegate()
                                                          {
                                                              DoRecastEquip();
                                                          },
                                                          delegate()
                                                          {
                                                          }
                                                 );
    }
    void DoRecastEquip()
    {
        if (cur_item != null)
        {
            List<ItemCheck> reward_info = ItemReference.GetRecastEquipReward(cur_item);
            // The same list is checked for bag space; if the items do not fit, a prompt is shown
            // and no request is sent.
            bool bRet = MainPlayer.Instance.HasEmptyPosInBag(reward_info);
            if (!bRet)
            {
                GameMessgeUI.ShowPrompt("背包空间不足，无法重铸！");
                return;
            }
            MainPlayer.Instance.SendRecastEquip(CurIndex_, CurType_);
        }
    }
}
