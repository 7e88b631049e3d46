/*
 * Drives a role model in a login or role-selection scene. It builds the model under parent with a
 * NavMeshAgent and walks it between parent and targetPos. Creation reuses the model when the
 * appearance id is unchanged; otherwise it disposes and rebuilds it. Each frame, Update delegates
 * to the current state object. Standing hides the collider and switches to moving once the agent
 * has a path. Moving shows the collider and returns to standing when the path is gone.
 */
using UnityEngine;

public class UIPlayerController : MonoBehaviour
{
    /// <summary>
    /// Slot number passed to RoleSelectUI.OnActivate when this model's bound is chosen.
    /// </summary>
    public int index = 0;

    NavMeshAgent nav_ = null;
    public Transform parent;
    public Transform targetPos;

    private RoleObject ro_ = null;

    private ClientRole cr_ = null;
    public bool isFront = false;
    public float WalkSpeed = 4f;
    public bool ismoving = false;

    /// <summary>
    /// The current state; each state's constructor assigns this field itself.
    /// </summary>
    private RoleBaseState roleState_ = null;

    private Vector3 EulerAngle = new Vector3(0, 180f, 0);

    public GameObject collider = null;

    /// <summary>
    /// Set true by CreateSelectRoleObject and false by CreateRoleObject; when true, it suppresses
    /// the show action at the front.
    /// </summary>
    bool isroleselect = false;

    /// <summary>
    /// The occupation serves as both serial number and occupation of the reused LoginRole.
    /// </summary>
    public void CreateRoleObject(int occupation)
    {
        isroleselect = false;
        if (cr_ == null)
        {
            cr_ = new LoginRole(0);
        }

        cr_.Sn = occupation;
        cr_.Occupation = occupation;

        // When the login default appearance matches, the model is kept and only reset to standing.
        if (ro_ && cr_.GetLoginDefaultAppid() == ro_.cr.Apprid)
        {
            roleState_ = new StandState(this);
            return;
        }

        // Disposing the old model also drops its agent, so nav_ is cleared before rebuilding.
        if (ro_)
        {
            ro_.Dispose();
            nav_ = null;
        }

        cr_.Apprid = cr_.GetLoginDefaultAppid();
        ro_ = RoleObject.CreateGameObject(cr_);
        ro_.Transform.parent = parent;
        ro_.Transform.localScale = Vector3.one;
        ro_.Transform.localEulerAngles = Vector3.zero;
        ro_.Transform.localPosition = Vector3.zero;

        ro_.Setlayer(8);
        nav_ = ro_.GameObject.AddComponent<NavMeshAgent>();

        // Very high acceleration and turn speed make the model start and turn almost at once;
        // obstacle avoidance is off.
        nav_.acceleration = 5000f;
        nav_.radius = 0.1f;
        nav_.speed = WalkSpeed;
        nav_.angularSpeed = 10000f;
        nav_.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
        ro_.SetNavMeshAgent(nav_);

        roleState_ = new StandState(this);
    }

    public void UpdateAnimation()
    {
        if (ro_ && ro_.Animation && ro_.Animation["stand1"])
        {
            ro_.Animation.Stop("stand1");
            ro_.Animation.CrossFade("stand1");
        }
    }

    /// <summary>
    /// isroleselect is set even when cr is null, which leaves the current model unchanged.
    /// </summary>
    public void CreateSelectRoleObject(ClientRole cr)
    {
        isroleselect = true;

        if (cr == null)
        {
            return;
        }

        // This compares cr's current appearance, before it is reset to its default below.
        if (ro_ && cr.Apprid == ro_.cr.Apprid)
        {
            roleState_ = new StandState(this);
            return;
        }

        cr_ = cr;

        if (ro_)
        {
            ro_.Dispose();
            nav_ = null;
        }

        cr_.Apprid = cr_.GetDefaultAppid();
        ro_ = RoleObject.CreateGameObject(cr_);
        ro_.Transform.parent = parent;
        ro_.Transform.localScale = Vector3.one;
        ro_.Transform.localEulerAngles = Vector3.zero;
        ro_.Transform.localPosition = Vector3.zero;


        ro_.Setlayer(8);
        nav_ = ro_.GameObject.AddComponent<NavMeshAgent>();

        nav_.acceleration = 5000f;
        nav_.radius = 0.1f;
        nav_.speed = WalkSpeed;
        nav_.angularSpeed = 10000f;
        nav_.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
        ro_.SetNavMeshAgent(nav_);

        roleState_ = new StandState(this);
    }

