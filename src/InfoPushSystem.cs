using System;

/// <summary>
/// Tells whether the player has something to improve, for the "get stronger" shortcuts of the main
/// face and the equipment guides: worn equipment that can still gain stars, quality or refined
/// properties. While in game it keeps the strengthen shortcut in step with the worn equipment.
/// </summary>
public static class InfoPushSystem
{
	/// <summary>
	/// Highest item quality (perfect yellow); better gear cannot be forged further.
	/// </summary>
	const int MaxQuality = 5;

	public static void Init()
	{
		MainPlayer.EquipPropertyChanged -= OnEquipChanged;
		MainPlayer.EquipPropertyChanged += OnEquipChanged;
	}

	public static void Remove()
	{
		MainPlayer.EquipPropertyChanged -= OnEquipChanged;
	}

	static void OnEquipChanged(int index, ClientItem item)
	{
		PushStrongerIcon.SetPushShortCutActive_static(PushStrongerIcon.UIPushType.Strengthen, CanEquipStrengthen());
	}

	static bool AnyEquip(Func<ClientItem, bool> pred)
	{
		MainPlayer player = MainPlayer.Instance;
		if (player == null || player.Equip == null)
			return false;
		foreach (ClientItem item in player.Equip)
		{
			if (item != null && item.reference != null && pred(item))
				return true;
		}
		return false;
	}

	public static bool CanEquipStrengthen()
	{
		return AnyEquip(item => item.stars < item.reference.MaxStar);
	}

	public static bool CanEquipForge()
	{
		return AnyEquip(item => item.reference.Quality < MaxQuality);
	}

	public static bool CanEquipRandomP()
	{
		return AnyEquip(item => true);
	}
}

/// <summary>
/// "Get stronger" shortcut buttons of the main face, one per kind; a window of that kind hides
/// its shortcut when it opens.
/// </summary>
public class PushStrongerIcon : UnityEngine.MonoBehaviour
{
	public enum UIPushType
	{
		Strengthen = 0,
		EquipForge = 1,
		EquipCobine = 2,
		Skill = 3,
		Soul = 4,
	}

	/// <summary>
	/// Shortcut buttons in UIPushType order.
	/// </summary>
	public UnityEngine.GameObject[] ShortCuts = new UnityEngine.GameObject[5];

	static PushStrongerIcon instance_;
	static readonly bool[] active_ = new bool[5];

	void Awake()
	{
		instance_ = this;
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	void OnEnable()
	{
		for (int i = 0; i < ShortCuts.Length && i < active_.Length; ++i)
		{
			if (ShortCuts[i])
				ShortCuts[i].SetActive(active_[i]);
		}
	}

	public static void SetPushShortCutActive_static(UIPushType type, bool active)
	{
		active_[(int)type] = active;
		if (instance_ && (int)type < instance_.ShortCuts.Length && instance_.ShortCuts[(int)type])
			instance_.ShortCuts[(int)type].SetActive(active);
	}
}
