using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What moves a role object: the main player's control or a server-driven controller. Receives the
/// role's move events (RoleObject forwards ClientRole.OnEventMove …) and exposes the move axes.
/// </summary>
public abstract class IRoleController : MonoBehaviour
{
    public float MoveX;
    public float MoveZ;
    protected RoleObject ro_;

    protected RoleObject Owner
    {
        get
        {
            if (ro_ == null)
                ro_ = RoleObject.GetRO(gameObject.GetInstanceID());
            return ro_;
        }
    }

    public virtual void OnEventMove(float speed) { }
    public virtual void OnEventMoveDone(float x, float y) { }
    public virtual void OnEventMovedataChange() { }
    public virtual void OnTeleport(float x, float y, Proto.SyncEvent.Position.TeleportType type) { }

    public void Clear()
    {
        MoveX = 0f;
        MoveZ = 0f;
    }
}

/// <summary>
/// The main player's control: owns the navigation agent, turns input into ControlState moves and
/// runs AutoMove's hunt and the control state each frame. The server's teleports and the main player's
/// death and relive go through ControlState.
/// </summary>
public class MainPlayControl : IRoleController
{
    public static MainPlayControl Instance { get; private set; }

    public NavMeshAgent nav;
    public float MoveSpeed;

    public ClientRole cr { get { return MainPlayer.Instance; } }
    public Vector3 Position { get { return transform.position; } }

    void Awake()
    {
        Instance = this;
        nav = gameObject.GetComponent<NavMeshAgent>();
        if (nav == null)
            nav = gameObject.AddComponent<NavMeshAgent>();
        MoveSpeed = cr != null ? cr.Speed : ClientRole.DEFAULT_SPEED;
        nav.speed = MoveSpeed;
        ControlState.Reset();
        MainPlayer.OnEvent_MainPlayerDeadStateChanged += ControlState.OnPlayerDead;
    }

    void OnDestroy()
    {
        MainPlayer.OnEvent_MainPlayerDeadStateChanged -= ControlState.OnPlayerDead;
        if (Instance == this)
            Instance = null;
    }

    /// <summary>Sets the move axes (dir masked per axis) and faces dir.</summary>
    public void SetMove(Vector3 dir, Vector3 mask)
    {
        MoveX = dir.x * mask.x;
        MoveZ = dir.z * mask.z;
        Vector3 face = new Vector3(MoveX, 0f, MoveZ);
        if (face.sqrMagnitude > 0.0001f)
            transform.forward = face.normalized;
    }

    /// <summary>
    /// Input: the direction keys walk (and end AutoMove's walk and hunt), a tap on a role operates it
    /// (select, attack, talk), a tap on the ground walks there; taps on the UI are the UI's. Then the
    /// hunt and the control state run.
    /// </summary>
    void Update()
    {
        float h = Input.GetAxis("Horizontal");
        float v = Input.GetAxis("Vertical");
        if (h != 0f || v != 0f)
        {
            Vector3 dir = new Vector3(h, 0f, v);
            AutoMove.Stop();
            Change(ControlState.cs.OnMoveDir(dir.normalized, MoveSpeed * Time.deltaTime * 2f));
        }
        else if (Input.GetMouseButtonDown(0) && UICamera.hoveredObject == null && Camera.main != null)
        {
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 1000f))
            {
                XYSelectableBound bound = hit.collider.gameObject.GetComponent<XYSelectableBound>();
                if (bound != null)
                    bound.LeftClick();
                else
                    Change(ControlState.cs.OnMovePoint(hit.point));
            }
        }
        AutoMove.Update();
        ControlState.UpdateState();
    }

    static void Change(ControlState.CStateBase next)
    {
        if (next != null)
            ControlState.cs = next;
    }

    public override void OnTeleport(float x, float y, Proto.SyncEvent.Position.TeleportType type)
    {
        ControlState.OnTeleport(new Vector3(x, transform.position.y, y), transform.forward);
    }
}

/// <summary>
/// Moves a role the server drives (other players, NPCs, monsters): walks along the synced facing at
/// the synced speed, stops where the server says the move ended, jumps on teleports.
/// </summary>
public class XYMonsterController : IRoleController
{
    float speed_;

    public override void OnEventMove(float speed)
    {
        RoleObject ro = Owner;
        if (ro == null || ro.cr == null)
            return;
        speed_ = speed;
        transform.position = XYClientCommon.AdjustToGround(new Vector3(ro.cr.X, transform.position.y, ro.cr.Z));
        OnEventMovedataChange();
    }

    public override void OnEventMoveDone(float x, float y)
    {
        Clear();
        transform.position = XYClientCommon.AdjustToGround(new Vector3(x, transform.position.y, y));
    }

