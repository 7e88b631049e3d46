/*
 * Shows one friend in the dungeon-room invite list and sends an invite when the row is tapped.
 * Assigning FriendInfo fills the labels and keeps the member for the invite, while OnPress and
 * OnDrag together tell a tap from a drag before OnHandleInvite runs.
 */
using UnityEngine;

public class InvitiFrientInfo : MonoBehaviour {
    public UILabel LabelName;
    public UISprite Occupation;    
    public UILabel LabelLevel;
    public UILabel LaelFightValue;
    /// <summary>
    /// Holds the cumulative touch drag since the last press. It is zeroed on press and overwritten
    /// by OnDrag.
    /// </summary>
    private Vector2 mDragStartOffset;
    private ClientRelationMem FriendInfo_;

    public ClientRelationMem FriendInfo
    {
        set
        {
            FriendInfo_ = value;
            if (value != null)
            {
                LabelName.text = value.YourName;
                LabelLevel.text = string.Format("lv: {0}", value.YourLevel);
                LaelFightValue.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + "：{0}", value.YourFightValue);
                Occupation.spriteName = RoleSelectUI.GetOccInfo(value.YourOccupation);
            }
        }
    }

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            Debug.Log("press down");
            mDragStartOffset = Vector2.zero;
            
        }
        else
        {
            Debug.Log("press up");
            // A release counts as a tap only if the total drag stayed under 4; a delta of (3,2)
            // has a length of about 3.6 and still invites.
            if (Vector2.Distance(mDragStartOffset, Vector2.zero) < 4f)
            {
                OnHandleInvite();
            }
        }
    }

    void OnDrag()
    {
        Vector2 currentDelta = UICamera.currentTouch.totalDelta;
        mDragStartOffset = currentDelta;
    }

    public void OnHandleInvite()
    {
        MainPlayer.Instance.InviteDungeonRoom(TeamView.MapId_, FriendInfo_.YourSN);
        TeamView.OnCloseIniteView();
    }
}
