/*
 * Sets the offline-experience claim button to one of two looks, chosen from a gold cost.
 */
using UnityEngine;

/// <summary>
/// 领取离线挂机经验按钮.
/// </summary>
public class OfflineAwardButton : MonoBehaviour {

    public GameObject goldIcon;
    public UILabel goldLabel;
    public UILabel textLabel;
    public UILabel textFreeLabel;

    public void SetGold(int gold)
    {
        // Any cost above 0 shows the gold icon, the amount and the paid text; 0 or a negative
        // value shows only the free text.
        if (gold > 0)
        {
            goldLabel.text = gold.ToString();
            goldIcon.SetActive(true);
            goldLabel.gameObject.SetActive(true);
            textLabel.gameObject.SetActive(true);
            textFreeLabel.gameObject.SetActive(false);
        }
        else
        {
            goldIcon.SetActive(false);
            goldLabel.gameObject.SetActive(false);
            textLabel.gameObject.SetActive(false);
            textFreeLabel.gameObject.SetActive(true);
        }
    }
}
