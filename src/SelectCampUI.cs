/*
 * Lets a player without a camp pick one of four buttons, sends the choice in a ChooseCamp message,
 * and then closes itself.
 */
using UnityEngine;



public class SelectCampUI : MonoBehaviour 
{
    public static SelectCampUI instance_ = null;

    public DisAbleButton[] camps = new DisAbleButton[4];

   public static void OpenSelectCampUI()
   {
        WindowControl.ShowWindowWithCheckCoExist(
            GameUIDefine.CAMP,
            true
        );
   }


	void Awake () 
    {
        instance_ = this;
	}

    void OnDestroy()
    {
        instance_ = null;
    }

    void JoinCamp(GameObject camp)
    {
        // A Camp value of 2 or lower counts as already joined, and only a prompt is shown.
        if (MainPlayer.Instance.Camp <= 2)
        {
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.CAMP_JOINED_NOT_SELECT_OTHER_CAMP)));
        }
        else
        {
            using (MsgPacket.ChooseCamp msg = new MsgPacket.ChooseCamp())
            {
                int id = 0;
                // Buttons 0 to 3 map to ids -1, 0, 1 and 2; any object other than the first three
                // buttons falls into id 2.
                if (camp == camps[0].gameObject)
                {
                    id = -1;
                }
                else if (camp == camps[1].gameObject)
                {
                    id = 0;
                }
                else if (camp == camps[2].gameObject)
                {
                    id = 1;
                }
                else
                {
                    id = 2;
                }
                msg.SetCamp(id);
                msg.Send();
            }
        }
        // Closes in both cases.
        close();
    }

    void close()
    {
        gameObject.SetActive(false);
    }
}
