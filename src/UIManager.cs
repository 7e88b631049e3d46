using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates and keeps the game's windows. A window is built from its view, the prefab
/// "UI/UIPrefab/&lt;name&gt;" (assets/Resources/UI/UIPrefab/&lt;name&gt;.json) named in GameUIDefine, instantiated once under a
/// UI root that survives level loads, placed at its GameUIDefine x offset with its cameras at the
/// window depth, and returned again on later opens. It tracks which windows are full-screen, may be
/// closed on level change, and may be destroyed after hanging hidden for a while; opens and closes
/// the in-game HUD; and resolves the icon atlases and sprites of the tables' icon strings.
/// </summary>
public static class UIManager
{
    /// <summary>
    /// Folder of the window views under Resources.
    /// </summary>
    public const string ViewPath = "UI/UIPrefab/";
    public const string AtlasPath = "UI/Atlas/";
    public const string IconAtlasName = "IconAtlas";
    public const string MainFaceAtlasName = "MainFaceAtlas";

    /// <summary>
    /// Seconds a destroyable window may stay hidden before DoClearUITimeout destroys it.
    /// </summary>
    public const float UITimeout = 60f;

    public static class Magic
    {
        /// <summary>
        /// Count of a newly shown item in a tip.
        /// </summary>
        public const int itemtype_new = 1;
    }

    public static readonly Color32 color_1 = new Color32(255, 204, 1, 255);
    public static readonly Color32 color_2 = new Color32(0, 144, 255, 255);
    public static readonly Color32 color_4 = new Color32(255, 255, 255, 255);
    public static readonly Color32 color_7 = new Color32(210, 0, 255, 255);
    public static readonly Color32 color_9 = new Color32(255, 130, 0, 255);
    public static readonly Color32 color_E = new Color32(46, 217, 94, 255);
    public static readonly Color32 color_Name = new Color32(255, 255, 204, 255);
    public static readonly Color32 color_Group = new Color32(0, 200, 255, 255);

    /// <summary>
    /// Set while the HUD is hidden for a special effect (slow motion); GameMessgeUI then does not
    /// bring itself back.
    /// </summary>
    public static bool IsSpecielUIEffect = false;

    private class WndInfo
    {
        public GameObject go;
        public int id = -1;
        public bool isWnd;
        public bool fullscreen;
        public bool candestroy;
        public bool canclose;
        /// <summary>
        /// Time the window was first seen hidden, or -1 while it shows.
        /// </summary>
        public float hiddenSince = -1f;
    }

    private static GameObject root_;
    private static readonly Dictionary<string, WndInfo> windows_ = new Dictionary<string, WndInfo>();
    private static readonly Dictionary<string, GameObject> prefabs_ = new Dictionary<string, GameObject>();
    private static readonly Dictionary<string, UIAtlas> atlases_ = new Dictionary<string, UIAtlas>();
    private static Dictionary<string, int> name2id_;

    /// <summary>
    /// The HUD: main face, function bar, chat line and message window.
    /// </summary>
    private static readonly int[] HudIds = {
        GameUIDefine.MAIN_FACE, GameUIDefine.FUNC_UI, GameUIDefine.MAIN_FACE_CHAT, GameUIDefine.GAME_MESSAGE };

    /// <summary>
    /// Views loaded ahead while a game level loads.
    /// </summary>
    private static readonly int[] CommonIds = {
        GameUIDefine.MAIN_FACE, GameUIDefine.FUNC_UI, GameUIDefine.MAIN_FACE_CHAT, GameUIDefine.GAME_MESSAGE,
        GameUIDefine.COMMON_MSG_BOX, GameUIDefine.ITEM_TIP, GameUIDefine.EQUIP_TIP, GameUIDefine.COMPARE_EQUIP_TIP };

