/*
 * Turns one fight record into a line of text, chosen by whether the player challenged and whether
 * the fight succeeded.
 */
using UnityEngine;

public class OfflineArenaRecordItem : MonoBehaviour {
    public UILabel LabelRecord;

    //BOOL值决定消息是挑战方还是被挑战方，true挑战方
    public void setRecordInfo(OfflineArenaRecord record)
    {
        if (record == null)
            return;

        if (record.active)//消息来自挑战方
        {
            if (record.success)
            {
                // Winning as challenger and losing as defender pass Rank_change as the second
                // format argument; the other two cases pass only the name.
                LabelRecord.text = string.Format(ErrorCodes.GetText(ErrorCodes.OFFLINE_ARENA_FIGHT_WIN), record.Name, record.Rank_change);
            }
            else
            {
                LabelRecord.text = string.Format(ErrorCodes.GetText(ErrorCodes.OFFLINE_ARENA_FIGHT_FAIL), record.Name);
            }
        }
        else//消息来自被挑战方
        {
            if (record.success)
            {
                LabelRecord.text = string.Format(ErrorCodes.GetText(ErrorCodes.OFFLINE_ARENA_FIGHTED_WIN), record.Name);
            }
            else
            {
                LabelRecord.text = string.Format(ErrorCodes.GetText(ErrorCodes.OFFLINE_ARENA_FIGHTED_FAIL), record.Name, record.Rank_change);
            }
        }   
    }
}
