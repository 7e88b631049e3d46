/*
 * Fills one reward entry: the count label, the icon's atlas and sprite resolved from an icon
 * string through UIManager, and the quality frame's tint.
 */
using static Proto;
using UnityEngine;

public class NpcAwardItemUI : MonoBehaviour {

    public UISprite Icon;
    public UILabel QuestAward;
    public UISprite quelity_;
    public bool active_ = true;

    public  void setAward(string icon, int count,Color c)
    {
        QuestAward.text = count.ToString();
        Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(icon));
        Icon.spriteName = UIManager.GetUISprintname(icon);
        quelity_.color = c;
    }
}
