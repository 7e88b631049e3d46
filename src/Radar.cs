/*
 * Keeps a mini-map radar as a lazily created singleton that, while open, scrolls a background
 * texture around the main player and places one colored marker per tracked role. Open stores the
 * UI objects, loads the map background, sets the visible window and creates markers for existing
 * roles. Add and remove events, hooked in the constructor, keep the marker dictionary keyed by
 * serial number in step. Update clamps the window to the map and moves the markers. Close destroys
 * every marker and clears the references.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// md大地图定位
/// </summary>
public class Radar
{
    #region Singleton

    static Radar instance_ = null;
    public bool IsOpen { get { return open; } }

    public static Radar Instance
    {
        get
        {
            if (instance_ == null)
            {
                instance_ = new Radar();
            }
            return instance_;
        }
    }

    Dictionary<int, LocateObj> mapObjectContainer;//在大地图上的定位的红点，绿点
    public GameObject MapSpriteObject;
    public GameObject ParentObject;
    public MeshRenderer Render;//背景

    bool open = false;
    /// <summary>
    /// Fraction of the map texture shown on each axis; reset to one on Close.
    /// </summary>
    Vector2 Tiling = Vector2.one;

    /// <summary>
    /// The role events stay subscribed for the singleton's lifetime and are ignored while closed.
    /// </summary>
    Radar()
    {
        mapObjectContainer = new Dictionary<int, LocateObj>();
        RoleObject.OnAddRole += OnAddRole;
        RoleObject.OnRemoveRole += OnRemoveRole;
    }
    #endregion

    #region Global Methods

    /// <summary>
    /// Reopening first closes, so old markers are destroyed before new ones are made.
    /// </summary>
    public void Open(GameObject parentObj, GameObject spriteObj, MeshRenderer render)
    {
        if (IsOpen)
        {
            Close();
        }

        ParentObject = parentObj;
        MapSpriteObject = spriteObj;
        Render = render;

        if (!string.IsNullOrEmpty(World.currentMap.RadarFilename))
        {
          XYSingleAssetLoader.AsyncLoad(string.Format("res/gui/{0}.tex", World.currentMap.RadarFilename), OnBackgroundLoaded);
        }

        // The window spans 30 world units per axis: on a map 300 wide, Tiling.x is 0.1, so one
        // tenth of the texture shows.
        Tiling = new Vector2(30f / World.currentMap.Width, 30f / World.currentMap.Height);
        Render.materials[0].mainTextureScale = Tiling;
        open = true;

        InitLocateWhenOpen();
    }

    public void Close()
    {
        foreach (LocateObj item in mapObjectContainer.Values)
        {
            item.Dispose();
        }
        mapObjectContainer.Clear();

        ParentObject = null;
        MapSpriteObject = null;
        Render = null;
        Tiling = Vector2.one;

        open = false;
    }

    public void Update()
    {
        if (!IsOpen)
            return;

        // Runs only on even frame counts, halving the per-frame work.
        if (Time.frameCount % 2 != 0)
            return;

        if (MainPlayControl.Instance == null)
            return;

        // Centers the window on the player, then clamps it inside 0..1. Example: width 300, player
        // at x 150 gives 0.5 - 0.05 = 0.45; at x 5 it gives -0.033, clamped to 0.
        Vector2 center = new Vector2(MainPlayControl.Instance.Position.x / World.currentMap.Width - Tiling.x / 2f,
                                     MainPlayControl.Instance.Position.z / World.currentMap.Height - Tiling.y / 2f);
        if (center.x < 0)
            center.x = 0;
        else if (center.x + Tiling.x > 1)
            center.x = 1f - Tiling.x;

        if (center.y < 0)
            center.y = 0;
        else if (center.y + Tiling.y > 1)
            center.y = 1f - Tiling.y;

        Render.materials[0].mainTextureOffset = center;
        UpdateLocate(center);
    }

    public void OnAddRole(RoleObject role)
    {
        if (!IsOpen)
            return;

        ClientRole cr = role.cr;
        LocateObj locObj;
        // A role already tracked keeps its existing marker.
        if (mapObjectContainer.TryGetValue(cr.Sn, out locObj))
        {
            //already exist
            return;
        }

        GameObject go = NGUITools.AddChild(ParentObject, MapSpriteObject);
        go.SetActive(true);
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite == null)
        {
            NGUITools.Destroy(go);
            return;
        }

        // The main player is yellow. Players and monsters are red when definitely hostile,
        // otherwise green, and players are drawn larger. Quest NPCs are white.
        if (cr.IsMainPlayer())
        {
            go.transform.localScale = Vector3.one * 10;
            sprite.spriteName = "dian_yellow";
        }
        else if (cr.IsPlayer || cr.IsMonster)
        {
            go.transform.localScale = Vector3.one * (cr.IsPlayer ? 10 : 8);
            if (MainPlayer.Instance.IsDefinitelyEnemy(cr))
            {
                sprite.spriteName = "dian_red";
            }
            else
            {
                sprite.spriteName = "dian_green";
            }
        }
        else if (cr.IsQuestNpc)
        {
            go.transform.localScale = Vector3.one * 8;
            sprite.spriteName = "dian_white";
        }
        else
        {
            // Roles of any other kind get no marker.
            NGUITools.Destroy(go);
            return;
        }

        locObj = new LocateObj(role, go);
        mapObjectContainer.Add(cr.Sn, locObj);
        //SetActive for LocateObj in UpdateLocate(Vector2 center), for performance
    }

    public void OnRemoveRole(RoleObject role)
    {
        if (!IsOpen)
            return;

        LocateObj locObj;
        if (mapObjectContainer.TryGetValue(role.Sn, out locObj))
        {
            locObj.Dispose();
            mapObjectContainer.Remove(role.Sn);
        }
    }

    #endregion

    #region Inner Methods

    /// <summary>
    /// Places each marker relative to the clamped window, scaled so that half the window width maps
    /// to 58 units. Example: width 300, center.x 0.45, role at x 165 gives 0.5 - 0.45 = 0.05, and
    /// 0.05 * 58 / 0.05 = 58, which is the rim.
    /// </summary>
    void UpdateLocate(Vector2 center)
    {
        foreach (LocateObj one in mapObjectContainer.Values)
        {
            if (one.Equals(null) || !one.spriteObj || !one.roleObj || !one.roleObj.Transform)
                continue;

            Vector2 offset = new Vector2(one.roleObj.Transform.position.x / World.currentMap.Width - Tiling.x / 2f,
                                         one.roleObj.Transform.position.z / World.currentMap.Height - Tiling.y / 2f);

            offset -= center;
            float x = (offset.x * 58f) / (Tiling.x / 2f);
            float y = (offset.y * 58f) / (Tiling.y / 2f);
            // Markers beyond radius 58 are hidden but still repositioned.
            if (x * x + y * y > Mathf.Pow(58f, 2f))
            {
                one.spriteObj.SetActive(false);
            }
            else
            {
                one.spriteObj.SetActive(true);
            }
            one.spriteObj.transform.localPosition = new Vector3(x, y, 0);
        }
    }

    /// <summary>
    /// A load that finishes after Close is dropped, because Render is null by then.
    /// </summary>
    void OnBackgroundLoaded(object context,UnityEngine.Object res)
    {
        if (Render == null)
            return;
        Render.materials[0].mainTexture = res as Texture;
    }

    void InitLocateWhenOpen()
    {
        foreach (RoleObject one in RoleObject.GetAll())
        {
            OnAddRole(one);
        }
    }

    #endregion

    #region disposable sprite

    /// <summary>
    /// Pairs a role with its marker object, which Dispose destroys.
    /// </summary>
    struct LocateObj : IDisposable
    {
        public RoleObject roleObj;

        public GameObject spriteObj;

        public LocateObj(RoleObject role, GameObject sprite)
        {
            roleObj = role;
            spriteObj = sprite;
        }

        public void Dispose()
        {
            NGUITools.Destroy(spriteObj);
            roleObj = null;
            spriteObj = null;
            GC.SuppressFinalize(this);
        }
    }

    #endregion
}
