/*
 * Fills one row of the warlord ranking with rank, name, score, camp name and field map name, and
 * colours the whole row by rank or by whether it is the player. The static GetWarlordsCampName
 * turns a camp number into its display text.
 */
using UnityEngine;

public class WarlordRankListItem : MonoBehaviour 
{
    public UILabel rank_;
    public UILabel Name_;
    public UILabel record_;
    public UILabel camp_;
    public UILabel field_;

    public void setItemValue(WarlordRankData data)
    {
        if (data == null)
        { 
            return;
        }
        // Colour priority: white by default, orange for the player's own row, and ranks 1, 2 and 3
        // override both with red, green and blue. So the player ranked first is shown red.
        Color color = WorldBossRankListItem.white;
        if (MainPlayer.Instance.Sn == data.Sn)
        {
            color = WorldBossRankListItem.orange;
        }
        if (data.Rank == 1)
        {
            color = WorldBossRankListItem.red;
        }
        else if (data.Rank == 2)
        {
            color = WorldBossRankListItem.green;
        }
        else if (data.Rank == 3)
        {
            color = WorldBossRankListItem.blue;
        }
        rank_.color = color;
        Name_.color = color;
        record_.color = color;
        camp_.color = color;
        field_.color = color;
        // Rank 0 stands for unranked and is shown as a dash.
        if (data.Rank == 0)
        {
            rank_.text = "-";
        }
        else
        {
            rank_.text = data.Rank.ToString();
        }
        Name_.text = data.Name;
        record_.text = data.Score.ToString();
        camp_.text = GetWarlordsCampName(data.Camp);
        MapReference mr = Global.mapr_mgr.GetReference(data.Field);
        // If the map is not found, the field label keeps whatever text it had.
        if (mr != null)
        {
            field_.text = mr.Name;
        }
        Debug.Log("data.Rank : " + data.Rank);
    }

    public static string GetWarlordsCampName(int camp)
    {
        if (camp == 0)
        {
            return ErrorCodes.GetText(ErrorCodes.WARLORD_DONGZHUO);
        }
        else if (camp == 1)
        {
            return ErrorCodes.GetText(ErrorCodes.WARLORD_ZHUHOU);
        }
        // Camps other than 0 and 1 get an empty name.
        return string.Empty;
    }
}
