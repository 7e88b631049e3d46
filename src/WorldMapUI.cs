/*
 * Drives the in-scene map window. It sizes a map texture at ten UI units per world unit and places
 * dots for the player, the click target, nearby roles and online teammates by mapping world x/z to
 * UI x/y. It also lists the map's warp points and quest NPCs as clickable rows that start
 * auto-movement. Role, quest and team events from RoleObject and MainPlayer keep the rows and dots
 * current, while Update moves the dots of moving roles and scrolls the draggable map to follow the
 * player. Row and dot objects are pooled: extra clones are added under the template's parent and
 * are hidden rather than destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WorldMapUI : MonoBehaviour
{
	/// <summary>
	/// Map reference IDs 1 to 8; OnEnable treats this same range as world-map regions and indexes
	/// maptfs with the ID minus one.
	/// </summary>
	private const int TaoYuanCunMapID = 1;
	private const int ChengDuMapID = 2;
	private const int YechengMapID = 3;
	private const int JianYeMapID = 4;
	private const int LuoyangMapID = 5;
	private const int ShuBorderCunMapID = 6;
	private const int WeiBorderMapID = 7;
	private const int WuBorderMapID = 8;
	
	/// <summary>
	/// Corner markers that OnEnable places at the map texture's corners; mapbottomleft is the
	/// origin for every world-to-UI conversion.
	/// </summary>
	public Transform mapbottomleft;
	public Transform maptopleft;
	public Transform mapbottomright;
	/// <summary>
	/// topleft and bottomright bound the visible viewport, and MoveMap keeps the player's head
	/// inside them.
	/// </summary>
	public Transform bottomright;
	public Transform topleft;
	public PlayerQuestItemUI item;
	public UIGrid grid;
	public UISprite HeadItem;
	public UITexture mapTexture;
	public UIDraggablePanel dragmap;
	/// <summary>
	/// Pooled dots for nearby roles; UpdateNearRoleHeadUI fills slot i from player[i], and Update
	/// relies on that pairing.
	/// </summary>
	List<UISprite> HeadItems = new List<UISprite>();
	/// <summary>
	/// Map texture size in UI units, set in OnEnable to the map size times ten.
	/// </summary>
	float width;
	float height;
	List<UISprite> TeamHeadItems = new List<UISprite>();
	List<PlayerQuestItemUI> items = new List<PlayerQuestItemUI>();
	List<MapWarpPointTable.Info> MapWarpPoints = new List<MapWarpPointTable.Info>();
	public GameObject currentmapMark;
	public GameObject currentmaphead;
	
	public UIDraggablePanel dragpanel;
	public UIDragPanelContents dragContent;
	public Transform []maptfs;
	public Transform worldMapHead;
	public UITexture worldmap;
	public UILabel poslabel;
	/// <summary>
	/// Corners of a small box around the head, rebuilt on each MoveMap call.
	/// </summary>
	private Vector3 headMin_,headMax;
	public Transform CenterTf;
	public int maxcount;
	/// <summary>
	/// Viewport size in UI units; a map axis larger than this becomes scrollable.
	/// </summary>
	public float maxHeight,maxWidth;
	public static WorldMapUI instance_ { get; private set; }
	#region 直接出发到其中一个大地图
	void GoToTaoYuanCun()
	{
		GoTomapByID(TaoYuanCunMapID, "你将进入桃源村");
	}
	void GoToChengDu()
	{
		GoTomapByID(ChengDuMapID, "你将进入成都");
	}
	void GoJianYe()
	{
		GoTomapByID(JianYeMapID, "你将进入建业");
	}
	
	void GoToYecheng()
	{
		GoTomapByID(YechengMapID, "你将进入邺城");
	}
	void GoToShuBorder()
	{
		GoTomapByID(ShuBorderCunMapID, "你将进入蜀国边境");
	}
	void GoToWuBorder()
	{
		GoTomapByID(WuBorderMapID, "你将进入吴国边境");
	}
	void GoToWeiBorder()
	{
		GoTomapByID(WeiBorderMapID, "你将进入魏国边境");
	}
	void GoToLuoyang()
	{
		GoTomapByID(LuoyangMapID, "你将进入洛阳");
	}
	/// <summary>
	/// Resets both draggable panels to their start positions whenever the window is activated.
	/// </summary>
	void OnActivate (bool active)
	{
		if(active)
		{
			dragpanel.Reset();
			dragmap.Reset();
		}
	}
	
	/// <summary>
	/// Checks run in this order, and the first failure shows its prompt and stops: missing map
	/// reference, already on that map, level below NeedLevelMin, camp mismatch. Only when all of
	/// them pass does it take map position config 2 as the destination, start auto-movement there
	/// and close the window.
	/// </summary>
	void GoTomapByID(int mapid,string target)
	{
		MapReference currentmapconfig = Global.mapr_mgr.GetReference(mapid);
		if(currentmapconfig == null)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.MAP_INVALID,false,0,40,1.5f);
			return;
		}
		if(World.currentMapRefid == currentmapconfig.ID)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.MAP_BEEN,false,0,40,1.5f);
			return;
		}
		if(MainPlayer.Instance.Level < currentmapconfig.NeedLevelMin)
		{
			string str = string.Format(ErrorCodes.GetText(ErrorCodes.SPECIEL_LEVEL_TO_MAP),currentmapconfig.NeedLevelMin,currentmapconfig.Name);
			GameMessgeUI.ShowPrompt(str,false,0,40,1.5f);
			return;
		}
		if(!MainPlayer.Instance.MeetCamp(currentmapconfig.Camp))
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.CANNOT_TO_OTHER_MAP,false,0,40,1.5f);
			return;
		}
		MapPosConfig p = currentmapconfig.GetMapPos(2);
		GameMessgeUI.ShowPrompt(target,false,0,40,1.5f);
		AutoMove.Goto(p.x,p.y,mapid,false);
		
		Close();
	}
	#endregion
	/// <summary>
	/// Registers this object as the static instance and hooks role, quest and team events, each of
	/// which OnDestroy detaches again. The scene's template row and dot become slot 0 of their
	/// pools, so the templates themselves show the first entry.
	/// </summary>
	void Awake()
	{
		instance_ = this;
		RoleObject.OnAddRole += OnAddRole;
		RoleObject.OnRemoveRole += OnRemoveRole;
		MainPlayer.OnQuestAcceptEvent += OnQuestChange;
		MainPlayer.OnQuestCancelEvent += OnQuestChange;
		MainPlayer.OnQuestSubmitEvent += OnQuestChange;
		MainPlayer.OnQuestStatusChangeEvent += OnQuestChange;
		MainPlayer.TeamMemberChanged += TeamChanged;
		MainPlayer.TeamDismissed += TeamDismissed;
		MainPlayer.TeamMemberDataChanged += TeamMemberDataChanged;
		items.Add(item);
		HeadItems.Add(HeadItem);
	}
	
	void OnDestroy()
	{
		instance_ = null;
		player.Clear();
		items.Clear();
		HeadItems.Clear();
		TeamHeadItems.Clear();
		RoleObject.OnAddRole -= OnAddRole;
		RoleObject.OnRemoveRole -= OnRemoveRole;
		MainPlayer.OnQuestAcceptEvent -= OnQuestChange;
		MainPlayer.OnQuestCancelEvent -= OnQuestChange;
		MainPlayer.OnQuestSubmitEvent -= OnQuestChange;
		MainPlayer.OnQuestStatusChangeEvent -= OnQuestChange;
		MainPlayer.TeamMemberChanged -= TeamChanged;
		MainPlayer.TeamDismissed -= TeamDismissed;
		MainPlayer.TeamMemberDataChanged -= TeamMemberDataChanged;
	}
	//UI初始化
	int mapid = -1;
	/// <summary>
	/// Rebuilds warp points, nearby roles and rows only when the map changes. Update calls this
	/// every frame, so after the first build on a map it returns early; -1 means nothing has been
	/// built yet.
	/// </summary>
	void Init()
	{
		if(mapid == World.currentMapRefid && mapid != -1) return;
		mapid = World.currentMap.ID;
		dragmap.Reset();
		dragpanel.Reset();
		MapWarpPoints.Clear();
		var mapWarps = MapWarpPointTable.GetAllWarpPoints(World.currentMapRefid);
		if(mapWarps != null)
		foreach(MapWarpPointTable.Info _info in mapWarps)
		{
			if(_info.Equals(null))continue;
			MapObjectConfigReference r = Global.mapobj_config_mgr.GetReference(_info.MapObjectConfigID);
			// Skips role objects and unavailable objects; the loop below drops any warp point
			// whose MapObjectConfigID is already listed, so the first one wins.
			if(r.isRole|| !r.available)continue;
			bool isreplace = false;
			for(int i = 0;i<MapWarpPoints.Count;i++)
			{
				if(MapWarpPoints[i].MapObjectConfigID == _info.MapObjectConfigID)
				{
					isreplace = true;
					break;
				}
			}
			if(isreplace) continue;
			MapWarpPoints.Add(_info);
			
			
		}
		
		// Teammates are left out because UpdateTeamHeadUI draws them, and the main player has its
		// own head marker.
		player.Clear();
		var roles = ClientRole.All();
		for (int i = 0; i < roles.Length; i++)
		{
			if (roles[i] == null || MainPlayer.Instance.IsTeamMember(roles[i].Sn)) continue;
			if (!roles[i].IsMainPlayer())
			{
				player.Add(roles[i]);
			}
		}
		UpdateNearRoleHeadUI();
		OnNPCActivate();
	}
	/// <summary>
	/// 打开大地图界面
	/// </summary>
	public static void OpenWorldMapUI()
	{
		// Refuses to open when there is no current map or it has no map image filename, because
		// OnEnable loads the texture from that name.
		if (World.currentMap == null || string.IsNullOrEmpty(World.currentMap.SceneMapFilename))
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.MAP_CLOSE,false,0,40,1.5f);
			return;
		}
		WindowControl.ShowWindowWithCheckCoExist(ESubWndType.ESubWnd_WorldMap);
	}
	bool CanDragMap()
	{
		// True only when the map is larger than the viewport on both axes.
		return World.currentMap.Width*10> maxWidth && World.currentMap.Height*10 > maxHeight;
	}
	void OnEnable()
	{
		
		// Resets the first checkbox every time the window is shown.
		checks[0].isChecked = true;
		// Example: a 100×80 map gives a 1000×800 texture whose bottom-left corner sits at
		// (-500,-400).
		width = World.currentMap.Width*10;
		height = World.currentMap.Height*10;
		mapTexture.transform.localScale = new Vector3(width,height,0);
		mapbottomleft.localPosition = new Vector3(-width / 2,-height / 2,0);
		maptopleft.localPosition = new Vector3(-width / 2,height / 2,0);
		mapbottomright.localPosition = new Vector3(width / 2,-height / 2,0);
		
		UpdateTeamHeadUI();
		if(RoleObject.mainPlayer && RoleObject.mainPlayer.Transform)
			CalculateUIMarkPos(currentmaphead.transform,RoleObject.mainPlayer.Transform.position);
		poslabel.text = string.Format("{0},{1}",(int)RoleObject.mainPlayer.Transform.position.x,(int)RoleObject.mainPlayer.Transform.position.z);
		CalculateUIMarkPos(currentmapMark.transform,GameData.curTargetPos);
		UpdateNearRoleHeadUI();
		// Both textures stay hidden until their asynchronous loads finish and the callbacks enable
		// them.
		mapTexture.enabled = false;
		worldmap.enabled = false;
		
		if(!string.IsNullOrEmpty(World.currentMap.SceneMapFilename))
			XYSingleAssetLoader.AsyncLoad(string.Format("res/gui/{0}.tex",World.currentMap.SceneMapFilename), OnmapLoad);
		XYSingleAssetLoader.AsyncLoad("res/gui/worldmap.tex",OnWorldmapLoad);
		// The panel drags when either axis exceeds the viewport; a scale of 0 locks the axis that
		// fits, and 0.5 lets the other axis move.
		dragmap.enabled = width >maxWidth || height > maxHeight;
		dragmap.scale.x = width > maxWidth? 0.5f:0;
		dragmap.scale.y = height > maxHeight?0.5f:0;
		// Outside IDs 1 to 8 the world-map head marker is hidden; inside that range it is moved
		// onto maptfs[ID-1] and keeps its own z.
		if(World.currentMapRefid < 1 || World.currentMapRefid > 8)
		{
			worldMapHead.gameObject.SetActive(false);
		}else{
			worldMapHead.gameObject.SetActive(true);
			Vector3 vv = worldMapHead.position;
			vv.x = maptfs[World.currentMapRefid -1].position.x;
			vv.y = maptfs[World.currentMapRefid -1].position.y;
			worldMapHead.position = vv;
		}
		StartCoroutine(SetHeadCenter());
		// When the player is standing still, any checked row is unchecked and told to Set(false).
		if(RoleObject.mainPlayer && !RoleObject.mainPlayer.IsMoving())
		{
			for(int i=0;i<items.Count;i++)
			{
				if(items[i] && items[i].check)
				{
					if(items[i].check.isChecked)
					{
						items[i].check.isChecked = false;
						items[i].SendMessage("Set",false,SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
	}
	void OnmapLoad(object context,Object res)
	{
		mapTexture.enabled = true;
		// A loaded object that is not a Texture leaves mainTexture null.
		mapTexture.mainTexture = res as Texture;
	}
	void OnWorldmapLoad(object context,Object res)
	{
		worldmap.enabled = true;
		worldmap.mainTexture = res as Texture;		
	}
	/// <summary>
	/// 计算UI位置和地图上坐标的关系
	/// </summary>
	/// <param name="tf"></param>
	/// <param name="position"></param>
	Vector3 CalculateUIMarkPos(Transform tf,Vector3 position)
	{
		// World x maps to UI x and world z maps to UI y, measured from mapbottomleft, and the
		// transform keeps its own z. Example: with map width 100 (texture 1000, left edge -500),
		// world x 30 gives -500 + 30/100*1000 = -200.
		Vector3 localpos = mapbottomleft.localPosition;
		localpos.x += (position.x) / World.currentMap.Width * width;
		localpos.y +=  (position.z) / World.currentMap.Height * height;
		localpos.z = tf.localPosition.z;
		tf.localPosition = localpos;
		return localpos;
	}
	
	/// <summary>
	/// 角色目标点
	/// </summary>
	/// <param name="tf"></param>
	Vector3 CalculateRoletargetPos(Transform uitf)
	{
		// Inverse of CalculateUIMarkPos. On the example map, UI x -200 gives (-200+500)/1000*100 =
		// 30 world x; UI y becomes world z, and world y is 0.
		Vector3 tf = uitf.localPosition - mapbottomleft.localPosition;
		Vector3 vec = new Vector3(tf.x/width*World.currentMap.Width,0,tf.y/height*World.currentMap.Height);
		return vec;
	}
	
	/// <summary>
	/// 任务状态改变时刷新
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="args"></param>
	void OnQuestChange(object sender, MainPlayer.QuestEventArgs args)
	{
		// Each NPC row shows a quest chosen by its status, so any accept, cancel, submit or status
		// change rebuilds the rows.
		OnNPCActivate();
	}
	
	void AotumoveClick()
	{
		// Moves the target mark to the world point hit by the last UI click, keeping the mark's z,
		// then converts the mark to map coordinates and walks there on the current map.
		Vector3 vc = UICamera.lastHit.point;
		vc.z = currentmapMark.transform.position.z;
		currentmapMark.transform.position = vc;
		Vector3 vv = CalculateRoletargetPos(currentmapMark.transform);
		AutoMove.Goto(vv.x,vv.z,World.currentMapRefid,false);
	}
	/// <summary>
	/// 是否存在活动
	/// </summary>
	public void OnNPCActivate()
	{
		// Marks every row inactive first, reuses or clones rows as needed, and at the end shows or
		// hides each row by active_, so unused pool entries disappear without being destroyed.
		for(int i = 0;i<items.Count;i++)
		{
			items[i].active_ = false;
		}
		// Warp points take rows 0 to MapWarpPoints.Count-1, and each passes its list index to
		// AotumoveWarpPoint.
		for(int i = 0;i<MapWarpPoints.Count;i++)
		{
			PlayerQuestItemUI UIitem = null;
			if(items.Count >= i+1)
			{
				UIitem = items[i];
			}else{
				GameObject ob = NGUITools.AddChild(item.transform.parent.gameObject,item.gameObject);
				UIitem = ob.GetComponent<PlayerQuestItemUI>();
				UIitem.transform.localScale = item.transform.localScale;
				items.Add(UIitem);
			}
			UIitem.active_ = true;
			MapObjectConfigReference warpconfig = Global.mapobj_config_mgr.GetReference(MapWarpPoints[i].MapObjectConfigID);
			// The row label is the name from the map object reference that the warp config's refid
			// points to.
			MapObjectReference M_mapconfig = Global.mapobj_r_mgr.GetReference(warpconfig.refid);
			UIitem.SetQuest(null,i,this.gameObject,"AotumoveWarpPoint",M_mapconfig.Name,PlayerQuestItemUI.ItemType.WarpPoint);
			
		}
		int quest_count = 0;
		
		// NPC rows come after the warp rows. Each gets one quest chosen by the priority below, or
		// null when the NPC has none, and its index counts only non-null entries, which matches
		// the count in AotumoveNpc.
		var NpcPos = NpcPosList.Get(World.currentMapRefid);
		if(NpcPos != null)
		foreach(var entry in NpcPos)
		{
			if(entry.Equals(null))continue;
			QuestReference curQuest = null;
			List<QuestReference> submitquest = NpcQuestList.GetCanSubmitQuestList(entry.Role.ID);
			List<QuestReference> doingquest = NpcQuestList.GetUnFinishQuestList(entry.Role.ID);
			List<QuestReference> aceeptquest = NpcQuestList.GetCanAcceptQuestList(entry.Role.ID);
			//优先级:1可接-2可交-3进行
			if(aceeptquest != null && aceeptquest.Count > 0)
			{
				curQuest = aceeptquest[0];
			}
			else
			if(submitquest!=null && submitquest.Count >0)
			{
				curQuest = submitquest[0];
			}
			else
				if(doingquest != null && doingquest.Count > 0)
			{
				curQuest = doingquest[0];
			}
			PlayerQuestItemUI UIitem = null;
			int arrayindex = quest_count+MapWarpPoints.Count;
			if(items.Count >= arrayindex +1)
			{
				UIitem = items[arrayindex];
			}else{
				GameObject ob = NGUITools.AddChild(item.transform.parent.gameObject,item.gameObject);
				UIitem = ob.GetComponent<PlayerQuestItemUI>();
				UIitem.transform.localScale = item.transform.localScale;
				items.Add(UIitem);
			}
			UIitem.active_ = true;
			UIitem.SetQuest(curQuest,quest_count,this.gameObject,"AotumoveNpc",entry.Role.Name,PlayerQuestItemUI.ItemType.Quest);
			quest_count++;
		}
		
		for(int i =0;i<items.Count;i++)
		{
			items[i].gameObject.SetActive(items[i].active_);
		}
		grid.repositionNow = true;
		grid.Reposition();
		// The row list scrolls only when there are more than seven rows.
		dragpanel.enabled = (quest_count+MapWarpPoints.Count > 7);
	}
	/// <summary>
	/// 走到任务节点
	/// </summary>
	/// <param name="index"></param>
	void AotumoveNpc(int index)
	{
		// Walks the NPC list again and counts non-null entries the same way OnNPCActivate does, so
		// index selects the clicked row's NPC. It paths to that NPC and moves the target mark to
		// the NPC's Pos, whose y is used as map z; an x of -1 means no match and skips the mark.
		Vector3 p = Vector3.zero;
		p.x = -1;
		int quest_count = 0;
		var NpcPos = NpcPosList.Get(mapid);
		if(NpcPos != null)
		foreach(var entry in NpcPos)
		{
			if(entry.Equals(null))continue;
			if(index == quest_count)
			{
				AutoMove.GotoNpc(mapid,(int)entry.Role.ID,false);
				p.x = entry.Pos.x;
				p.z = entry.Pos.y;
				if(p.x >= 0)
				{
					CalculateUIMarkPos(currentmapMark.transform,p);
				}
				break;
			}
			quest_count++;
		}
		
	}
	
	void AotumoveWarpPoint(int index)
	{
		// index is the row index from OnNPCActivate, which equals the position in MapWarpPoints.
		// The -1 is overwritten at once, so the mark is placed whenever the warp X is
		// non-negative.
		Vector3 p = Vector3.zero;
		p.x = -1;
		AutoMove.Goto(MapWarpPoints[index].X,MapWarpPoints[index].Z,mapid,false);
		p.x = MapWarpPoints[index].X;
		p.z = MapWarpPoints[index].Z;
		if(p.x >= 0)
		{
			CalculateUIMarkPos(currentmapMark.transform,p);
		}
	}
	/// <summary>
	/// Nearby roles shown as dots: roles that are neither the main player nor a teammate.
	/// </summary>
	List<ClientRole> player = new List<ClientRole>();
	/// <summary>
	/// 删除角色
	/// </summary>
	void OnRemoveRole(RoleObject role)
	{
		// Uses the same filter as Init and OnAddRole so the list stays consistent; removing a role
		// that is not listed leaves the list unchanged.
		if(role == null)return;
		ClientRole cr = role.cr;
		if(cr == null || MainPlayer.Instance.IsTeamMember(cr.Sn)) return;
		if(!cr.IsMainPlayer())
		{
			player.Remove(cr);
			UpdateNearRoleHeadUI();
		}
	}
	/// <summary>
	/// 加入角色
	/// </summary>
	void OnAddRole(RoleObject role)
	{
		if(role == null)return;
		ClientRole cr = role.cr;
		if(cr == null || MainPlayer.Instance.IsTeamMember(cr.Sn)) return;
		if(!cr.IsMainPlayer())
		{
			player.Add(cr);
			UpdateNearRoleHeadUI();
		}
	}
	/// <summary>
	/// 更新界面角色数据
	/// </summary>
	void UpdateNearRoleHeadUI()
	{
		// Hides pooled dots beyond the role count before the first player.Count slots are reused.
		for(int i = player.Count;i<HeadItems.Count;i++)
		{
			HeadItems[i].gameObject.SetActive(false);
		}
		UISprite item = null;
		for(int i = 0; i< player.Count;i++)
		{
			if(HeadItems.Count >= i+1)
			{
				item = HeadItems[i];
			}else{
				GameObject ob = NGUITools.AddChild(HeadItem.transform.parent.gameObject,HeadItem.gameObject);
				item = ob.GetComponent<UISprite>();
				item.transform.localScale = this.item.transform.localScale;
				HeadItems.Add(item);
			}
			item.gameObject.SetActive(true);
			// Sizes: enemy players 25 and other enemies 18 (red), friendly players 25 (green),
			// everything else 18 (white).
			if(MainPlayer.Instance.IsDefinitelyEnemy(player[i]))//可攻击对象（怪物，敌对陈营角色）
			{
				item.spriteName = "dian_red";
				if(player[i].IsPlayer)//敌对玩家
				{
					item.transform.localScale = Vector3.one * 25;
				}else{//怪物
					item.transform.localScale = Vector3.one * 18;
				}
			}
			else 
			if(player[i].IsPlayer)//友好玩家
			{
				item.spriteName = "dian_green";
				item.transform.localScale = Vector3.one * 25;
			}else{//NPC
				item.spriteName = "dian_white";
				item.transform.localScale = Vector3.one * 18;
			}
			// A role without a scene object keeps its dot's previous position.
			RoleObject role = RoleObject.Getrole(player[i]);
			if(role)
				CalculateUIMarkPos(item.transform,role.Transform.position);
		}
	}
	/// <summary>
	/// 队伍解散
	/// </summary>
	void TeamDismissed()
	{
		// Only hides the team dots; the pool is kept for reuse.
		for(int i = 0;i<TeamHeadItems.Count;i++)
		{
			TeamHeadItems[i].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// 队伍改变
	/// </summary>
	void TeamChanged()
	{
		UpdateTeamHeadUI();
	}
	/// <summary>
	/// 队友属性改变
	/// </summary>
	void TeamMemberDataChanged(TeamMember member)
	{
		UpdateTeamHeadUI();
	}
	/// <summary>
	/// 刷新界面队伍数据
	/// </summary>
	void UpdateTeamHeadUI()
	{
		// Hides every team dot first, then shows one per online teammate other than the player.
		// index counts only the shown members, so the slots stay packed from 0, and each
		// teammate's x/y are used as world x/z.
		TeamDismissed();
		UISprite item = null;
		var team = MainPlayer.Instance.GetAllTeamMember();
		int index = 0;
		for(int i = 0;i<team.Count;i++)
		{
			if(!team[i].online || team[i].Sn == MainPlayer.Instance.Sn) continue;
			if(TeamHeadItems.Count >= index+1)
			{
				item = TeamHeadItems[index];
			}else{
				GameObject ob = NGUITools.AddChild(HeadItem.transform.parent.gameObject,HeadItem.gameObject);
				ob.name = "TeamMember_"+team[i].Name;
				item = ob.GetComponent<UISprite>();
				item.transform.localScale = Vector3.one *30;
				TeamHeadItems.Add(item);
			}
			item.gameObject.SetActive(true);
			item.spriteName = "dian_green";
			Vector3 vv = Vector3.zero;
			vv.x = team[i].x;
			vv.z = team[i].y;
			CalculateUIMarkPos(item.transform,vv);
			index++;
		}
	}
	/// <summary>
	/// 实时更新界面坐标
	/// </summary>
	void Update()
	{
		// After the first frame on a map this is cheap, because Init returns early until the map
		// ID changes.
		Init();
		if(!RoleObject.mainPlayer || !RoleObject.mainPlayer.xyRoleMotionAnimator) return;
		// While the player moves, the map follows the head, the target mark is visible and the
		// coordinate label updates. When the player stops, dragging is restored, since MoveMap
		// turns it off, and the mark is hidden.
		if(RoleObject.mainPlayer.IsMoving())
		{
			MoveMap();
			if(!currentmapMark.activeInHierarchy)
			{
				currentmapMark.SetActive(true);
			}
			CalculateUIMarkPos(currentmaphead.transform,RoleObject.mainPlayer.Transform.position);
			poslabel.text = string.Format("{0},{1}",(int)RoleObject.mainPlayer.Transform.position.x,(int)RoleObject.mainPlayer.Transform.position.z);
		}
		else{
			if(!dragContent.enabled)
			{
				dragContent.enabled = true;
			}
			if(currentmapMark.activeInHierarchy)
			{
				currentmapMark.SetActive(false);
			}
			
		}
		// Players and monsters move, so their dots are refreshed every frame; other roles keep the
		// positions set in UpdateNearRoleHeadUI, and HeadItems[i] pairs with player[i].
		for(int i = 0;i< player.Count;i++)
		{
			if(player[i] == null)continue;
			if(player[i].IsPlayer || player[i].IsMonster)
			{
				RoleObject role = RoleObject.Getrole(player[i]);
				if(role)
				{
					CalculateUIMarkPos(HeadItems[i].transform,role.Transform.position);
				}
			}
		}
	}
	public void MoveMap()
	{
		// There is nothing to scroll when the map is smaller than the viewport on both axes.
		if(width< maxWidth && height<maxHeight) return;
		Vector3 posv = currentmaphead.transform.position;
		// A box extending one unit around the head in world space; ConstrainRect returns the
		// offset that brings this box inside the viewport corners.
		headMin_ = posv;
		headMin_.x--;
		headMin_.y ++;
		headMax = posv;
		headMax.x++;
		headMax.y--;
		Vector2 constrain = NGUIMath.ConstrainRect(headMin_,headMax,topleft.position,bottomright.position);
		Vector3 rc1 = currentmaphead.transform.position - maptopleft.position;
		Vector3 rc2 = currentmaphead.transform.position - mapbottomright.position;
		Vector3 tc1 = topleft.position - maptopleft.position;
		Vector3 tc2 = bottomright.position - mapbottomright.position;
		// An axis is frozen if the map fits on it, or if the head is within one unit of a map edge
		// while the viewport already sits within 0.05 of that same edge, so the panel is not
		// pushed past the border.
		if(width < maxWidth || (Mathf.Abs(rc1.x)<=1 && Mathf.Abs(tc1.x) <= 0.05f)
		   || (Mathf.Abs(rc2.x)<= 1 && Mathf.Abs(tc2.x) <= 0.05f))
		{
			constrain.x = 0;
		}
		if(height < maxHeight || (Mathf.Abs(rc1.y) <= 1 && Mathf.Abs(tc1.y) <= 0.05f)
		   ||(Mathf.Abs(rc2.y) <= 1 && Mathf.Abs(tc2.y) <= 0.05f))
		{
			constrain.y = 0;
		}
		
		if(constrain != Vector2.zero)
		{
			// The world-space offset is scaled by 100 before MoveRelative, and the panel is then
			// held within its bounds.
			dragmap.MoveRelative((Vector3)constrain * 100);
			dragmap.RestrictWithinBounds(true);
		}
		// Manual dragging is switched off while the map follows the player; Update turns it back
		// on when the player stops.
		if(dragContent.enabled)
		{
			dragContent.enabled = false;
		}

	}
	public IEnumerator SetHeadCenter()
	{
		
		// Measures only after one frame, once OnEnable's placements have run.
		yield return null;
		
		if(width > maxWidth || height > maxHeight)
		{
			// Moves the panel by the head's offset from CenterTf so the player ends up centred,
			// zeroing any axis where the map fits, then holds the panel within its bounds.
			Vector3 offset = CenterTf.position - currentmaphead.transform.position;
			
			if(width < maxWidth){
				offset.x = 0;
			}
			
			if(height < maxHeight)
			{
				offset.y = 0;
			}
			offset.z = 0;
			dragmap.MoveAbsolute(offset);
			dragmap.RestrictWithinBounds(true);
			dragmap.Press(false);
		}
	}
	
	void Close(){gameObject.SetActive(false);}

	#region 多选状态
	/// <summary>
	/// OnEnable sets checks[0] on every show, so this array needs at least one element.
	/// </summary>
	public UICheckbox[] checks;
	#endregion
}