    public override void OnEventMovedataChange()
    {
        RoleObject ro = Owner;
        if (ro == null || ro.cr == null)
            return;
        Vector3 dir = new Vector3(ro.cr.frontage_x, 0f, ro.cr.frontage_z);
        if (dir.sqrMagnitude < 0.0001f)
            return;
        dir.Normalize();
        transform.forward = dir;
        MoveX = dir.x;
        MoveZ = dir.z;
    }

    public override void OnTeleport(float x, float y, Proto.SyncEvent.Position.TeleportType type)
    {
        Clear();
        transform.position = XYClientCommon.AdjustToGround(new Vector3(x, transform.position.y, y));
    }

    void Update()
    {
        if (MoveX == 0f && MoveZ == 0f)
            return;
        Vector3 p = transform.position + new Vector3(MoveX, 0f, MoveZ) * speed_ * Time.deltaTime;
        transform.position = XYClientCommon.AdjustToGround(p);
    }
}

/// <summary>The main player's skill casting: faces the target, sends the skill, starts its cool-down and plays its action.</summary>
public class SkillController : MonoBehaviour
{
    public void UseSkill(ClientSkill skill, RoleObject target)
    {
        if (skill == null || MainPlayer.Instance == null)
            return;
        if (target && target.Transform != null && target.Transform != transform)
        {
            Vector3 d = target.Transform.position - transform.position;
            d.y = 0f;
            if (d.sqrMagnitude > 0.0001f)
                transform.forward = d.normalized;
        }
        if (skill.NeedTarget && target && target.cr != null)
            MainPlayer.Instance.UseSkillOnTarget(skill, target.cr.Sn);
        else
            MainPlayer.Instance.UseAroundSkill(skill);
        MainPlayer.Instance.PresetCD(skill);
        RoleObject me = RoleObject.mainPlayer;
        if (me && skill.reference != null)
            me.StartAction(System.IO.Path.GetFileNameWithoutExtension(skill.reference.AssetPath1 ?? string.Empty), target ? target.Sn : 0, target ? target.Transform.position : Vector3.zero, EventPart.A);
    }

    /// <summary>Stops the pending casts (the role is being rebuilt or removed).</summary>
    public void Clear()
    {
        StopAllCoroutines();
        CancelInvoke();
    }
}

/// <summary>Skill casting of roles the server drives.</summary>
public class NpcSkillController : MonoBehaviour
{
    public void Clear()
    {
        StopAllCoroutines();
        CancelInvoke();
    }
}

/// <summary>
/// Plays actions (G9ZModel.Action assets named "res/action/NAME.action") on the role: the animation
/// of the action's name. One action at a time.
/// </summary>
public class ActionPerformer : MonoBehaviour
{
    public string CurrentAction { get; private set; }
    public int TargetSn { get; private set; }
    public Vector3 TargetPos { get; private set; }
    Action onEnd_;

    public bool StartAction(string actionName, int targetSN, Vector3 targetPos, EventPart ep, Action onEnd)
    {
        if (string.IsNullOrEmpty(actionName) || ResourceManager.GetActionConfig(actionName) == null)
            return false;
        StopAllAction();
        CurrentAction = actionName;
        TargetSn = targetSN;
        TargetPos = targetPos;
        onEnd_ = onEnd;
        RoleObject ro = RoleObject.GetRO(gameObject.GetInstanceID());
        if (ro && ro.HasAnimation(actionName))
        {
            ro.PlayAni(actionName);
            Invoke("EndAction", ro.Animation[actionName].length);
        }
        else
            EndAction();
        return true;
    }

    void EndAction()
    {
        Action end = onEnd_;
        onEnd_ = null;
        CurrentAction = null;
        if (end != null)
            end();
    }

    public void StopAllAction()
    {
        CancelInvoke("EndAction");
        onEnd_ = null;
        CurrentAction = null;
    }
}

/// <summary>
/// The clickable bound of a role: a box collider child sized like the role. Clicking it selects the
/// role, attacks an enemy or walks to an NPC and talks to it.
/// </summary>
public class XYRoleBound : XYSelectableBound
{
    public BaseObject bindObj;

    public static void BindToObject(BaseObject obj, bool enableCollider)
    {
        if (!obj || obj.goRoleBound)
            return;
        GameObject go = new GameObject("RoleBound");
        // The bound takes the role's layer (preview roles are picked on their own layer); roles on
        // the default layer put it on the bound layer, which ground probes skip.
        go.layer = obj.GameObject.layer != 0 ? obj.GameObject.layer : XYClientCommon.ROLE_BOUND_LAYER;
        go.transform.parent = obj.Transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one;
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = obj.BoxcolliderSize;
        box.center = new Vector3(0f, obj.BoxcolliderSize.y / 2f, 0f);
        box.enabled = enableCollider;
        XYRoleBound bound = go.AddComponent<XYRoleBound>();
        bound.bindObj = obj;
        obj.goRoleBound = bound;
    }

