/*
 * Drives the main player's movement and actions through one static current state. Input and game
 * events go to that state's handler, and any state it returns replaces it, while null keeps the
 * current one. The cs setter runs the outgoing state's OnDestroy before the incoming state's
 * OnInit, so cleanup such as stopping the nav agent comes before any new path or death handling.
 * UpdateState lets the current state advance itself. Movement states drive control.nav, send move
 * packets to the server and hand off to idle, attack or dead states.
 */
using UnityEngine;

//角色动作状态管理
static class ControlState 
{
	/// <summary>
	/// Assigned directly instead of through cs, so no OnInit runs for this first state.
	/// </summary>
	static CStateBase cs_ = new CStateIdle ();
	
	/// <summary>
	/// Goes through the cs setter, so the current state's OnDestroy runs first: a move state halts
	/// the agent and reports a stop, and a dead state calls DeadManager.OnRelive.
	/// </summary>
	public static void Reset()
	{
		cs = new CStateIdle ();
	}
	
	public static CStateBase cs
	{
		get
		{
			return cs_;
		}
		
		// The old state's OnDestroy runs before the new state's OnInit, and the field is written
		// last, so cs still returns the old state while OnInit runs. Assigning the current
		// instance again would destroy and then reinitialise it.
		set
		{
			if( cs_ != null )
				cs_.OnDestroy();
			
			if( value != null )
				value.OnInit();
			
			cs_ = value;
		}
	}
	
	public static MainPlayControl control
	{
		get
		{
			return MainPlayControl.Instance;
		}
	}
	
	public static float remaindistance
	{
		get
		{
			// Remaining length of the nav agent's current path; CStateGotoNpc uses it to decide
			// arrival.
			return control.nav.remainingDistance;
		}
	}
	
	/// <summary>
	/// A non-null result is installed through the setter inside this call, so the new state's own
	/// Update first runs on the next call.
	/// </summary>
	public static void UpdateState()
	{
		if( cs != null )
		{
			CStateBase newcs = cs.Update();
			if( newcs != null )
			{
				cs = newcs;
			}
		}
	}

	public static void OnTeleport( Vector3 pos, Vector3 forward )
	{
		CStateBase newcs = cs.OnTeleport( pos, forward );
		if( newcs != null )
		{
			cs = newcs;
		}
	}

	/// <summary>
	/// True selects OnDead and false selects OnRelive; for example, a dead state returns idle on
	/// relive, while idle ignores relive.
	/// </summary>
	public static void OnPlayerDead( bool dead )
	{
		CStateBase newcs = null;
		if( dead )
		{
			newcs = cs.OnDead();
		}
		else
		{
			newcs = cs.OnRelive();
		}
		
		if( newcs != null )
		{
			cs = newcs;
		}
	}

	/// <summary>
	/// Default behaviour for every state. Movement requests create a CStateMove only while
	/// control.cr.StateMove is true, teleport snaps to the ground and goes idle, and death goes to
	/// CStateDead. Subclasses override the handlers they ignore or handle in place, and the
	/// protected constructor means only subclasses are created.
	/// </summary>
	public class CStateBase
	{
		protected CStateBase(){}
		public virtual CStateBase Update(){ return null; }
		public virtual void OnDestroy(){ }
		public virtual void OnInit () {}
		public virtual CStateBase OnMoveDir( Vector3 dir, float dis )
		{ 
		    if( !control.cr.StateMove ) 
				return null; 

			CStateMove move = new CStateMove( dir, dis );
			return move;
		}
		
		public virtual CStateBase OnMovePoint( Vector3 pos )
		{
		    if( !control.cr.StateMove ) 
				return null; 
			
			CStateMove move = new CStateMove( pos );
			return move;
		}
		
