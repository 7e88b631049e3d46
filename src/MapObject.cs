using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An object on the map (chest, gatherable, portal, dropped loot) sent by the server as Sync
/// enter_object (MapObjectAppear) and removed by Sync leave; clicking it opens it (MainPlayer.Pickup).
/// </summary>
public class MapObject
{
    public int sn;
    public int refid;
    public MapObjectReference reference;
    public Vector3 direction = Vector3.forward;
    public BaseObject model;
    public float X, Z;

    static readonly Dictionary<int, MapObject> objects_ = new Dictionary<int, MapObject>();

    public static event Action<MapObject> Added;
    public static event Action<MapObject> Removed;

    public GameObject GameObject { get { return model ? model.GameObject : null; } }

    /// <summary>Sync enter_object.</summary>
    public static MapObject Create(IntPtr ptr)
    {
        MapObject mo = new MapObject();
        mo.sn = Proto.MapObjectAppear.get_sn(ptr);
        mo.refid = Proto.MapObjectAppear.get_refid(ptr);
        mo.reference = Global.mapobj_r_mgr.GetReference(mo.refid);
        mo.X = Proto.MapObjectAppear.get_x(ptr);
        mo.Z = Proto.MapObjectAppear.get_y(ptr);
        if (Proto.MapObjectAppear.has_movedata(ptr))
        {
            int md = Proto.MapObjectAppear.get_movedata(ptr);
            Vector3 dir = new Vector3((sbyte)(md & 0xff) / 100f, 0f, (sbyte)((md >> 8) & 0xff) / 100f);
            if (dir != Vector3.zero)
                mo.direction = dir.normalized;
        }
        int apprid = Proto.MapObjectAppear.has_apprid(ptr) ? Proto.MapObjectAppear.get_apprid(ptr) : mo.reference != null ? mo.reference.Apprid : 0;
        Remove(mo.sn);
        objects_[mo.sn] = mo;
        if (GameManager.isInGame)
            mo.Show(apprid);
        if (Added != null)
            Added(mo);
        return mo;
    }

    void Show(int apprid)
    {
        model = new BaseObject(ResourceManager.GetRoleConfig(apprid));
        if (!model)
            model = null;
        GameObject go = model != null ? model.GameObject : new GameObject();
        if (model == null)
            model = new MapObjectBody(go);
        go.name = "mapobj_" + sn;
        Vector3 pos = XYClientCommon.AdjustToGround(new Vector3(X, 0f, Z));
        go.transform.position = pos;
        go.AddComponent<XYMapObjectController>();
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = model.BoxcolliderSize;
        box.center = new Vector3(0f, model.BoxcolliderSize.y / 2f, 0f);
        go.AddComponent<MapObjectBound>();
        model.LoadAsset();
    }

    /// <summary>Tapping the object opens (picks up) it; a refusal (level, missing key item) is shown.</summary>
    public void Open()
    {
        if (MainPlayer.Instance == null || reference == null)
            return;
        int err = MainPlayer.Instance.Pickup(this);
        if (!ErrorCodes.IsOK(err))
            GameMessgeUI.ShowPrompt(err);
    }

    /// <summary>The tap target of a map object (MainPlayControl sends LeftClick to it).</summary>
    class MapObjectBound : XYSelectableBound
    {
        protected override void OnLeftClick()
        {
            MapObject mo = FindByGameObject(gameObject);
            if (mo != null)
                mo.Open();
        }
    }

    /// <summary>The body of a map object without an appearance config: a bare object.</summary>
    class MapObjectBody : BaseObject
    {
        public MapObjectBody(GameObject go) : base(null)
        {
            GameObject = go;
            Transform = go.transform;
        }
    }

    public static MapObject Find(int sn)
    {
        MapObject mo;
        objects_.TryGetValue(sn, out mo);
        return mo;
    }

    public static MapObject FindByGameObject(GameObject go)
    {
        foreach (MapObject mo in objects_.Values)
            if (mo.GameObject != null && mo.GameObject == go)
                return mo;
        return null;
    }

    public static bool Remove(int sn)
    {
        MapObject mo;
        if (!objects_.TryGetValue(sn, out mo))
            return false;
        objects_.Remove(sn);
        if (mo.model)
            mo.model.Dispose();
        if (Removed != null)
            Removed(mo);
        return true;
    }

    public static void DestroyAll()
    {
        foreach (int sn in new List<int>(objects_.Keys))
            Remove(sn);
    }
}

/// <summary>Dropped loot on the map that disappears after its time.</summary>
public static class FallItemContainer
{
    static readonly Dictionary<int, float> expire_ = new Dictionary<int, float>();

    public static void Add(int sn, float seconds)
    {
        expire_[sn] = Time.time + seconds;
    }

    public static void Remove(int sn)
    {
        expire_.Remove(sn);
    }

    /// <summary>Removes the loot whose time is over (GameManager calls it every two seconds).</summary>
    public static void ClearTimeOut()
    {
        foreach (KeyValuePair<int, float> e in new List<KeyValuePair<int, float>>(expire_))
        {
            if (e.Value > Time.time)
                continue;
            expire_.Remove(e.Key);
            MapObject.Remove(e.Key);
        }
    }
}

/// <summary>Map objects that drop items (MapObjectReference.WillFallItem) are loot kept for their refresh time.</summary>
public static class MapFallItem
{
    static bool init_;

    public static void Init()
    {
        if (init_)
            return;
        init_ = true;
        MapObject.Added += mo =>
        {
            if (mo.reference != null && mo.reference.WillFallItem && mo.reference.RefreshSec > 0)
                FallItemContainer.Add(mo.sn, mo.reference.RefreshSec);
        };
        MapObject.Removed += mo => FallItemContainer.Remove(mo.sn);
    }
}