    /// <summary>
    /// Creates the UI root and calls the static Initialize() of every IUIEntry window class once,
    /// which registers their activity openers and event hooks.
    /// </summary>
    public static void Init()
    {
        GetRoot();
        foreach (Type t in typeof(UIManager).Assembly.GetTypes())
        {
            if (!typeof(IUIEntry).IsAssignableFrom(t) || t.IsInterface)
                continue;
            System.Reflection.MethodInfo init = t.GetMethod("Initialize",
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, Type.EmptyTypes, null);
            if (init == null)
                continue;
            try
            {
                init.Invoke(null, null);
            }
            catch (Exception e)
            {
                Debug.LogError(t.Name + ".Initialize: " + (e.InnerException ?? e).Message);
            }
        }
    }

    private static GameObject GetRoot()
    {
        if (!root_)
        {
            root_ = new GameObject("UIRoot");
            UnityEngine.Object.DontDestroyOnLoad(root_);
        }
        return root_;
    }

    private static int GetWindowId(string name)
    {
        if (name2id_ == null)
        {
            name2id_ = new Dictionary<string, int>();
            for (int id = 0; id < 1000; ++id)
            {
                string n = GameUIDefine.GetUIName(id);
                if (n != string.Empty && !name2id_.ContainsKey(n))
                    name2id_.Add(n, id);
            }
        }
        int wid;
        return name2id_.TryGetValue(name, out wid) ? wid : -1;
    }

    private static GameObject LoadView(string name)
    {
        GameObject prefab;
        if (prefabs_.TryGetValue(name, out prefab) && prefab)
            return prefab;
        prefab = Resources.Load(ViewPath + name) as GameObject;
        if (prefab)
            prefabs_[name] = prefab;
        return prefab;
    }

    /// <summary>
    /// A template (head labels): built once, kept, and cloned by the caller.
    /// </summary>
    public static GameObject GetUIprefab(string name)
    {
        return GetUIprefab(name, false, false, false, false);
    }

    /// <summary>
    /// Returns the window's live object, building it from its view on the first call (its Awake
    /// and OnEnable have run when this returns). isWnd marks a window of GameUIDefine; fullscreen
    /// windows cover the main face and close with CloseAllFullscreenWnd; canclose windows hide on
    /// level change; candestroy windows are destroyed after hanging hidden for UITimeout seconds.
    /// Null when the view does not exist.
    /// </summary>
    public static GameObject GetUIprefab(string name, bool isWnd, bool fullscreen, bool candestroy, bool canclose)
    {
        WndInfo info;
        if (windows_.TryGetValue(name, out info) && info.go)
        {
            info.fullscreen = fullscreen;
            info.candestroy = candestroy;
            info.canclose = canclose;
            info.hiddenSince = -1f;
            if (fullscreen)
                SetMainFaceFullscreen(info.go);
            return info.go;
        }
        windows_.Remove(name);

        GameObject prefab = LoadView(name);
        if (!prefab)
        {
            LOG.Debug("UIManager: no view for {0}", name);
            return null;
        }

        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (!go)
            return null;
        go.name = name;
        go.transform.parent = GetRoot().transform;

        info = new WndInfo();
        info.go = go;
        info.isWnd = isWnd;
        info.fullscreen = fullscreen;
        info.candestroy = candestroy;
        info.canclose = canclose;
        info.id = GetWindowId(name);
        windows_[name] = info;

        if (info.id >= 0)
        {
            int depth;
            int x = GameUIDefine.GetUIZAxis(info.id, out depth);
            go.transform.position = new Vector3(x, 0f, 0f);
            foreach (Camera cam in go.GetComponentsInChildren<Camera>(true))
                cam.depth = depth;
        }
        if (fullscreen)
            SetMainFaceFullscreen(go);
        return go;
    }