		/// <summary>
		/// Places the role on the ground at pos and turns it to face forward, then returns a fresh
		/// idle, so any movement ends through the outgoing state's OnDestroy.
		/// </summary>
		public virtual CStateBase OnTeleport( Vector3 pos, Vector3 forward )
		{
			XYClientCommon.AdjustRoleToGround (pos, control.nav);
	       	control.nav.transform.forward = forward;	 	
			return new CStateIdle();
		}

        public virtual CStateBase OnGotoNpc(RoleObject npc, System.Action<RoleObject> finisher)
        {
            if (npc == null)
            {
                return null;
            }

            if (!control.cr.StateMove)
            {
                return null;
            }


            CStateBase newstate = new CStateGotoNpc(npc, finisher);

            return newstate;
        }
        /// <summary>
        /// Refuses only a null target or one whose cr reports StateDead; unlike OnGotoNpc, it does
        /// not consult control.cr.StateMove.
        /// </summary>
        public virtual CStateBase OnGotoMonster(RoleObject npc, ClientSkill skill)
        {
            if (npc == null)
            {
                return null;
            }
            ClientRole role = npc.cr;
            if (role.StateDead)
            {
                return null;
            }
            CStateBase newstate = new CStateGotoMonster(npc, skill);

            return newstate;
        }
		
		public virtual CStateBase OnDead()
		{
			return new CStateDead();
		}
		public virtual CStateBase OnRelive()
		{
			return new CStateIdle();
		}
	}

	/// <summary>
	/// Resting state. Teleport is handled in place, returning null so idle stays current, and
	/// relive is ignored because the player is already alive.
	/// </summary>
	public class CStateIdle : CStateBase
	{
		public CStateIdle()
		{
			LOG.TraceRed( "Change State Idle." );
		}
		public override CStateBase OnTeleport (Vector3 pos, Vector3 forward)
		{
			XYClientCommon.AdjustRoleToGround (pos, control.nav);
		    control.nav.transform.forward = forward;
			return null;
		}
		public override CStateBase OnRelive ()
		{
			return null;
		}
	}

	/// <summary>
	/// Blocks every movement, teleport and repeated death request by returning null, and is left
	/// only through relive or Update. OnInit and OnDestroy bracket the state with
	/// DeadManager.OnDead and OnRelive, so leaving it by any path triggers the relive side.
	/// </summary>
	public class CStateDead : CStateBase
	{	
		public CStateDead()
		{
		}
		public override CStateBase OnMoveDir(Vector3 dir, float dis)
		{
			return null;
		}
		public override CStateBase OnMovePoint(Vector3 pos)
		{
			return null;
		}
		public override CStateBase OnTeleport(Vector3 pos, Vector3 forward)
		{
			return null;
		}
		public override CStateBase OnGotoNpc(RoleObject npc, System.Action<RoleObject> finisher)
		{
			return null;
		}
		public override CStateBase OnGotoMonster(RoleObject npc, ClientSkill skill)
		{
			return null;
		}
		public override CStateBase OnDead()
		{
			return null;
		}
		public override CStateBase OnRelive ()
		{
			return new CStateIdle();
		}
		public override void OnInit ()
		{
			DeadManager.OnDead ();
		}
		public override void OnDestroy ()
		{
			DeadManager.OnRelive ();
			base.OnDestroy ();
		}
		public override CStateBase Update ()
		{
			// Leaves for idle as soon as control.cr.StateDead reads false, even if
			// OnPlayerDead(false) never arrives.
			if( control.cr.StateDead == false )
			{
				return new CStateIdle();
			}
			return null;
		}
	}

	/// <summary>
	/// Moves the player either along a direction for a distance (dirOrDest_ true, stepped by hand
	/// with nav.Move) or toward a point (false, pathfound with SetDestination). The constructors
	/// only record the request; the agent is touched in OnInit, when the cs setter makes the state
	/// current. Each Update also reports progress to the server, and nextCorner_ limits packets to
	/// changes of heading or target.
	/// </summary>
	public class CStateMove : CStateBase
	{
		bool dirOrDest_ = true;
		Vector3 last_dir_ = Vector3.zero;		//上次方向
		Vector3 dir_ = Vector3.zero;			//方向
		float dis_ = 0;							//距离
		/// <summary>
		/// Time of the last direction request; a direction move ends 60 seconds after it.
		/// </summary>
		float setDirTime_ = 0;
		
