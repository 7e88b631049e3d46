/*
 * Renders one leaderboard row from a PlayerRankInfo, coloring all its labels by a single rule and
 * choosing the value column by ranking type.
 */
using UnityEngine;

public class chartsUIItem : MonoBehaviour
{
    public UILabel chart;
    public UILabel name_;
    public UILabel occ;
    public UILabel group;
    public UILabel level;
    public UISprite camp;
    public UILabel campname;
    public bool active_ = true;

    /// <summary>
    /// i is the zero-based row index in the filtered list and type is the cast ranking type. The
    /// local player's row takes one color ahead of the top-three colors; every other row uses the
    /// default color.
    /// </summary>
    public void SetChart(PlayerRankInfo info, int i,int type)
    {
        Color color = UIManager.color_4;
        if (info.sn == MainPlayer.Instance.Sn)
        {
            color = UIManager.color_1;
        }
        else if(i == 0)
        {
            color = UIManager.color_9;
        }
        else if (i == 1)
        {
            color = UIManager.color_2;
        }
        else if (i == 2)
        {
            color = UIManager.color_7;
        }

        chart.text = (i + 1).ToString();
        chart.color = color;
        name_.text = info.name;
        name_.color = color;
        occ.text = RoleOccupation.ToString(info.occupation);
        occ.color = color;
        // An empty or null group name shows the "none" text.
        group.text = string.IsNullOrEmpty(info.group) ? ErrorCodes.GetText(ErrorCodes.NONE) : info.group;
        group.color = color;
        switch (type)
        {
            case (int)Proto.RankInfo.Type.Level:
                level.text = info.level.ToString();
                break;
            case (int)Proto.RankInfo.Type.Equip:
                level.text = info.fightValue.ToString();
                break;
            // Covers the money ranking and any type not matched above.
            default:
                level.text = info.money.ToString();
                break;
        }

        level.color = color;


        // A camp value of 100 shows the text label instead of the camp sprite; exactly one of the
        // two is enabled.
        campname.enabled = info.camp == 100;
        campname.color = color;
        camp.spriteName = ClientRole.CampUIname(info.camp);
        camp.enabled = !campname.enabled;
    }
} 