    /// <summary>
    /// Tells the main face which full-screen window covers it (MianFaceUI.Setfullscreen).
    /// </summary>
    private static void SetMainFaceFullscreen(GameObject go)
    {
        WndInfo face;
        if (windows_.TryGetValue(GameUIDefine.GetUIName(GameUIDefine.MAIN_FACE), out face) && face.go)
            MianFaceUI.Setfullscreen(go);
    }

    /// <summary>
    /// Shows or hides a HUD window through its own class (MianFaceUI.Show, FuncUI.Close …).
    /// </summary>
    private static void ShowHud(int id, bool show)
    {
        switch (id)
        {
            case GameUIDefine.MAIN_FACE: if (show) MianFaceUI.Show(); else MianFaceUI.Close(); break;
            case GameUIDefine.FUNC_UI: if (show) FuncUI.Show(); else FuncUI.Close(); break;
            case GameUIDefine.MAIN_FACE_CHAT: if (show) MianFaceChatUI.Show(); else MianFaceChatUI.Close(); break;
            case GameUIDefine.GAME_MESSAGE: if (show) GameMessgeUI.Show(); else GameMessgeUI.Close(); break;
        }
    }

    /// <summary>
    /// Loads the views of the HUD, the message box and the tips ahead, while a game level loads.
    /// </summary>
    public static void PreloadCommonUI()
    {
        for (int i = 0; i < CommonIds.Length; ++i)
            LoadView(GameUIDefine.GetUIName(CommonIds[i]));
    }