		Vector3 dest_ = Vector3.zero;			//目标点
		Vector3 lastDest_ = Vector3.zero;		//之前坐标

		/// <summary>
		/// Instance ID of the control object the movement was issued on; if control changes, Update
		/// runs OnInit again to reissue it.
		/// </summary>
		int ControlInstanceId = -1;

        /// <summary>
        /// Set after a stop packet so repeated stops are not resent; any move packet clears it.
        /// </summary>
        bool sendStop_ = false;
        /// <summary>
        /// Last destination reported to the server, where zero means none and forces the next
        /// direction sync.
        /// </summary>
        Vector3 nextCorner_ = Vector3.zero;
		
		/// <summary>
		/// Shared setup: the destination defaults to the current position and the speed is copied
		/// from MainPlayer.
		/// </summary>
		CStateMove()
		{
			dest_ = control.Position;
			lastDest_ = control.Position;
            setDirTime_ = GameTimer.time;
            LOG.TraceRed( "Change State Move." );
            sendStop_ = false;
            control.MoveSpeed = MainPlayer.Instance.Speed;
			ControlInstanceId = control.GetInstanceID();
		}
		
		public CStateMove( Vector3 point ) : this()
		{
			dest_ = point;
			dirOrDest_ = false;
		}
		
		public CStateMove( Vector3 dir, float dis ) : this()
		{
			dir_ = dir;
			dis_ = dis;
			dirOrDest_ = true;
		}
		
		public override void OnInit ()
		{
			if( dirOrDest_) 
			{
				SetDir( dir_, dis_ );
			}
			else 
			{
				// forceSet is needed because dest_ already equals the point, so the distance is 0
				// and would otherwise fail the 0.5 test in SetPoint.
				SetPoint( dest_, true );
			}
		}
		
		public override void OnDestroy ()
		{
			StopMove ();
            GameData.curTargetPos = Vector3.zero;
		}
		
		public override CStateBase Update ()
		{
			if( control.cr.StateMove == false )
			{
				return OnMoveFinished ();
			}

			// After a change of control object, OnInit reissues the direction or destination on
			// the new one.
			if( ControlInstanceId != control.GetInstanceID() )
			{
				ControlInstanceId = control.GetInstanceID();
				OnInit();
			}

			DoSomeLogicCheck();
			
			if( dirOrDest_ )
			{
				// A zero direction is treated as a stop request.
				if( dir_ == Vector3.zero )
				{
					return new CStateIdle ();
				}
				else
				{
					// dis_ shrinks by the distance actually travelled, so a request of 3 at speed
					// 6 ends after about 0.5 s of free movement.
					if( dis_ <= 0.01f )
					{
						return OnMoveFinished ();
					}
					
					//最大移动时间限制
	                if (GameTimer.time >= setDirTime_ + 60)
	                {
	                    return OnMoveFinished();
	                }
					
					Vector3 prevpos = control.Position;
					float step = Time.deltaTime * control.MoveSpeed;

					control.nav.Move( dir_ * step );
					
					Vector3 nowpos = control.Position;
					// Recomputed from the real displacement because nav.Move is held back by the
					// navmesh, and that shortfall is what the speed test below detects.
					step = Vector3.Distance( nowpos, prevpos );
					
					//单位时间位移
					float speed = step / Time.deltaTime;

					dis_ -= step;
					
					// Below 0.01 units per second, a single stop packet is sent but the state
					// stays current, so a new direction can resume movement.
					if( speed <=  0.01f ) 
					{
						//碰壁则停止移动
						SyncStopMove( nowpos );
						return null;
					}

					control.SetMove( dir_, new Vector3(1, 0, 1) );
					
					SyncMoveDir( nowpos, dir_, speed );
				}
			}
			else
			{
				if( control.nav.pathPending == true )
				{
					return null;         //还在计算路径
				}
				if( control.nav.remainingDistance < 0.1f )
				{
					return OnMoveFinished();//停止 以满足目标点的要求
				}

				
				
				
				// The agent moves itself along the path, so speed is measured from the position
				// stored on the previous Update.
				Vector3 prevpos = lastDest_;
				Vector3 nowpos = control.Position;
				lastDest_ = nowpos;
				float step = Vector3.Distance( nowpos, prevpos );
				//单位时间位移
				float speed = step / Time.deltaTime;
			 
				Vector3 dir = control.nav.steeringTarget;  //从 NavAgant层  返获取 下个坐标点 即线条转折或下个坐标点 	
				dir.y=0;
				prevpos.y = 0;
				
				// The heading runs from the previous position to the agent's next corner,
				// flattened to the ground plane.
				Vector3 targetpoint = dir - prevpos;
				targetpoint.Normalize();
				
				control.SetMove( targetpoint, new Vector3(1, 0, 1) );
				
				SyncMovePoint( prevpos, dir, speed );
				
			}

			return null;
		}
		
