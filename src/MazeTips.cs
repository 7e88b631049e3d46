using UnityEngine;

/// <summary>
/// Tip of a maze cell: what landing on it gives (MiscMazeProxy.config.mazeConfig).
/// </summary>
public class MazeTips : MonoBehaviour
{
	static MazeTips instance_;

	void Awake()
	{
		instance_ = this;
		gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	public static void ShowMazeInTips(Vector3 screenPos, int index)
	{
		Show(instance_, screenPos, index);
	}

	public static void ClearTips()
	{
		if (instance_)
			instance_.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the tip at the touched place with the cell's awards.
	/// </summary>
	public static void Show(MonoBehaviour tip, Vector3 screenPos, int index)
	{
		MazeConfig cfg = MiscMazeProxy.config;
		if (!tip || cfg == null || cfg.mazeConfig == null || index < 0 || index >= cfg.mazeConfig.Length)
			return;
		MazeFindGemSetting s = cfg.mazeConfig[index];
		string text = string.Empty;
		if (s.exp > 0)
			text += string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_EXP) + "x{0}\n", s.exp);
		if (s.money > 0)
			text += string.Format("铜钱x{0}\n", s.money);
		if (s.time > 0)
			text += string.Format("次数x{0}\n", s.time);
		if (s.items != null)
		{
			foreach (ItemsConfig item in s.items)
			{
				ItemReference ir = Global.item_mgr.GetReference(item.id);
				if (ir != null)
					text += string.Format("{0}x{1}\n", ir.Name, item.count);
			}
		}
		tip.gameObject.SetActive(true);     // shown first: the label of a hidden tip is not found
		UILabel label = tip.GetComponentInChildren<UILabel>();
		if (label)
			label.text = text.TrimEnd('\n');
		Camera cam = UICamera.mainCamera;
		if (cam)
		{
			Vector3 p = cam.ScreenToWorldPoint(screenPos);
			tip.transform.position = new Vector3(p.x, p.y, tip.transform.position.z);
		}
	}
}

/// <summary>
/// Tip of a guild-prayer cell of the maze.
/// </summary>
public class GroupPrayTips : MonoBehaviour
{
	static GroupPrayTips instance_;

	void Awake()
	{
		instance_ = this;
		gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	public static void ShowGroupPrayTips(Vector3 screenPos, int index)
	{
		MazeTips.Show(instance_, screenPos, index);
	}
}

/// <summary>
/// Tip of a sign-in award, hidden when the sign-in window changes.
/// </summary>
public class SignInTips : MonoBehaviour
{
	static SignInTips instance_;

	void Awake()
	{
		instance_ = this;
		gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	public static void ClearTips()
	{
		if (instance_)
			instance_.gameObject.SetActive(false);
	}
}
