/*
 * Switches the money-tree shake button between a gold price and a free label: any value above 0
 * shows the price, while 0 or below shows the free text.
 */
using UnityEngine;

/// <summary>
/// 领取奖励按钮
/// </summary>
public class TreeAwardButton : MonoBehaviour {

     public UILabel freeLabel;         //免费
     public GameObject showGoldgo;     //显示金块；
     public UILabel goldLabel;

     public void SetGold(int gold)
     {
         if(gold > 0)
         {
             freeLabel.gameObject.SetActive(false);
             showGoldgo.SetActive(true);
             goldLabel.text = gold.ToString();
         }
         else
         {
             freeLabel.gameObject.SetActive(true);
             showGoldgo.SetActive(false);
         }
     }

}