		/// <summary>
		/// Direction input during a move retargets in place instead of creating a new state.
		/// </summary>
		public override CStateBase OnMoveDir( Vector3 dir, float dis )
		{
			SetDir( dir, dis );

			return null;
		}
		
		public override CStateBase OnMovePoint( Vector3 pos )
		{
			SetPoint( pos, false );

			return null;
		}

		/// <summary>
		/// Leaving point mode clears the agent's path so it stops steering. Nearly unchanged
		/// directions are snapped to the previous one, and the 60-second timer restarts.
		/// </summary>
		protected void SetDir( Vector3 dir, float dis )
		{

			if( dirOrDest_ == false )
			{
			  control.nav.ResetPath();
			}
			
			if (last_dir_ == Vector3.zero)
			{
				last_dir_ = dir;
				dir_ = dir;
			}
			else
			{
				// Dot product of the horizontal parts. For last (1,0,0) and new (0.99,0,0.14) it
				// is 0.99, so dir_ stays (1,0,0); for new (0,0,1) it is 0, so the new direction is
				// taken.
				float sinX = last_dir_.x * dir.x + last_dir_.z * dir.z;
				if (sinX < 0.98f)
				{
					dir_ = dir;
					last_dir_ = dir;
				}
				else
                {
					dir_ = last_dir_;
				}
			}
			
			dis_ = dis;
			
			dirOrDest_ = true;
            setDirTime_ = GameTimer.time;
		}

		/// <summary>
		/// Points within 0.5 of the current destination are ignored unless forceSet is true. For
		/// example, dest (10,0,10) and new (10.3,0,10.2) are 0.36 apart, so the old path is kept.
		/// last_dir_ is cleared so a later SetDir takes its direction unfiltered.
		/// </summary>
		protected void SetPoint( Vector3 pos, bool forceSet = false )
		{
			if( dirOrDest_ == true )
			{
			  control.nav.ResetPath();
			}
			
			float distance = Vector3.Distance (dest_, pos);
			
			if( forceSet == true || distance >= 0.5f )
			{
				
				dest_ = pos;

   				dest_ = XYClientCommon.AdjustToGround (dest_);

				control.nav.SetDestination( dest_ );
			}
			
			last_dir_ = Vector3.zero;
			lastDest_ = control.Position;
			dirOrDest_ = false;
            GameData.curTargetPos = dest_;
		}
		
