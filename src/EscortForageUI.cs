/*
 * Drives the escort activity's road window. A static Initialize registers ShowUI as the opener for
 * activity 29, and each instance keeps the horse RoleObjects it spawns in roleList. Awake
 * subscribes to ActivityData and MainPlayer events and hides the window until OnRoadLoad applies
 * the road texture. OnEnable sends a start-escort or refresh request, or draws horses from data
 * already held, and the event handlers rebuild, extend or trim roleList. While active, a coroutine
 * moves horses once a second and disposes expired ones, and LateUpdate turns a click or touch on a
 * horse into a selection query.
 */
using UnityEngine;
using System.Collections.Generic;

public class EscortForageUI : MonoBehaviour, IUIEntry
{
	//item:活动（护送粮草）
    public Camera camera;
	
	public SelectCarPanel selectCarPanel;
	
	public EscortCarTipPanel carTipPanel;
	
	public EscortExplanationPanel explanationPanel;
	
	public EscortOrCompleteButton escortButton;
    // 可护送次数
    public UILabel canEscortLabel;
    // 可劫次数
    public UILabel canInterceptLabel;
	
	public Transform road;
	//明道1
	public UITexture roadLeftTexture;
	//明道2
	public UITexture roadRightTexture;
	/// <summary>
	/// Texture the left road holds when Awake runs; OnEnable puts it back on both roads if their
	/// texture has been cleared, so the roads show it while the reload is pending.
	/// </summary>
	private Texture roadTexture;
	
	public UILabel horseNameLabel;
	
	/// <summary>
	/// Time.time of the last start or refresh request; OnEnable sends a new refresh only when more
	/// than CDTime + 1 seconds have passed since it. It starts at 0, so the first check measures
	/// from game start.
	/// </summary>
	private float lastEnableTime;
	
	/// <summary>
	/// Whole-second timestamp of the last cooldown and position pass; UpdatePlayerPosition skips
	/// its work until the timestamp has advanced by at least one.
	/// </summary>
	private long lastCDTime;
	
	/// <summary>
	/// Each entry is a drawn horse, matched to ActivityData by its Sn. ClearRoadMe,
	/// ClearRoadOtherPlayer and UpdatePlayerPosition can leave null slots in place, so the list
	/// length can exceed the live horse count until ClearRoad empties it.
	/// </summary>
	private List<RoleObject> roleList = new List<RoleObject>();
	//用于刷新载具的位置（控制刷新频率）
	private bool isUpdatePos = true;
	
    public EscortForageUI()
    {
    }
    
    public int GetDefineID()
    {
		return 0;
    }
    
    public static void Initialize()
    {
        //活动
		//护送粮草
		ActivityUIOpener.RegOpener(29, new ActivityUIOpener.Opener(ShowUI));
    }

