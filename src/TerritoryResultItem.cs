/*
 * Draws one award row: an optional prompt label, money and exp labels, and up to ITEM_MAX_COUNT
 * item slots, all set by a single SetAwardInfo call.
 */
using UnityEngine;

public class TerritoryResultItem : MonoBehaviour {

    /// <summary>
    /// Items must hold this many assigned slot components, because SetAwardInfo touches every
    /// index.
    /// </summary>
    private const int ITEM_MAX_COUNT = 5;

    public UILabel PromptLabel;	// 描述

    public GameObject AwardObject;	// 所有奖励物品的父对象：如果没有奖励物品，那么此对象实例化出来是非激活的
    public UILabel MoneyLabel; // 金币
    public UILabel ExpLabel; // 经验
    public DungeonGoodsItem[] Items = new DungeonGoodsItem[ITEM_MAX_COUNT]; // 物品栏

    /// <summary>
    /// 设置奖励详细信息
    /// </summary>
    /// <param name="prompt">描述：如果为空字符串， 那么UILabel隐藏</param>
    /// <param name="money">奖励金钱</param>
    /// <param name="exp">奖励经验</param>
    /// <param name="itemarr">物品</param>
    public void SetAwardInfo(string prompt, int money=0,int exp=0,ItemsConfig[] itemarr=null)
    {
        if (!string.IsNullOrEmpty(prompt))
        {
            PromptLabel.gameObject.SetActive(true);
            PromptLabel.text = prompt;
        }
        else
        {
            PromptLabel.gameObject.SetActive(false);
        }

        // The block is hidden only when all three are empty. A non-null empty array with 0 money
        // and 0 exp still shows the block, with "0" labels and every slot hidden.
        if (money == 0 && exp == 0 && itemarr == null)
        {
            AwardObject.SetActive(false);
            return;
        }

        AwardObject.SetActive(true);
        MoneyLabel.text = money.ToString( );
        ExpLabel.text = exp.ToString( );
        for (int i = 0; i < ITEM_MAX_COUNT; i++)
        {
            // Extra items are dropped. For example, 7 items fill slots 0–4, and 2 items fill slots
            // 0–1 and hide slots 2–4.
            if (itemarr != null && i < itemarr.Length)
            {
                Items[i].setIcon(itemarr[i].id, itemarr[i].count);
                Items[i].gameObject.SetActive(true);
            }
            else
            {
                Items[i].gameObject.SetActive(false);
            }
        }
    }
}