		/// <summary>
		/// Reports a direction move as a straight segment ending 10 units ahead, cut short at the
		/// first navmesh edge by nav.Raycast. A packet is sent when no segment was reported, when
		/// the heading to the reported end has a cosine of 0.98 or less, or when the player is
		/// within 1 of that end. Segments of 0.2 or less are not sent.
		/// </summary>
		protected void SyncMoveDir( Vector3 curPos, Vector3 dir, float speed )
		{
            bool needSync = false;
            if (nextCorner_ == Vector3.zero)
            {
                needSync = true;
            }
            else
            {
                Vector3 dir1 = new Vector3(nextCorner_.x - curPos.x, 0, nextCorner_.z - curPos.z);
                dir1.Normalize();
                float cosValue = dir1.x * dir.x + dir1.z * dir.z;
                if (cosValue <= 0.98f)
                {
                    needSync = true;
                }
                else
                {
                    float distance = Vector3.Distance(nextCorner_, curPos);
                    if (distance <= 1.0f)
                        needSync = true;
                }
            }
            if (needSync)
            {
                Vector3 destPos = curPos + dir * 10.0f;
                NavMeshHit hit;
                if (control.nav.Raycast(destPos, out hit))
                {
                    destPos = hit.position;
                }
                if (Vector3.Distance(curPos, destPos) <= 0.2f)
                    return;
                using (MsgPacket.Move packet = new MsgPacket.Move())
                {
                    packet.SetCurPosition(curPos.x, curPos.z);
                    packet.SetDestPosition(destPos.x, destPos.z);
                    packet.SetSpeed(speed);
                    // Truncating to int turns a fraction such as 0.4 or -0.4 into 0, so any
                    // nonzero axis is forced to 1 to keep it marked as moving.
                    int moveX = (int)control.MoveX;
                    int moveZ = (int)control.MoveZ;
                    if (moveX == 0 && Mathf.Abs(control.MoveX) > 0.001f)
                        moveX = 1;
                    if (moveZ == 0 && Mathf.Abs(control.MoveZ) > 0.001f)
                        moveZ = 1;
                    packet.SetMoveData(MakeMoveData(dir.x, dir.z, moveX, moveZ));
                    packet.Send();
                }
                nextCorner_ = destPos;
                sendStop_ = false;
            }
		}
		
		protected void SyncMovePoint( Vector3 curPos, Vector3 destPos, float speed )
		{
			MainPlayControl player = MainPlayControl.Instance;
			// A packet goes out whenever the steering corner differs from the last one reported.
			if (nextCorner_ == Vector3.zero || nextCorner_ != destPos)
            {
                using (MsgPacket.Move packet = new MsgPacket.Move())
                {
                    packet.SetCurPosition(curPos.x, curPos.z);
                    packet.SetDestPosition(destPos.x, destPos.z);
                    packet.SetSpeed(speed);
                    int moveX = (int)(player.MoveX);
                    int moveZ = (int)(player.MoveZ);
                    if (moveX == 0 && Mathf.Abs(player.MoveX) > 0.001f)
                        moveX = 1;
                    if (moveZ == 0 && Mathf.Abs(player.MoveZ) > 0.001f)
                        moveZ = 1;
                    Vector3 dir = new Vector3(destPos.x - curPos.x, 0, destPos.z - curPos.z);
                    dir.Normalize();
                    packet.SetMoveData(MakeMoveData(dir.x, dir.z, moveX, moveZ));
                    packet.Send();
                }

                nextCorner_ = destPos;
                sendStop_ = false;
            }
		}
		
		/// <summary>
		/// Clearing nextCorner_ makes the next direction sync send. The stop packet uses curPos as
		/// both start and destination and the current facing as its direction.
		/// </summary>
		protected void SyncStopMove( Vector3 curPos )
		{
            nextCorner_ = Vector3.zero;
            if (!sendStop_)
            {
                using (MsgPacket.Move packet = new MsgPacket.Move())
                {
                    packet.SetCurPosition(curPos.x, curPos.z);
                    packet.SetDestPosition(curPos.x, curPos.z);
                    packet.SetSpeed(control.MoveSpeed);
                    int moveX = (int)control.MoveX;
                    int moveZ = (int)control.MoveZ;
                    if (moveX == 0 && Mathf.Abs(control.MoveX) > 0.001f)
                        moveX = 1;
                    if (moveZ == 0 && Mathf.Abs(control.MoveZ) > 0.001f)
                        moveZ = 1;
                    Vector3 forward = control.nav.transform.forward;
                    packet.SetMoveData(MakeMoveData(forward.x, forward.z, moveX, moveZ));
                    packet.Send();
                }
                sendStop_ = true;
            }
		}
		
