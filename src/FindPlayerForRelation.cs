/*
 * Looks up one player by name and offers to add them as a friend. OnFindPlayer sends the typed
 * name, and MainPlayer.FindPlayerInfoBack delivers the result to OnFindPlayerInfoBack while the
 * dialog is enabled. A successful result is kept in CurMem_ for OnAddFriend. The static instance_,
 * set in Awake and cleared in OnDestroy, lets the static helpers reach the live dialog.
 */
using System;
using UnityEngine;

public class FindPlayerForRelation : MonoBehaviour
{
    public UILabel InputLabel;
    public UILabel ShowNotFindPlayer;
    public GameObject ShowFindPlayer;
    public UILabel Name;
    public UILabel Level;
    public UILabel Occupation;
    public UILabel OnLine; //在线
    public UILabel FightValue;
    public UILabel Camp;
    private static FindPlayerForRelation instance_             = null;
    private ClientRelationMem CurMem_;

    public static FindPlayerForRelation GetInstance()
    {
        return instance_;
    }

    void Awake()
    {
        instance_ = this;
    }

    public static void ShowDialog()
    {
        WindowControl.ShowWindowWithCheckCoExist(WINDOW_TYPE.FIND_PLAYER_FOR_RELATION_WND, true, true, true);
    }

    public static bool CheckDlgShow()
    {
        // activeInHierarchy is true only when this object and all its parents are active, so a
        // dialog inside a hidden window counts as not shown.
        if (null != instance_ && instance_.gameObject.activeInHierarchy)
        {
            return true;
        }
        return false;
    }

    void OnEnable()
    {
        MainPlayer.FindPlayerInfoBack += OnFindPlayerInfoBack;
    }

    void OnDisable()
    {
        MainPlayer.FindPlayerInfoBack -= OnFindPlayerInfoBack;
    }

    void OnDestroy()
    {
        instance_ = null;
    }

    public static void SetDlgInfo()
    {
        // The dialog must already exist, because instance_ is used here without a null check. This
        // returns the dialog to its blank state and clears CurMem_, so OnAddFriend does nothing
        // until a new search succeeds.
        if (instance_.ShowNotFindPlayer.gameObject.activeInHierarchy)
        {
            instance_.ShowNotFindPlayer.gameObject.SetActive(false);
        }

        if (instance_.ShowFindPlayer.activeInHierarchy)
        {
            instance_.ShowFindPlayer.SetActive(false);
        }
        instance_.InputLabel.text = ErrorCodes.GetText(ErrorCodes.RELATION_INPUT_PLAYER_NAME);
        instance_.CurMem_ = null;
    }

    private void OnFindPlayer()
    {
        string name = InputLabel.text;
        if (name != String.Empty)
        {
            MainPlayer.Instance.FindPlayerInfo(name);
        }
    }

    private void OnFindPlayerInfoBack(bool success, ClientRelationMem mem)
    {
        if (!success)
        {
            if (!ShowNotFindPlayer.gameObject.activeInHierarchy)
            {
                ShowNotFindPlayer.gameObject.SetActive(true);
            }

            if (ShowFindPlayer.activeInHierarchy)
            {
                ShowFindPlayer.SetActive(false);
            }
        }
        else
        {
            CurMem_ = mem;
            if (ShowNotFindPlayer.gameObject.activeInHierarchy)
            {
                ShowNotFindPlayer.gameObject.SetActive(false);
            }

            if (!ShowFindPlayer.activeInHierarchy)
            {
                ShowFindPlayer.SetActive(true);
            }

            Name.text = mem.YourName;
            Camp.text = CampType.GetCampName(mem.YourCamp);
            Occupation.text = OccupationKindDisplay.GetItemOccupationDisplay(mem.YourOccupation);
            // Level shows the number followed by the level suffix text, while fight value shows
            // the label text followed by the number.
            Level.text = mem.YourLevel + ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL);
            FightValue.text = ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + mem.YourFightValue;
            OnLine.text = mem.OnLine ? ErrorCodes.GetText(ErrorCodes.RELATION_ONLINE) : ErrorCodes.GetText(ErrorCodes.RELATION_OFFLINE);
        }
    }

    private void OnAddFriend()
    {
        if (CurMem_ == null)
        {
            return;
        }

        MainPlayer.Instance.SendAddRelationMsg(CurMem_.YourSN, CurMem_.YourName, (int)RelationType.RELATION_FRIEND);
    }

    private void OnClose()
    {
        this.gameObject.SetActive(false);
    }
}