    /// <summary>
    /// Reacts only when the given bound belongs to this model.
    /// </summary>
    public void SetRoleBound(XYRoleBound bound)
    {
        if (ro_)
        {
            if (ro_.goRoleBound == bound)
            {
                RoleSelectUI.OnActivate(index);
            }
        }
    }

    /// <summary>
    /// The model's active state follows this component being enabled or disabled.
    /// </summary>
    void OnEnable()
    {
        if (ro_ && ro_.GameObject.activeInHierarchy == false)
        {
            ro_.GameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (ro_ && ro_.GameObject.activeInHierarchy)
        {
            ro_.GameObject.SetActive(false);
        }
    }

    public void OnDestroy()
    {
        if (ro_ != null)
        {
            ro_.Dispose();
            ro_ = null;
        }
    }

    public bool IsFront()
    {
        return isFront;
    }

    /// <summary>
    /// Ignored without a model, when the model is inactive, or when it is already on the requested
    /// side. Running actions stop and the animator enters Move; the stand state notices the new
    /// path on the next Update.
    /// </summary>
    public void Move(bool front)
    {
        if (ro_==null)
        {
             return;
        }

        if (ro_.GameObject.activeInHierarchy == false)
        {
            return;
        }

        if (isFront == front)
        {
            return;
        }

        if (ro_.mActionPerformer)
        {
            ro_.mActionPerformer.StopAllAction();
        }
        if (ro_.xyRoleMotionAnimator)
        {
            ro_.xyRoleMotionAnimator.GotoSpecielState(RoleAniState.Move);
        }



        if (nav_)
        {
            // isFront changes only when an agent exists; the destination is targetPos for the
            // front and parent otherwise.
            nav_.ResetPath();

            isFront = front;
            if (isFront)
            {
                nav_.destination = targetPos.position;
            }
            else
            {
                nav_.destination = parent.position;
            }
        }
    }

    public bool IsMoving()
    {
        return ismoving;
    }

    void Update()
    {
        if (ro_==null)
        {
            return;
        }
        

        if (roleState_ == null)
        {
            return;
        }

        roleState_.Update(this);
    }

    private class RoleBaseState
    {
        public RoleBaseState()
        {
        }

        public virtual void Update(UIPlayerController owner)
        {
        }
    }

    private class StandState : RoleBaseState
    {
        /// <summary>
        /// At the front, the model faces world yaw 180 and, outside role selection, plays the
        /// occupation's show action. At the back, it takes the parent's rotation.
        /// </summary>
        public StandState(UIPlayerController owner)
        {
            owner.roleState_ = this;
            owner.ismoving = false;

            if (owner.ro_)
            {
                if (owner.ro_.mActionPerformer && owner.isFront && !owner.isroleselect)
                {
                    owner.ro_.mActionPerformer.StartAction(GetActionNameByOcc(owner.ro_.cr.Occupation), 0, Vector3.zero, EventPart.Nothing, null);
                }

                if (owner.isFront)
                {
                    owner.ro_.Transform.eulerAngles = owner.EulerAngle;
                }
                else
                {
                    owner.ro_.Transform.localEulerAngles = Vector3.zero;
                }
            }
        }

        /// <summary>
        /// Hides the collider while standing; a path set by Move switches to MoveState.
        /// </summary>
        public override void Update(UIPlayerController owner)
        {
            if (owner.collider.activeInHierarchy)
            {
                owner.collider.SetActive(false);
            }

            if (owner.nav_ && owner.nav_.hasPath)
            {
                owner.roleState_ = new MoveState(owner);
            }
        }
    }

    private class MoveState : RoleBaseState
    {
        public MoveState(UIPlayerController owner)
        {
            owner.roleState_ = this;
            owner.ismoving = true;
            
        }

        /// <summary>
        /// Keeps the collider shown while walking. Once the agent has no path, the stand state is
        /// re-entered, which reorients the model.
        /// </summary>
        public override void Update(UIPlayerController owner)
        {
            if (owner.collider.activeInHierarchy == false)
            {
                owner.collider.SetActive(true);
            }

            if (owner.nav_ && !owner.nav_.hasPath)
            {
                owner.roleState_ = new StandState(owner);
            }
        }
    }

    /// <summary>
    /// Occupations 0, 1 and 2 have their own show action; any other value falls back to occupation
    /// 0's.
    /// </summary>
    public static string GetActionNameByOcc(int occ)
    {
        switch (occ)
        {
            case 0:
                return "act_hj_show_001";
            case 1:
                return "act_yl_show_001";
            case 2:
                return "act_tj_show_001";
            default:
                return "act_hj_show_001";
        }
    }


}
