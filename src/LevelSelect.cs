/*
 * Starts the client: plays the logo movie, opens the debug console, initialises directories, the
 * coroutine engine, the asset loader, audio preload, settings and statistics, then starts game
 * initialisation. loadParent_ is shown only when the orientation flag stays true. On iPhone the
 * flag is forced false; on Android it takes the movie call's result.
 */
using System;
using UnityEngine;

// 游戏入口, 主工程的所有资源被放置到此模块中 Build成为游戏模块
public class LevelSelect : MonoBehaviour
{
    public GameObject loadParent_;

    void Start()
    {
		bool orientation = true;
        if (Application.platform == RuntimePlatform.Android)
        {

            orientation = Handheld.PlayFullScreenMovie("res/AVI/LOGO.mp4", Color.black, FullScreenMovieControlMode.Hidden);
        }
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			orientation = false;
			iPhoneUtils.PlayMovieURL("res/AVI/LOGO.mp4", Color.black, iPhoneMovieControlMode.Hidden, iPhoneMovieScalingMode.AspectFill);
		}

        LOG.OpenConsole("ClientDebug");
		LOG.TraceRed("ClientDebug Console started.");

        XYDirectory.Init();
        XYCoroutineEngine.Load();
        XYSingleAssetLoader.Init();
        ResourceManager.PreloadAudio();
        Setting.LoadSetting();
        GamePL.SetStatisticsPlatform();

		if (orientation)
		{
			loadParent_.SetActive(true);
		}
        AsyncLevelLoader.BeginGameInitialization();
    }
}
