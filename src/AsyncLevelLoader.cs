using System.Collections;
using UnityEngine;

/// <summary>
/// Changes level through the loading level "AsyncLevelLoader": it loads that level, then runs a
/// chain of AsyncDataLoader steps (each step's Execute coroutine; Progress and Tips read every
/// frame until IsDone; then its Next) whose last step, TargetLevelLoader, loads TargetLevel.
/// Network packets are held while loading (the level loaded at the end releases them). The runner
/// object survives the level changes and goes once the target level is in.
/// </summary>
public class AsyncLevelLoader : MonoBehaviour
{
    public const string LOADER_LEVEL = "AsyncLevelLoader";

    static string fromLevel_;

    public static string TargetLevel { get; private set; }
    public static string LoadedLevelName { get; private set; }
    public static float Progress { get; private set; }
    public static string Tips { get; private set; }

    /// <summary>
    /// From role selection into a map.
    /// </summary>
    public static bool IsEnteringGame
    {
        get { return fromLevel_ == "RoleSelection" && !IsMenuLevel(TargetLevel); }
    }

    public static bool IsEnteringRoleList
    {
        get { return TargetLevel == "RoleSelection"; }
    }

    /// <summary>
    /// From a map back to the login level.
    /// </summary>
    public static bool IsExitingGame
    {
        get { return TargetLevel == "Login" && !string.IsNullOrEmpty(fromLevel_) && !IsMenuLevel(fromLevel_); }
    }

    static bool IsMenuLevel(string level)
    {
        return level == "Login" || level == "RoleSelection" || level == LOADER_LEVEL;
    }

    /// <summary>
    /// The first start: platform check, version check and update, game data, then the login level.
    /// </summary>
    public static void BeginGameInitialization()
    {
        LoadLevel("Login", new CheckSDKVersionLoader());
    }

    public static void LoadLevel(string level, AsyncDataLoader first)
    {
        fromLevel_ = LoadedLevelName;
        TargetLevel = level;
        Progress = 0f;
        Tips = null;
        NetworkManager.SetHolding(true);
        Application.LoadLevel(LOADER_LEVEL);
        GameObject go = new GameObject(LOADER_LEVEL);
        DontDestroyOnLoad(go);
        go.AddComponent<AsyncLevelLoader>().first_ = first;
    }

    AsyncDataLoader first_;

    /// <summary>
    /// The target level is in: from here on (held packets are released as it loads) the game is in it.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        if (Application.loadedLevelName == TargetLevel)
            LoadedLevelName = TargetLevel;
    }

    IEnumerator Start()
    {
        AsyncDataLoader loader = first_;
        while (loader != null)
        {
            StartCoroutine(loader.Execute());
            while (true)
            {
                Progress = loader.Progress;
                if (loader.Tips != Tips)
                {
                    Tips = loader.Tips;
                    if (!string.IsNullOrEmpty(Tips))
                        LOG.Trace(Tips);
                }
                if (loader.IsDone)
                    break;
                yield return null;
            }
            loader = loader.Next;
        }
        Progress = 1f;
        Destroy(gameObject);
    }
}