    /// <summary>
    /// Hides every closable window on a level change.
    /// </summary>
    public static void CloseAllWnd()
    {
        WindowControl.CloseAll();
        foreach (WndInfo info in windows_.Values)
        {
            if (info.go && info.canclose && info.go.activeSelf)
                info.go.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys every window and template (restart, level load); the next open builds them anew.
    /// They are hidden at once: a destroy takes effect at the frame's end, and the rest of the frame
    /// (the main face's Update) must not see the cleared world.
    /// </summary>
    public static void DestroyAllWnd()
    {
        foreach (WndInfo info in windows_.Values)
        {
            if (info.go)
            {
                info.go.SetActive(false);
                UnityEngine.Object.Destroy(info.go);
            }
        }
        windows_.Clear();
        WindowControl.Clear();
    }

    /// <summary>
    /// Hides the full-screen windows (before guides, death, arena countdowns).
    /// </summary>
    public static void CloseAllFullscreenWnd()
    {
        foreach (WndInfo info in windows_.Values)
        {
            if (info.go && info.fullscreen && info.go.activeSelf)
                info.go.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys destroyable windows that have been hidden for UITimeout seconds (every 10 s).
    /// </summary>
    public static void DoClearUITimeout()
    {
        float now = Time.realtimeSinceStartup;
        List<string> remove = new List<string>();
        foreach (KeyValuePair<string, WndInfo> pair in windows_)
        {
            WndInfo info = pair.Value;
            if (!info.go)
            {
                remove.Add(pair.Key);
                continue;
            }
            if (info.go.activeSelf)
            {
                info.hiddenSince = -1f;
                continue;
            }
            if (info.hiddenSince < 0f)
                info.hiddenSince = now;
            else if (info.candestroy && info.isWnd && now - info.hiddenSince >= UITimeout)
            {
                UnityEngine.Object.Destroy(info.go);
                remove.Add(pair.Key);
            }
        }
        for (int i = 0; i < remove.Count; ++i)
            windows_.Remove(remove[i]);
    }

    /// <summary>
    /// Brings up the in-game HUD (entering a game level, end of slow motion).
    /// </summary>
    public static void OpenSpecielUIFace()
    {
        IsSpecielUIEffect = false;
        for (int i = 0; i < HudIds.Length; ++i)
        {
            WndInfo info;
            GameObject go;
            if (windows_.TryGetValue(GameUIDefine.GetUIName(HudIds[i]), out info) && info.go)
            {
                go = info.go;
                if (!go.activeSelf)
                    go.SetActive(true);
            }
            else
            {
                // As MianFaceUI.CreateMianFace, FuncUI.OpenFuncUI, MianFaceChatUI.CreateMianFaceChat
                // and GameMessgeUI.CreateGameMessgeUI open them.
                go = WindowControl.ShowWindowWithCheckCoExist(HudIds[i], false, false, true);
            }
            if (go)
                ShowHud(HudIds[i], true);
        }
    }

    /// <summary>
    /// Hides the HUD (each window's Close turns its camera off) for a special effect; the
    /// windows stay alive.
    /// </summary>
    public static void CloseSpecielUIFace()
    {
        IsSpecielUIEffect = true;
        for (int i = 0; i < HudIds.Length; ++i)
        {
            WndInfo info;
            if (windows_.TryGetValue(GameUIDefine.GetUIName(HudIds[i]), out info) && info.go)
                ShowHud(HudIds[i], false);
        }
    }

    /// <summary>
    /// True while the pointer is on a UI widget (the last UI raycast hit a collider), so scene
    /// clicks are ignored.
    /// </summary>
    public static bool isUIPressed()
    {
        Collider c = UICamera.lastHit.collider;
        return c != null && c.gameObject.activeInHierarchy;
    }

    /// <summary>
    /// Destroys the rows a list window added under the container (its template lies elsewhere); they
    /// leave the container at once, so the rows added next are its only children.
    /// </summary>
    public static void DestroyChildren(GameObject container)
    {
        Transform list = container.transform;
        while (list.childCount > 0)
            NGUITools.Destroy(list.GetChild(0).gameObject);
    }

    /// <summary>
    /// Releases the textures of a scene UI's widgets when it is destroyed.
    /// </summary>
    public static void ClearAllUIWidget(GameObject go)
    {
        if (!go)
            return;
        foreach (UITexture tex in go.GetComponentsInChildren<UITexture>(true))
            tex.mainTexture = null;
    }

    /// <summary>
    /// Atlas part of an icon string "atlas/sprite"; a bare sprite name is in the icon atlas.
    /// </summary>
    public static string Getatlaname(string icon)
    {
        if (string.IsNullOrEmpty(icon))
            return IconAtlasName;
        int slash = icon.LastIndexOf('/');
        if (slash <= 0)
            return IconAtlasName;
        string atlas = icon.Substring(0, slash);
        int prev = atlas.LastIndexOf('/');
        return prev >= 0 ? atlas.Substring(prev + 1) : atlas;
    }

    /// <summary>
    /// Sprite part of an icon string "atlas/sprite".
    /// </summary>
    public static string GetUISprintname(string icon)
    {
        if (string.IsNullOrEmpty(icon))
            return string.Empty;
        int slash = icon.LastIndexOf('/');
        return slash >= 0 ? icon.Substring(slash + 1) : icon;
    }

    /// <summary>
    /// The atlas "UI/Atlas/&lt;name&gt;", loaded once; an atlas without art is an empty one of that name.
    /// </summary>
    public static UIAtlas GetUIAtlas(string name)
    {
        UIAtlas atlas;
        if (atlases_.TryGetValue(name, out atlas) && atlas)
            return atlas;
        GameObject go = Resources.Load(AtlasPath + name) as GameObject;
        atlas = go ? go.GetComponent<UIAtlas>() : null;
        if (!atlas)
        {
            GameObject holder = new GameObject(name);
            holder.hideFlags = HideFlags.HideInHierarchy;
            UnityEngine.Object.DontDestroyOnLoad(holder);
            atlas = holder.AddComponent<UIAtlas>();
        }
        atlases_[name] = atlas;
        return atlas;
    }

    public static UIAtlas GetIconAtlas()
    {
        return GetUIAtlas(IconAtlasName);
    }

    public static UIAtlas GetMainFaceAtlas()
    {
        return GetUIAtlas(MainFaceAtlasName);
    }
}
