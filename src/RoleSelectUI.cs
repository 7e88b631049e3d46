/*
 * Runs the role screen, which switches between a list of existing roles and a create-role view. On
 * Start it saves the login record to Login.txt, subscribes to GameLogin and NetworkManager events,
 * and opens the create view when the account has no roles. Each new role list from the server
 * refreshes the three slots; right after a successful creation, it instead enters the game with
 * the newest role. Selecting a role or an occupation moves 3D models through SelectControllers and
 * CreateControllers. Static members let SelectRoleItemUI reach the live screen through instance_.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class RoleSelectUI : MonoBehaviour
{
    public UILabel createRolename;
    public enum Status
    {
        InvalidRoleName,
        RoleNameEmpty,
        SexEmpty,
        OccupationEmpty,
        TooManyRoles,
        RoleNameInvalid,
        NoSelectedRole,
        CreateRoleFailed,
        SameRoleName,
        CannotDelCorpsLeaderRole,
        DelRoleFailed,
        CreateRoleFirst,
    }

    public GameObject select;
    public GameObject create;
    public UISprite occ;
    private LoginRole[] roles;
    /// <summary>
    /// Index into roles of the selected role; SetCurrentroleindex sets it to the role with the
    /// latest saveTime.
    /// </summary>
    public static int Currentroleindex;
    public SelectRoleItemUI[] selectRole = new SelectRoleItemUI[3];
    public UIPlayerController[] CreateControllers = new UIPlayerController[3];
    public UIPlayerController[] SelectControllers = new UIPlayerController[3];
    public GameObject waiteeffect;
    /// <summary>
    /// Object of the last recorded click; SelectRoleItemUI uses it so a double-click starts the
    /// game only on the slot it recorded.
    /// </summary>
    public static GameObject LastClick;
    public static int occupation;
    /// <summary>
    /// Set when the create request returns 0; the next role list then starts the game instead of
    /// refreshing the slots.
    /// </summary>
    private static bool IsCreateRoleSuccess;
    public static RoleSelectUI instance_ = null;

    void Start()
    {
        instance_ = this;
        // These handlers are removed in OnDestroy, so the static events do not call a destroyed
        // screen.
        GameLogin.RoleList += UpdateRoleList;
        GameLogin.CreateResult += OnCreateRoleResult;
        NetworkManager.OnDisconnected += OnDisconnected;
        createRolename.text = string.Empty;
        // Persists the account and server chosen on the login screen before any role work starts.
        SaveLoginDate();
        select.SetActive(true);
        create.SetActive(false);
        roles = GameLogin.GetRoles();
        if (roles == null || roles.Length == 0)
        {
            GotoCreateRoleFace();
        }
        else
        {
            UpdateRoleList(roles);
        }
    }

    void LateUpdate()
    {
        // Picking on models runs only in the create view, and only when no UI widget took the
        // press.
        if (UIManager.isUIPressed() || select.activeInHierarchy)
        {
            return;
        }
        Vector3 inputPos = GetInputPos();

        // Zero means no new press this frame, so a press exactly at the screen origin is also
        // ignored.
        if (inputPos == Vector3.zero)
        {
            return;
        }

        Ray mouseRay = Camera.mainCamera.ScreenPointToRay(inputPos);

        RaycastHit hitInfo;

        // Rays reach 1000 units and hit only layer 8; a hit object carrying XYRoleBound is passed
        // to every create controller.
        if (Physics.Raycast(mouseRay, out hitInfo, 1000, 1 << 8))
        {
            XYRoleBound target = hitInfo.collider.gameObject.GetComponent<XYRoleBound>();

            if (target)
            {
                for (int i = 0; i < CreateControllers.Length; i++)
                {
                    CreateControllers[i].SetRoleBound(target);
                }
            }
        }
    }

    /// <summary>
    /// On iPhone and Android, only a single touch in its Began phase counts; elsewhere, only the
    /// frame in which the left mouse button goes down.
    /// </summary>
    Vector3 GetInputPos()
    {
        Vector3 inputPos = Vector3.zero;
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    inputPos.x = Input.GetTouch(0).position.x;
                    inputPos.y = Input.GetTouch(0).position.y;
                }
            }
        }
        else
        {
            if (Input.GetMouseButtonDown(0))
            {
                inputPos = Input.mousePosition;
            }
        }
        return inputPos;
    }

    /// <summary>
    /// Finds the record for GameLogin.Account, where the last match sets lastIndex_, or appends a
    /// new record. It then fills the record from GameLogin and writes the whole list to Login.txt.
    /// The password is stored only when RecordPassword is true; otherwise it is saved as empty.
    /// </summary>
    void SaveLoginDate()
    {
        LoginItem Logitem = null;
        if (GameLogin.Loginlist_ == null)
        {
            GameLogin.Loginlist_ = new LoginList();
        }
        for (int i = 0; i < GameLogin.Loginlist_.Items.Count; i++)
        {
            if (GameLogin.Account == GameLogin.Loginlist_.Items[i].Account)
            {
                Logitem = GameLogin.Loginlist_.Items[i];
                GameLogin.Loginlist_.lastIndex_ = i;
            }
        }

        if (Logitem == null)
        {
            Logitem = new LoginItem();
            GameLogin.Loginlist_.Items.Add(Logitem);
            GameLogin.Loginlist_.lastIndex_ = GameLogin.Loginlist_.Items.Count - 1;
        }

        Logitem.Account = GameLogin.Account;
        Logitem.Password = GameLogin.RecordPassword ? GameLogin.Password : string.Empty;
        Logitem.RegionIndex = GameLogin.SeverRegion;
        Logitem.severndex = GameLogin.Sever;
        Logitem.RecordPassword = GameLogin.RecordPassword;

        LoadtextInMobile.JsonWriter(Application.persistentDataPath + "//Login.txt", GameLogin.Loginlist_);
    }
    /// <summary>
    /// Called before entering the game, when logging out, and on destroy.
    /// </summary>
    void ClearControllers()
    {
        for (int i = 0; i < CreateControllers.Length; i++)
        {
            CreateControllers[i].OnDestroy();
        }
        for (int i = 0; i < SelectControllers.Length; i++)
        {
            SelectControllers[i].OnDestroy();
        }
    }

    void OnDestroy()
    {
        ClearControllers();
        GameLogin.RoleList -= UpdateRoleList;
        GameLogin.CreateResult -= OnCreateRoleResult;
        NetworkManager.OnDisconnected -= OnDisconnected;
        UIManager.ClearAllUIWidget(gameObject);
    }

    void OnDisconnected()
    {
        waiteeffect.SetActive(false);
    }

    /// <summary>
    /// Handler for GameLogin.RoleList; it always hides the wait effect and recomputes the selected
    /// role before deciding what to show.
    /// </summary>
    void UpdateRoleList(LoginRole[] ro)
    {
        waiteeffect.SetActive(false);
        roles = ro;
        SetCurrentroleindex();
        if (IsCreateRoleSuccess)
        {
            IsCreateRoleSuccess = false;
            StartGame();
        }
        else
        {
            createRoleitem();
        }
    }

    public void GotoRoleSelectFace()
    {
        select.SetActive(true);
        create.SetActive(false);
        if (roles != null && roles.Length > 0)
        {
            SetSelectRoleindex(Currentroleindex);
        }
        else
        {
            createRoleitem();
        }
        createRolename.text = string.Empty;
        UpdateAnimation();
    }

    /// <summary>
    /// Picks the role with the largest saveTime; on a tie, the first one wins. Example: saveTimes
    /// 100, 300 and 200 give index 1. Returns false when there are no roles, leaving
    /// Currentroleindex as it was.
    /// </summary>
    public bool SetCurrentroleindex()
    {
        if (roles == null || roles.Length <= 0)
        {
            return false;
        }
        ArrayList aa = new ArrayList();
        for (int i = 0; i < roles.Length; i++)
        {
            aa.Add((int)roles[i].saveTime);
        }
        int index = Mathf.Max((int[])aa.ToArray(typeof(int)));
        for (int i = 0; i < roles.Length; i++)
        {
            if (roles[i].saveTime == index)
            {
                Currentroleindex = i;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Fills every slot; slots past the end of the roles array get null, which shows them as empty.
    /// </summary>
    private void createRoleitem()
    {
        for (int i = 0; i < selectRole.Length; i++)
        {
            ClientRole temp = null;
            if (roles != null && roles.Length >= i + 1)
            {
                temp = roles[i];
            }

            SelectControllers[i].CreateSelectRoleObject(temp);
            selectRole[i].setRoleItem(temp, i);
        }
    }

    public void UpdateAnimation()
    {
        for (int i = 0; i < SelectControllers.Length; i++)
        {
            SelectControllers[i].UpdateAnimation();
        }

        for (int i = 0; i < CreateControllers.Length; i++)
        {
            CreateControllers[i].UpdateAnimation();
        }
    }
    /// <summary>
    /// An index past the role list falls back to 0. Every other controller at the front is moved
    /// back before the chosen one is moved forward.
    /// </summary>
    public static void SetSelectRoleindex(int index)
    {
        if (!instance_)
        {
            return;
        }
        if (instance_.roles.Length <= index)
        {
            index = 0;
        }

        Currentroleindex = index;
        for (int i = 0; i < instance_.SelectControllers.Length; i++)
        {
            if (instance_.SelectControllers[i].IsFront() && (i != index))
            {
                instance_.SelectControllers[i].Move(false);
            }
        }

        instance_.SelectControllers[index].Move(true);
    }


    /// <summary>
    /// Maps an occupation to a name string; any value outside the three known occupations returns
    /// the same default string.
    /// </summary>
    public static string GetOccInfo(int occupation)
    {
        switch ((RoleOccupationType)occupation)
        {
            case RoleOccupationType.HaoJie:
                return "job_haojie";
            case RoleOccupationType.YueLing:
                return "job_yueling";
            case RoleOccupationType.TianJi:
                return "job_tianji";
            default:
                return "(无)";
        }
    }
    
    public static string GetOcc(int occupation)
    {
        switch ((RoleOccupationType)occupation)
        {
            case RoleOccupationType.HaoJie:
                return "T_haojie";
            case RoleOccupationType.YueLing:
                return "T_yueling";
            case RoleOccupationType.TianJi:
                return "T_tianji";
            default:
                return "(无)";
        }
    }


    /// <summary>
    /// index serves as both the occupation value and a CreateControllers index, so it must be below
    /// that array's length. Only the first other controller found at the front is moved back. A
    /// random name is filled in only when the name field is empty, so switching occupation keeps a
    /// typed name.
    /// </summary>
    public static void OnActivate(int index)
    {
        if (!instance_)
        {
            return;
        }
        instance_.occ.spriteName = GetOcc(index);
        occupation = index;
        for (int i = 0; i < instance_.CreateControllers.Length; i++)
        {
            if (instance_.CreateControllers[i].IsFront() && (i != index))
            {
                instance_.CreateControllers[i].Move(false);
                break;
            }
        }
        instance_.CreateControllers[index].Move(true);
        if (!string.IsNullOrEmpty(instance_.createRolename.text))
        {
            return;
        }
        instance_.RandomName();
    }
    /// <summary>
    /// Returns a color for occupation index 0 to 2, and white for any other value.
    /// </summary>
    public static Color getColor(int occ)
    {
        switch (occ)
        {
            case 0:
                return new Color(167 / 255f, 132 / 255f, 49 / 255f);
            case 1:
                return new Color(115 / 255f, 161 / 255f, 46 / 255f);
            case 2:
                return new Color(155 / 255f, 43 / 255f, 140 / 255f);
            default:
                return Color.white;
        }
    }
    //进入游戏，将客户端收到服务器的角色信息提交给主工程
    void StartGame()
    {
        // The wait effect and controller cleanup happen only when StartGame returns true.
        if (GameLogin.StartGame(Currentroleindex))
        {
            waiteeffect.SetActive(true);
            ClearControllers();
        }
    }
    /// <summary>
    /// Same as the parameterless StartGame but for a given slot; SelectRoleItemUI calls it on a
    /// double-click.
    /// </summary>
    public void StartGame(int roleindex)
    {
        if (GameLogin.StartGame(roleindex))
        {
            waiteeffect.SetActive(true);
            ClearControllers();
        }
    }


    //返回登陆界面
    void returnToLogin()
    {
        // Controllers are cleared and the game returns to login only when the platform logout
        // returns false.
        if (GamePL.OnLogOut() == false)
        {
            ClearControllers();
            GameManager.Instance.ReturnToLogin();
        }
    }
   
    //转向创角界面
    void GotoCreateRoleFace()
    {
        GamePL.StatisticsCreateRoleUI();
        select.SetActive(false);
        create.SetActive(true);
        UpdateAnimation();
        // Each create controller builds the model for its own index, then occupation 0 is
        // activated; that also fills a random name if the field is empty.
        for (int i = 0; i < CreateControllers.Length; i++)
        {
            CreateControllers[i].CreateRoleObject(i);
        }
        OnActivate(0);
    }
    //随机角色名
    private void RandomName()
    {
        // Takes a part from Global.Name, then adds one from Female when controller 1 is at the
        // front, otherwise from Male. Any U+FEFF byte order mark characters are removed from the
        // result.
        int index = Random.Range(0, Global.Name.Count);
        createRolename.text = Global.Name[index];
        if (CreateControllers[1].IsFront())
        {
            int findex = Random.Range(0, Global.Female.Count);
            createRolename.text += Global.Female[findex];
        }
        else
        {
            int zindex = Random.Range(0, Global.Male.Count);
            createRolename.text += Global.Male[zindex];
        }
        createRolename.text = createRolename.text.Replace("\ufeff", string.Empty);
    }


    void CreateRole()
    {
        // The wait effect shows only when the request was sent; OnCreateRoleResult hides it again.
        if (GameLogin.CreateRole(createRolename.text, occupation))
        {
            waiteeffect.SetActive(true);
        }
    }
    /// <summary>
    /// Maps result codes to messages: 1 creation failed, 3 name taken, 4 invalid name, 5
    /// CannotDelCorpsLeaderRole, 6 too many roles. A result of 0 only sets IsCreateRoleSuccess, and
    /// the game starts on the following role list. Any other code just hides the wait effect.
    /// </summary>
    static void OnCreateRoleResult(int result)
    {
        if (!instance_)
        {
            return;
        }
        instance_.waiteeffect.SetActive(false);
        switch (result)
        {
            case 1:
                Open(Status.CreateRoleFailed);
                break;
            case 3:
                Open(Status.SameRoleName);
                break;
            case 4:
                Open(Status.InvalidRoleName);
                break;
            case 5:
                Open(Status.CannotDelCorpsLeaderRole);
                break;
            case 6:
                Open(Status.TooManyRoles);
                break;
            case 0:
                IsCreateRoleSuccess = true;
                break;
        }
    }

    /// <summary>
    /// Statuses with no case here (SexEmpty, OccupationEmpty, RoleNameInvalid) return without
    /// showing a box.
    /// </summary>
    public static void Open(Status status)
    {
        string message = string.Empty;
        switch (status)
        {
            case Status.InvalidRoleName:
                message = "角色名存在非法字符,请重新输入.";
                break;
            case Status.RoleNameEmpty:
                message = "角色名不能为空,请重新输入.";
                break;
            case Status.TooManyRoles:
                message = "角色数量已达上限";
                break;
            case Status.NoSelectedRole:
                message = "请选定角色";
                break;
            case Status.CreateRoleFailed:
                message = "角色创建失败";
                break;
            case Status.SameRoleName:
                message = "角色名已存在,请重新输入";
                break;
            case Status.CannotDelCorpsLeaderRole:
                message = "不能删除删除帮主";
                break;
            case Status.DelRoleFailed:
                message = "删除角色失败";
                break;
			case Status.CreateRoleFirst:
				message = "请先创建角色！";
				break;
            default:
                return;
        }
        CommonMsgBoxUI.CreateCommonMsgBox(null, ErrorCodes.GetText(ErrorCodes.LOGIN_SYSTEM_PROMPT), message, ErrorCodes.GetText(ErrorCodes.COMMON_OK), string.Empty);
    }
}
