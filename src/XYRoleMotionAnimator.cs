/*
 * Drives a role's Unity Animation through a small state machine: one BaseState subclass (stand,
 * leisure, move, skill motion, death) is held in aniState, and most states check death, a pending
 * Skillname and movement on each update to replace themselves. Each state's constructor assigns
 * itself to aniState before calling CrossFade, because CrossFade configures the clip and then
 * hands back to the current state's CrossFadeAni to fade it in. Clips missing from the Animation
 * are loaded asynchronously from the role's animation config, and the load callback repeats that
 * hand-off. A static slow-motion flag, raised when a boss's death clip starts, broadcasts a speed
 * to every subscribed animator through OnPlaySlowAniEvent.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

//角色动作类
public class XYRoleMotionAnimator : MonoBehaviour
{
	/// <summary>
	/// Request parameters carried through the asynchronous clip load so OnCrossFadeAnimationLoaded
	/// can configure the clip on the role that asked for it.
	/// </summary>
	public class CB_DATA
	{
		public string name;
		public int layer;
		public WrapMode wrapMode;
		public float fadeIn;
		public float playBackSpeed;
		public BaseObject Role;
		public CB_DATA(BaseObject role, string aniName, int aniLayer, WrapMode aniWrapMode, float fadeInValue, float playBackSpeedValue)
		{
			name = aniName;
			layer = aniLayer;
			wrapMode = aniWrapMode;
			fadeIn = fadeInValue;
			playBackSpeed = playBackSpeedValue;
			Role = role;
		}
	}
	
	//布偶动画状态基类
	class BaseState
	{
		//採用SkillMotion完成自己原來的SkillAnimation，這個攻擊動作可以隨時被打斷。
		public bool InMotionAndCanBreak;
		
		//布偶动画状态基类当前布偶动画
		public AnimationState state;
		
		/// <summary>
		/// Called from the component's Update, every frame or every fifth frame for optimized
		/// roles; subclasses change state here by constructing the next state, which installs
		/// itself in owner.aniState.
		/// </summary>
		public virtual void Update(XYRoleMotionAnimator owner)
		{
		}
		
		//停止其他布偶动画并播放布偶动画
		public virtual void CrossFadeAni(XYRoleMotionAnimator owner)
		{
		}
	}
	
	//待机动作
	class StandAni : BaseState
	{
		//待机动作联乘开始时间
		int StartTime;
		/// <summary>
		/// Set only in game scenes, for NPCs whose role has a stand2 clip; otherwise it stays false
		/// and no leisure clip is chosen.
		/// </summary>
		bool CanPlayLeisuer;
		/// <summary>
		/// Assigning owner.aniState before CrossFade matters: CrossFade ends by calling
		/// aniState.CrossFadeAni, so this state, not the previous one, fades the clip in.
		/// </summary>
		public StandAni(XYRoleMotionAnimator owner)
		{
			//待机动作联乘开始时间为游戏时间
			StartTime = GameTimer.mtime;
			
			//待机动作状态
			owner.aniState = this;
			
			//待机动作动作状态
			owner.rolestate = RoleAniState.Stand;
			
			//播放试玩动作
	        if (owner.ro_.RideObject != null)
	        {
		        owner.CrossFade(owner.ro_, "ridemove", 1, WrapMode.Loop, 0.2f);
				owner.ro_.RideObject.PlayAni("move");	
	        }
			else if (World.IsCity() || !GameManager.isInGame)
				owner.CrossFade(owner.ro_, "stand1", 1, WrapMode.Loop, 0.2f);
			else
				owner.CrossFade(owner.ro_, "stand", 1, WrapMode.Loop, 0.2f);
			
			//是否能播放悠闲动作
			//游戏場景里的npc，才有悠閑動作
			if (GameManager.isInGame)
			{
				CanPlayLeisuer = owner.ro_.cr.IsNpc && owner.ro_.HasAnimation("stand2");
			}	
		}
		
		//每帧更新一次动作
		public override void Update(XYRoleMotionAnimator owner)
		{
			//如果死亡,开始播放死亡动作
			if (owner.isdead)
			{
				// The checks run in priority order (death, pending skill, movement, idle timeout),
				// and the first match wins. Once more than 10000 mtime units have passed since
				// StartTime, the 50% roll repeats on every update, so the leisure clip usually
				// starts within a few updates.
				owner.aniState = new DeadAni(owner);
			}
			
			//在播放动作，在播放的动作。
			else if (owner.Skillname!=string.Empty)
				owner.aniState = new MotionAni(owner);
			
			//如果角色正在移动,开始播放移动动作
			else if (owner.ro_.IsMoving())
				owner.aniState = new MoveAni(owner);
			
			//如果角色站立时间超过10秒,并且可以播放休闲动作,机率50%,开始播放休闲动作
			else if ((GameTimer.mtime - StartTime > 10000) && CanPlayLeisuer && UnityEngine.Random.Range(0, 100) < 50)
				owner.aniState = new LeisureAni(owner);
		}
		
		//停止其他动作并播放当前动作
		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			//待机动作是否角色存在，而且有动画组建
			if (null != owner.ro_ && null != owner.ro_.Animation)
			{
				// The next condition groups as (city and stand1 exists) or not in game, so outside
				// a game stand1 is faded without checking it exists; in a non-city game scene
				// stand is used when present.
				if (owner.ro_.RideObject != null)
				    owner.ro_.Animation.CrossFade("ridemove", 0.2f, PlayMode.StopSameLayer);
				else if (World.IsCity() && owner.ro_.Animation["stand1"] || !GameManager.isInGame)
					owner.ro_.Animation.CrossFade("stand1", 0.2f, PlayMode.StopSameLayer);
				else if (owner.ro_.Animation["stand"])
					owner.ro_.Animation.CrossFade("stand", 0.2f, PlayMode.StopSameLayer);
			}
		}
	}
	
	//悠闲动作
	class LeisureAni : BaseState
	{
		/// <summary>
		/// Stops every clip on the owner's Animation component, then plays stand2 once; Update
		/// returns to StandAni when that one-shot clip disables itself.
		/// </summary>
		public LeisureAni(XYRoleMotionAnimator owner)
		{
			//悠闲动作状态
			owner.aniState = this;
			
			//悠闲动作动作状态
			owner.rolestate = RoleAniState.Stand;
			
			//停止所有动作
			owner.GetComponent<Animation>().Stop();
			
			//调用当角色进行悠闲动作时的方法
			//悠闲动作类 调用skill motation
			owner.CrossFade(owner.ro_, "stand2", 1, WrapMode.Once, 0.2f);
		}
		
		//每帧更新一次动作
		public override void Update(XYRoleMotionAnimator owner)
		{
			//如果死亡,开始播放死亡动作
			if (owner.isdead)
			{
				owner.aniState = new DeadAni(owner);
			}
			
			//在播放动作，在播放的动作。
			else if (owner.Skillname != string.Empty)
				owner.aniState = new MotionAni(owner);
			
			//如果角色正在移动,开始播放移动动作
			else if (owner.ro_.IsMoving())
				owner.aniState = new MoveAni(owner);
			
			else if (state == null)
				return;
			
			//如果当前没再播放动作,开始播放待机动作
			else if (state.enabled == false)
				owner.aniState = new StandAni(owner);
		}
		
		//停止其他动作并播放当前动作
		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			// state is set only here, when stand2 exists, and until then Update returns early;
			// without a stand2 clip the state falls back to StandAni at once.
			if (null != owner.ro_ && null != owner.ro_.Animation && null != owner.ro_.Animation["stand2"])
			{
				state = owner.ro_.Animation["stand2"];
				owner.ro_.Animation.CrossFade("stand2", 0.2f, PlayMode.StopSameLayer);
			}
			//调用当角色进行悠闲动作时的方法
			//悠闲动作类 调用skill motation
			else
			{
				owner.aniState = new StandAni(owner);
			}
		}
	}
	
	//移动动作
	class MoveAni : BaseState
	{
		/// <summary>
		/// Plays move looping on layer 1 and leaves for DeadAni, MotionAni or StandAni in Update.
		/// </summary>
		public MoveAni(XYRoleMotionAnimator owner)
		{
			//移动动作状态
			owner.aniState = this;
			
			//移动动作动作状态
			owner.rolestate = RoleAniState.Move;
			
			//owner角色移动动作
			owner.CrossFade(owner.ro_, "move", 1, WrapMode.Loop, 0.2f, 1.0f);
		}
		
		//每帧更新一次动作
		public override void Update(XYRoleMotionAnimator owner)
		{
			//如果死亡,开始播放死亡动作
			if (owner.isdead)
			{
				owner.aniState = new DeadAni(owner);
			}
			//在播放动作，在播放的动作。

			else if (owner.Skillname != string.Empty)
				owner.aniState = new MotionAni(owner);
	
			//如果角色移动为非有效值,开始播放待机动作
			else if (!owner.ro_.IsMoving())
				owner.aniState = new StandAni(owner);
		}
		
		//停止其他动作并播放当前动作
		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			//移动动作判断角色对象是否存在
			//判断角色的动画存在且移动存在
			if (null != owner.ro_ && null != owner.ro_.Animation && null != owner.ro_.Animation["move"])
				owner.ro_.Animation.CrossFade("move", 0.2f, PlayMode.StopSameLayer);
		}
	}
	
	//死亡动作
	class DeadAni : BaseState
	{
		/// <summary>
		/// Death clip name chosen in the constructor and reused by Update and CrossFadeAni.
		/// </summary>
		string animame;
		/// <summary>
		/// Saves the forward direction so OnDeathStateChanged can restore facing on revive. Death
		/// clips use layer 5, above the layer 1 of other states, so they override any clip still
		/// playing.
		/// </summary>
		public DeadAni(XYRoleMotionAnimator owner)
		{
			animame = string.Empty;
			owner.rolestate = RoleAniState.Dead;		
			owner.aniState = this;
			
			//保存当前世界方向
			owner.oldForward_ = owner.thisTransform_.forward;
			
			owner.GetComponent<Animation>().Stop();
		
			//播放分解死亡动画
			if (owner.deadNames.Count > 0 && owner.ro_.cr.IsMonster && !MonsterType.IsBoss(owner.ro_.cr.RoleRef.monster_type))
			{
				// Non-boss monsters pick uniformly among configured names containing die; e.g.
				// with die and die_b, Range(0, 2) returns 0 or 1. Everyone else, and an empty
				// list, falls back to die.
				int index = UnityEngine.Random.Range(0, owner.deadNames.Count);
				animame = owner.deadNames[index];
			}
			
			animame = string.IsNullOrEmpty(animame) ? "die" : animame;
			
			//播放指定的死亡动画
			owner.CrossFade(owner.ro_, animame, 5, WrapMode.Once, 0.0f);
			
			//判断角色是否出生为死亡状态
			if (owner.DeadWhenBorn)
			{
				// A role that was already dead at initialisation jumps to 0.01 s before the clip's
				// end, so it appears lying down without replaying the fall.
				owner.DeadWhenBorn = false;
				
				//如果角色动画存在
				if (owner.ro_.Animation[animame] != null)
					owner.ro_.Animation[animame].time = owner.ro_.Animation[animame].length - 0.01f;
			}
		}
		
		//每帧移动动作
		public override void Update(XYRoleMotionAnimator owner)
		{
			// Repeats the jump to the end if DeadWhenBorn is set while this state is active and
			// the clip is present.
			if (null != owner.ro_.Animation[animame] && owner.DeadWhenBorn)
			{
				owner.DeadWhenBorn = false;
				owner.ro_.Animation[animame].time = owner.ro_.Animation[animame].length - 0.01f;
			}
		}
		
		//停止当前角色随机死亡动作并运行当前死亡动作
		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			if (null != owner.ro_ && null != owner.ro_.Animation && null != owner.ro_.Animation[animame])
			{
				owner.ro_.Animation.CrossFade(animame, 0.2f, PlayMode.StopSameLayer);
				
				//boss 死亡慢动作
				if (MonsterType.IsBoss(owner.ro_.cr.RoleRef.monster_type))
				{
					// Writes the shared static slow-motion fields: the window start and a 4-second
					// delay, after which Update clears PlaySlowAni. Setting PlaySlowAni to true
					// broadcasts a speed of 0.1 to all subscribed animators.
					SlowAniTime_  = GameTimer.time;
					SlowAniDelay = 4f;
					PlaySlowAni = true;
					owner.ro_.StartAction("act_go_scene_eff_401", 0, Vector3.zero, EventPart.Event_Part_End);
				}
			}
		}
	}
	
	//技能动作,片头片尾动作（MONSTER）
	class MotionAni : XYRoleMotionAnimator.BaseState
	{
		string aniname = string.Empty;
		/// <summary>
		/// Assigning aniState first lets CrossFade's hand-off reach this state. Stopping the clip
		/// before fading restarts a repeated skill from its beginning, and clearing Skillname
		/// afterwards stops the next state's Update from starting the same skill again.
		/// </summary>
		public MotionAni(XYRoleMotionAnimator owner)
		{
			owner.aniState = this;			
			
			if (string.IsNullOrEmpty(owner.Skillname))
			{
				owner.aniState = new StandAni(owner);
				return;
			}
			
			//技能动作状态
			owner.rolestate = RoleAniState.Motion;
			
			this.aniname = owner.Skillname;
			owner.ro_.Animation.Stop(this.aniname);			
			owner.CrossFade(owner.ro_, owner.Skillname, 1, owner.Skillmode, 0.1f);
			owner.Skillname = string.Empty;
			// Not breakable until Update sees the clip stopped or near its end, or the role
			// standing.
			InMotionAndCanBreak = false;
		}
		
		//技能动作每帧更新
		public override void Update(XYRoleMotionAnimator owner)
		{
			//角色死亡开始播放死亡动画
			if (owner.isdead)
			{
				// Returns at once, so the motion's transition check below cannot replace the
				// DeadAni in the same update.
				owner.aniState = new DeadAni(owner);
				return;
			}
			
			// Becomes breakable when the clip is disabled, has at most a third of its length left,
			// or the role is not moving. Example: length 3 s and time 2.1 s leave 0.9 ≤ 1.0, so it
			// qualifies. Movement then switches to MoveAni, but standing still switches to
			// StandAni only once the clip is disabled, so a stationary skill plays out; while
			// state is null nothing changes.
			if (
				state != null &&
				(!state.enabled || 
				(state.length-state.time) <= state.length/3f || 
				!owner.ro_.IsMoving())
			)
			{			
				InMotionAndCanBreak = true;
				if (owner.ro_.IsMoving())
					owner.aniState = new MoveAni(owner);	
				else if (state == null || !state.enabled)
					owner.aniState = new StandAni(owner);
			}
		}
		
		//停止其他动作并播放当前技能动作
		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			//攻击动作状态
			//如果有效的角色，技能动作名不为空
			if (null != owner.ro_ && null != owner.ro_.Animation && null != owner.ro_.Animation[aniname])
			{
				// A name marked by setAniname is stopped instead of faded in, and the mark is
				// consumed.
				state = owner.ro_.Animation[aniname];

				//如果，技能名称相同连段
			    if (owner.sameSkillname.ContainsKey(aniname))
			    {
				    owner.ro_.Animation.Stop(aniname);
				    owner.sameSkillname.Remove(aniname);
			    }
				//技能动作类 调用skill motation
				else
				{
					owner.ro_.Animation.CrossFade(aniname, 0.2f, PlayMode.StopSameLayer);
				}
			}
		}
	}
	
	/// <summary>
	/// Role found in Awake from the parent object; Update and OnDeathStateChanged destroy this
	/// component when it, its Animation or its cr is missing.
	/// </summary>
	public RoleObject ro_;
	
	// init when object start!!!
	private BaseState aniState;
	
	//角色动作状态
	public RoleAniState rolestate;
	
	//当前角色移动速度
	public float Currentspeed;
	
	//角色出生时死亡
	private bool DeadWhenBorn;
	
	//角色是否死亡
	public bool isdead;
	
	//技能名称
	public string Skillname = string.Empty;
	
	//动作重复类型
	public UnityEngine.WrapMode Skillmode = UnityEngine.WrapMode.Once;

	//相同的技能名称记录
	private Dictionary<string, bool> sameSkillname = new Dictionary<string, bool>();

	//技能动画列表
	private List<string> Aniclips = new List<string>();

	//死亡动画列表
	private List<string> deadNames = new List<string>();
	
	//动画持续播放Old的开始时间 
	private static float SlowAniTime_ = 0f;
	
	//动作等待时间
	private static float SlowAniDelay = 4f;
	
	//死亡动画 布偶用布尔变量
	//动画最终是否播放
	public static bool PlaySlowAni_ = false;
	/// <summary>
	/// Change-only setter: assigning the current value does nothing. With a subscriber, turning it
	/// on closes the special UI, sets the camera distance to 5 and broadcasts 0.1; turning it off
	/// reopens the UI and broadcasts 1. With no subscriber only the flag changes.
	/// </summary>
	public static bool PlaySlowAni
	{
		get { return PlaySlowAni_; }
		set
		{
			// once !!!
			if ( PlaySlowAni_ != value )
			{
				PlaySlowAni_ = value ;
				//获取动画持续播放的开始时间
				if (OnPlaySlowAniEvent != null)
				{
					if (PlaySlowAni_)
					{
						UIManager.CloseSpecielUIFace();
						CameraControll.Instance.distance_ = 5f;
						OnPlaySlowAniEvent(0.1f);
					}
					else
					{
						//时间恢复为原始状态
						UIManager.OpenSpecielUIFace();
						OnPlaySlowAniEvent(1f);
					}
				}
			}
		}
	}
	
	//面向世界的方向
	private Vector3 oldForward_ = Vector3.forward;

	//Transform_当前角色变量
	private Transform thisTransform_;

	/// <summary>
	/// Each animator adds SetAniSpeed in Awake and removes it in Clear, so one broadcast sets the
	/// clip speed of every subscribed animator.
	/// </summary>
	public static System.Action<float> OnPlaySlowAniEvent;

	/// <summary>
	/// 是否是死亡
	/// </summary>
	/// <returns></returns>
	public bool IsDead()
	{
		return isdead;
	}

	/// <summary>
	/// 检查动作名是否有效
	/// </summary>
	/// <param name="aniname"></param>
	/// <param name="role"></param>
	/// <returns></returns>
	public bool checkAnimation(string aniname, RoleObject role)
	{
		// 角色对象为有效值
		BaseObject roleObject = role as BaseObject;
		// Succeeds only if the name appears in the role's BaseRoleConfig animation list, whether
		// or not the clip is loaded yet.
		if (roleObject == null)
			return false;
		
		//循环遍历目标角色哥哥动画
		foreach (G9ZModel.AnimationConfig item in roleObject.BaseRoleConfig.Animations)
		{
			//判断
			if (item.Name == aniname)
			{
				return true;
			}
		}
		return false;
	}

	public void CrossFade(BaseObject role, string aniName, int aniLayer, WrapMode wrapMode, float fadeIn)
	{
		CrossFade(role, aniName, aniLayer, wrapMode, fadeIn, 1.0f);
	}
	
	/// <summary>
	/// 角色播放动画
	/// BaseObject role 角色
	/// </summary>
	/// <param name="aniName"></param>
	/// <param name="aniLayer"></param>
	/// <param name="wrapMode"></param>
	/// <param name="fadeIn"></param>
	/// <param name="playBackSpeed"></param>
	public void CrossFade(BaseObject role, string aniName, int aniLayer, WrapMode wrapMode, float fadeIn, float playBackSpeed)
	{
		//如果累错误 或者当前角色动画不存在:++breaknable
		if (role == null || role.Animation == null)
		{
			// for bugly
			Debug.Log("ERRO role==null");
			return;
		}
		//动画播放变慢:如果变慢播放动画为真,可以调用
		//else不变慢
		playBackSpeed = PlaySlowAni_ ? 0.1f : 1.0f;


		//if 如果剪辑动画
		//else 动画名称
		if (role.Animation.GetClip(aniName) != null)
		{
			// Clip already present: configure it, then let the current state fade it in. The speed
			// comes from the slow-motion flag read above: 0.1 while it is set, 1.0 otherwise.
			role.Animation[aniName].wrapMode = wrapMode;
			role.Animation[aniName].layer = aniLayer;
			role.Animation[aniName].speed = playBackSpeed;
			if (aniState != null)
				aniState.CrossFadeAni(this);
		}
		else
		{
			// Clip not yet loaded: find its config entry by name and load ClipPath asynchronously;
			// if no entry matches, nothing plays.
			foreach (G9ZModel.AnimationConfig rad in role.BaseRoleConfig.Animations)
			{
				//if 打印动作名称
				if (aniName.Equals("stand2"))
				{
					Debug.Log("rad.Name : " + rad.Name);
				}
				//符合要求的动画名称
				if (rad.Name == aniName)
				{
					CB_DATA data = new CB_DATA(role, rad.Name, aniLayer, wrapMode, fadeIn, playBackSpeed);
					//load职业的动画
					XYSingleAssetLoader.AsyncLoad(rad.ClipPath, OnCrossFadeAnimationLoaded, data, false);
					break;
				}
			}
		}
	}

	//该函数在资源加载结束之后被调用
	//实参为context初传入时的参数,以及实际加载的资源对象
	void OnCrossFadeAnimationLoaded(object context, UnityEngine.Object res)
	{
		// Returns without action when the context, the resource, the role or its Animation is
		// gone, which covers roles destroyed while loading.
		CB_DATA data = context as CB_DATA;
		if (data == null || !res || !data.Role || !data.Role.Animation)
			return;
		
		//设置当前职业动画等级,模式,速度
		AnimationClip clip = res as AnimationClip;
		// Renaming to the requested name lets later lookups by that name find the clip. The
		// hand-off goes to whichever state is current when the load finishes, which may differ
		// from the state that asked.
		clip.name = data.name;
		data.Role.Animation.AddClip(clip, clip.name);
		data.Role.Animation[clip.name].layer = data.layer;
		data.Role.Animation[clip.name].wrapMode = data.wrapMode;
		data.Role.Animation[clip.name].speed = data.playBackSpeed;
		if ((bool)data.Role.Animation[clip.name])
		{
			aniState.CrossFadeAni(this);
		}
		
		if (null != data.Role.BaseRoleConfig)
		{
			//通过id获取当前角色gameobject
			GameObject roleGo = ResourceManager.GetRoleObject(data.Role.BaseRoleConfig.ApprId);
			// Also adds the clip to the object ResourceManager.GetRoleObject returns for the
			// config's ApprId, when that object lacks it.
			if (roleGo && roleGo.animation && roleGo.animation.GetClip(clip.name) == null)
			{
				roleGo.animation.AddClip(clip, clip.name);
			}
		}
	}

	//清除当前角色所有动画
	public void RemoveAllAnimations()
	{
		// Removes only those Aniclips names that are present on the role; ro_ must be set.
		foreach (string aniclip in Aniclips)
		{
			if (ro_.Animation.GetClip(aniclip))
			{
				ro_.Animation.RemoveClip(aniclip);
			}
		}
	}
	
	void Awake()
	{
		//角色父物体是空的时候或者c角色父物体等于0 ||当前角色控制器不存在
		ro_ = RoleObject.GetRO(gameObject.transform.parent.gameObject.GetInstanceID());
		// The role is looked up by the parent object's instance ID, so this component must sit
		// under a parent role object; without a role, an Animation or a cr it removes itself.
		if (!ro_ || !ro_.Animation || ro_.cr == null)
		{
			LOG.Trace("Fuck, ActionPerformer.Awake(), the ro is gone.");
			Destroy(this);
			return;
		}

		thisTransform_ = gameObject.transform;
		
		//每次主播初始化添加角色死亡调用
		ro_.cr.DeathStateChanged += OnDeathStateChanged;
		// These subscriptions are undone in Clear, which OnDestroy calls.
		OnPlaySlowAniEvent += SetAniSpeed;
		InitAnimation();
	}
	
	void OnDestroy()
	{
		Clear();
	}
	
	public void Clear()
	{
		OnPlaySlowAniEvent -= SetAniSpeed;
		
		//清除角色所有动画
		//判断角色有效
		//把当前角色动画清零
		if (ro_)
		{
			RemoveAllAnimations();
			
			if (ro_.cr != null)
			{
				ro_.cr.DeathStateChanged -= OnDeathStateChanged;
				
				//play slow ani only boss dead
				if (PlaySlowAni && ro_.cr.RoleRef != null && MonsterType.IsBoss(ro_.cr.RoleRef.monster_type))
				{
					// If a boss is cleared while slow motion is on, slow motion is switched off so
					// other animators get speed 1 back.
					PlaySlowAni = false;
				}
			}
		}
		
		// After Clear, ro_ and both lists are null, so InitAnimation must not be called on this
		// instance again.
		ro_ = null;
		//判断技能动画列表为null就清空它
		if (null != Aniclips)
		{
			Aniclips.Clear();
		}
		//技能动画清空
		Aniclips = null;
		
		//判断死亡动画列表是当前角色动画列表｜不空争取清除 方法为native
		if (null != deadNames)
		{
			deadNames.Clear();
		}
		//死亡动画清空
		deadNames = null;
	}
	
	//初始化所有动画列表
	public void InitAnimation()
	{
		//初始化技能名称
		Skillname = string.Empty;
		
		//初始化同技能名称
		sameSkillname.Clear();
		
		//判断角色是死亡就取消
		DeadWhenBorn = false;
		
		//配导出状态改变
		//如果角色死亡,判断死亡出生
		//如果角色死亡不等用玩家
		//判断游戏角色不可见||相同开始动作
		if (ro_.cr.StateDead) 
		{
			//判断初始化角色死亡
			DeadWhenBorn = true;
			//判断当前角色死亡
			isdead = true;
			//如果非玩家 禁止角色绑定
			if (!ro_.cr.IsPlayer) 
			{
				ro_.EnableRoleBound(false);
			}
		}
		
		//判断角色有效性:||||如果对象错误 动画 不做这种操作
		//content 当前gameObject动作的名称
		//当前角色 死亡动画经常部分    string.contain();
		if (ro_) 
		{
			// Every configured name goes into Aniclips, and names containing die also feed the
			// random death choice. The state machine starts in StandAni, whose first Update moves
			// a role that was born dead into DeadAni.
			foreach (G9ZModel.AnimationConfig item in ro_.BaseRoleConfig.Animations)
			{
				//添加动画混合树
				Aniclips.Add(item.Name);
				if (item.Name.Contains("die"))
				{
					//die动画名称放入
					deadNames.Add(item.Name);
				}
			}
		}
				
		//确定初始状态
		aniState = new StandAni(this);
	}

	/// <summary>
	/// Sets every configured clip present on the role to the given speed; clips loaded later take
	/// their speed from CrossFade.
	/// </summary>
	public void SetAniSpeed(float anispeed)
	{
		//如果当前角色名称||对象为空
		//设置角色所有动画播放速度
		if (ro_ && ro_.Animation) 
		{
			//循环遍历animation
			foreach (string ani in Aniclips) 
			{
				AnimationState anim = ro_.Animation[ani];
				if (anim) 
				{
					//动画播放速度为设定的值
					anim.speed = anispeed;
				}
			}
		}
	}

	/// <summary>
	/// On revive, resets up and then forward to the facing saved by DeadAni, clears any pending
	/// skill and stands. A death is only recorded in isdead and is picked up by the next state
	/// Update.
	/// </summary>
	void OnDeathStateChanged(ClientRole cr, bool dead)
	{
		//如果角色不可用
		if (!ro_ || !ro_.Animation || ro_.cr == null)
		{
			Destroy(this);
			return;
		}
		
		//如果角色死亡状态为死亡
		isdead = dead;
		if (!dead)
		{
			//从新站起时
			thisTransform_.up = Vector3.up; //设置朝上的方向， 防止开始死亡几何面不和角色垂直
			thisTransform_.forward = oldForward_;
			
			Skillname = string.Empty;
			aniState = new StandAni(this);
			
			if (cr.IsMainPlayer() && ro_.mActionPerformer)
				ro_.mActionPerformer.StartAction("act_scene_eff_001", 0, Vector3.zero, EventPart.Event_Part_End, null);
		}
	}

	/// <summary>
	/// Forces Move or Stand whatever the current state is; other values only clear the pending
	/// skill.
	/// </summary>
	public void GotoSpecielState(RoleAniState state)
	{
		//移动：移动状态为第一个值
		//待机：移动状态为第一个值
		Skillname = string.Empty;
		if (state == RoleAniState.Move)
			aniState = new MoveAni(this);
		else if (state == RoleAniState.Stand)
			aniState = new StandAni(this);
	}

	/// <summary>
	/// Toggles: a playing clip is stopped and unmarked; otherwise the name is marked, so the next
	/// MotionAni.CrossFadeAni for it stops the clip instead of fading it in.
	/// </summary>
	public void setAniname(string aniname)
	{
		if (!ro_ || !ro_.Animation)
			return;
		
		if (ro_.Animation.IsPlaying(aniname))
		{
			ro_.Animation.Stop(aniname);
			if (sameSkillname.ContainsKey(aniname))
				sameSkillname.Remove(aniname);
		}
		
		else 
		{
			sameSkillname[aniname] = true;
		}
	}
	
	//播放技能动作  力度
	public void StartMotion(string skillname, int layer, WrapMode mode, bool weapontrail)
	{
		// Ignores empty or unconfigured names. A stale mark from setAniname is dropped so this
		// request fades in normally; MotionAni then plays the clip and clears Skillname.
		if (skillname == string.Empty || !checkAnimation(skillname, ro_))
			return;

		//判断角色技能名称已经存在
		//sameskillname 已经播放的技能
		//连段技能
		if (sameSkillname.ContainsKey(skillname))
			sameSkillname.Remove(skillname);
			
		Skillname = skillname;
		Skillmode = mode;

		//连续动作判断
		aniState = new MotionAni(this);
	}
	
	//控制角色动作切换和播放
	void Update()
	{
		//判断角色id||角色对象的 判断角色可见||角色不用更新---判断错误销毁 
	    if (!ro_ || !ro_.Animation || ro_.cr == null) 
		{
			Destroy(this);
			return;
		}
	    
	    //优化控制 判断角色状态-固定序列
		if (ro_.optimized && Time.frameCount % 5 != 0)
	    {
	        // Optimized roles skip state updates except on frames whose count is a multiple of 5,
	        // e.g. 5, 10 and 15; the slow-motion timeout check below is skipped too.
	        return;
	    }
	    
		//判断当前技能动作名称不为空
		//播放当前技能前保真
		if (aniState != null) 
			aniState.Update(this);
		//剩余播放时间判断
		//游戏特效播放的时间
		if (PlaySlowAni && !GameTimer.Within(SlowAniTime_, SlowAniDelay))
		{
			// Every animator checks the shared window, so the first one to find it expired turns
			// slow motion off for all.
			PlaySlowAni = false;
		}
	}

	/// <summary>
	/// 是不是在技能状态
	/// </summary>
	/// <returns></returns>
	public bool IsMotionState()
	{
		return (rolestate == RoleAniState.Motion);
	}

	/// <summary>
	/// 是否是说不攻击状态
	/// </summary>
	/// <returns></returns>
	public bool InMotionAndUnBreak()
	{
		if (IsMotionState())
		{
			// True from the start of a skill until MotionAni's Update flags it as breakable.
			return !aniState.InMotionAndCanBreak;
		}
		
		return false;
	}
}