		/// <summary>
		/// Runs from OnDestroy, so each exit from a move state halts the agent and reports a stop
		/// unless one was already sent.
		/// </summary>
		protected void StopMove ()
		{
			if( control != null && control.nav != null )
			{
				control.nav.ResetPath();
				
				control.SetMove( Vector3.zero, Vector3.zero );

				//需要立刻发送老消息
				Vector3 pos = control.Position;
				SyncStopMove( pos );
			}
		}

		/// <summary>
		/// Packs four bytes: bits 0-7 hold forwardX*100, bits 8-15 hold forwardZ*100, bits 16-23
		/// hold moveX and bits 24-31 hold moveZ. Negative values keep their low byte, so forwardX
		/// -0.5 gives -50, stored as 0xCE, while forwardX 1 gives 0x64.
		/// </summary>
		public static int MakeMoveData(float forwardX, float forwardZ, int moveX, int moveZ)
    	{
       	 int retValue = 0;
       	 retValue |= (int)(forwardX * 100) & 0x000000ff;
        	retValue |= ((int)(forwardZ * 100) << 8) & 0x0000ff00;
        	retValue |= (moveX << 16) & 0x00ff0000;
        	retValue |= (moveZ << 24);
        	return retValue;
    	}
		
		/// <summary>
		/// Next state after arriving or stopping; idle here.
		/// </summary>
		protected virtual CStateBase OnMoveFinished()
		{
			return new CStateIdle();
		}
		private bool CanMoveStraight(Vector3 target)
		{
			NavMeshHit hit;
			if (control.nav.Raycast(target , out hit) == false)
			{
				//没有碰壁,可以直接走过去
				return true;
			}
			return false;
		}
		
		void DoSomeLogicCheck()
		{
			// Runs on every move Update; QuesGoto_Checker limits the request to one per 0.5 s.
			QuesGoto_Checker.Execute ();
		}
	}

	/// <summary>
	/// Paths to an NPC's position taken at construction and identifies the NPC afterwards by Sn;
	/// later movement of the NPC is not followed. Arrival means a remaining path of at most 1 with
	/// no path pending, and then finisher_ gets the NPC object before the state goes idle.
	/// </summary>
	public class CStateGotoNpc : CStateMove
	{
		int npcSn_;
		System.Action<RoleObject> finisher_;
        public CStateGotoNpc(RoleObject npc, System.Action<RoleObject> finisher)
            : base(npc.Transform.position)
		{
			npcSn_ = npc.Sn;
			finisher_ = finisher;
            LOG.TraceRed( "Change State GotoNpc." );
		}

        public override CStateBase OnGotoNpc(RoleObject npc, System.Action<RoleObject> finisher)
		{
			// For the same NPC, the current path and the original finisher are kept.
			if( npcSn_ == npc.Sn )
			{
				return null;
			}
			npcSn_ = npc.Sn;
			finisher_ = finisher;
            SetPoint(npc.Transform.position, false);
			return null;
		}
		
		public override CStateBase Update ()
        {
			ClientRole npc = ClientRole.Find( npcSn_ );
			if( npc == null )
			{
				//npc 没找到就算了
				return new CStateIdle ();
			}
			
			float distance = ControlState.remaindistance;
			
			if( distance <= 1.0f && control.nav.pathPending == false )
			{
                RoleObject npcobj = RoleObject.Getrole(npc);
                if (finisher_ != null)
                {
                    finisher_(npcobj);
                }
                return new CStateIdle();
			}
			
			return base.Update ();
		}
	}
	
