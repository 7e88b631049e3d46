/*
 * Manages one friend popup with four sub-windows: look up, delete, add friend and remove from
 * blacklist. Callers reach it through static methods that use the instance_ stored in Awake.
 * OpenGeneralWnd shows the popup, hides every part, then turns on the requested sub-window. The
 * find buttons record in findBt_switch what to do when MainPlayer.FindPlayerInfoBack replies;
 * FindPlayerForRelation listens to that same event while it is enabled.
 */
using UnityEngine;

public class FriendSubwndMgr : MonoBehaviour
{
    public enum WndType
    { 
        LookUp,
        Del,
        AddFrined,
        Black,
    }

    private static FriendSubwndMgr instance_ = null;
    public GameObject background_;
    public GameObject lookupWnd_;
    public GameObject deleteWnd_;
    public GameObject addFriendWnd_;
    public GameObject remvBlackWnd_;
    public UIFriendListItem friendItem_;
    public UILabel remvTitleLabel_;
    public UILabel deleteName_;
    public UIInput input_;
    public UILabel findWarnning_;
    private string playerName_ = string.Empty;
    private int playerSn_;
    /// <summary>
    /// Set just before each search and read when the reply arrives, so the button pressed last
    /// decides what the reply triggers.
    /// </summary>
    private int findBt_switch = 0; // 0:添加好友 1：查看信息
    #region PROTECTED_METHOD

    protected void Awake()
    {
        instance_ = this;
    }

    protected void Start()
    {       
        // The popup starts hidden, and OnDisable then removes the event handler, so the object
        // listens for search replies only while it is shown.
        this.gameObject.SetActive(false);
    }

    protected void OnDestroy()
    {
        instance_ = null;
    }

    protected void OnEnable()
    {
        MainPlayer.FindPlayerInfoBack += this.OnFindPlayerEvent;
    }

    protected void OnDisable()
    {
        MainPlayer.FindPlayerInfoBack -= this.OnFindPlayerEvent;
    }

    #endregion

    /// <summary>
    /// 清除各个基本窗口，isActive 为false
    /// </summary>
    private void clearWnd()
    {
        // Each part is switched off only if it is currently active. The input text is also
        // cleared, so every newly opened sub-window starts with an empty name field.
        if (background_.gameObject.activeInHierarchy)
        {
            background_.gameObject.SetActive(false);
        }

        if (lookupWnd_.gameObject.activeInHierarchy)
        {
            lookupWnd_.gameObject.SetActive(false);
        }

        if (deleteWnd_.gameObject.activeInHierarchy)
        {
            deleteWnd_.gameObject.SetActive(false);
        }

        if (addFriendWnd_.gameObject.activeInHierarchy)
        {
            addFriendWnd_.gameObject.SetActive(false);
        }

        if (remvBlackWnd_.gameObject.activeInHierarchy)
        {
            remvBlackWnd_.gameObject.SetActive(false);
        }

        input_.text = string.Empty;

        if (friendItem_.gameObject.activeInHierarchy)
        {
            friendItem_.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 打开一个 new window， 前提是必须的提示信息已经给！！！！！！！！！
    /// </summary>
    public static void OpenGeneralWnd(WndType type)
    {
        // Does nothing before Awake has run or after the object is destroyed.
        if (instance_ != null)
        {
            // The order matters. OpenTheWnd activates the popup, clearWnd then hides every part
            // including the background, and the chosen display method turns the background back on
            // together with its own sub-window.
            instance_.OpenTheWnd();
            instance_.clearWnd();

            switch (type)
            {
                case WndType.LookUp:
                    instance_.displayLookUP();
                    break;
                case WndType.AddFrined:
                    instance_.displayAddFriend();
                    break;
                case WndType.Del:
                    instance_.displayDelete();
                    break;
                case WndType.Black:
                    instance_.displayBlack();
                    break;
            }
        }
    }

    private void OnBtnClose()
    {
        this.gameObject.SetActive(false);
    }

    // 通用//////////////////////////////////////////////////////////////////////////////////////////////////
    private void OpenTheWnd()
    {
        //  open main window 
        gameObject.SetActive(true);

        if (!background_.gameObject.activeInHierarchy)
        {
            background_.gameObject.SetActive(true);
        }
    }

    // 查看//////////////////////////////////////////////////////////////////////////////////////////////////
    private void displayLookUP()
    {      
        //  open main window 
        if (!background_.gameObject.activeInHierarchy)
        {
            background_.gameObject.SetActive(true);
        }

        if (!lookupWnd_.gameObject.activeInHierarchy)
        {
            lookupWnd_.gameObject.SetActive(true);
        }
    }

    // 删除//////////////////////////////////////////////////////////////////////////////////////////////////
    private void displayDelete()
    {
        //  open main window 
        if (!background_.gameObject.activeInHierarchy)
        {
            background_.gameObject.SetActive(true);
        }

        if (!deleteWnd_.gameObject.activeInHierarchy)
        {
            deleteWnd_.gameObject.SetActive(true);
        }
    }

    
    // 添加////////////////////////////////////////////////////////////////////////////////////////////
    private void displayAddFriend()
    {
        //  open main window 
        if (!background_.gameObject.activeInHierarchy)
        {
            background_.gameObject.SetActive(true);
        }

        if (!addFriendWnd_.gameObject.activeInHierarchy)
        {
            addFriendWnd_.gameObject.SetActive(true);
        }
    }

    // 黑名单////////////////////////////////////////////////////////////////////////////////////////////
    private void displayBlack()
    {
        //  open main window 
        if (!background_.gameObject.activeInHierarchy)
        {
            background_.gameObject.SetActive(true);
        }
        if (!remvBlackWnd_.gameObject.activeInHierarchy)
        {
            remvBlackWnd_.gameObject.SetActive(true);
        }
    }

    private void displayitem()
    {
        if (!friendItem_.gameObject.activeInHierarchy)
        {
            friendItem_.gameObject.SetActive(true);
        }
    }

    private void OnAddFriend()
    {
        findBt_switch = 0;
        SendFindMsg();
    }

    private void OnFindPlayerEvent(bool isfind, ClientRelationMem Mem)
    {
        // A hit overwrites playerName_ and playerSn_, which OnDeleteFriend also reads.
        if (isfind)
        {
            playerName_ = Mem.YourName;
            playerSn_ = Mem.YourSN;
            if (findWarnning_ != null && findWarnning_.gameObject.activeInHierarchy)
            {
                
                findWarnning_.gameObject.SetActive(false);
            }
            // A value of 0 sends a friend request for the found player, and 1 requests their
            // details; any other value does nothing.
            switch (findBt_switch)
            {
                case 0:
                    MainPlayer.Instance.SendAddRelationMsg(playerSn_, playerName_, (int)RelationType.RELATION_FRIEND);
                    break;
                case 1:
                    QueryPlayer.SendQuery(playerSn_);
                    break;
            }           
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.RELATION_NOT_FIND_THE_PLAYER));
        }
    }
    
