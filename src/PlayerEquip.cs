/*
 * Shows the player's name, level, fight value and country icon next to a set of equipment slots,
 * and keeps one slot selected. Awake fills the header, indexes each slot's EquipItemUI by its ik3
 * value, and subscribes to slot clicks and to fight-value, level and camp changes. OnDestroy
 * removes the same subscriptions. Slot clicks go through OnEquipClick, which selects the clicked
 * slot and deselects the rest.
 */
using UnityEngine;
using System.Collections.Generic;

class PlayerEquip : MonoBehaviour
{    
    public UILabel Name; //角色名称
    public UILabel Level; //角色等级
    public UILabel FightValue; //战斗力
    public UISprite MPConutry; //角色国家
    public List<GameObject> EquipList;

    public Dictionary<int, EquipItemUI> EquipItems = new Dictionary<int, EquipItemUI>();//角色装备
   
    void Awake()
    {
        Name.text = MainPlayer.Instance.Name;
        Level.text = string.Format("LV {0}", MainPlayer.Instance.Level.ToString());
        FightValue.text = string.Format("{0}", MainPlayer.Instance.FightValue);
        ShowCamp();

        for (int i = 0; i < EquipList.Count; i++)
        {
            EquipItemUI EquipCard = EquipList[i].GetComponent<EquipItemUI>();
            // Every EquipList entry needs an EquipItemUI. Two cards with the same ik3 make
            // Dictionary.Add throw.
            EquipItems.Add(EquipCard.ik3, EquipCard);
            EquipCard.OnEquipClick += OnEquipClick;
        }
        if (MainPlayer.Instance != null)
        {
           MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, new[]
            {
				 RoleAttributeDefine.FightingPoint,
                 RoleAttributeDefine.Lvl,
				 RoleAttributeDefine.Camp,
		    });
        }       
    }

    void OnDestroy()
    {
        foreach (var equip in EquipItems.Keys)
        {
            EquipItemUI EquipCard = EquipItems[equip];
            EquipCard.OnEquipClick -= OnEquipClick;
        }
        if (MainPlayer.Instance != null)
        {
            MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, new int[]
            {
                RoleAttributeDefine.FightingPoint,
                RoleAttributeDefine.Lvl,
                RoleAttributeDefine.Camp,
            });
        }
    }

    private void ShowCamp()
    {
        // The icon is reactivated first, so a sprite hidden for an unknown camp shows again once
        // the camp becomes 0, 1 or 2.
        if (!MPConutry.gameObject.activeSelf)
        {
            MPConutry.gameObject.SetActive(true);
        }
        switch (MainPlayer.Instance.Camp)
        {
            //国家的sprite名不规则，所以这里手动写入
            case 0:
                MPConutry.spriteName = "guo_shu";
                break;
            case 1:
                MPConutry.spriteName = "guo_wei";
                break;
            case 2:
                MPConutry.spriteName = "guo_wu";
                break;
            // Any camp value other than 0, 1 or 2 hides the country icon.
            default:
                if (MPConutry.gameObject.activeInHierarchy)
                {
                    MPConutry.gameObject.SetActive(false);
                }
                break;
        }
    }

	void OnEquipClick(int index)
    {
		foreach (var equip in EquipItems.Keys)
        {
            EquipItemUI EquipCard = EquipItems[equip];
			// The click index is compared with the dictionary key, so an index that matches no key
			// deselects every slot.
			if (index == equip)
			{
				EquipCard.Select();
			}
			else
            {
				EquipCard.UnSelect();
			}
        }
	}
    
    void OnBasePropertyChanged(ClientRole role ,int type, object value)
    {
        // Only these three ids are handled. The level text keeps the same "LV n" format that Awake
        // uses.
        if (type == RoleAttributeDefine.FightingPoint)
        {
            FightValue.text = MainPlayer.Instance.FightValue.ToString();
        }
        else if (type == RoleAttributeDefine.Lvl)
        {
            Level.text = string.Format("LV {0}", MainPlayer.Instance.Level.ToString());
        }
        else if (type == RoleAttributeDefine.Camp)
        {
            ShowCamp();
        }
    }
}
