/*
 * Builds and tracks a role's scene model. The constructor makes a root GameObject with an
 * AssetLoader, and LoadAsset hands that loader two callbacks: AssetLoadOver builds the skeleton
 * and UpdateEquip builds the part models. UpdateEquip gathers one model config per mask from the
 * base look, and InitModelListAndLoad matches them against GameObjectAndModelInfoList, deleting
 * parts no longer wanted and creating the new ones before OnAllModelHaveLoaded plays the idle
 * clip. Dispose marks the parts, destroys the effects and the root, and clears the references,
 * after which the object tests false. ObjectModel is the component on each part object, and
 * RideObject is a second model that starts loading as soon as it is constructed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene side of a role model (base of RoleObject and RideObject). Not a component itself: it
/// owns a root GameObject with an AssetLoader, the skeleton built from the appearance config
/// (G9ZModel.Role) and the part models of the base look and the equipment, one per model mask.
/// Like a Unity object it tests false once disposed.
/// </summary>
public class BaseObject
{
    public const int MASK_LEFT_WEAPON = 1;
    public const int MASK_RIGHT_WEAPON = 2;

    public GameObject GameObject;
    public Transform Transform;
    /// <summary>The instantiated skeleton (with the Animation) under Transform.</summary>
    public GameObject RoleGameObject;
    public Animation Animation;
    public G9ZModel.Role BaseRoleConfig;
    public AssetLoader xyAssetLoader_;
    public XYRoleBound goRoleBound;
    public Vector3 BoxcolliderSize = new Vector3(1f, 2f, 1f);
    public float radius = 0.5f;
    public int ObjectMask;
    public bool optimized;
    public bool UI_;
    public bool IsLoadOver;
    public readonly List<GameObject> EffectObjects = new List<GameObject>();
    public readonly Dictionary<G9ZModel.Equip.ModelConfig, ObjectModel> GameObjectAndModelInfoList = new Dictionary<G9ZModel.Equip.ModelConfig, ObjectModel>();
    bool disposed_;

    public BaseObject(G9ZModel.Role config)
    {
        BaseRoleConfig = config;
        // With a null config no root or loader is created, so the object tests false, LoadAsset
        // does nothing and Name returns an empty string.
        if (config == null)
            return;
        GameObject = new GameObject(config.ApprId.ToString());
        Transform = GameObject.transform;
        xyAssetLoader_ = GameObject.AddComponent<AssetLoader>();
    }

    public static implicit operator bool(BaseObject o)
    {
        // ReferenceEquals keeps this operator from calling itself; the GameObject test uses
        // Unity's null check, so a root destroyed elsewhere also gives false.
        return !object.ReferenceEquals(o, null) && !o.disposed_ && o.GameObject != null;
    }

    public bool Disposed { get { return disposed_; } }

    public string Name
    {
        get { return GameObject != null ? GameObject.name : string.Empty; }
        set { if (GameObject != null) GameObject.name = value; }
    }

    /// <summary>
    /// Bit 16 of ObjectMask marks the main player: a mask of 17 gives true, a mask of 15 gives
    /// false.
    /// </summary>
    public bool IsMainPlayer() { return (ObjectMask & 16) != 0; }

    public ObjectModel LeftWeaponmod { get { return FindModelByMask(MASK_LEFT_WEAPON); } }
    public ObjectModel RightWeaponmod { get { return FindModelByMask(MASK_RIGHT_WEAPON); } }

    ObjectModel FindModelByMask(int mask)
    {
        // The first live match wins; parts already deleted but not yet destroyed are skipped
        // through IsDelete.
        foreach (ObjectModel m in GameObjectAndModelInfoList.Values)
            if (m && !m.IsDelete && m.ModelCfg != null && m.ModelCfg.Mask == mask)
                return m;
        return null;
    }

    public virtual void LoadAsset()
    {
        if (xyAssetLoader_ != null)
            xyAssetLoader_.LoadAsset(BaseRoleConfig, AssetLoadOver, UpdateEquip, null);
    }

    /// <summary>The skeleton is loaded: build it from the cached template (or an empty root) under Transform.</summary>
    public virtual void AssetLoadOver()
    {
        if (disposed_ || BaseRoleConfig == null)
            return;
        // The skeleton is built only once, so later calls leave an existing one in place.
        if (RoleGameObject == null)
        {
            // Sources are tried in order: the cached template, then an instance of the Bone asset,
            // then an empty object named by ApprId, so RoleGameObject is set after this block.
            RoleGameObject = ResourceManager.LoadRoleObject(BaseRoleConfig.ApprId);
            if (RoleGameObject == null)
            {
                GameObject bone = string.IsNullOrEmpty(BaseRoleConfig.Bone) ? null : ResourceManager.Get(BaseRoleConfig.Bone) as GameObject;
                RoleGameObject = bone != null ? (GameObject)Object.Instantiate(bone) : new GameObject(BaseRoleConfig.ApprId.ToString());
            }
            RoleGameObject.SetActive(true);
            RoleGameObject.transform.parent = Transform;
            RoleGameObject.transform.localPosition = Vector3.zero;
            RoleGameObject.transform.localEulerAngles = Vector3.zero;
            RoleGameObject.transform.localScale = Vector3.one;
            // This is null when the skeleton has no Animation component; HasAnimation and PlayAni
            // then do nothing.
            Animation = RoleGameObject.GetComponent<Animation>();
            XYClientCommon.ChangeLayer(RoleGameObject, GameObject.layer, true);
        }
    }

    public virtual void UpdateEquip()
    {
        if (disposed_ || BaseRoleConfig == null)
            return;
        // Keyed by mask, so a later look replaces an earlier one: if two looks both carry mask 2,
        // the second one's config stays.
        Dictionary<int, G9ZModel.Equip.ModelConfig> models = new Dictionary<int, G9ZModel.Equip.ModelConfig>();
        foreach (string look in BaseRoleConfig.BaseLook)
            if (!string.IsNullOrEmpty(look))
                AddModelConfig(ResourceManager.Get(look) as G9ZModel.Equip, ref models);
        InitModelListAndLoad(models);
    }

    /// <summary>Later equipment replaces the model of the same mask (a sword the default weapon, …).</summary>
    public void AddModelConfig(G9ZModel.Equip equip, ref Dictionary<int, G9ZModel.Equip.ModelConfig> models)
    {
        if (equip == null || equip.Models == null)
            return;
        foreach (G9ZModel.Equip.ModelConfig mc in equip.Models)
            if (mc != null)
                models[mc.Mask] = mc;
    }

    /// <summary>
    /// Keeps the part models still wanted, removes the others and builds the new ones from the loaded
    /// model assets (mesh under the skeleton, effects on their bones); then OnAllModelHaveLoaded.
    /// </summary>
    public void InitModelListAndLoad(Dictionary<int, G9ZModel.Equip.ModelConfig> models)
    {
        if (disposed_)
            return;
        List<G9ZModel.Equip.ModelConfig> wanted = new List<G9ZModel.Equip.ModelConfig>(models.Values);
        // The loop walks a copy of the keys because it removes entries from the dictionary.
        foreach (G9ZModel.Equip.ModelConfig old in new List<G9ZModel.Equip.ModelConfig>(GameObjectAndModelInfoList.Keys))
        {
            if (wanted.Contains(old))
                continue;
            ObjectModel om = GameObjectAndModelInfoList[old];
            GameObjectAndModelInfoList.Remove(old);
            if (om)
                om.Delete();
        }
        foreach (G9ZModel.Equip.ModelConfig mc in wanted)
        {
            // A config that already has a part keeps it, so applying an unchanged set of configs
            // creates nothing new.
            if (GameObjectAndModelInfoList.ContainsKey(mc))
                continue;
            G9ZModel.Model info = string.IsNullOrEmpty(mc.ModelPath) ? null : ResourceManager.Get(mc.ModelPath) as G9ZModel.Model;
            GameObject go = null;
            if (info != null && !string.IsNullOrEmpty(info.MeshPath))
            {
                GameObject mesh = ResourceManager.Get(info.MeshPath) as GameObject;
                if (mesh != null)
                    go = (GameObject)Object.Instantiate(mesh);
            }
            // If the model or its mesh is missing, an empty object stands in, so every wanted
            // config still gets an ObjectModel entry.
            if (go == null)
                go = new GameObject(mc.ModelPath ?? "model");
            // Parts built before the skeleton exists go under the root rather than under the
            // skeleton.
            go.transform.parent = RoleGameObject != null ? RoleGameObject.transform : Transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localEulerAngles = Vector3.zero;
            go.transform.localScale = Vector3.one;
            XYClientCommon.ChangeLayer(go, GameObject.layer, true);
            ObjectModel model = go.AddComponent<ObjectModel>();
            model.ModelCfg = mc;
            model.ModelInfo = info;
            GameObjectAndModelInfoList[mc] = model;
        }
        // This runs even when no part was added or removed.
        OnAllModelHaveLoaded();
    }

    public virtual void OnAllModelHaveLoaded()
    {
        IsLoadOver = true;
        // stand1 starts only when nothing is playing, so a running clip is not interrupted.
        if (Animation != null && !Animation.isPlaying)
            PlayAni("stand1");
    }

    public Transform FindBonesWithName(string name)
    {
        Transform root = RoleGameObject != null ? RoleGameObject.transform : Transform;
        // The search is depth first and returns the first name match; when no bone matches, the
        // root itself is returned.
        return FindChild(root, name) ?? root;
    }

    static Transform FindChild(Transform t, string name)
    {
        if (t == null)
            return null;
        if (t.name == name)
            return t;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform r = FindChild(t.GetChild(i), name);
            if (r != null)
                return r;
        }
        return null;
    }

    public bool HasAnimation(string name)
    {
        // The indexer returns null for a clip the Animation does not hold.
        return Animation != null && Animation[name] != null;
    }

    public void PlayAni(string name)
    {
        if (HasAnimation(name))
            Animation.CrossFade(name);
    }

    public void Setlayer(int layer)
    {
        if (GameObject != null)
            XYClientCommon.ChangeLayer(GameObject, layer, true);
    }

    public virtual void ChangeRoleBoundLayer(int layer)
    {
        if (goRoleBound)
            goRoleBound.gameObject.layer = layer;
    }

    public virtual void EnableRoleBound(bool enabled)
    {
        if (goRoleBound && goRoleBound.collider != null)
            goRoleBound.collider.enabled = enabled;
    }

    /// <summary>The role was tapped.</summary>
    public virtual void OnSelect()
    {
    }

    public void SendMessage(string methodName, object value, SendMessageOptions options)
    {
        // Messages go to the skeleton once it exists, and to the root before that.
        if (RoleGameObject != null)
            RoleGameObject.SendMessage(methodName, value, options);
        else if (GameObject != null)
            GameObject.SendMessage(methodName, value, options);
    }

    public void Dispose()
    {
        Dispose(true);
    }

    protected virtual void Dispose(bool isDisposing)
    {
        // A second Dispose returns here and does nothing.
        if (disposed_)
            return;
        disposed_ = true;
        // Parts are only flagged; their objects sit below the root, so destroying the root removes
        // them.
        foreach (ObjectModel m in GameObjectAndModelInfoList.Values)
            if (m)
                m.IsDelete = true;
        GameObjectAndModelInfoList.Clear();
        // Effects are destroyed one by one, since they are not removed along with the root.
        foreach (GameObject e in EffectObjects)
            if (e)
                Object.Destroy(e);
        EffectObjects.Clear();
        if (GameObject != null)
            Object.Destroy(GameObject);
        // Once these are cleared, Name returns an empty string and Setlayer and SendMessage do
        // nothing.
        GameObject = null;
        RoleGameObject = null;
        Animation = null;
    }
}

/// <summary>One part model of a role (helmet, body, weapon …): its config, its model asset and its object.</summary>
public class ObjectModel : MonoBehaviour
{
    public G9ZModel.Equip.ModelConfig ModelCfg;
    public G9ZModel.Model ModelInfo;
    public bool IsDelete;

    /// <summary>
    /// Unity's bool test returns null for a destroyed component instead of touching its gameObject.
    /// </summary>
    public GameObject GameObject { get { return this ? gameObject : null; } }
    public Transform Transform { get { return this ? transform : null; } }

    public void Delete()
    {
        // The flag is set first because Destroy takes effect only at the end of the frame; until
        // then FindModelByMask skips this part.
        IsDelete = true;
        Destroy(gameObject);
    }
}

/// <summary>The mount under a role in cities: a second model that plays its own animations.</summary>
public class RideObject : BaseObject
{
    public readonly RoleObject Owner;

    public RideObject(G9ZModel.Role config, RoleObject owner)
        : base(config)
    {
        Owner = owner;
        // With a null config the base created no root, so naming and loading are skipped.
        if (config == null)
            return;
        // The mount copies the owner's UI flag, so owner must not be null whenever config is
        // given.
        UI_ = owner.UI_;
        Name = "ride_" + config.ApprId;
        LoadAsset();
    }
}
