/*
 * Builds, tracks and tears down the scene object for each client role, in two modes: preview roles
 * made for UI, and world roles registered in a static registry keyed by Sn and by GameObject
 * instance id. Creating a world role for an Sn that already has one carries over the old position
 * and facing, then disposes the old object. Model loading is asynchronous: equipment changes, the
 * quality effects of slot 9 and renderer state are reapplied once all models have loaded. A shared
 * visibility budget shows a limited number of friendly and enemy roles and hides the rest. That
 * budget is split by Friend_rate and rebalanced as roles come and go.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using static Proto;

public partial class RoleObject : BaseObject
{
	/// <summary>
	/// Slot of a quality update held back until all models have loaded; -1 means none is pending.
	/// It is paired with QualityUpdatedAction_.
	/// </summary>
	private int Itempos = -1;

	public float StepOffset;

	public Vector3 Velocity;

	public float Velocity_Y;

	public ClientRole cr;

	public float slopeLimit;

	public string defAcName = "stand1";

	/// <summary>
	/// Quality effects attached to the weapon models. They are tracked so they can be destroyed on
	/// reload or dispose, and shown or hidden with the renderers.
	/// </summary>
	private GameObject LeftQualityeffect_;

	private GameObject RightQualityeffect_;

	/// <summary>
	/// Runs once from OnAllModelHaveLoaded, because the weapon models it attaches effects to may
	/// not exist until then. It is cleared after it runs.
	/// </summary>
	private Action<int> QualityUpdatedAction_;

	public RideObject RideObject;

	public MainPlayControl xycontroll_;

	private XYRoleMotionAnimator xyRoleMotionAnimator_;

	public XYMonsterController MonsterController_;

	private NavMeshAgent nav_;

	private NpcSkillController XYNpcSkillController_;

	private HeadUI RoleUI_;

	public RoleSkillwindow roleskillwindow_;

	private ActionPerformer mActionPerformer_;

	private SkillController mSkillController_;

	private DamageInfo mDamageInfo_;

	/// <summary>
	/// Number of roles in each budget list that are currently shown (not optimized).
	/// RemoveOptimizedRole and UpdateOptimizedCount keep these in step with the lists.
	/// </summary>
	private static int Friendcount;

	private static int Enemycount;

	public XYRoleMotionAnimator xyRoleMotionAnimator
	{
		get
		{
			return xyRoleMotionAnimator_;
		}
		set
		{
			xyRoleMotionAnimator_ = value;
		}
	}

	/// <summary>
	/// Prefers the monster controller when one exists, which is true for every in-game role except
	/// the main player. Otherwise it falls back to the main player control, which may also be null.
	/// </summary>
	public IRoleController RoleController
	{
		get
		{
			if ((bool)MonsterController_)
			{
				return MonsterController_;
			}

			return xycontroll_;
		}
	}

	private static RoleObject mainPlayer_;

	public static event Action<RoleObject> OnAddRole;

	public static event Action<RoleObject> OnRemoveRole;

	/// <summary>
	/// A null role config leaves the object half-built: no asset load, no registration and no
	/// events.
	/// </summary>
	private RoleObject(ClientRole cr, int rideApprid, bool isUI)
		: base(ResourceManager.GetRoleConfig(cr.GetClientApprid()))
	{
		if (BaseRoleConfig == null)
		{
			return;
		}

		UI_ = isUI;
		this.cr = cr;
		LoadAsset();
		if (isUI)
		{
			Name = cr.GameObjectName;
			if (cr.Equip[9] != null)
			{
				QualityUpdatedAction_ = WeaponQualityUpdated;
				Itempos = 9;
			}

			// UI roles subscribe only to equipment sync. They are never put in the registry or the
			// budget.
			cr.OnSyncEquipEvent += SyncEquip;
		}
		else
		{
			ObjectMask |= 2;
			if (cr.IsMainPlayer())
			{
				ObjectMask |= 16;
			}

			if (cr.IsQuestNpc)
			{
				GameObject.tag = "Npc";
			}

			if (this.cr.RoleRef != null)
			{
				// Appearance scale is stored in hundredths, so 150 gives 1.5. Values below 0.001,
				// such as 0, fall back to 1 so the model never collapses.
				float scale = (float)this.cr.RoleRef.apprscale / 100f;
				if (scale < 0.001f)
				{
					scale = 1f;
				}

				base.Transform.localScale *= scale;
				base.BoxcolliderSize = base.BoxcolliderSize * scale;
			}

			Vector3 oldPosition = Vector3.zero;
			Vector3 oldForward = Vector3.zero;
			// The old object is read before DestroyByClientRole disposes it, so a rebuilt role
			// keeps its place and facing.
			RoleObject roleObject = RoleObjectDict.FindByClientRole(cr);
			if ((bool)roleObject && (bool)roleObject.Transform)
			{
				oldPosition = roleObject.Transform.position;
				oldForward = roleObject.Transform.forward;
			}

			SetRoleObjectTransform(cr, this, oldPosition, oldForward);
			// Removes and disposes any existing role with this Sn first. Sn2Ro.Add would otherwise
			// throw on the duplicate key and this object would never be registered.
			DestroyByClientRole(cr);
			RoleObjectDict.Add(this);
			Name = cr.GameObjectName;
			InitializeComponent();
			RegisterEvent();
			if (IsMainPlayer())
			{
				XYSingleAssetLoader.AsyncLoad("res/effect/go_yinying.go", OnMainPlayerProjectLoad, null, false);
			}

			if (RoleObject.OnAddRole != null)
			{
				RoleObject.OnAddRole(this);
			}

			if (cr.IsPlayer && cr.Equip[9] != null)
			{
				QualityUpdatedAction_ = WeaponQualityUpdated;
				Itempos = 9;
			}

			if (GameManager.isInGame)
			{
				CreatRoleUI();
			}

			cr.resetBuffEffect();
		}

		// -1 means no ride. The ride is parented under this role so it moves with it.
		if (rideApprid != -1)
		{
			RideObject = new RideObject(ResourceManager.GetRoleConfig(rideApprid), this);
			RideObject.Transform.parent = Transform;
		}
	}

	/// <summary>
	/// OnRemoveRole fires while cr is still set, for world roles only as OnAddRole does: a UI role
	/// shares its Sn with the world role of the same client role. cr is nulled last because
	/// RemoveEvent and DestroyByClientRole both need it. Removing handlers that were never added,
	/// as for UI roles, is a no-op.
	/// </summary>
	protected override void Dispose(bool isDisposing)
	{
		if (!UI_ && RoleObject.OnRemoveRole != null)
		{
			RoleObject.OnRemoveRole(this);
		}

		RemoveEvent(cr);
		DestroyComponent();
		base.Dispose(isDisposing);
		if (!UI_)
		{
			DestroyByClientRole(cr);
		}

		cr = null;
	}

	/// <summary>
	/// Budget lists of friendly and enemy world roles. Entries in them are shown or hidden by the
	/// optimized flag.
	/// </summary>
	private static List<RoleObject> ClientfriendRoleObjects = new List<RoleObject>();

	private static List<RoleObject> ClientEnemyRoleObjects = new List<RoleObject>();

	/// <summary>
	/// Share of the maximum active roles given to friends. It is 1 in the city, 0 in arenas and
	/// 0.25 elsewhere; UpdateFriendrate sets it.
	/// </summary>
	private static float Friend_rate = 0.25f;

	/// <summary>
	/// UI roles and roles built outside a game load right away. In-game world roles queue the load
	/// on the coroutine engine so heavy loads are spread out.
	/// </summary>
	public override void LoadAsset()
	{
		if (UI_ || !GameManager.isInGame)
		{
			RoleLoadAsset();
		}
		else if (GameObject != null)
		{
			XYCoroutineEngine.AddQueueCmd(new CmdRoleObjectLoader(RoleLoadAsset), true);
		}
	}

	private void RoleLoadAsset()
	{
		// The queued command may run after disposal, hence the checks. In soul mode no equipment
		// is passed, so only the base look loads.
		if (xyAssetLoader_ != null && !Disposed && cr != null)
		{
			xyAssetLoader_.LoadAsset(BaseRoleConfig, AssetLoadOver, UpdateEquip, (!cr.IsSoulMode()) ? cr.Equip : null);
		}
	}

	public void CreatRoleUI()
	{
		// Damage info is queued for monsters and players outside the city, and head UI for non-AI
		// or elite roles. Both loaders are given the Sn.
		if (GameObject != null && cr != null && cr.RoleRef != null)
		{
			if (cr.IsMonster || cr.IsPlayer)
			{
				if (!World.IsCity())
				{
					XYCoroutineEngine.AddQueueCmd(new CmdDamageInfoLoader(Sn), true);
				}
			}

			if (!cr.RoleRef.isObjectAI || MonsterType.IsElite(cr.RoleRef.monster_type))
			{
				XYCoroutineEngine.AddQueueCmd(new CmdHeadUILoader(Sn), true);
			}
		}
	}

	public override void AssetLoadOver()
	{
		if (Disposed)
		{
			return;
		}

		base.AssetLoadOver();
		// UI previews start on defAcName. World roles with a bone setup get the motion animator
		// instead.
		if (UI_)
		{
			PlayAni(defAcName);
		}
		else if (BaseRoleConfig != null && !string.IsNullOrEmpty(BaseRoleConfig.Bone))
		{
			xyRoleMotionAnimator_ = RoleGameObject.AddComponent<XYRoleMotionAnimator>();
		}
	}

	public override void OnAllModelHaveLoaded()
	{
		// Only non-main players and non-boss, non-elite monsters enter the visibility budget, so
		// bosses, elites and the main player stay out of the optimized hiding.
		if (!UI_ && (cr.IsPlayer || cr.IsMonster) && GameManager.isInGame && !IsMainPlayer() && !MonsterType.IsBoss(cr.RoleRef.monster_type) && !MonsterType.IsElite(cr.RoleRef.monster_type))
		{
			RoleObject.AddOptimizedRole(this);
		}

		base.OnAllModelHaveLoaded();
		EnableRenderer();
		if (QualityUpdatedAction_ != null)
		{
			QualityUpdatedAction_(Itempos);
			QualityUpdatedAction_ = null;
			Itempos = -1;
		}
	}

	/// <summary>
	/// Handles slot 9 only. Old effects on both weapons are destroyed before new ones load, so
	/// repeated calls do not stack effects.
	/// </summary>
	public void WeaponQualityUpdated(int pos)
	{
		if (pos != 9)
		{
			return;
		}

		if ((bool)RightQualityeffect_)
		{
			UnityEngine.Object.Destroy(RightQualityeffect_);
			RightQualityeffect_ = null;
		}

		if ((bool)LeftQualityeffect_)
		{
			UnityEngine.Object.Destroy(LeftQualityeffect_);
			LeftQualityeffect_ = null;
		}

		ClientItem clientItem = cr.Equip[9];
		if (clientItem == null || clientItem.quality == 0)
		{
			return;
		}

		if (string.IsNullOrEmpty(clientItem.reference.Resource))
		{
			return;
		}

		UpdateWeaponQualityEffect(RightWeaponmod);
		UpdateWeaponQualityEffect(LeftWeaponmod);
	}

	/// <summary>
	/// Effect index is quality minus one, so quality 3 uses Effects[2]. A missing or too-short
	/// effect array loads nothing.
	/// </summary>
	private void UpdateWeaponQualityEffect(ObjectModel weapon)
	{
		if (!weapon || weapon.ModelInfo == null || weapon.ModelInfo.Effects == null || cr.Equip[9].quality <= 0)
		{
			return;
		}

		string effectAssetPath = string.Empty;
		int effectIndex = cr.Equip[9].quality - 1;
		if (weapon.ModelInfo.Effects.Length <= effectIndex || weapon.ModelInfo.Effects[effectIndex] == null)
		{
			return;
		}

		G9ZModel.EffectConfig effectConfig = weapon.ModelInfo.Effects[effectIndex];
		effectAssetPath = effectConfig.EffectAssetPath;
		XYSingleAssetLoader.AsyncLoad(effectAssetPath, ItemQualityEffectLoad, new CB_DATA(effectConfig, weapon), false);
	}

	/// <summary>
	/// This async callback may arrive after the role or weapon is gone. In that case the loaded
	/// object is destroyed rather than left orphaned.
	/// </summary>
	private void ItemQualityEffectLoad(object context, UnityEngine.Object res)
	{
		if (!res)
		{
			return;
		}

		GameObject gameObject = res as GameObject;
		if (Disposed || context == null)
		{
			UnityEngine.Object.Destroy(gameObject);
			gameObject = null;
			return;
		}

		CB_DATA data = context as CB_DATA;
		if (data.weapon_ == null || data.weapon_.IsDelete || data.weapon_.ModelCfg == null || !data.weapon_.GameObject)
		{
			UnityEngine.Object.Destroy(gameObject);
			gameObject = null;
			return;
		}

		// Mask 1 stores the effect as the left effect and mask 2 as the right, so later reloads
		// and renderer toggles can find it.
		if (data.weapon_.ModelCfg.Mask == 1)
		{
			LeftQualityeffect_ = gameObject;
		}
		else if (data.weapon_.ModelCfg.Mask == 2)
		{
			RightQualityeffect_ = gameObject;
		}

		Transform transform = data.weapon_.Transform;
		string bindBone = data.EffectConfig_.BindBone;
		// A bind bone name attaches the effect to that bone. Otherwise it is attached to the
		// weapon's own transform.
		if (!string.IsNullOrEmpty(bindBone))
		{
			transform = FindBonesWithName(bindBone);
		}

		gameObject.transform.parent = transform;
		gameObject.transform.localScale = data.EffectConfig_.Scale;
		gameObject.transform.localPosition = data.EffectConfig_.Position;
		gameObject.transform.localEulerAngles = data.EffectConfig_.Rotation;
		// Visibility follows the budget, so a hidden role does not show its weapon effect.
		gameObject.SetActive(!optimized);
		if ((bool)data.weapon_.GameObject)
		{
			XYClientCommon.ChangeLayer(gameObject, data.weapon_.GameObject.layer, true);
		}
	}

	/// <summary>
	/// Coroutine form of the same effect attach. It takes the effect index directly and polls the
	/// load request each frame until it is done.
	/// </summary>
	private IEnumerator LoadItemQualityEffect(int count, ObjectModel weapon)
	{
		if (!weapon || weapon.ModelInfo == null || weapon.IsDelete)
		{
			yield break;
		}

		string effectpath = string.Empty;
		if (weapon.ModelInfo.Effects != null && weapon.ModelInfo.Effects.Length > count)
		{
			effectpath = weapon.ModelInfo.Effects[count].EffectAssetPath;
		}

		if (string.IsNullOrEmpty(effectpath))
		{
			yield break;
		}

		AsyncLoadRequest request = XYSingleAssetLoader.AsyncLoad(effectpath, null, null, false);
		while (!request.isDone)
		{
			yield return null;
		}

		GameObject effectobj = request.asset as GameObject;
		if (weapon != null && !weapon.IsDelete && !(weapon.ModelInfo == null))
		{
			if (weapon.ModelCfg.Mask == 1)
			{
				LeftQualityeffect_ = effectobj;
			}
			else if (weapon.ModelCfg.Mask == 2)
			{
				RightQualityeffect_ = effectobj;
			}

			Transform tf = weapon.Transform;
			string BindBone = weapon.ModelInfo.Effects[count].BindBone;
			if (!string.IsNullOrEmpty(BindBone))
			{
				tf = FindBonesWithName(BindBone);
			}

			effectobj.transform.parent = tf;
			effectobj.transform.localScale = weapon.ModelInfo.Effects[count].Scale;
			effectobj.transform.localPosition = weapon.ModelInfo.Effects[count].Position;
			effectobj.transform.localEulerAngles = weapon.ModelInfo.Effects[count].Rotation;
			effectobj.SetActive(!optimized);
			if ((bool)weapon.GameObject)
			{
				XYClientCommon.ChangeLayer(effectobj, weapon.GameObject.layer, true);
			}
		}
	}

	/// <summary>
	/// Only acts in the city during a game. It re-runs EnableRenderer for shown non-main players,
	/// which re-reads Setting.HideAllPlayer.
	/// </summary>
	public static void ChangAllPlayerActives()
	{
		if (!World.IsCity() || !GameManager.isInGame)
		{
			return;
		}

		foreach (RoleObject item in GetAll())
		{
			RoleObject current = item;
			if ((bool)current && current.cr != null && current.cr.IsPlayer && !current.optimized && !current.cr.IsMainPlayer())
			{
				current.EnableRenderer();
			}
		}
	}

	public static void UpdateFriendrate()
	{
		if (World.IsCity())
		{
			Friend_rate = 1f;
		}
		else if (World.IsArena())
		{
			Friend_rate = 0f;
		}
		else
		{
			Friend_rate = 0.25f;
		}
	}

	/// <summary>
	/// With a maximum of 10 and a rate of 0.25, friends get (int)2.5 = 2 shown slots and enemies
	/// get 10 - 2 = 8. A new role is hidden once its side is full. It is added to its list either
	/// way.
	/// </summary>
	public static void AddOptimizedRole(RoleObject ro)
	{
		if (!MainPlayer.Instance.IsDefinitelyEnemy(ro.cr))
		{
			ro.optimized = Friendcount >= (int)((float)Setting.GetMaxActiveRole() * Friend_rate);
			if (!ro.optimized)
			{
				Friendcount++;
			}

			ClientfriendRoleObjects.Add(ro);
		}
		else
		{
			ro.optimized = Enemycount >= Setting.GetMaxActiveRole() - (int)((float)Setting.GetMaxActiveRole() * Friend_rate);
			if (!ro.optimized)
			{
				Enemycount++;
			}

			ClientEnemyRoleObjects.Add(ro);
		}
	}

	/// <summary>
	/// Drops destroyed entries while searching and removes the first entry for cr. If that entry
	/// was shown, the first hidden entry with Hp above 0 is shown instead. For example, a count of
	/// 2 goes to 1 on the removal and back to 2 on the promotion. The new count is returned.
	/// </summary>
	public static int RemoveOptimizedRole(ClientRole cr, List<RoleObject> optimizes, int count)
	{
		bool wasVisible = false;
		for (int i = 0; i < optimizes.Count; i++)
		{
			if (!optimizes[i])
			{
				optimizes.RemoveAt(i);
				i--;
			}
			else if (optimizes[i].cr == cr)
			{
				if (!optimizes[i].optimized)
				{
					count--;
					wasVisible = true;
				}

				optimizes.RemoveAt(i);
				break;
			}
		}

		if (wasVisible)
		{
			for (int j = 0; j < optimizes.Count; j++)
			{
				if (!optimizes[j])
				{
					optimizes.RemoveAt(j);
					j--;
				}
				else if (optimizes[j].optimized && optimizes[j].cr.Hp > 0)
				{
					count++;
					optimizes[j].optimized = false;
					optimizes[j].EnableRenderer();
					break;
				}
			}
		}

		return count;
	}

	/// <summary>
	/// Skips work when the shown total already equals maxcount. Otherwise it recomputes each side
	/// whose count differs from its share.
	/// </summary>
	public static void UpdateOptimizedRole(int maxcount)
	{
		if (Friendcount + Enemycount == maxcount)
		{
			return;
		}

		if (Friendcount != (int)((float)maxcount * Friend_rate))
		{
			Friendcount = UpdateOptimizedCount(ClientfriendRoleObjects, (int)((float)maxcount * Friend_rate));
		}

		if (Enemycount != maxcount - (int)((float)maxcount * Friend_rate))
		{
			Enemycount = UpdateOptimizedCount(ClientEnemyRoleObjects, maxcount - (int)((float)maxcount * Friend_rate));
		}
	}

	/// <summary>
	/// Shows the first maxcount live entries in list order and hides the rest. With maxcount 2 and
	/// four live entries, entries 0 and 1 are shown and 2 and 3 hidden. The index is only advanced
	/// past entries that are not removed, so i counts live entries.
	/// </summary>
	private static int UpdateOptimizedCount(List<RoleObject> optimizes, int maxcount)
	{
		int shownCount = 0;
		for (int i = 0; i < optimizes.Count; i++)
		{
			if (!optimizes[i])
			{
				optimizes.RemoveAt(i);
				i--;
			}
			else if (i < maxcount)
			{
				shownCount++;
				if (optimizes[i].optimized)
				{
					optimizes[i].optimized = false;
					optimizes[i].EnableRenderer();
				}
			}
			else if (!optimizes[i].optimized)
			{
				optimizes[i].optimized = true;
				optimizes[i].EnableRenderer();
			}
		}

		return shownCount;
	}

	/// <summary>
	/// Works on sharedMaterial, so each change applies to every renderer that shares that material,
	/// not just this role's.
	/// </summary>
	public static void SetOccludedTranslucent(bool set)
	{
		foreach (RoleObject item in RoleObject.GetAll())
		{
			RoleObject pRo = item;
			if ((bool)pRo && !(pRo.cr == null) && (pRo.cr.IsPlayer || pRo.cr.IsMonster))
			{
				foreach (ObjectModel value in pRo.GameObjectAndModelInfoList.Values)
				{
					if (!value || value.IsDelete)
					{
						continue;
					}

					if (value.GameObject != null && value.GameObject.renderer != null)
					{
						if (set)
						{
							XYClientCommon.SetPlayerMat(value.GameObject.renderer.sharedMaterial);
						}
						else
						{
							value.GameObject.renderer.sharedMaterial.shader = Shader.Find("FX/Player_Nomal");
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Zero is a no-op. The model is offset locally by pos minus the root position. UI previews
	/// play ride animations, while world roles get a motion animator.
	/// </summary>
	public void SetRidePostion(Vector3 pos)
	{
		if (!(pos == Vector3.zero))
		{
			RoleGameObject.transform.localPosition = pos - base.Transform.position;
			if (UI_)
			{
				if (RideObject != null)
				{
					PlayAni("ridemove");
					RideObject.PlayAni("move");
				}
			}
			else
			{
				xyRoleMotionAnimator_ = RoleGameObject.AddComponent<XYRoleMotionAnimator>();
			}
		}
	}

	public static RoleObject mainPlayer => mainPlayer_;

	public int Sn => cr.Sn;

	/// <summary>
	/// Falls back to the box collider height times the config's x scale when no title height is
	/// set. A height of 2 with a scale of 1.5 gives 3.
	/// </summary>
	public float TitleHigh => (BaseRoleConfig.TitleHeight == 0f) ? (base.BoxcolliderSize.y * BaseRoleConfig.Scale.x) : BaseRoleConfig.TitleHeight;

	public Vector3 RoleBoxColliderSize => base.BoxcolliderSize;

	/// <summary>
	/// Layer and bound changes are passed on to the ride as well, so the rider and the ride stay in
	/// step.
	/// </summary>
	public override void ChangeRoleBoundLayer(int layer)
	{
		base.ChangeRoleBoundLayer(layer);
		if (RideObject != null)
		{
			RideObject.ChangeRoleBoundLayer(layer);
		}
	}

	public override void EnableRoleBound(bool enabled)
	{
		base.EnableRoleBound(enabled);
		if ((bool)RideObject)
		{
			RideObject.EnableRoleBound(enabled);
		}
	}

	public static void ResetMainPlayer()
	{
		// ReferenceEquals tests the raw reference rather than the object's bool conversion.
		if (!object.ReferenceEquals(mainPlayer_, null))
		{
			mainPlayer_.Dispose();
			mainPlayer_ = null;
		}
	}

	public void RegisterEvent()
	{
		if (cr != null)
		{
			cr.OnSyncEquipEvent += SyncEquip;
			cr.EquipQulityChangeEvent += WeaponQualityUpdated;
			cr.OnEventMove += OnEventMove;
			cr.OnEventMoveDone += OnEventMoveDone;
			cr.OnEventTeleport += OnTeleport;
			// The property handler is registered for types 1 and 2 only; OnRolePropertyChanged
			// branches on these two.
			cr.RegBasePropertyHandler(OnRolePropertyChanged, new int[] { 1, 2 });
			cr.DeathStateChanged += OnRoleDeathStateChanged;
			cr.UpdateList += OnUpdateList;
			cr.OnEnterSoul += OnEnterSoul;
		}
	}

	private void OnEnterSoul(bool insoul)
	{
		if (insoul)
		{
			XYSingleAssetLoader.AsyncLoad("res/effect/go_scene_eff_002.go", OnSoulStateEffectLoad, null, false);
		}
	}

	/// <summary>
	/// Must be given the same role that RegisterEvent used, so every handler added there is
	/// removed. Controllers are cleared but not destroyed; DestroyComponent destroys them.
	/// </summary>
	public void RemoveEvent(ClientRole role)
	{
		if (role != null)
		{
			role.OnSyncEquipEvent -= SyncEquip;
			role.EquipQulityChangeEvent -= WeaponQualityUpdated;
			role.OnEventMove -= OnEventMove;
			role.OnEventMoveDone -= OnEventMoveDone;
			role.OnEventTeleport -= OnTeleport;
			role.DeathStateChanged -= OnRoleDeathStateChanged;
			cr.UnregBasePropertyHandler(OnRolePropertyChanged, new int[] { 1, 2 });
			cr.UpdateList -= OnUpdateList;
			cr.OnEnterSoul -= OnEnterSoul;
			if ((bool)xyRoleMotionAnimator_)
			{
				xyRoleMotionAnimator_.Clear();
			}

			if ((bool)xycontroll_)
			{
				xycontroll_.Clear();
			}

			if ((bool)mSkillController_)
			{
				mSkillController_.Clear();
			}

			if ((bool)XYNpcSkillController_)
			{
				XYNpcSkillController_.Clear();
			}

			if ((bool)RoleUI_)
			{
				RoleUI_.Clear();
			}

			if ((bool)mDamageInfo_)
			{
				mDamageInfo_.Clear();
			}
		}
	}

	/// <summary>
	/// Looks the role object up by client role and forwards the message. It does nothing when the
	/// role has no live object.
	/// </summary>
	public static void SendMessage(ClientRole cr, string methodName, object value, SendMessageOptions options)
	{
		if (cr != null)
		{
			RoleObject roleObject = Getrole(cr);
			if ((bool)roleObject)
			{
				roleObject.SendMessage(methodName, value, options);
			}
		}
	}

	/// <summary>
	/// Collects model configs from the base look first and then from equipment slots 0 to 9 into
	/// one dictionary, then hands the set to the model loader. Equipment is skipped in soul mode.
	/// </summary>
	public override void UpdateEquip()
	{
		if (Disposed)
		{
			return;
		}

		UnityEngine.Object asset = null;
		Dictionary<int, G9ZModel.Equip.ModelConfig> models = new Dictionary<int, G9ZModel.Equip.ModelConfig>();
		for (int i = 0; i < BaseRoleConfig.BaseLook.Length; i++)
		{
			asset = ResourceManager.Get(BaseRoleConfig.BaseLook[i]);
			if ((bool)asset)
			{
				AddModelConfig(asset as G9ZModel.Equip, ref models);
			}
		}

		if (cr != null && !cr.IsSoulMode())
		{
			for (int j = 0; j < 10; j++)
			{
				if (cr.Equip[j] != null && !string.IsNullOrEmpty(cr.Equip[j].reference.Resource))
				{
					asset = ResourceManager.Get(cr.Equip[j].reference.Resource);
					if ((bool)asset)
					{
						AddModelConfig(asset as G9ZModel.Equip, ref models);
					}
				}
			}
		}

		InitModelListAndLoad(models);
	}

	/// <summary>
	/// Returns null for a null array. Otherwise it returns only the non-empty resource paths, which
	/// may be an empty list.
	/// </summary>
	public static List<string> GetAssetEquip(ClientItem[] Equip)
	{
		if (Equip == null)
		{
			return null;
		}

		List<string> list = new List<string>();
		for (int i = 0; i < Equip.Length; i++)
		{
			ClientItem clientItem = Equip[i];
			if (clientItem != null && clientItem.reference != null && !string.IsNullOrEmpty(clientItem.reference.Resource))
			{
				list.Add(clientItem.reference.Resource);
			}
		}

		return list;
	}

	public static RoleObject CreateGameObject(ClientRole cr, int rideApprid, bool isui)
	{
		return new RoleObject(cr, rideApprid, isui);
	}

	/// <summary>
	/// The role sits in at most one budget list, so one of these calls is a no-op for it. Removal
	/// frees its shown slot before the registry disposes it.
	/// </summary>
	public static void DestroyByClientRole(ClientRole cr)
	{
		Enemycount = RemoveOptimizedRole(cr, ClientEnemyRoleObjects, Enemycount);
		Friendcount = RemoveOptimizedRole(cr, ClientfriendRoleObjects, Friendcount);
		RoleObjectDict.Remove(cr);
	}

	public bool StartAction(string actionName, int targetSN, Vector3 targetPos, EventPart ep)
	{
		if ((bool)mActionPerformer_)
		{
			return mActionPerformer_.StartAction(actionName, targetSN, targetPos, ep, null);
		}

		return false;
	}

	/// <summary>
	/// Empties the registry and budgets without disposing the objects they held.
	/// </summary>
	public static void Clear()
	{
		RoleObjectDict.ClearAll();
		ClientfriendRoleObjects.Clear();
		ClientEnemyRoleObjects.Clear();
		Friendcount = 0;
		Enemycount = 0;
	}

	private static void SetRoleObjectTransform(ClientRole cr, BaseObject gameObj_, Vector3 oldpos, Vector3 oldforward)
	{
		// A zero old position means no previous object. The role is then placed at its server X
		// and Z, snapped to the nav mesh for the main player or else to the ground, and lifted by
		// 0.2.
		if (oldpos != Vector3.zero)
		{
			gameObj_.Transform.position = oldpos;
		}
		else
		{
			Vector3 pPosition = new Vector3(cr.X, 0f, cr.Z);
			bool onNavMesh = false;
			if (cr.IsMainPlayer())
			{
				onNavMesh = XYClientCommon.AdjustToMeshGround(ref pPosition, 1f, 2f);
			}

			if (!onNavMesh)
			{
				XYClientCommon.AdjustToGround(ref pPosition, true);
			}

			pPosition.y += 0.2f;
			gameObj_.Transform.position = pPosition;
		}

		if (oldforward != Vector3.zero)
		{
			gameObj_.Transform.forward = oldforward;
			return;
		}

		// A zero frontage leaves the default facing unchanged. Any other value is flattened to the
		// XZ plane and normalized.
		float frontageX = cr.frontage_x;
		float frontageZ = cr.frontage_z;
		if (frontageX != 0f || frontageZ != 0f)
		{
			gameObj_.Transform.forward = new Vector3(cr.frontage_x, 0f, cr.frontage_z).normalized;
		}
	}

	private void OnRoleDeathStateChanged(ClientRole cr, bool dead)
	{
		if (!cr.IsMainPlayer())
		{
			// Dead monsters lose their bound while dead players keep theirs. The main player's
			// bound is not touched here.
			EnableRoleBound(cr.IsPlayer || !dead);
		}

		if ((bool)RoleUI_)
		{
			if (dead)
			{
				RoleUI_.gameObject.SetActive(false);
			}
			else
			{
				RoleUI_.gameObject.SetActive(true);
			}
		}

		if (cr.IsMainPlayer())
		{
			if (dead)
			{
				cr.RemoveAllBuffEffect();
			}
			else
			{
				cr.resetBuffEffect();
			}
		}
	}

	protected void OnEventMove(float currentMoveSpeed)
	{
		if (RoleController != null)
		{
			RoleController.OnEventMove(currentMoveSpeed);
		}
	}

	protected void OnEventMoveDone(float x, float y)
	{
		if (RoleController != null)
		{
			RoleController.OnEventMoveDone(x, y);
		}
	}

	protected void OnEventMovedataChange()
	{
		if (RoleController != null)
		{
			RoleController.OnEventMovedataChange();
		}
	}

	protected void OnTeleport(float x, float y, SyncEvent.Position.TeleportType type)
	{
		if (RoleController != null)
		{
			RoleController.OnTeleport(x, y, type);
		}
	}

	private void OnRolePropertyChanged(ClientRole sender, int type, object oldValue)
	{
		if (type == 1)
		{
			// Rebuilding creates a new RoleObject for the same Sn. Its constructor disposes this
			// instance, so nothing here should use this object afterwards.
			ReBuildRoleObject(sender);
		}
		else if (type == 2 && sender == MainPlayer.Instance)
		{
			mActionPerformer_.StartAction("act_scene_eff_001", 0, Vector3.zero, EventPart.A, null);
		}
	}

	private void ReBuildRoleObject(ClientRole sender)
	{
		if (Disposed || !GameManager.isInGame || sender == null)
		{
			return;
		}

		int rideApprid = -1;
		// A ride is only kept in the city, and only while the main player is not in soul mode.
		if (World.IsCity() && !MainPlayer.Instance.IsSoulMode())
		{
			rideApprid = sender.RideApprid;
		}

		RoleObject roleObject = RoleObject.CreateGameObject(sender, rideApprid, false);
		if ((bool)roleObject && sender == MainPlayer.Instance && (bool)roleObject.mActionPerformer_)
		{
			roleObject.mActionPerformer_.StartAction("act_scene_eff_001", 0, Vector3.zero, EventPart.A, null);
		}
	}

	private void OnUpdateList(bool update)
	{
		RoleSkillwindow.updatelist(true);
		SkillHotKeywindow.UpdateCtrlLists();
		SkillHotKeywindow.UpdateHotKey();
	}

	/// <summary>
	/// If any equipment model is not loaded yet, the loader fetches it first and calls UpdateEquip.
	/// Otherwise the models are rebuilt at once. The quality update runs now and is also queued to
	/// run again after all models have loaded, since the weapon models may be replaced.
	/// </summary>
	protected void SyncEquip(int pos)
	{
		if (cr == null)
		{
			return;
		}

		if (NeedAsyncEquip())
		{
			if ((bool)xyAssetLoader_)
			{
				xyAssetLoader_.UpdateEquip(cr.Equip, UpdateEquip);
			}
		}
		else
		{
			UpdateEquip();
		}

		WeaponQualityUpdated(pos);
		QualityUpdatedAction_ = WeaponQualityUpdated;
		Itempos = pos;
	}

	/// <summary>
	/// Returns true when any equipped resource is not in ResourceManager yet, or when one of its
	/// models is missing from this role's model list.
	/// </summary>
	private bool NeedAsyncEquip()
	{
		if (cr.Equip == null)
		{
			return false;
		}

		for (int i = 0; i < cr.Equip.Length; i++)
		{
			ClientItem clientItem = cr.Equip[i];
			if (clientItem != null && clientItem.reference != null && !string.IsNullOrEmpty(clientItem.reference.Resource))
			{
				UnityEngine.Object asset = ResourceManager.Get(clientItem.reference.Resource);
				if ((bool)asset)
				{
					G9ZModel.Equip equip = asset as G9ZModel.Equip;
					for (int j = 0; j < equip.Models.Length; j++)
					{
						if (!GameObjectAndModelInfoList.ContainsKey(equip.Models[j]))
						{
							return true;
						}
					}
				}
				else
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Every role gets an action performer and a role bound. In a game, monsters get an unlimited
	/// slope limit and others get tan(45°) = 1. The main player becomes mainPlayer_ and gets player
	/// and skill controllers, while every other role gets NPC skill and monster controllers.
	/// </summary>
	public void InitializeComponent()
	{
		mActionPerformer_ = GameObject.AddComponent<ActionPerformer>();
		XYRoleBound.BindToObject(this, !IsMainPlayer() || !GameManager.isInGame);
		if (!GameManager.isInGame)
		{
			return;
		}

		if (cr.IsMonster)
		{
			slopeLimit = float.MaxValue;
		}
		else
		{
			slopeLimit = Mathf.Tan((float)Math.PI / 4f);
		}

		if (IsMainPlayer())
		{
			mainPlayer_ = this;
			xycontroll_ = GameObject.AddComponent<MainPlayControl>();
			mSkillController_ = GameObject.AddComponent<SkillController>();
		}
		else
		{
			XYNpcSkillController_ = GameObject.AddComponent<NpcSkillController>();
			MonsterController_ = GameObject.AddComponent<XYMonsterController>();
		}
	}

	/// <summary>
	/// Reverses InitializeComponent and also destroys the UI, damage info and quality effects. Only
	/// the main player branch clears mainPlayer_.
	/// </summary>
	public void DestroyComponent()
	{
		if (mActionPerformer_ != null)
		{
			mActionPerformer_.StopAllAction();
			UnityEngine.Object.Destroy(mActionPerformer_);
			mActionPerformer_ = null;
		}

		if ((bool)xyRoleMotionAnimator_)
		{
			UnityEngine.Object.Destroy(xyRoleMotionAnimator_);
			xyRoleMotionAnimator_ = null;
		}

		if ((bool)RightQualityeffect_)
		{
			UnityEngine.Object.Destroy(RightQualityeffect_);
			RightQualityeffect_ = null;
		}

		if ((bool)mDamageInfo_)
		{
			UnityEngine.Object.Destroy(mDamageInfo_);
			mDamageInfo_ = null;
		}

		if ((bool)RoleUI_)
		{
			UnityEngine.Object.Destroy(RoleUI_);
			RoleUI_ = null;
		}

		if ((bool)LeftQualityeffect_)
		{
			UnityEngine.Object.Destroy(LeftQualityeffect_);
			LeftQualityeffect_ = null;
		}

		XYRoleBound.UnbindToObject(this);
		if (IsMainPlayer())
		{
			mainPlayer_ = null;
			if ((bool)xycontroll_)
			{
				UnityEngine.Object.Destroy(xycontroll_);
				xycontroll_ = null;
			}

			if ((bool)mSkillController_)
			{
				UnityEngine.Object.Destroy(mSkillController_);
				mSkillController_ = null;
			}
		}
		else if ((bool)MonsterController_)
		{
			UnityEngine.Object.Destroy(MonsterController_);
			MonsterController_ = null;
		}
	}

	public void SetNavMeshAgent(NavMeshAgent n)
	{
		nav_ = n;
	}

	public NavMeshAgent GetNavMeshAgent()
	{
		return nav_;
	}

	public void SetHeadUI(HeadUI h)
	{
		RoleUI_ = h;
	}

	public RoleSkillwindow RoleSkillwindow
	{
		get
		{
			if ((bool)roleskillwindow_)
			{
				return roleskillwindow_;
			}

			return roleskillwindow_;
		}
	}

	public ActionPerformer mActionPerformer => mActionPerformer_;

	public SkillController mSkillController => mSkillController_;

	/// <summary>
	/// In a game, movement is read from the controller's MoveX and MoveZ. Outside a game it falls
	/// back to whether the nav agent has a path.
	/// </summary>
	public bool IsMoving()
	{
		if (GameManager.isInGame)
		{
			float moveX = 0f;
			float moveZ = 0f;
			if (IsMainPlayer() && (bool)xycontroll_)
			{
				moveX = xycontroll_.MoveX;
				moveZ = xycontroll_.MoveZ;
			}
			else if ((bool)MonsterController_)
			{
				moveX = MonsterController_.MoveX;
				moveZ = MonsterController_.MoveZ;
			}

			if (moveX != 0f || moveZ != 0f)
			{
				return true;
			}

			return false;
		}

		if ((bool)nav_)
		{
			return nav_.hasPath;
		}

		return false;
	}

	public void SetDamageInfo(DamageInfo Info)
	{
		mDamageInfo_ = Info;
	}

	public override void OnSelect()
	{
		base.OnSelect();
		XYRoleBound.OnOperateRole(cr);
	}

	public void MoveDownIfNotGrounded()
	{
	}

	public float GetCurrentSpeed()
	{
		return cr.Speed;
	}

	/// <summary>
	/// Moves without a CharacterController. The result and ground normal are discarded.
	/// </summary>
	public void Move(Vector3 movement)
	{
		MoveWithoutCharctrl(movement, out var _);
	}

	public bool MoveWithoutCharctrl(Vector3 movement, out Vector3 normalGround)
	{
		// Only horizontal length is measured; the vertical part of movement is ignored.
		float horzMagnitude = Mathf.Sqrt(movement.x * movement.x + movement.z * movement.z);
		return MoveWithoutCharctrl(movement, horzMagnitude, out normalGround);
	}

	public bool MoveWithoutCharctrl(Vector3 movement, float horzMagnitude, out Vector3 normalGround)
	{
		if (horzMagnitude > 0f)
		{
			bool isMonster = cr.IsMonster;
			float inverseMagnitude = 1f / horzMagnitude;
			Vector3 position = Transform.position;
			float y = position.y;
			position.x += movement.x;
			position.z += movement.z;
			if (XYClientCommon.RaycastDown(position, isMonster, out RaycastHit hitInfo))
			{
				position.y = hitInfo.point.y;
				normalGround = hitInfo.normal;
			}
			else
			{
				normalGround = Vector3.up;
			}

			// A second ray is cast one radius further ahead along the movement direction, so the
			// step test also sees the ground just past the destination.
			Vector3 probe = position;
			probe.x += movement.x * inverseMagnitude * radius;
			probe.z += movement.z * inverseMagnitude * radius;
			if (XYClientCommon.RaycastDown(probe, isMonster, out RaycastHit probeHitInfo))
			{
				probe.y = probeHitInfo.point.y;
			}

			// Rise divided by horizontal distance is the slope tangent. A step of 0.5 with a rise
			// of 0.4 gives 0.8, which passes a limit of 1; a rise of 0.6 gives 1.2 and falls
			// through to the step check. Downhill moves always pass. Monsters have float.MaxValue
			// as their limit, so any finite rise passes for them.
			float rise = position.y - y;
			if (rise * inverseMagnitude <= slopeLimit)
			{
				Transform.position = position;
				return true;
			}

			// A steep move is still accepted when both the destination and the probe point rise no
			// more than StepOffset.
			if (rise <= StepOffset && probe.y - y <= StepOffset)
			{
				Transform.position = position;
				return true;
			}

			if (isMonster)
			{
				float currentY = Transform.position.y;
				position.y = currentY;
				Transform.position = position;
				return true;
			}
		}

		// A zero-length move or a blocked climb returns false with an upward normal and leaves the
		// position unchanged.
		normalGround = Vector3.up;
		return false;
	}

	/// <summary>
	/// Attaches the loaded effect under the root, 0.2 up, rotated 90 degrees about x and scaled to
	/// 0.3.
	/// </summary>
	private void OnMainPlayerProjectLoad(object context, UnityEngine.Object res)
	{
		GameObject gameObject = res as GameObject;
		if ((bool)gameObject)
		{
			gameObject.transform.parent = Transform;
			gameObject.transform.localPosition = new Vector3(0f, 0.2f, 0f);
			gameObject.transform.localEulerAngles = new Vector3(90f, 0f, 0f);
			gameObject.transform.localScale = Vector3.one * 0.3f;
			gameObject.layer = 20;
		}
	}

	private void OnSoulStateEffectLoad(object context, UnityEngine.Object res)
	{
		GameObject gameObject = res as GameObject;
		if ((bool)gameObject)
		{
			gameObject.transform.parent = Transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localEulerAngles = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			gameObject.layer = 20;
		}
	}

	public static IEnumerable<RoleObject> GetAll()
	{
		return RoleObjectDict.GetAll();
	}

	public static RoleObject GetRO(int instanceID)
	{
		return RoleObjectDict.FindByInstanceId(instanceID);
	}

	public static RoleObject Getrole(ClientRole cr)
	{
		if (cr == null)
		{
			return null;
		}

		return RoleObjectDict.FindByClientRole(cr);
	}

	public static RoleObject GetBySN(int sn)
	{
		return RoleObjectDict.FindBySN(sn);
	}

	/// <summary>
	/// Visible means not optimized and, for a non-main, non-UI player in the city during a game,
	/// not hidden by Setting.HideAllPlayer. The same flag drives models, effects, quality effects
	/// and the animation.
	/// </summary>
	public void EnableRenderer()
	{
		if (Disposed || BaseRoleConfig == null)
		{
			return;
		}

		bool active = !optimized && (World.IsCity() && GameManager.isInGame && cr.IsPlayer && !cr.IsMainPlayer() && !UI_ ? (!Setting.HideAllPlayer) : true);
		foreach (ObjectModel value in GameObjectAndModelInfoList.Values)
		{
			if (!value || value.IsDelete || !value.GameObject)
			{
				continue;
			}
			// Shaders are only swapped in a game. UI roles use the UI shader, and world players
			// and monsters use the player material at quality level 2.
			if ((bool)value.GameObject.renderer && GameManager.isInGame)
			{
				if (UI_)
				{
					value.GameObject.renderer.sharedMaterial.shader = Shader.Find("FX/Player_UI");
				}
				else if (Setting.QualityLevel == 2 && (cr.IsMonster || cr.IsPlayer))
				{
					XYClientCommon.SetPlayerMat(value.GameObject.renderer.sharedMaterial);
				}
			}
			value.GameObject.SetActive(active);
		}

		for (int i = 0; i < EffectObjects.Count; i++)
		{
			if (EffectObjects[i])
			{
				EffectObjects[i].SetActive(active);
			}
		}

		if ((bool)RightQualityeffect_)
		{
			RightQualityeffect_.SetActive(active);
		}

		if ((bool)LeftQualityeffect_)
		{
			LeftQualityeffect_.SetActive(active);
		}

		if ((bool)Animation)
		{
			Animation.enabled = active;
		}
	}

	/// <summary>
	/// Context for an async quality-effect load. It carries the effect config and the weapon model
	/// the effect attaches to.
	/// </summary>
	public class CB_DATA
	{
		public G9ZModel.EffectConfig EffectConfig_;

		public ObjectModel weapon_;

		public CB_DATA(G9ZModel.EffectConfig EffectConfig, ObjectModel weapon)
		{
			EffectConfig_ = EffectConfig;
			weapon_ = weapon;
		}
	}

	/// <summary>
	/// Wraps a callback so it can be queued on the coroutine engine and run later.
	/// </summary>
	public class CmdRoleObjectLoader : XYCoroutineEngine.IQueueCmd
	{
		public readonly Action CallBack_;

		public CmdRoleObjectLoader(Action CallBack)
		{
			CallBack_ = CallBack;
		}

		public void Execute()
		{
			if (CallBack_ != null)
			{
				CallBack_();
			}
		}
	}

	/// <summary>
	/// Two indexes over the same world roles, one by Sn and one by GameObject instance id. Lookups
	/// by id come from scene objects; lookups by Sn come from server data.
	/// </summary>
	private static class RoleObjectDict
	{
		private static readonly Dictionary<int, RoleObject> InstanceId2Ro = new Dictionary<int, RoleObject>();

		private static readonly Dictionary<int, RoleObject> Sn2Ro = new Dictionary<int, RoleObject>();

		public static void Add(RoleObject ro)
		{
			try
			{
				// The Sn is added first. On a duplicate Sn, Add throws, the instance id is never
				// indexed and the error is only logged.
				Sn2Ro.Add(ro.Sn, ro);
				InstanceId2Ro[ro.GameObject.GetInstanceID()] = ro;
			}
			catch (Exception ex)
			{
				LOG.Output(ex.Message, new object[0]);
				LOG.Output(ex.StackTrace, new object[0]);
			}
		}

		public static void Remove(ClientRole cr)
		{
			try
			{
				RoleObject roleObject;
				if (!Sn2Ro.TryGetValue(cr.Sn, out roleObject))
				{
					return;
				}

				// Entries are removed from both indexes before Dispose. Dispose calls
				// DestroyByClientRole again, and that nested Remove must find nothing.
				if (roleObject.GameObject != null)
				{
					InstanceId2Ro.Remove(roleObject.GameObject.GetInstanceID());
				}

				Sn2Ro.Remove(cr.Sn);
				roleObject.Dispose();
			}
			catch (Exception ex)
			{
				LOG.Output(ex.Message, new object[0]);
				LOG.Output(ex.StackTrace, new object[0]);
			}
		}

		public static void Remove(int sn)
		{
			try
			{
				RoleObject roleObject;
				if (!Sn2Ro.TryGetValue(sn, out roleObject))
				{
					return;
				}

				if (roleObject.GameObject != null)
				{
					InstanceId2Ro.Remove(roleObject.GameObject.GetInstanceID());
				}

				Sn2Ro.Remove(sn);
				roleObject.Dispose();
			}
			catch (Exception ex)
			{
				LOG.Output(ex.Message, new object[0]);
				LOG.Output(ex.StackTrace, new object[0]);
			}
		}

		public static RoleObject FindByInstanceId(int instanceId)
		{
			RoleObject roleObject;
			return InstanceId2Ro.TryGetValue(instanceId, out roleObject) ? roleObject : null;
		}

		/// <summary>
		/// cr must not be null; Getrole checks this before calling.
		/// </summary>
		public static RoleObject FindByClientRole(ClientRole cr)
		{
			RoleObject roleObject;
			if (Sn2Ro.TryGetValue(cr.Sn, out roleObject))
			{
				return roleObject;
			}

			return null;
		}

		public static RoleObject FindBySN(int sn)
		{
			RoleObject roleObject;
			if (Sn2Ro.TryGetValue(sn, out roleObject))
			{
				return roleObject;
			}

			return null;
		}

		/// <summary>
		/// Returns the live values of the Sn index, not a copy. Adding or removing roles while
		/// enumerating it makes the enumeration throw.
		/// </summary>
		public static IEnumerable<RoleObject> GetAll()
		{
			return Sn2Ro.Values;
		}

		public static void ClearAll()
		{
			InstanceId2Ro.Clear();
			Sn2Ro.Clear();
		}
	}
}