    public static void UnbindToObject(BaseObject obj)
    {
        if (obj == null || !obj.goRoleBound)
            return;
        Destroy(obj.goRoleBound.gameObject);
        obj.goRoleBound = null;
    }

    protected override void OnLeftClick()
    {
        if (bindObj)
            bindObj.OnSelect();
    }

    public static void OnOperateRole(ClientRole cr)
    {
        MainPlayer me = MainPlayer.Instance;
        if (cr == null || me == null || cr.IsMainPlayer())
            return;
        GameData.curSelected = cr;
        RoleObject ro = RoleObject.Getrole(cr);
        if (!ro)
            return;
        if (me.IsDefinitelyEnemy(cr))
        {
            ProcessAttack(ro, me.NormalAttack);
        }
        else if (cr.IsNpc)
        {
            ControlState.CStateBase next = ControlState.cs.OnGotoNpc(ro, TalkToNpc);
            if (next != null)
                ControlState.cs = next;
        }
    }

    static void TalkToNpc(RoleObject npc)
    {
        if (!npc || npc.cr == null)
            return;
        using (MsgPacket.NPCChat_Client msg = new MsgPacket.NPCChat_Client())
        {
            msg.SetNpcSn(npc.cr.Sn);
            msg.Send();
        }
        NpcQuestUI.OnArriveNpc(npc);
    }

    public static void ProcessAttack(ClientRole target, ClientSkill skill)
    {
        ProcessAttack(RoleObject.Getrole(target), skill);
    }

    /// <summary>Self skills are cast at once; others chase the target into range and cast (ControlState).</summary>
    public static void ProcessAttack(RoleObject target, ClientSkill skill)
    {
        if (!target || skill == null)
            return;
        if (target.IsMainPlayer())
        {
            if (target.mSkillController)
                target.mSkillController.UseSkill(skill, target);
            return;
        }
        ControlState.CStateBase next = ControlState.cs.OnGotoMonster(target, skill);
        if (next != null)
            ControlState.cs = next;
    }
}

/// <summary>The game camera: follows the main player from behind and above at distance_.</summary>
public class CameraControll : MonoBehaviour
{
    public static CameraControll Instance { get; private set; }

    public float distance_ = 10f;
    public float pitch_ = 45f;
    public float yaw_ = 0f;

    void Awake() { Instance = this; }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    void LateUpdate()
    {
        RoleObject me = RoleObject.mainPlayer;
        if (!me || me.Transform == null)
            return;
        Quaternion rot = Quaternion.Euler(pitch_, yaw_, 0f);
        Vector3 target = me.Transform.position + Vector3.up;
        transform.position = target - rot * Vector3.forward * distance_;
        transform.rotation = rot;
    }
}

/// <summary>The roles around the main player, for the target buttons.</summary>
public static class NearRoleList
{
    public const float RANGE = 15f;

    static RoleObject Nearest(Func<ClientRole, bool> match)
    {
        RoleObject me = RoleObject.mainPlayer;
        if (!me)
            return null;
        RoleObject best = null;
        float bestDist = RANGE * RANGE;
        foreach (RoleObject ro in RoleObject.GetAll())
        {
            if (!ro || ro == me || ro.cr == null || ro.cr.StateDead || !match(ro.cr))
                continue;
            float d = (ro.Transform.position - me.Transform.position).sqrMagnitude;
            if (d <= bestDist)
            {
                bestDist = d;
                best = ro;
            }
        }
        return best;
    }

    public static RoleObject GetTarget()
    {
        return Nearest(cr => true);
    }

    public static RoleObject GetEnemyTarget()
    {
        return Nearest(cr => MainPlayer.Instance != null && MainPlayer.Instance.IsDefinitelyEnemy(cr));
    }
}

/// <summary>Throttles repeated operations (button clicks, requests) by key.</summary>
public static class OperateCD
{
    static readonly Dictionary<string, long> last_ = new Dictionary<string, long>();

    /// <summary>True, and the time is noted, when key was not operated within the last ms milliseconds.</summary>
    public static bool IsOperate(string key, float ms)
    {
        long now = Environment.TickCount64;
        long last;
        if (last_.TryGetValue(key, out last) && now - last < ms)
            return false;
        last_[key] = now;
        return true;
    }
}

/// <summary>
/// Damage numbers over a role: each HP change (and a dodged skill) shows the preloaded "DamageInfo" label with
/// the amount for a second.
/// </summary>
public class DamageInfo : MonoBehaviour
{
    public enum NumberType
    {
        NumberType_White,
        NumberType_Red,
        NumberType_Yellow,
        NumberType_Green,
    }

    public const float SHOW_TIME = 1f;
    ClientRole cr_;
    readonly List<GameObject> shown_ = new List<GameObject>();

