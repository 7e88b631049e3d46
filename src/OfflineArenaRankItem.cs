/*
 * Fills one ranking row and gives all four labels the same colour: red, green and blue for ranks 1
 * to 3, yellow for the player's own rank, and white otherwise.
 */
using UnityEngine;

public class OfflineArenaRankItem : MonoBehaviour {
    public UILabel LabelRank;
    public UILabel LabelName;
    public UILabel LabelFightValue;
    public UILabel LabelOccupation;

    public void setInfo(OfflineArenaPlayerData data)
    {
        // A null entry leaves the row unchanged.
        if (data == null)
            return;

        Color rankColor = Color.white;
        if (data.rank == 1)
        {
            rankColor = Color.red;
        }
        else if (data.rank == 2)
        {
            rankColor = Color.green;
        }
        else if (data.rank == 3)
        {
            rankColor = Color.blue;
        }
        else if (data.rank == ActivityData.Instance.mOfflineArenaData.rank)
        {
            rankColor = Color.yellow;
        }

        LabelName.color = rankColor;
        LabelRank.color = rankColor;
        LabelFightValue.color = rankColor;
        LabelOccupation.color = rankColor;

        LabelName.text = data.Name;
        LabelRank.text = string.Format("{0}", data.rank);
        LabelFightValue.text = string.Format("{0}", data.FightValue);
        LabelOccupation.text = RoleOccupation.ToString(data.Occupation);
    }

}
