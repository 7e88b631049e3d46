/*
 * Drives the login flow through three panels: a first splash panel, then an account and password
 * panel, then a server picker, before passing the chosen server and credentials to GameLogin.
 * Awake builds a shuffled list of recommended servers from Global.server_list and restores the
 * last saved account from Login.txt. On the first build in the process, it also starts the
 * platform login after one second. The server picker reuses pooled checkbox and Severitem widgets
 * cloned from template children, and Severitem rows report clicks back through the static
 * instance_ to set currentLoginServer. When a connect request succeeds, the server's region and
 * index go into GameLogin statics for saving later, and its name, IP and port go into Global.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Internal;
using Random = UnityEngine.Random;

public class GameLoginUI : MonoBehaviour
{
    public GameObject loginTf;
    public GameObject sever;
    public GameObject loginfirst;
    public GameObject ButtonBackObject;
    public Severitem severitem;
    public UICheckbox severregionitem;
    public UICheckbox DefaultregionCheckbox;
    public UICheckbox DefaultSeverCheckbox;
    public Severitem LastLoginSever;
    public UILabel account;
    public UILabel password;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; Severitem reads it to report a chosen server and to
    /// compare against LastServerItem.
    /// </summary>
    public static GameLoginUI instance_;
    public UIGrid regiongrid;
    public UIGrid severgrid;
    public UIGrid Recommendsevergrid;
    public UIDraggablePanel regionpanel;
    public UIDraggablePanel severpanel;
    public UIDraggablePanel Recommendseverpanel;
    public int maxregionCount;
    public int maxseverCount;
    public int maxRecommendseverCount;
    /// <summary>
    /// Copy of Global.server_list taken in Init; if it is null, the recommended list stays empty
    /// and LoadLastRecord skips restoring the account.
    /// </summary>
    private ServerList ServerList_;
    public UICheckbox Autorecordpassword;
    public UIInput passwordInput;
    public UIInput accinput;
    public GameObject loginprompt;
    public Severitem RecommendSeveritem;
    /// <summary>
    /// True while the label holds the prompt text instead of user input; LateUpdate uses these
    /// flags to wipe the prompt once the field gains focus.
    /// </summary>
    private bool accempty;
    private bool passwordempty;
    public ServerItem LastServerItem;
    public ServerItem currentLoginServer;
    public Transform RecommendTF;
    public Transform lastLoginTF;
    /// <summary>
    /// Y positions for the recommended block: oldRecommendY when the last-login row is shown above
    /// it, TargetRecommendY when that row is hidden.
    /// </summary>
    public float oldRecommendY;
    public float TargetRecommendY;

    public bool ShowBackBtn = true;

    public UILabel version;
    public AnnouncedUI Announced;

    public GameObject AudioObj;

    private void Awake()
    {
        // Init must run before LoadLastRecord, because LoadLastRecord checks ServerList_, which
        // Init fills.
        instance_ = this;
        Init();
        LoadLastRecord();
        ReturnToLogin();
        version.text = string.Format("v{0}", Global.client_version.version);

        // The flag is cleared here, so later rebuilds of this screen do not start the platform
        // login again.
        if (GameLogin.FiretLogin == true)
        {
            GameLogin.FiretLogin = false;
            Invoke("LinkToLoginSDK", 1.0f);
        }
    }

    private void OnDestroy()
    {
        instance_ = null;
        severregion.Clear();
        severs.Clear();
        UIManager.ClearAllUIWidget(gameObject);
    }

    private void LinkToLoginSDK()
    {
        // If the platform login setup returns false, the built-in account panel is shown instead;
        // the splash panel is hidden either way.
        CancelInvoke("LinkToLoginSDK");
        if (GamePL.OnSetupLogin() == false)
        {
            loginTf.SetActive(true);
        }
        loginfirst.SetActive(false);
        GamePL.StatisticsClickLogin();
    }

    /// <summary>
    /// Widget pools; each one starts with its scene template, added in Init, and grows with clones
    /// when a longer list is shown.
    /// </summary>
    private List<UICheckbox> severregion = new List<UICheckbox>();
    private List<Severitem> severs = new List<Severitem>();
    private List<ServerItem> Recommends = new List<ServerItem>();
    private List<Severitem> RecommendSevers = new List<Severitem>();

    /// <summary>
    /// Static, so the announcement is shown and saved at most once per process, even when this
    /// screen is rebuilt.
    /// </summary>
    public static bool NeedDisplayAnnounced = true;
    private void Init()
    {
        // The clip loads asynchronously; AudioLoad attaches and plays it when the load returns.
        XYSingleAssetLoader.AsyncLoad("res/audio/LOGO.audio", AudioLoad);
        severregion.Add(severregionitem);
        severs.Add(severitem);
        RecommendSevers.Add(RecommendSeveritem);

        account.text = string.Empty;
        accinput.text = string.Empty;
        password.text = string.Empty;
        passwordInput.text = string.Empty;

        accinput.selected = false;
        passwordInput.selected = false;

        ServerList_ = Global.server_list;

        if (ServerList_ == null)
        {
            return;
        }
        // Walks every server in every region and collects the ones flagged Recommend.
        for (int i = 0; i < ServerList_.parts.Count; i++)
        {
            for (int j = 0; j < ServerList_.parts[i].ServerList.Count; j++)
            {
                if (ServerList_.parts[i].ServerList[j].Recommend)
                {
                    Recommends.Add(ServerList_.parts[i].ServerList[j]);
                }
            }
        }
        Announced.gameObject.SetActive(false);
        RandomRecommendServers();
    }

    /// <summary>
    /// Moves random items one at a time into temp until one is left, then appends temp after it, so
    /// the survivor ends up first. Example: [A,B,C], picking C and then A, leaves B and gives
    /// [B,C,A]. Lists of zero or one item are left unchanged.
    /// </summary>
    private void RandomRecommendServers()
    {
        List<ServerItem> temp = new List<ServerItem>();
        while (Recommends.Count > 1)
        {
            int index = UnityEngine.Random.Range(0, Recommends.Count);
            ServerItem target = Recommends[index];
            temp.Add(target);
            Recommends.Remove(target);
        }

        if (temp.Count > 0)
        {
            Recommends.AddRange(temp);
        }
        temp.Clear();
        temp = null;
    }
    private void AudioLoad(System.Object context, UnityEngine.Object res)
    {
        if (res)
        {
            // The clip is added to AudioObj and looped; panLevel 0 makes it play without 3D
            // positioning.
            AudioSource source = AudioObj.AddComponent<AudioSource>();
            source.clip = res as AudioClip;
            source.loop = true;
            source.panLevel = 0;
            source.maxDistance = 5000.0f;
            source.volume = 1.0f;
            source.Play();
        }
    }

    private void LoadLastRecord()
    {
        // Reads the LoginList that RoleSelectUI.SaveLoginDate writes to Login.txt; a null result
        // leaves the account and password fields empty.
        object item = LoadtextInMobile.JsonReader<LoginList>(Application.persistentDataPath + "//Login.txt");

        if (item == null)
        {
            return;
        }

        GameLogin.Loginlist_ = item as LoginList;

        // The saved last index, and then the region and server indices, are checked against the
        // current lists; any out-of-range value leaves the fields empty rather than indexing past
        // a list.
        if (GameLogin.Loginlist_ == null || GameLogin.Loginlist_.lastIndex_ >= GameLogin.Loginlist_.Items.Count)
        {
            return;
        }

        LoginItem lastItem = GameLogin.Loginlist_.Items[GameLogin.Loginlist_.lastIndex_];

        if (lastItem == null || ServerList_ == null || lastItem.RegionIndex >= ServerList_.parts.Count || lastItem.severndex >= ServerList_.parts[lastItem.RegionIndex].ServerList.Count)
        {
            return;
        }
        account.text = lastItem.Account;
        password.text = lastItem.Password;
        // The saved Password is empty when remembering was off, so only the account is restored in
        // that case.
        Autorecordpassword.isChecked = lastItem.RecordPassword;
    }

    /// <summary>
    /// Shows prompt text in empty fields. An empty or caret-only field without focus shows a prompt
    /// and sets its flag; once the field gains focus, the prompt is wiped from both the label and
    /// the input. For the password, masking is switched off so the prompt is readable, then
    /// switched back on when it is cleared.
    /// </summary>
    void LateUpdate()
    {
        if (loginTf.activeInHierarchy)
        {
            // The caret character is compared too, because a label holding only the caret counts
            // as empty here.
            if (string.IsNullOrEmpty(account.text) || account.text == accinput.caratChar)
            {
                if (!accinput.selected)
                {
                    account.text = ErrorCodes.GetText(ErrorCodes.SIGN_HERE_INPUT_ACCOUNT);
                    accempty = true;
                }
            }
            if (accempty && accinput.selected)
            {
                account.text = string.Empty;
                accinput.text = string.Empty;
                accempty = false;
            }

            if (string.IsNullOrEmpty(password.text) || password.text == passwordInput.caratChar)
            {
                if (!passwordInput.selected)
                {
                    password.text = ErrorCodes.GetText(ErrorCodes.SIGN_HERE_INPUT_PASSWORD);
                    passwordempty = true;
                    password.password = false;
                }
            }
            if (passwordempty && passwordInput.selected)
            {
                password.text = string.Empty;
                passwordInput.text = string.Empty;
                passwordempty = false;
                password.password = true;
            }
        }
    }

    /// <summary>
    /// With no server selected, a message box is shown and nothing is sent. Port is narrowed to
    /// ushort for the connect call. The picker is hidden and the choice recorded only when
    /// LoginToServer returns true.
    /// </summary>
    void OnloginbtnPress()
    {
        if (currentLoginServer == null)
        {
            CommonMsgBoxUI.CreateCommonMsgBox(null, ErrorCodes.GetText(ErrorCodes.COMMON_LOGIN), ErrorCodes.GetText(ErrorCodes.SIGN_PLEASE_SELECT_SERVER), ErrorCodes.GetText(ErrorCodes.COMMON_OK), string.Empty);
            return;
        }
        GamePL.StatisticsSelectServer(currentLoginServer.Name);
        if (GameLogin.LoginToServer(currentLoginServer.IP, (ushort) currentLoginServer.Port, account.text, password.text))
        {
            sever.SetActive(false);
            SaveLocalLoginDate();
            Global.server_name = currentLoginServer.Name;
            Global.server_ip = currentLoginServer.IP;
            Global.server_port = currentLoginServer.Port;
        }
    }

    void SaveLocalLoginDate()
    {
        // These values go only into GameLogin statics; RoleSelectUI.SaveLoginDate later writes
        // them to Login.txt.
        GameLogin.RecordPassword = Autorecordpassword.isChecked;
        GameLogin.SeverRegion = GetServerRegionindex(out GameLogin.Sever, currentLoginServer);
    }

    /// <summary>
    /// Searches by reference; returns the region index and outputs the server index within that
    /// region. Example: an item third in region 1 returns 1 with severndex 2. If nothing matches,
    /// both the return value and severndex are 0.
    /// </summary>
    private int GetServerRegionindex(out int severndex, ServerItem item)
    {
        for (int i = 0; i < ServerList_.parts.Count; i++)
        {
            for (int j = 0; j < ServerList_.parts[i].ServerList.Count; j++)
            {
                if (item == ServerList_.parts[i].ServerList[j])
                {
                    severndex = j;
                    return i;
                }
            }
        }
        severndex = 0;
        return 0;
    }

    public void SeverPress()
    {
        if (!ShowBackBtn)
        {
            ButtonBackObject.SetActive(false);
        }
        loginfirst.SetActive(false);
        loginTf.SetActive(false);
        sever.SetActive(true);
        loginprompt.SetActive(false);
        updateSeverFace();

        // The announcement is displayed only while its time window is valid, but it is saved
        // either way. SaveAnnounced nulls Global.server_announced, so the static flag keeps this
        // block from running again on a null.
        if (NeedDisplayAnnounced)
        {
            if (Global.server_announced.IsTimeEffective())
            {
                Announced.Content.text = Global.server_announced.Content;
                Announced.gameObject.SetActive(true);
            }
            NeedDisplayAnnounced = false;

            SaveAnnounced();
        }
    }

    private void SaveAnnounced()
    {
        LoadtextInMobile.JsonWriter(Application.persistentDataPath + "//announced.txt", Global.server_announced);
		Global.server_announced = null;
        Global.client_announced = null;
    }

    private void updateSeverFace()
    {
       
		// Picks the first saved record for the account now in the label whose indices still fit
		// the current server list; records with stale indices are skipped.
		LoginItem LastItem = null;

        if (GameLogin.Loginlist_ != null && GameLogin.Loginlist_.Items.Count > 0)
        {
            for (int i = 0; i < GameLogin.Loginlist_.Items.Count; i++)
            {
                LoginItem item__ = GameLogin.Loginlist_.Items[i];
                if (item__ != null && account.text == item__.Account)
                {
                    if (item__.RegionIndex >= ServerList_.parts.Count || item__.severndex >= ServerList_.parts[item__.RegionIndex].ServerList.Count)
                    {
                        continue;
                    }
                    LastItem = item__;
                    break;
                }
            }
        }
        // With a record, the last-login row is shown, the recommended block sits at oldRecommendY,
        // and that server is preselected. Without one, nothing is preselected and the block moves
        // to TargetRecommendY.
        if (LastItem != null)
        {
            Vector3 localPosition = RecommendTF.localPosition;
            localPosition.y = oldRecommendY;
            RecommendTF.localPosition = localPosition;
            lastLoginTF.gameObject.SetActive(true);
            LastServerItem = currentLoginServer = ServerList_.parts[LastItem.RegionIndex].ServerList[LastItem.severndex];
            LastLoginSever.setName(LastServerItem);
        }
        else
        {
            LastServerItem = null;
            currentLoginServer = null;
            LastLoginSever.setName(null);
            Vector3 localPosition = RecommendTF.localPosition;
            localPosition.y = TargetRecommendY;
            RecommendTF.localPosition = localPosition;
            lastLoginTF.gameObject.SetActive(false);
        }
        // Checking the default region first makes OnActivate take its recommended-server branch.
        DefaultregionCheckbox.isChecked = true;
        Createseveritem(Recommends, RecommendSevers, RecommendSeveritem);
        Recommendsevergrid.Reposition();
        Recommendsevergrid.repositionNow = true;
        // Dragging is enabled only when the list holds more than fits, e.g. 7 servers with
        // maxRecommendseverCount set to 6.
        Recommendseverpanel.enabled = Recommends.Count > maxRecommendseverCount;

        Createregionitem(ServerList_.parts, severregion, severregionitem);
        regiongrid.Reposition();
        regiongrid.repositionNow = true;
        regionpanel.enabled = severregion.Count > maxregionCount;
        
        OnActivate(true);

        // Checked after the lists are rebuilt, so the last-login row ends up selected.
        if (LastServerItem != null)
        {
            DefaultSeverCheckbox.isChecked = true;
        }
    }

    /// <summary>
    /// Hides every pooled checkbox, reuses them in order, and clones the template under its own
    /// parent when more are needed. Example: a pool of 3 with 5 regions reuses 3 and clones 2; with
    /// 2 regions, the other 3 stay hidden.
    /// </summary>
    private void Createregionitem(List<ServerPart> parts, List<UICheckbox> regions, UICheckbox item)
    {
        for (int i = 0; i < regions.Count; i++)
        {
            regions[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < parts.Count; i++)
        {
            UICheckbox newitem = null;
            if (regions.Count >= i + 1)
            {
                newitem = regions[i];
            }
            else
            {
                GameObject gameobject = NGUITools.AddChild(item.transform.parent.gameObject, item.gameObject);
                newitem = gameobject.GetComponent<UICheckbox>();
                regions.Add(newitem);
            }
            newitem.SetUILabelName(parts[i].Name);
            newitem.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Same pooling as Createregionitem; the position i is passed to setName so a Severitem can
    /// preselect the first row when there is no last-login server.
    /// </summary>
    private void Createseveritem(List<ServerItem> serverList, List<Severitem> regionsevers, Severitem item)
    {
        for (int i = 0; i < regionsevers.Count; i++)
        {
            regionsevers[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < serverList.Count; i++)
        {
            Severitem Item = null;
            if (regionsevers.Count >= i + 1)
            {
                Item = regionsevers[i];
            }
            else
            {
                GameObject gameobject = NGUITools.AddChild(item.transform.parent.gameObject, item.gameObject);
                Item = gameobject.GetComponent<Severitem>();
                regionsevers.Add(Item);
            }
            regionsevers[i].setName(serverList[i], i);
            Item.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// When the default region is checked, this refreshes the last-login row, or rebuilds the
    /// recommended list if there is no last-login server. Otherwise it fills the server grid from
    /// the checked region; a checked index past the region list stops the method.
    /// </summary>
    private void OnActivate(bool isactive)
    {
        if (!isactive)
        {
            return;
        }

        if (DefaultregionCheckbox.isChecked)
        {
            if (LastServerItem != null)
            {
                LastLoginSever.setName(LastServerItem);
            }
            else
            {
                Createseveritem(Recommends, RecommendSevers, RecommendSeveritem);
                Recommendsevergrid.Reposition();
                Recommendsevergrid.repositionNow = true;
                Recommendseverpanel.enabled = Recommends.Count > maxRecommendseverCount;
            }
            return;
        }
        for (int i = 0; i < severregion.Count; i++)
        {
            if (severregion[i].isChecked)
            {
                if (i >= ServerList_.parts.Count)
                {
                    return;
                }
                Createseveritem(ServerList_.parts[i].ServerList, severs, severitem);
                severgrid.Reposition();
                severgrid.repositionNow = true;
                severpanel.enabled = ServerList_.parts[i].ServerList.Count > maxseverCount;
            }
        }
    }

    /// <summary>
    /// Called by Severitem rows; a null item is ignored, so the current choice stays.
    /// </summary>
    public void Setsever(ServerItem item)
    {
        if (item == null) return;

        currentLoginServer = item;
    }

    public void ReturnToLogin()
    {
        loginfirst.SetActive(true);
        loginTf.SetActive(false);
        sever.SetActive(false);
        loginprompt.SetActive(false);
    }

    /// <summary>
    /// Returns to the account panel only when the platform logout returns false.
    /// </summary>
    private void SeverToLogin()
    {
        if (!GamePL.OnLogOut())
        {
            loginTf.SetActive(true);
            sever.SetActive(false);
        }
    }
}