    private void OnLookPlayerInfo()
    {
        findBt_switch = 1;
        SendFindMsg();
    }

    private void SendFindMsg()
    {
        // An empty field sends nothing and shows a prompt for a name. Any other text, including
        // spaces only, is sent as typed.
        if (input_.text != string.Empty)
        {
            MainPlayer.Instance.FindPlayerInfo(input_.text);
        }
        else 
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.RELATION_INPUT_PLAYER_NAME));
        }
    }

    private void OnDeleteFriend()
    {
        // The relation removed follows the list FriendsUI is showing: leagueMem removes a friend
        // relation, Black removes a blacklist relation, and any other list sends nothing. The
        // popup closes in every case.
        if (FriendsUI.CurListTypes == FriendsUI.ListTypes.leagueMem)
        {
            MainPlayer.Instance.SendRemoveRelationMsg(playerSn_, (int)RelationType.RELATION_FRIEND);
        }
        else if (FriendsUI.CurListTypes == FriendsUI.ListTypes.Black)
        {
            MainPlayer.Instance.SendRemoveRelationMsg(playerSn_, (int)RelationType.RELATION_BLACK);
        }
        this.OnBtnClose();
    }

    public void setPlayerItemInfo(WndType type, FriendsUI.ListTypes friendType, ClientRelationMem Mem)
    {
        // Records the target player for OnDeleteFriend. Only WndType.Del also fills the title and
        // prompt labels, choosing friend or blacklist wording by friendType.
        playerSn_ = Mem.YourSN;
        playerName_ = Mem.YourName;
        
        switch (type)
        {
            case WndType.Del:
                if (friendType == FriendsUI.ListTypes.leagueMem)
                {
                    remvTitleLabel_.text = ErrorCodes.GetText(ErrorCodes.RELATION_DELETE_FRIEND);
                    instance_.deleteName_.text = string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_IS_DELETE_FRIENDS), playerName_);
                }
                else if (friendType == FriendsUI.ListTypes.Black)
                {
                    remvTitleLabel_.text = ErrorCodes.GetText(ErrorCodes.RELATION_REMOVE_BLACK);
                    instance_.deleteName_.text = string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_IS_DELETE_BLACKS), playerName_);
                }
                break;
        }
    }

    public static void setPlayerInformation(WndType type, FriendsUI.ListTypes friendType, ClientRelationMem Mem) 
    {
        // instance_ is used without a null check, so the popup must already exist. Unlike
        // OpenGeneralWnd, this does not open the popup.
        instance_.setPlayerItemInfo(type, friendType, Mem);  
    }

	public static void CleanWnd()
	{
		// With no live instance this does nothing.
		if (instance_ != null)
		{
			instance_.clearWnd();
		}
	}
}