	/// <summary>
	/// Chases a target by Sn until the chosen skill, or normal attack when there is none, is in
	/// range, then hands over to CStateAttack.
	/// </summary>
	public class CStateGotoMonster : CStateMove
	{
		int targetSn_;
		Vector3 lastTargetPos_;
		int skillId_;
		public CStateGotoMonster( RoleObject target, ClientSkill skill ) : base( target.Transform.position )
		{
			targetSn_ = target.Sn;
			lastTargetPos_ = target.Transform.position;
			// -1 marks no skill, so Update passes null to NeedStop, which falls back to normal
			// attack.
			skillId_ = -1;
			if (skill != null) {
				skillId_ = skill.refid;
					}
			LOG.TraceRed( "Change State GotoMonster." );
		}
		
		public override void OnInit ()
		{
			RoleObject retobj = RoleObject.GetBySN( targetSn_ );
			//如果已经能够攻击到了
			if( NeedStop (retobj, MainPlayer.Instance.SkillGetByRefid (skillId_, false)) == false )
			{
				//那么开始移动	//发送goto命令
				base.OnInit ();
			}
		}
		
		/// <summary>
		/// A new target that is already in range switches straight to attacking; otherwise the path
		/// is redirected. skillId_ is not changed here, so later Updates still check range for the
		/// original skill.
		/// </summary>
		public override CStateBase OnGotoMonster (RoleObject target, ClientSkill skill)
		{
			if( targetSn_ == target.Sn )
			{
				return null;
			}
			
			targetSn_ = target.Sn;	   //刷新 targetsn_ 目标位置
			lastTargetPos_ = target.Transform.position;
			
			if( NeedStop( target, skill ) )
			{
				return new CStateAttack( target, skill );
			}
			else
			{
				SetPoint( lastTargetPos_, false );
			}
			return null;
		}
		public override CStateBase Update ()
        {
			RoleObject target = RoleObject.GetBySN( targetSn_ );
			
			//没找到
			if( target == null )
			{
				return new CStateIdle();
			}

			ClientRole role = target.cr;
			if( role == null || role.StateDead )
			{
				return new CStateIdle();
			}
			
			ClientSkill skill = null;
			if( skillId_ != -1 )
			{
				skill = MainPlayer.Instance.SkillGetByRefid( skillId_, false );
				// A skill id that no longer resolves ends the chase.
				if( skill == null )
				{
					return new CStateIdle(); //进入空闲状态
				}
			}
			
			//如果已经能够攻击到了
			if( NeedStop( target, skill ) )
			{
				return new CStateAttack( target, skill );
			}
			
			//目标位移超过2 就再计算  以防与默认状态下冲突
			float change = Vector3.Distance( target.Transform.position, lastTargetPos_ );
			if( change > 2.0f )
			{
				SetPoint (target.Transform.position, false);
				lastTargetPos_ = target.Transform.position;
				return null;
			}			
			else
			{
				return base.Update();
			}
		}
		
		/// <summary>
		/// A null target also counts as a stop, so callers stop chasing something that is gone.
		/// </summary>
		public static bool NeedStop( RoleObject target, ClientSkill skill )
		{
			if( target == null )
			{
				return true;
			}
			
			if (skill == null) {
			  skill = MainPlayer.Instance.NormalAttack;
			}

			if ( MainPlayer.Instance.InSkillDistance(skill, target) )
			{
				return true;
			}
			
			return false;
		}
	}
	
	/// <summary>
	/// Tries each Update to cast skill_ at target_ and maps the result code from AutoCastSkill. Too
	/// far resumes the chase, an invalid target clears the selection, and done drops the skill, so
	/// later Updates return CastWait until OnGotoMonster supplies a new one.
	/// </summary>
	public class CStateAttack : CStateBase
	{
		
