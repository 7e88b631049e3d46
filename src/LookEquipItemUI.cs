/*
 * Shows one equipment slot of the queried player, picked by ik3, and opens an item tip when
 * clicked. Each time it is enabled it rereads QueryPlayer's Equip array, so the icon follows the
 * latest query.
 */
using UnityEngine;

// 查看他人界面 装备图标UI
public class LookEquipItemUI : MonoBehaviour
{
	public int ik3;

	private ClientItem item;

	public Camera uiCamera;
	public UISprite Icon;
	public UISprite FrameIcon;
	public UISprite paleIcon;
	// Use this for initialization
	void OnEnable()
	{
		InitEquipInfo();
	}

	void OnDestroy()
	{
		item = null;
	}

	/// <summary>
	/// If the main player has an item in the same slot, a comparison tip opens, otherwise a plain
	/// tip; either one is placed at this slot's screen position through uiCamera.
	/// </summary>
	void OnClick()
	{
		if (item == null)
			return;

		//装备Tip
		ClientItem equipped = MainPlayer.Instance.GetEquipByIK3FromEquips(ik3);
		GameObject go;
		if (equipped != null)
		{
			//对比Tip
			go = MianFaceUI.ShowCompareEquipTip();
			CompareEquipTipUI cetu = go.GetComponent<CompareEquipTipUI>();
			cetu.UpdateEquipsInfoLookPlayer(item, equipped, ik3, QueryPlayer.GetInstance().Equip, "UseInChat");
			cetu.UpdateEquipsInfo(item, equipped, ik3, "UseInChat");
		}
		else
		{
			// 装备Tip
			go = MianFaceUI.ShowEquipTip();
			EquipTipUI etu = go.GetComponent<EquipTipUI>();
			etu.UpdateEquipInfo(item, item.reference.IK3, "UseInChat");
		}

		TipControl tc = go.GetComponent<TipControl>();
		tc.SetTipScreenPos(uiCamera.WorldToScreenPoint(transform.position));
	}

	private void Clear()
	{
		item = null;

		if (Icon.enabled)
		{
			Icon.enabled = false;
		}
		if (FrameIcon.enabled)
		{
			FrameIcon.enabled = false;
		}
		//	图标光效层级
		var icon = GetComponent<QualityIconEffect>();
		icon.SetQuality(0);
	}

	private void InitEquipInfo()
	{
		QueryPlayer qp = QueryPlayer.GetInstance();
		// An empty slot clears the icons and shows the pale placeholder.
		if (qp.Equip == null || qp.Equip[ik3] == null)
		{
			Clear();
			paleIcon.gameObject.SetActive(true);
			return;
		}

		item = qp.Equip[ik3];

		if (!Icon.enabled)
		{
			Icon.enabled = true;
		}
		if (!FrameIcon.enabled)
		{
			FrameIcon.enabled = true;
		}

		Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
		Icon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
		int quaily = item.quality;
		// Negative quality is clamped to 0, so -1 gets the same frame color and effect as 0.
		if (quaily < 0)
			quaily = 0;
		FrameIcon.color = ItemReference.GetColorByQuality(quaily);

		paleIcon.gameObject.SetActive(false);
		//	图标光效层级
		var icon = GetComponent<QualityIconEffect>();
		icon.SetQuality(quaily);

	}
}
