using UnityEngine;

/// <summary>
/// Where the packaged data is: Res is the folder holding res/ (the packaged bundles), with a
/// trailing '/', so LocalAssetTable builds "Res + res/…".
/// </summary>
public static class XYDirectory
{
    public static string Res { get; private set; }

    public static void Init()
    {
        string root;
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            root = Application.streamingAssetsPath;
        else
            root = Application.dataPath;
        Res = root.Replace('\\', '/').TrimEnd('/') + "/";
    }
}