    public static GameObject ShowUI() {
        return WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.ESCORT_FORAGE_UI, true, true, true);
    }

    private void Awake()
    {
        // These subscriptions are removed only in OnDestroy, so the handlers also run while the
        // window is hidden.
        ActivityData.OnEventRefreshPlayer += OnEventRefreshPlayer;
        ActivityData.OnEventAddPlayer += OnEventAddPlayer;
        ActivityData.OnEventProvenderComplete += OnEventProvenderComplete;
        ActivityData.OnEventRemoveProvender += OnEventRemoveProvender;
        MainPlayer.OnEvent_ProvenderCount += OnEventProvenderCount;
        MainPlayer.OnEvent_ActiveEnterCount += OnEventProvenderCount;
        // Hidden straight after subscribing; OnRoadLoad sets it active again once the road texture
        // has loaded.
        gameObject.SetActive(false);
        roadTexture = roadLeftTexture.mainTexture;
    }
    
    private void Start()
    {
        //加载 只有第一次载入的时候 对象才会激活
		XYSingleAssetLoader.AsyncLoad("res/gui/bg_liangcao.tex",OnRoadLoad,null,true);
    }

    void OnEnable()
    {
        // A cleared road texture is replaced by the cached one at once and a fresh load is
        // started; OnRoadLoad then swaps in the loaded texture.
        if (null == roadLeftTexture.mainTexture)
        {
			roadLeftTexture.mainTexture = roadTexture;
			roadRightTexture.mainTexture = roadTexture;
			
			XYSingleAssetLoader.AsyncLoad("res/gui/bg_liangcao.tex",OnRoadLoad,null,false);
        }
        
        // Every enable rebuilds the road from an empty roleList.
        ClearRoad();
        int count = ActivityData.Instance.GetProvCount();
        int maxCount = ActivityData.Instance.MaxHorseNum;
        // Below MaxHorseNum the road has room, so new players may be requested; a full road is
        // drawn from the data already held.
        if (count < maxCount)
        {
            // While an escort runs and IsReqEscortFirst is set, the start request is sent instead
            // of a refresh, and nothing is drawn here.
            if (ActivityData.Instance.IsEscorting && ActivityData.Instance.IsReqEscortFirst)
            {
                lastEnableTime = Time.time;
                ActivityData.Instance.ReqStartEscort();
            }
            else if (Time.time - lastEnableTime > Global.config.provender.CDTime + 1)
            {
                //如果车队中只有一个主玩家的时候更新
                if (count <= 1)
                {
                    ShowPlayer();
                }
                lastEnableTime = Time.time;
                ActivityData.Instance.ReqRefreshEoragePlayer();
            }
            else
            {
                // Within CDTime + 1 seconds of the last request the held data is drawn. With
                // CDTime 10 and a request at Time.time 100, an enable at 109 lands here (9 is not
                // above 11), while one at 112 sends a new refresh.
                ShowPlayer();
            }
        }
        else
        {
            ShowPlayer();
        }
        UpdateEscortButton();
        UpdateCount();
    }

    void OnDisable()
    {
        ClearRoad();
        isUpdatePos = true;
    }

    void OnDestroy()
    {
        ActivityData.OnEventRefreshPlayer -= OnEventRefreshPlayer;
        ActivityData.OnEventAddPlayer -= OnEventAddPlayer;
        ActivityData.OnEventProvenderComplete -= OnEventProvenderComplete;
        ActivityData.OnEventRemoveProvender -= OnEventRemoveProvender;
        MainPlayer.OnEvent_ProvenderCount -= OnEventProvenderCount;
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventProvenderCount;
    }
	
	/// <summary>
	/// A res that is not a Texture gives null through the as cast, leaving both roads without a
	/// texture. Activating the window here runs OnEnable if it was inactive.
	/// </summary>
	private void OnRoadLoad(object context,Object res)
    {
        Texture tex = res as Texture;
        roadLeftTexture.mainTexture = tex;
        roadRightTexture.mainTexture = tex;
		gameObject.SetActive(true);
    }
	
	/// <summary>
	/// Draws the main and appended players' horses, recomputes every cooldown in ActivityData, then
	/// puts each horse into its stand animation.
	/// </summary>
	private void ShowPlayer ()
	{
        CreatePlayer();
        CreateAddPlayer();
        ActivityData.Instance.UpdateCLAllPlayerCD();
        UpdateHorseAnimation();
    }

    /// <summary>
    /// The button shows the immediate-complete cost while an escort runs and the plain escort text
    /// otherwise; OnEscortForage makes the same IsEscorting split on click.
    /// </summary>
    private void UpdateEscortButton()
    {
        if (ActivityData.Instance.IsEscorting)
        {
            escortButton.ShowImmediately();
        }
        else
        {
            escortButton.ShowEscort();
        }
    }

    private GameObject CreateGameObject()
    {
        GameObject obj = new GameObject();
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        return obj;
    }
    
    /// <summary>
    /// Builds a standalone label that copies font, effect style and colours from the horseNameLabel
    /// template; CreateHorse parents it to the horse and sets its final height and scale.
    /// </summary>
    private GameObject CreateHorseName(string name)
    {
        GameObject nameObj = CreateGameObject();
        nameObj.name = "PlayerName";
        nameObj.transform.localScale = new Vector3(0.25f,0.35f,1f);
        UILabel label = nameObj.AddComponent<UILabel>();
        label.font = horseNameLabel.font;
        label.text = name;
        label.effectStyle = horseNameLabel.effectStyle;
        // label.effectDistance为vector
        label.effectDistance = horseNameLabel.effectDistance;
        label.effectColor = horseNameLabel.effectColor;
        label.color = horseNameLabel.color;
        return nameObj;
    }
    
    /// <summary>
    /// Spawns one horse: provId picks the role reference and model, and sn becomes the RoleObject's
    /// Sn that every later lookup in this class matches on. An unknown provId only logs and
    /// returns, so that player gets no entry in roleList.
    /// </summary>
    private void CreateHorse(int sn ,string playerName, int provId, Vector3 posVec)
    {
        RoleReference roleref = Global.role_mgr.GetReference(provId);
        if (roleref == null)
        {
            Debug.Log("===============================RoleRef=" + roleref + ", provId=" + provId);
            return;
        }
        ClientRole cr = new ClientRole(1);
        cr.Sn = sn;
        cr.refid = provId;
        cr.Apprid = roleref.apprid;
        cr.UpdateRoleDefine();

        RoleObject horse = RoleObject.CreateGameObject(cr, -1, true);
        horse.defAcName = "stand";
        horse.Transform.parent = road;
        // Horses sit under the road, turned 78 degrees about y, at the ProvInfo position.
        horse.Transform.localEulerAngles = new Vector3(0,78,0);
        horse.Transform.localPosition = posVec;
        
        Debug.Log("CreateHorse() x=" + posVec.x + ", y=" + posVec.y + ", z=" + posVec.z);
        // 给骑宠添加碰撞以供射线检测
        XYRoleBound.BindToObject(horse, !horse.IsMainPlayer());
      
		GameObject name = CreateHorseName(playerName);
        name.transform.parent = horse.Transform;
        ProvenderInfoConfig provInfo = ActivityData.Instance.GetProvenderInfoConfig(provId);
		// Quality 1 or lower puts the name at height 1 with the template scale; higher qualities
		// raise it to 2.09 and enlarge it to 0.4.
		if (provInfo.Quality <= 1)
        {
			name.transform.localPosition = new Vector3(0f, 1, 0f);
		}
		else
		{
			name.transform.localPosition = new Vector3(0f, 2.09f, 0f);
			name.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
		}
		Vector3 tmepScale = horse.Transform.localScale;
		// apprscale is a percentage applied on top of the current scale, e.g. 150 turns a scale of
		// 1 into 1.5 on every axis.
		float scale = roleref.apprscale / 100.0f;
		tmepScale.x *= scale;
		tmepScale.y *= scale;
		tmepScale.z *= scale;
		horse.Transform.localScale = tmepScale;
        // Layer 11 is what lets LateUpdate's raycast, masked with 2048 (1 << 11), hit the horse.
        horse.Setlayer(11);
        roleList.Add(horse);
	}
    
    private void Update()
    {
        if (isUpdatePos)
        {
            // Cleared before the coroutine starts and set again at its end, so at most one
            // position pass runs at a time. OnDisable sets it back because deactivating the
            // GameObject stops running coroutines, which would otherwise leave it false.
            isUpdatePos = false;
            StartCoroutine(UpdatePlayerPosition());
        }
    }
    
    /// <summary>
    /// Once per second, recomputes all cooldowns and then walks roleList. An expired horse of
    /// another player is disposed, its data removed and a replacement requested; the main player's
    /// horse stays even at zero. A horse still cooling down moves to its ProvInfo x, keeping y and
    /// z. A horse without ProvInfo is disposed and its slot nulled. Yielding after each live entry
    /// spreads the pass over frames, one horse per frame.
    /// </summary>
    private IEnumerator<int> UpdatePlayerPosition()
    {
        long curTime = GlobalFun.GetSecondTimestamp();
        long offsetTime = curTime - lastCDTime;
        if (offsetTime >= 1)
        {
            lastCDTime = curTime;
            ActivityData.Instance.UpdateCLAllPlayerCD();
            for (int i = 0; i < roleList.Count; i++)
            {
                RoleObject ro = roleList[i];
                if (ro == null)
                {
                    roleList.RemoveAt(i);
                    LOG.Trace("EscortForageUI roleList[{0}] = null", i);
                }
                else
                {
                    int sn = ro.Sn;
                    ProvInfo provInfo = ActivityData.Instance.GetProvInfoBySn(sn);
                    if (provInfo != null)
                    {
                        if (provInfo.cdtime <= 0)
                        {
                            if (provInfo.player_sn != MainPlayer.Instance.Sn)
                            {
                                LOG.Trace("delete cdtime=" + provInfo.cdtime + ", sn=" + provInfo.player_sn + ", player_name=" + provInfo.player_name);
                                ActivityData.Instance.RemoveProv(sn);
                                ro.cr.Sn = -1;
                                ro.Dispose();
                                ActivityData.Instance.ReqAppendEoragePlayer();
                                roleList.RemoveAt(i);
                            }
                        }
                        else
                        {
                            Vector3 vec3 = ro.Transform.localPosition;
                            vec3.x = provInfo.provYZ.x;
                            ro.Transform.localPosition = vec3;
                        }
                    }
                    else
                    {
                        // Unlike the expired case, this slot is nulled rather than removed, so
                        // roleList keeps its length.
                        roleList[i].cr.Sn = -1;
						roleList[i].Dispose();
                        roleList[i] = null;
                        LOG.Trace("provList data lose( sn=" + sn + ")");
                    }
                    // Any non-null yield value makes Unity resume the coroutine on the next frame.
                    yield return 1;
                }
            }
        }
        isUpdatePos = true;
    }

    /// <summary>
    /// Horses whose stand clip exists but is not enabled are stopped and cross-faded into stand;
    /// the others are left as they are.
    /// </summary>
    private void UpdateHorseAnimation()
    {
        int count = roleList.Count;
        for (int i = 0; i < count; i++)
        {
            RoleObject ro = roleList[i];
            if (ro.Animation && ro.Animation["stand"] && ro.Animation["stand"].enabled == false)
            {
                ro.Animation.Stop();
                ro.Animation.CrossFade("stand");
            }
        }
    }
    
    /// <summary>
    /// Each frame with input, casts a ray up to 1000 units from the camera through the input point
    /// against layer 11 only. The hit collider must carry an XYRoleBound bound to a RoleObject;
    /// that horse's Sn becomes ActivityData's escortSelectedSn, the tip panel is positioned and the
    /// player's details are requested.
    /// </summary>
    void LateUpdate()
    {
        Vector3 inputPos = GlobalFun.GetInputPos();
        // A zero input position counts as no input this frame.
        if (inputPos == Vector3.zero) return;

        Ray ray = camera.ScreenPointToRay(inputPos);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1000, 2048))
        {
            XYRoleBound bindObj = hit.collider.gameObject.GetComponent<XYRoleBound>();
            if (bindObj == null)
                return;

            RoleObject ro = bindObj.bindObj as RoleObject;
            if (ro == null)
                return;

            ActivityData.Instance.escortSelectedSn = ro.Sn;
            carTipPanel.CalcTipPos();
            ActivityData.Instance.ReqQuerySelectPlayer();
        }
    }

    /// <summary>
    /// Hiding the window runs OnDisable, which disposes every horse.
    /// </summary>
    void Close()
    {
        carTipPanel.Hide();
        gameObject.SetActive(false);
    }
    
    /// <summary>
    /// During an escort the main button pays ImmeediateCost to finish at once; otherwise it opens
    /// car selection while RemainTimes is above 0. Each refusal only shows a prompt.
    /// </summary>
    void OnEscortForage()
    {
        carTipPanel.Hide();
        if (ActivityData.Instance.IsEscorting)
        {
            // 是否有足够的金币
            if (MainPlayer.Instance.AmountIsEnough(ActivityData.Instance.ImmeediateCost))
            {
                ActivityData.Instance.ReqImmediatelyComplete();
            }
            else
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.NO_ENOUGH_GOLD), false, 0, 40, 1.5f);
            }
        }
        else
        {
            if (ActivityData.Instance.RemainTimes > 0)
            {
                selectCarPanel.Show();
            }
            else
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PROVENDER_DAY_NO_TIMES), false, 0, 40, 1.5f);
            }
        }
    }

    void OnRefreshPlayerClick()
    {
        carTipPanel.Hide();
        ActivityData.Instance.ReqRefreshEoragePlayer();
    }

    /// <summary>
    /// Draws horses for ActivityData's appended players without clearing first, so OnEventAddPlayer
    /// only adds to the road; null entries are skipped.
    /// </summary>
    private void CreateAddPlayer()
    {
        foreach (ProvInfo provInfo in ActivityData.Instance.GetAddEnumerator())
        {
            if (provInfo != null)
            {
                int provID = provInfo.provender_id;
                int sn = provInfo.player_sn;
                float x = provInfo.provYZ.x;
                float y = provInfo.provYZ.y;
                float z = provInfo.provYZ.z;
                LOG.Trace("EscortForageUI CreateAddPlayer() sn=" + sn);
                Vector3 posvec = new Vector3(x, y, z);
                CreateHorse(sn, provInfo.player_name, provID, posvec);
            }
        }
    }

    /// <summary>
    /// Same as CreateAddPlayer over ActivityData's main list; ShowPlayer and OnEventRefreshPlayer
    /// call it before CreateAddPlayer.
    /// </summary>
    private void CreatePlayer()
    {
        foreach (ProvInfo provInfo in ActivityData.Instance.GetEnumerator())
        {
            if (provInfo != null)
            {
                int provID = provInfo.provender_id;
                int sn = provInfo.player_sn;
                float x = provInfo.provYZ.x;
                float y = provInfo.provYZ.y;
                float z = provInfo.provYZ.z;
                Vector3 posvec = new Vector3(x,y,z);

                CreateHorse(sn, provInfo.player_name, provID, posvec);
            }            
        }
    }
	
	//隐藏其他玩家
	private void ClearRoadOtherPlayer()
	{
		// Disposes every horse not owned by the main player and nulls its slot; the list keeps its
		// length.
		int playercount = roleList.Count;
		for (int i = 0; i < playercount; i++)
		{
			if (roleList[i] != null && roleList[i].Sn != MainPlayer.Instance.Sn)
			{
                roleList[i].cr.Sn = -1;
				roleList[i].Dispose();
				roleList[i] = null;
				
			}			
		}		
	}
	//隐藏自己
	private void ClearRoadMe()
	{
		// Disposes the first horse owned by the main player and nulls its slot; the list keeps its
		// length.
		int playercount = roleList.Count;
		for (int i = 0; i < playercount; i++)
		{
			if (roleList[i] != null && roleList[i].Sn == MainPlayer.Instance.Sn)
			{
                roleList[i].cr.Sn = -1;
				roleList[i].Dispose();
				roleList[i] = null;
				break;				
			}			
		}
	}
	
    /// <summary>
    /// Disposes every live horse and empties the list, so the next Create calls start from index 0.
    /// </summary>
    private void ClearRoad()
    {
        int count = roleList.Count;
        for (int i = 0; i < count; i++)
        {
			if (roleList[i] != null)
			{
                roleList[i].cr.Sn = -1;
				roleList[i].Dispose();                
            }
        }
        roleList.Clear();
    }

    // 事件处理函数
    private void OnEventRefreshPlayer()
    {
        // Full rebuild for a refreshed player set: the car selection panel is closed first and the
        // escort button is chosen again.
        Debug.Log("EscortForageUI OnEventRefreshPlayer()");
        selectCarPanel.Hide();
        ClearRoad();
        CreatePlayer();
        CreateAddPlayer();
        UpdateEscortButton();
        ActivityData.Instance.UpdateCLAllPlayerCD();
    }

    private void OnEventAddPlayer()
    {
        // Only appends horses; existing ones are kept.
        CreateAddPlayer();
    }

    private void OnEventImmediately()
    {
        ClearRoad();
        UpdateEscortButton();
    }

    private void OnEventProvenderComplete()
    {
        // Only the main player's horse leaves the road; other players' horses stay.
        ClearRoadMe();
        UpdateEscortButton();
    }

    /// <summary>
    /// Removes the first horse whose Sn matches; the break stops the loop before it reads past the
    /// shortened list.
    /// </summary>
    private void OnEventRemoveProvender(int sn)
    {
        int count = roleList.Count;
        for (int index = 0; index < count; index++) 
        {
            RoleObject ro = roleList[index];
            if (ro != null && ro.Sn == sn) 
			{
                roleList[index].cr.Sn = -1;
				roleList[index].Dispose();
                roleList.RemoveAt(index);
				break;
			}
        }
    }
    
    /// <summary>
    /// Fills both count labels from localized format strings with InterceptCount and RemainTimes.
    /// </summary>
    private void UpdateCount()
    {
        canInterceptLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_MY_INTERCEPT_COUNT), ActivityData.Instance.InterceptCount);
        canEscortLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_MY_ESCORT_COUNT), ActivityData.Instance.RemainTimes);
    }

    /// <summary>
    /// Both MainPlayer count events land here; only id 29 refreshes the labels.
    /// </summary>
    private void OnEventProvenderCount(int id, int enterCount)
    {
        if (id == 29)
        {
            UpdateCount();
        }
    }
	
	/// <summary>
	/// 因点击了查看说明按钮而显示说明面板
	/// </summary>
	public void ShowExplanationPanel()
	{
		explanationPanel.Show();
	}
}
