/*
 * Fills one row of the riding-alone rank list from a RidingAloneRankInfo.
 */
using UnityEngine;

public class RidingAloneRankItem : MonoBehaviour
{
    public UILabel Rank;
    public UILabel Name;
    public UILabel Level;
    public UILabel FightValue;
    public UILabel ChallengeLevel;
    public UILabel ChallengeTime;

   public void SetInfo(RidingAloneRankInfo data, int index, bool isme)
    {
        Color textColor = Color.white;
        if (isme)
        {
            textColor = Color.yellow;
        }
        // Top-three colours override the yellow used for the player's own row, so the player in
        // the top three gets the rank colour.
        if (index == 1)
            textColor = Color.red;
        else if (index == 2)
            textColor = Color.green;
        else if (index == 3)
            textColor = Color.blue;
        // Every label in the row shares the chosen colour.
        Rank.color = ChallengeTime.color= ChallengeLevel.color= FightValue.color= Level.color= Name.color = textColor;
        Rank.text = index.ToString();        
        Name.text = data.name;
        Level.text = data.level.ToString();
        FightValue.text = data.fight_value.ToString();
        ChallengeLevel.text = data.finish_level.ToString() + ErrorCodes.GetText(ErrorCodes.RIDINGALONE_LEVEL);
        // Same mm:ss formatting as the info page, for example 65 seconds gives "01:05".
        string minutes = (data.use_time / 60).ToString();
        if (minutes.Length == 1)
            minutes = "0" + minutes;
        string seconds = (data.use_time % 60).ToString();
        if (seconds.Length == 1)
            seconds = "0" + seconds;
        ChallengeTime.text = string.Format("{0}:{1}", minutes, seconds);
    }
}