    /// <summary>The text of a number in the digits font of its colour (the label's font picks the colour).</summary>
    public static string getNumberString(int value, NumberType type)
    {
        return value.ToString();
    }

    public void Init(RoleObject ro)
    {
        cr_ = ro.cr;
        cr_.RegBasePropertyHandler(OnHpChanged, PropertyType.HP);
    }

    void OnHpChanged(ClientRole cr, int type, object oldValue)
    {
        int diff = cr.Hp - (int)oldValue;
        if (diff != 0)
            Show((diff > 0 ? "+" : "-") + getNumberString(Math.Abs(diff), diff > 0 ? NumberType.NumberType_Green : NumberType.NumberType_Red));
    }

    /// <summary>Shows a text (an amount, a dodge) over the role for SHOW_TIME.</summary>
    public void Show(string text)
    {
        GameObject prefab = DamageController.Prefab;
        if (prefab == null)
            return;
        GameObject go = (GameObject)Instantiate(prefab);
        go.SetActive(true);
        go.transform.parent = transform;
        go.transform.localPosition = Vector3.up * 2f;
        UILabel label = go.GetComponentInChildren<UILabel>();
        if (label != null)
            label.text = text;
        shown_.Add(go);
        Destroy(go, SHOW_TIME);
    }

    public void Clear()
    {
        foreach (GameObject go in shown_)
            if (go)
                Destroy(go);
        shown_.Clear();
        if (cr_ != null)
            cr_.UnregBasePropertyHandler(OnHpChanged, PropertyType.HP);
        cr_ = null;
    }

    void OnDestroy()
    {
        Clear();
    }
}

/// <summary>Loads the damage-number view once per level.</summary>
public static class DamageController
{
    public static GameObject Prefab { get; private set; }

    public static void PreloadDamageUI()
    {
        Prefab = UIManager.GetUIprefab("DamageInfo");
        if (Prefab != null)
        {
            Prefab.SetActive(false);
            Prefab.hideFlags = HideFlags.HideInHierarchy;
        }
    }
}

/// <summary>Queued creation of a role's damage numbers (RoleObject.CreatRoleUI).</summary>
public class CmdDamageInfoLoader : XYCoroutineEngine.IQueueCmd
{
    public readonly int Sn_;

    public CmdDamageInfoLoader(int sn)
    {
        Sn_ = sn;
    }

    public void Execute()
    {
        RoleObject ro = RoleObject.GetBySN(Sn_);
        if (!ro || ro.Disposed || ro.cr == null)
            return;
        DamageInfo info = ro.GameObject.AddComponent<DamageInfo>();
        info.Init(ro);
        ro.SetDamageInfo(info);
    }
}

/// <summary>The casting bar of the message window: fills over the cast time, then calls back.</summary>
public class CastingBar : MonoBehaviour
{
    public delegate void OnEndCastCallBack();

    public UISprite bar;
    public UILabel label;
    float start_;
    float duration_;
    bool casting_;
    OnEndCastCallBack onEnd_;

    /// <summary>time in milliseconds.</summary>
    public void startCast(int time, OnEndCastCallBack endcast)
    {
        onEnd_ = endcast;
        start_ = Time.time;
        duration_ = Mathf.Max(0.001f, time / 1000f);
        casting_ = true;
        gameObject.SetActive(true);
        if (bar != null)
            bar.fillAmount = 0f;
    }

    public void stopCast()
    {
        casting_ = false;
        onEnd_ = null;
        gameObject.SetActive(false);
    }

    public void SetText(string text)
    {
        if (label != null)
            label.text = text;
    }

    void Update()
    {
        if (!casting_)
            return;
        float t = (Time.time - start_) / duration_;
        if (bar != null)
            bar.fillAmount = Mathf.Clamp01(t);
        if (t < 1f)
            return;
        OnEndCastCallBack end = onEnd_;
        stopCast();
        if (end != null)
            end();
    }
}

/// <summary>One battlefield row of the warlords window: the map name and the two sides' counts; a click enters
/// that field.</summary>
public class FieldItem : MonoBehaviour
{
    public UILabel MapName;
    public UILabel CountA;
    public UILabel CountB;
    int mapId_;

    public void setItemInfo(int mapId, int countA, int countB)
    {
        mapId_ = mapId;
        MapReference map = Global.mapr_mgr.GetReference(mapId);
        if (MapName != null)
            MapName.text = map != null ? map.Name : mapId.ToString();
        if (CountA != null)
            CountA.text = countA.ToString();
        if (CountB != null)
            CountB.text = countB.ToString();
    }

    void OnClick()
    {
        MainPlayer.Instance.EnterWarlord(mapId_);
        HeroFightView.Instance.OnClose();
    }
}
