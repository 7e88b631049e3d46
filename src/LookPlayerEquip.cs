/*
 * Fills the header labels with the queried player's name, level and fight value. The camp sprite
 * is reactivated first, then set for camp 0, 1 or 2, and hidden for any other value.
 */
using UnityEngine;

// 查看他人界面 装备相关
public class LookPlayerEquip : MonoBehaviour
{
	public UILabel Name;
	public UILabel Level;
	public UILabel FightValue;	//	战力值
	
	public UISprite MPConutry;	//	国家
	
	public void SetEquipInfo(QueryPlayer infor_)
	{
		Name.text = infor_.name_;
		Level.text = string.Format("LV {0}",infor_.level_.ToString());
		FightValue.text = infor_.fightvalue.ToString();
		
		MPConutry.gameObject.SetActive(true);
		switch (infor_.camp_)
		{
		case 0:
			MPConutry.spriteName = "guo_shu";
			break;
		case 1:
			MPConutry.spriteName = "guo_wei";
			break;
		case 2:
			MPConutry.spriteName = "guo_wu";
			break;
		default:
			MPConutry.gameObject.SetActive(false);
			break;
		}
	}
}
