/*
 * Runs the persistent GameManager object that ties scene loading to game state.
 * CreateBaseComponets builds it once and keeps it across level loads. Awake sets Instance,
 * initialises subsystems and subscribes to World.MapChanged and GameLogin.RoleList. Both events
 * lead to ChangeLevel, and OnLevelWasLoaded sorts the new level into loader, login-side or game,
 * setting isInGame_ and running the in-game setup. RestartGame and ReturnToLogin tear down shared
 * state. firstEnterGame_ tells GameLevelLoaded subscribers whether this is the first game level
 * since the last restart.
 */
using System;
using System.IO;
using System.Collections.Generic;

using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static event Action BeforeLoadLevel;
	public static event Action<bool> GameLevelLoaded;
	public static event Action GameRestart;

	public static GameManager Instance { get; private set; }

	private bool isInGame_ = false;

	public static void RaiseGameRestartEvent()
	{
		if (GameRestart != null)
		{
			GameRestart();
		}
	}
	
	public static bool isInGame
	{
		// Reports false while no GameManager exists.
		get { return Instance ? Instance.isInGame_ : false; }
	}

	private void SetInGame(bool value)
	{
		if (isInGame_ != value)
		{
			isInGame_ = value;
		}
        // Holding is released for every level except the async loader scene.
        if (Application.loadedLevelName != "AsyncLevelLoader")
        {
            NetworkManager.SetHolding(false);
        }
	}

    /// <summary>
    /// 游戏数据创建之前的初始化
    /// </summary>
    public static void CreateBaseComponets()
    {
        Debug.Log("CreateBaseComponets");
        GameObject go = new GameObject("GameManager");
        // Keeps the object alive across level loads; adding the component runs Awake, which sets
        // Instance.
        DontDestroyOnLoad(go);
        go.AddComponent<GameManager>();
        go.AddComponent<EventObjectManager>();
    }

	void Awake()
	{
		Instance = this;

		// Instance is set before Initialize so that code reached during setup can already find
		// this manager.
		Initialize();

		World.MapChanged += OnMapChanged;
		GameLogin.RoleList += OnRoleList;
	}

	void OnDestroy()
	{
		// Detaches HandlerLog so no error boxes are raised while the object is being destroyed.
		Application.RegisterLogCallback(null);

		World.MapChanged -= OnMapChanged;
		GameLogin.RoleList -= OnRoleList;

		InfoPushSystem.Remove();
		Instance = null;
	}

	//游戏数据初始化
	void Initialize()
	{
		Screen.sleepTimeout = (int)SleepTimeout.NeverSleep;
		DataHandler.Init();
		StrDef.InitErrorMsg();
        ResourceManager.Initialize();          
        InfoPushSystem.Init(); 
		// Fall items are cleared every 2 seconds after a 1-second delay; timed-out UI every 10
		// seconds after 60.
		InvokeRepeating("ClearFallItem", 1.0f, 2.0f);
		InvokeRepeating("ClearTimeoutUI", 60.0f, 10.0f);         
		UIManager.Init();                      
		MapFallItem.Init();

		Application.RegisterLogCallback(HandlerLog);
		gameObject.AddComponent<Notification_IOS>();
	}


	void Update()
	{
		// Drives NetworkManager once per frame, before hotkeys are checked.
		NetworkManager.Breath();

		HotKeyProcess();
	}

	public static void OnQuit()
	{
        // When GamePL.OnExitPage returns true, no confirm dialog is shown.
        if (GamePL.OnExitPage())
        {
            return;
        }
		// Only the first button quits; it tears down game state through ApplicationQuit before
		// calling Application.Quit.
		CommonMsgBoxUI.CreateCommonMsgBox(delegate(CommonMsgBoxUI.CommonMsg om)
		{
			if (om.ct_ == CommonMsgBoxUI.ClickType.First)
			{
				ApplicationQuit();
                Application.Quit();
			}
		}, ErrorCodes.GetText( ErrorCodes.COMMON_LOGIN), ErrorCodes.GetText( ErrorCodes.SIGN_IS_EXIT_GAME),
			ErrorCodes.GetText(ErrorCodes.COMMON_EIXT), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
	}

	public static void OnQuit(string msg)
	{
		if (GamePL.OnExitPage())
		{
			return;
		}
		CommonMsgBoxUI.CreateCommonMsgBox(delegate(CommonMsgBoxUI.CommonMsg om)
		{
			if (om.ct_ == CommonMsgBoxUI.ClickType.First)
			{
				ApplicationQuit();
                Application.Quit();
			}
		}, ErrorCodes.GetText( ErrorCodes.COMMON_LOGIN), msg, ErrorCodes.GetText(ErrorCodes.COMMON_EIXT), string.Empty);
	}

	void OnApplicationQuit()
	{
	}


	private static void ApplicationQuit()
	{
		// Unhooked first so errors logged during teardown do not open message boxes.
		Application.RegisterLogCallback(null);
		ClearmainCamera ();
		RestartGame();				
		GamePL.OnExit();
		NetworkManager.Disconnect();
		LOG.CloseConsole();
	}


	private void OnRoleList(ClientRole[] roles)
	{
		// Any RoleList raise, including the one after a role is deleted, resets the game and loads
		// role selection, but only when that level is not already loaded.
		if (AsyncLevelLoader.LoadedLevelName != "RoleSelection")
		{
			RestartGame();
			ChangeLevel("RoleSelection");
		}
	}

	private void OnEnterGameLevel()
	{
		InitSceneComponents();
		CreateAudio();		
		// Borrow-arrow maps skip player creation, UI, camera and event setup; audio and the second
		// timer still start.
		if (!MiscDungeon.IsBorrowArrow(World.currentMapRefid))
		{
            Setting.DoGameSetting();    
            // -1 means no mount. The ride appearance is kept only in a city when the player is not
            // in soul mode.
            int appridride = -1;
            if (World.IsCity() && !MainPlayer.Instance.IsSoulMode())
            {
                //城市里可以继续骑着坐骑
                appridride = MainPlayer.Instance.RideApprid;
            }
            RoleObject.CreateGameObject(MainPlayer.Instance, appridride, false);
			World.ShowPlayer();
			UIManager.OpenSpecielUIFace();
			SetupCamera();
			EventObjectManager.instance.init();

			RoleObject.UpdateFriendrate();// 刷新改动时间
		}
	}

	public static void CreateAudio()
	{
		if (!Setting.Pause && Instance)
		{
			// Picks the city or dungeon track by the current map; nothing loads while
			// Setting.Pause is set.
			XYSingleAssetLoader.AsyncLoad(World.IsCity() ? "res/audio/city.audio" : "res/audio/Dungeon.audio",
				Instance.AudioLoad);
		}
	}

	private void AudioLoad(object context, UnityEngine.Object res)
	{
		// Drops the result if loading failed or the game has left a game level while it was
		// loading.
		if (!res || !isInGame_)
		{
			return;
		}

		GameObject music = null;

		// An existing object tagged "music" is reused and keeps its clip, so this callback only
		// restarts it when it has stopped.
		music = GameObject.FindGameObjectWithTag("music");
		if (!music)
		{
			music = new GameObject("music");
			music.tag = "music";
			music.transform.position = Vector3.one * 30;

			{
				AudioSource source = music.AddComponent<AudioSource>();

				source.clip = res as AudioClip;
				source.loop = true;
				// 锁死左右声道
				source.panLevel = 0;
				source.maxDistance = 5000;
			}
		}

		if (music && music.audio && !music.audio.isPlaying)
		{
			music.audio.volume = Setting.Volume;
			music.audio.Play();
		}
	}

	public static void SettargetFrameRate()
	{
		// Outside a game level the cap is raised to 1000. Inside one, only iPhone and Android drop
		// to 30, and other platforms keep their current value.
		if (!isInGame)
		{
			Application.targetFrameRate = 1000;
		}
		else
		{
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			{
				// 手机限制帧数，以关闭时加速绘制过程，提高响应速度
				Application.targetFrameRate = 30;
			}
		}
	}

	void OnLevelWasLoaded()
	{
		// Three cases: the loader scene; Login or RoleSelection, where MainPlayer is created;
		// anything else counts as a game level.
		if (Application.loadedLevelName == "AsyncLevelLoader")
		{
			SetInGame(false);
		}
		else if (Application.loadedLevelName == "Login" ||
			Application.loadedLevelName == "RoleSelection")
		{
			SetInGame(false);
			MainPlayer.Create();
		}
		else
		{
			SetInGame(true);			
			// Entering a game level discards the role list and the waiting flag held by GameLogin.
			GameLogin.ClearRoleList();
			OnEnterGameLevel();

			// firstEnterGame_ is cleared only when a subscriber exists, so with none attached it
			// stays true.
			if (GameLevelLoaded != null)
			{
				GameLevelLoaded(firstEnterGame_);
				firstEnterGame_ = false;
			}
		}

		SettargetFrameRate();

		LOG.Debug("GameManager OnLevelWasLoaded end");
	}


	public static bool firstEnterGame_ = true;
	public static void RestartGame()
	{
		// Re-arms the first-entry flag passed to the next GameLevelLoaded.
		firstEnterGame_ = true;
		DeadManager.OnRelive();
		ControlState.Reset();
		NoviceGuideUI.CurrentNoviceAction_ = -1;	// the guide's window goes with the others below
		Chat.ResetChatRecord();
		RoleObject.ResetMainPlayer();
		ClientRole.Clear();
		RoleObject.Clear();
		MapObject.DestroyAll();
		RaiseGameRestartEvent();
		World.Clear();
		ActivityData.Clear();

		// Windows are destroyed only after game objects and world data are cleared; resources are
		// released last.
		UIManager.DestroyAllWnd();
		ResourceManager.ClearAll();		
		ResourceManager.UnloadUnusedAssets();

        FuncOpenDefine.RemoveEvent();
	}

	private void ChangeLevel(string levelName)
	{
		if (BeforeLoadLevel != null)
		{
			BeforeLoadLevel();
		}

		// Clears scene objects and roles, then re-adds MainPlayer so the main player is the one
		// role carried into the next level.
		UIManager.CloseAllWnd();
		Setting.Clear(); 
		ClientRole.Clear();
		RoleObject.Clear();
		MapObject.DestroyAll();

		ClientRole.AddRole(MainPlayer.Instance);	

		BorrowArrowManager.Instance.ReleaseArrowResource();
		AsyncLevelLoader.LoadLevel(levelName, new LevelDataLoader());
	}
    
	/// <summary>
	/// 清除Camera，只对IPhone和安卓平台有作用
	/// </summary>
	public static void ClearmainCamera()//用来清除一个多余的相机
	{
       if( Application.platform == RuntimePlatform.IPhonePlayer
            ||Application.platform == RuntimePlatform.Android)
		{
			// FindObjectsOfTypeAll also returns inactive and unloaded camera objects, so both
			// lists are disabled.
			UnityEngine.Object[] allCameraObjects = Resources.FindObjectsOfTypeAll(typeof(Camera));
			if (allCameraObjects != null)
			{
				foreach (Camera cam in allCameraObjects)
				{
					cam.enabled = false;
				}
			}
			Camera[] cams = Camera.allCameras;
			for (int i = 0; i < cams.Length; i++)
			{
				if (cams[i])
					cams[i].enabled = false;
			}
		}

	}
  


	private void OnMapChanged(MapReference curMap)
	{
		// A map change loads the level named by the map's file.
		ChangeLevel(curMap.FileName);
	}

	/// <summary>
	/// 热键处理
	/// </summary>
	private void HotKeyProcess()
	{
		if (Input.anyKeyDown)
		{
			
			if (Application.platform == RuntimePlatform.IPhonePlayer
			|| Application.platform == RuntimePlatform.Android)
			{
				if (Input.GetKeyDown(KeyCode.Escape)
				|| Input.GetKeyDown(KeyCode.Home))
				{
					OnQuit();
				}

			}

            // Windows 打开日志窗口
            if (Application.platform == RuntimePlatform.WindowsEditor
            || Application.platform == RuntimePlatform.WindowsPlayer)
            {
				// Needs F1 held at the moment any key goes down, and LogManager.Enable set.
				if (Input.GetKey(KeyCode.F1) && LogManager.Enable)
                {
                    WindowControl.ShowWindowWithCheckCoExistDelay(GameUIDefine.LOG_WINDOW, true, true, true);
                }
            }
		}
	}

	private void LateUpdate()
	{
	}

	/// <summary>
	/// 定时清理过期物品
	/// </summary>
	private void ClearFallItem()
	{
		FallItemContainer.ClearTimeOut();
	}


	/// <summary>
	/// 定时清理过期UI
	/// </summary>
	private void ClearTimeoutUI()
	{
		UIManager.DoClearUITimeout();

	}


	/// <summary>
	/// 日志处理, Exception上报
	/// </summary>
	private void HandlerLog(string log, string stack, LogType type)
	{		
		// Only errors, asserts and exceptions are handled. On Windows they also appear in a
		// message box; on every platform they are passed to LogManager.
		if (type == LogType.Error
			|| type == LogType.Assert
			|| type == LogType.Exception)
		{
			if (Application.platform == RuntimePlatform.WindowsEditor || 
				Application.platform == RuntimePlatform.WindowsPlayer)
            {
                CommonMsgBoxUI.CreateCommonMsgBox(null, log, stack, ErrorCodes.GetText(ErrorCodes.COMMON_OK), null);
            }
			// 收集Log信息
			LogManager.Log(log, stack, type);
			LOG.Trace(stack);
		}
	}

	/// <summary>
	/// 回登录界面
	/// </summary>
	public void ReturnToLogin()
	{
		NetworkManager.Disconnect();
		RestartGame();

		// If Login is already the target level, the existing login dialog is reset instead of
		// loading it again.
		if (AsyncLevelLoader.TargetLevel != "Login")
		{
			ChangeLevel("Login");
		}
		else
		{
            GameLoginUI dlg= GameLoginUI.instance_;
			if (dlg != null)
			{
				dlg.ReturnToLogin();
			}
		}
	}


	#region game loop
	// 游戏开始执行的方法
	private void InitSceneComponents()
	{
		// Moves GameNow back ten minutes so its minute field differs from the current one and the
		// first tick runs the schedule checks.
		GameNow = GameNow.AddMinutes(-10);
		GameTimer.StartTimer(1f,1f,false,true,"GameSecLoop",GameSecLoop);
	}
	private static DateTime GameNow = XYTime.Now;
	private void GameSecLoop(object obj, System.EventArgs args)
	{
		DateTime tmpNow = XYTime.Now;
		// Schedules and activities are checked once per minute change; target selection is checked
		// on every one-second tick.
		if (GameNow.Minute != tmpNow.Minute)
		{
			GameNow = tmpNow;
			Global.schedule_mgr.CheckCurrentSchedule();
			Global.activity_mgr.CheckCurrentActivity();
		}
        GameData.CheckSelectTarget();
	}
	#endregion

	#region SceneCamera
	private void SetupCamera()
	{
		GameObject go = new GameObject("MainCamera");
		go.tag = "MainCamera";

		Camera camera = go.AddComponent<Camera>();

		go.AddComponent<CameraControll>();
		go.AddComponent<AudioListener>();
		AudioSource audioClip = go.AddComponent<AudioSource>();
		audioClip.clip = ResourceManager.ButtonAudioClip;

		camera.nearClipPlane = 0.1f;
		camera.farClipPlane = 40f;
		camera.fieldOfView = 60f;
		camera.depth = XYDefines.CameraDepth.Main;

		// This later assignment overrides the 0.1 set above, so the near plane ends up at 0.3.
		camera.nearClipPlane = 0.3f;

		// The mask renders every layer except layer 11.
		camera.cullingMask = ~(1 << 11);

		camera.clearFlags = CameraClearFlags.Skybox;

		camera.renderingPath = RenderingPath.Forward;

		camera.backgroundColor = RenderSettings.fogColor;
	}
	#endregion


    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {	
            GamePL.StatisticsEnd();           
        }
        else
        {
         
            GamePL.SetStatisticsPlatform();
            // Resuming reports the player's world stats only after a game level has been entered
            // since the last restart.
            if (!firstEnterGame_)
            {
                GamePL.StatisticsGettingGameWorld(MainPlayer.Instance.Name, MainPlayer.Instance.Level, Global.server_id, Global.server_name);
            }
        }
    }
}
