using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Walks the main player to a place, an NPC or a hunting ground, across maps: in another map the
/// player first walks to the warp point toward the target (MapWarpPointTable.FindPath) and the
/// walk goes on when the next map's level has loaded (GameManager.GameLevelLoaded: the level load
/// resets the control state, and the main player stands at the new map's point only then).
/// </summary>
public static class AutoMove
{
	enum Kind { None, Point, Npc, KillMonster }

	static Kind kind_ = Kind.None;
	static int mapId_ = -1;
	static float x_;
	static float z_;
	static int npcId_ = -1;

	static AutoMove()
	{
		GameManager.GameLevelLoaded += OnLevelLoaded;
	}

	/// <summary>
	/// True while a walk toward a target in another map is pending.
	/// </summary>
	public static bool IsMoving
	{
		get { return kind_ != Kind.None; }
	}

	public static void Goto(float x, float z, int mapId, bool showPrompt)
	{
		Start(Kind.Point, x, z, mapId, -1, showPrompt);
	}

	/// <summary>
	/// Walks to the NPC of this type in the map, whose place comes from the role position table.
	/// </summary>
	public static void GotoNpc(int mapId, int npcId, bool showPrompt)
	{
		PositionTable.Pos pos = MapRolePositionTable.GetPosition(mapId, npcId);
		Start(Kind.Npc, pos.X, pos.Z, mapId, npcId, showPrompt);
	}

	public static void GotoNpc(float x, float z, int mapId, int npcId, int questId, bool showPrompt)
	{
		Start(Kind.Npc, x, z, mapId, npcId, showPrompt);
	}

	/// <summary>
	/// A point of the current map, with no pending cross-map walk.
	/// </summary>
	public static void GotoGround(float x, float z)
	{
		AutoKillMonster.IsAutoKillMonster = false;
		Start(Kind.Point, x, z, World.currentMapRefid, -1, false);
	}

	/// <summary>
	/// Walks to the point and keeps fighting the monsters there once it is reached.
	/// </summary>
	public static void Goto_AutoKillMonster(float x, float z, int mapId)
	{
		Start(Kind.KillMonster, x, z, mapId, -1, false);
	}

	/// <summary>
	/// Ends the walk and the hunt: a new walk (the auto fight button's second press walks to the
	/// ground point), a typed move, death and entering a city stop the auto fight.
	/// </summary>
	public static void Stop()
	{
		kind_ = Kind.None;
		mapId_ = -1;
		npcId_ = -1;
		AutoKillMonster.IsAutoKillMonster = false;
		SetFighting(false);
	}

	/// <summary>
	/// Each frame (MainPlayControl): at the hunting ground, once the walk there has ended, the player
	/// fights the nearest live enemy with a ready hot-key skill or the normal attack, chasing it into
	/// range as a tap on it does (XYRoleBound.ProcessAttack, ControlState's CStateGotoMonster and
	/// CStateAttack).
	/// </summary>
	public static void Update()
	{
		if (kind_ != Kind.KillMonster || (mapId_ > 0 && mapId_ != World.currentMapRefid))
			return;
		MainPlayer me = MainPlayer.Instance;
		if (me.StateDead)
		{
			Stop();
			return;
		}
		if (!me.IsAutoFighting && !(ControlState.cs is ControlState.CStateIdle))
			return;
		SetFighting(true);
		RoleObject target = NearRoleList.GetEnemyTarget();
		if (target)
			XYRoleBound.ProcessAttack(target, ReadySkill(target.cr));
	}

	/// <summary>
	/// The first skill of the hot keys that is ready and may be cast on the target, else the normal attack.
	/// </summary>
	static ClientSkill ReadySkill(ClientRole target)
	{
		MainPlayer me = MainPlayer.Instance;
		for (int i = 0; i < me.GetshortCuts().Length; ++i)
		{
			ClientSkill skill = me.SkillGetByRefid(me.GetShortCut(i).refid, false);
			if (skill != null && ErrorCodes.IsOK(me.IsSkillReady(skill)) && ErrorCodes.IsOK(me.CanCastSkillOnTarget(skill, target)))
				return skill;
		}
		return me.NormalAttack;
	}

	/// <summary>
	/// IsAutoFighting notifies at every assignment, so it is set only when it changes.
	/// </summary>
	static void SetFighting(bool on)
	{
		if (MainPlayer.Instance != null && MainPlayer.Instance.IsAutoFighting != on)
			MainPlayer.Instance.IsAutoFighting = on;
	}

	static void Start(Kind kind, float x, float z, int mapId, int npcId, bool showPrompt)
	{
		kind_ = kind;
		x_ = x;
		z_ = z;
		mapId_ = mapId;
		npcId_ = npcId;
		AutoKillMonster.IsAutoKillMonster = kind == Kind.KillMonster;
		SetFighting(false);
		if (!Step() && showPrompt)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.TASK_DONT_KNOW_TARGET));
		}
	}

	static void OnLevelLoaded(bool first)
	{
		if (kind_ == Kind.KillMonster && World.IsCity())
			Stop();
		if (kind_ != Kind.None)
			Step();
	}

	/// <summary>
	/// Issues the next leg; false when no way leads to the target.
	/// </summary>
	static bool Step()
	{
		int cur = World.currentMapRefid;
		if (mapId_ <= 0 || mapId_ == cur)
		{
			Kind kind = kind_;
			kind_ = kind == Kind.KillMonster ? Kind.KillMonster : Kind.None;
			if (kind == Kind.Npc && GotoNpcHere(npcId_))
				return true;
			return MoveTo(new Vector3(x_, 0f, z_));
		}

		Stack<int> path = MapWarpPointTable.FindPath(cur, mapId_);
		MapWarpPointTable.Info warp;
		// The stack's top is the next map on the way (the current map is not in it).
		if (path == null || path.Count == 0 || !MapWarpPointTable.FindWarpPoint(cur, path.Peek(), out warp))
		{
			Stop();
			return false;
		}
		return MoveTo(new Vector3(warp.X, 0f, warp.Z));
	}

	static bool GotoNpcHere(int npcId)
	{
		foreach (ClientRole cr in ClientRole.All())
		{
			if (cr == null || !cr.IsNpc || cr.refid != npcId)
				continue;
			RoleObject ro = RoleObject.Getrole(cr);
			if (!ro)
				return false;
			ControlState.CStateBase ns = ControlState.cs.OnGotoNpc(ro, NpcQuestUI.OnArriveNpc);
			if (ns != null)
				ControlState.cs = ns;
			return true;
		}
		return false;
	}

	static bool MoveTo(Vector3 dest)
	{
		if (ControlState.cs == null)
			return false;
		ControlState.CStateBase ns = ControlState.cs.OnMovePoint(dest);
		if (ns == null)
			return false;
		ControlState.cs = ns;
		return true;
	}
}

/// <summary>
/// Set while the player hunts around a point picked with AutoMove.Goto_AutoKillMonster; entering
/// a city ends it (World resets the control state).
/// </summary>
public static class AutoKillMonster
{
	public static bool IsAutoKillMonster;
}