		protected const int		CastDone		= 0;
		protected const int		CastWait		= 1;
		protected const int		CastInvalidTarget = 2;
		protected const int		CastTooFar		= 3;
		protected const int		CastContinue	= 4;
		
		protected RoleObject	target_;
		protected ClientSkill	skill_;

		/// <summary>
		/// A chase queued by OnGotoMonster for an out-of-range target; Update returns it once the
		/// current motion can be interrupted.
		/// </summary>
		protected CStateBase	nextState_;

		public CStateAttack( RoleObject target, ClientSkill skill )
		{
			SetTarget( target, skill );
		}
		
		protected void SetTarget( RoleObject target, ClientSkill skill )
		{
			target_ = target;
			skill_ = skill;

            // The selection is cleared for a null target and left unchanged when the target is the
            // main player.
            if (target_ == null )
                {
                    GameData.curSelected = null;
                }
                else if(target_.IsMainPlayer() == false)
                {
                    GameData.curSelected = target_.cr;
                }
		}
		
		/// <summary>
		/// A null npc or skill goes idle. Out of range, target_ and skill_ still switch, but the
		/// queued chase takes priority in Update; in range, the cast happens on the next Update.
		/// </summary>
		public override CStateBase OnGotoMonster (RoleObject npc, ClientSkill skill)
		{
			if( npc == null || skill == null )
			{
				return new CStateIdle();
			}

			if( MainPlayer.Instance.InSkillDistance( skill, npc ) == false )
			{
				nextState_ = base.OnGotoMonster( npc, skill );
			}
			
			SetTarget( npc, skill );
			
			return null;
		}
		
		public override CStateBase Update ()
		{
			if( nextState_ != null )
			{
				XYRoleMotionAnimator motion = RoleObject.mainPlayer.xyRoleMotionAnimator;
				// Holds the queued chase while the main player's motion animator reports an
				// unbreakable motion.
				if( motion && motion.InMotionAndUnBreak() )
				{
					return null;
				}
				
				return nextState_;
			}
			
			
			int ret = AutoCastSkill();
			
			if( CastTooFar == ret )
			{
				return new CStateGotoMonster( target_, skill_ );
			}
			if( CastInvalidTarget == ret )
			{
				SetTarget( null, null );
				
			}
			if( CastDone == ret )
			{
				SetTarget( target_, null );
			}
			
			return null;
		}
		
		/// <summary>
		/// The checks run in a fixed order: target existence, skill presence, the -1 skillIndex
		/// shortcut, attack and cast permission for normal attacks, readiness, target death, then
		/// range. Only the last step casts, so a dead target is reported only once the skill is
		/// ready.
		/// </summary>
		protected int AutoCastSkill()
		{
			if( target_ == null || target_.Disposed == true )
			{
				return CastInvalidTarget;
			}
			
			if( skill_ == null )
			{
				return CastWait;
			}
			
			if( skill_.skillIndex == -1 ) // common attack, no skill attack
			{
                return CastDone;
			}
			
			if( skill_.IsNormalAttack == true )
			{
				if( ErrorCodes.IsOK( MainPlayer.Instance.CanAttack() ) == false )
				{
					return CastWait;
				}
				if( ErrorCodes.IsOK( MainPlayer.Instance.CanCastSkill() ) == false )
				{
					return CastWait;
				}
			}
			
			if( ErrorCodes.IsOK( MainPlayer.Instance.IsSkillReady( skill_ ) ) == false )
			{
				return CastWait;
			}
			
			ClientRole role = target_.cr;
			if( role == null || true == role.StateDead )
			{
				return CastInvalidTarget;
			}
			
			
			if( MainPlayer.Instance.InSkillDistance( skill_, target_ ) == false )
			{
				return CastTooFar;
			}
			
			RoleObject.mainPlayer.mSkillController.UseSkill( skill_, target_ );

			return CastDone;
		}
	}
}
