using System;
using System.Collections.Generic;

// The JSON files of the start and of the login screen, read and written with LitJson: the packaged
// url_config and version (Resources), the update server's version.txt, serverlist.txt and
// announced.txt, and the local Setting.txt, Login.txt, announced.txt and version.txt.

/// <summary>
/// Resources/url_config: where the update server is.
/// </summary>
public class UrlConfig
{
    public string update_url = string.Empty;

    /// <summary>
    /// The update folder's URL without a trailing '/', so callers append "/version.txt".
    /// </summary>
    public string GetUpdateUrl()
    {
        return (update_url ?? string.Empty).TrimEnd('/');
    }
}

/// <summary>
/// A version list: the version "major.minor.revision" and one AssetInfo string per bundle.
/// </summary>
public class ClientVersion
{
    public string version = "0.0.0";
    public List<string> assetlist = new List<string>();

    public void GetSectionValue(out sbyte major, out sbyte minor, out sbyte revision)
    {
        string[] parts = (version ?? string.Empty).Split('.');
        major = parts.Length > 0 ? Section(parts[0]) : (sbyte)0;
        minor = parts.Length > 1 ? Section(parts[1]) : (sbyte)0;
        revision = parts.Length > 2 ? Section(parts[2]) : (sbyte)0;
    }

    static sbyte Section(string s)
    {
        sbyte v;
        sbyte.TryParse(s.Trim(), out v);
        return v;
    }

    /// <summary>
    /// The version as one comparable number: 1.2.3 gives 1002003.
    /// </summary>
    public long ToValue()
    {
        sbyte major, minor, revision;
        GetSectionValue(out major, out minor, out revision);
        return major * 1000000L + minor * 1000L + revision;
    }
}

/// <summary>
/// An entry of a version list, written "name,revision,source": the bundle's file name without
/// extension, its revision and its path below the update folder (and below persistentDataPath
/// once downloaded).
/// </summary>
public class AssetInfo
{
    public string name;
    public int revision;
    public string source;

    public void FromString(string value)
    {
        string[] parts = (value ?? string.Empty).Split(',');
        source = parts.Length > 2 ? parts[2].Trim() : string.Empty;
        name = parts[0].Trim();
        if (name.Length == 0 && source.Length > 0)
            name = System.IO.Path.GetFileNameWithoutExtension(source);
        revision = 0;
        if (parts.Length > 1)
            int.TryParse(parts[1].Trim(), out revision);
    }

    public override string ToString()
    {
        return string.Format("{0},{1},{2}", name, revision, source);
    }
}

/// <summary>
/// serverlist.txt: the server groups of the login screen.
/// </summary>
public class ServerList
{
    public List<ServerPart> parts = new List<ServerPart>();
}

public class ServerPart
{
    public string Name;
    public List<ServerItem> ServerList = new List<ServerItem>();
}

/// <summary>
/// A game server: address, whether it is recommended or new, State 0 smooth, else busy.
/// </summary>
public class ServerItem
{
    public string Name;
    public string IP;
    public int Port;
    public bool Recommend;
    public bool New;
    public int State;
}

/// <summary>
/// announced.txt: the announcement, shown once per Version while between BeginTime and EndTime
/// ("yyyy-MM-dd HH:mm"; empty: no limit).
/// </summary>
public class Announced
{
    public int Version;
    public string Content = string.Empty;
    public string BeginTime = string.Empty;
    public string EndTime = string.Empty;

    public long ToValue()
    {
        return Version;
    }

    public bool IsTimeEffective()
    {
        DateTime now = DateTime.Now, t;
        if (!string.IsNullOrEmpty(BeginTime) && DateTime.TryParse(BeginTime, out t) && now < t)
            return false;
        if (!string.IsNullOrEmpty(EndTime) && DateTime.TryParse(EndTime, out t) && now > t)
            return false;
        return true;
    }
}

/// <summary>
/// res/PreloadRespath.txt: the config bundles (role, equipment, model, action configs) loaded
/// while the game starts.
/// </summary>
public class PreloadRespath
{
    public List<string> Preloadpaths = new List<string>();
}

/// <summary>
/// Login.txt: the accounts used on this device and the last one.
/// </summary>
public class LoginList
{
    public int lastIndex_;
    public List<LoginItem> Items = new List<LoginItem>();
}

/// <summary>
/// An account and the server (group index, server index) it last entered; Password is empty
/// unless the player asked to remember it.
/// </summary>
public class LoginItem
{
    public string Account;
    public string Password;
    public bool RecordPassword;
    public int RegionIndex;
    public int severndex;
}

/// <summary>
/// Setting.txt: the player's settings; the volumes are kept as text.
/// </summary>
public class ClientSetting
{
    public bool Pause;
    public string Volume = "1";
    public int QualityLevel;
    public bool SoundPause;
    public string SoundVolume = "1";
    public bool HideAllPlayer;
}
