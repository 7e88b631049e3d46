/*
 * Copies a queried player's base info and combat stats from QueryPlayer into labels, one value per
 * label, and uses the shared none text where data is missing.
 */
using UnityEngine;

// 查看他人界面 基本属性和战斗相关
public class LookPlayerProperty : MonoBehaviour
{
    #region 基本属性
    //基本属性
    public UILabel MPname;			//玩家名称
	public UILabel MPlevel;			//玩家等级
	public UILabel MPocc;			//玩家称号	+
	public UILabel MPTitle;			//玩家成就
	public UILabel MPFightSoul;		//战魂

    public UILabel MPGroupName; //   军团
    public UILabel MPGuanZhi;       //军团官职


    #endregion


    #region 属性
    //属性
    public UILabel MPhp;			//血量
	public UILabel MPatt;			//无视防御伤害
	public UILabel MPdef;			//无视伤害
	public UILabel MPhit;			//命中
	public UILabel MPdodge;			//闪避
	public UILabel MPcrit;			//暴击
	public UILabel MPcritavo;		//抗暴
	
	public UILabel MPwindatt;		//风攻
	public UILabel MPwindef;		//风防
	public UILabel MPfireatt;		//火攻
	public UILabel MPfiredef;		//火防
	public UILabel MPthunderAtk;	//雷攻
	public UILabel MPthunderDef;	//雷防
	#endregion
	
	void Start()
	{
		Debug.Log("LookPlayerProperty Start()");
	}
	void Update()
	{
		
	}
	
	/// <summary>
	/// Every label is rewritten on each call, so nothing from a previously viewed player remains.
	/// </summary>
	public void SetBaseProperty(QueryPlayer infor_)
	{
		MPname.text = infor_.name_;
		MPlevel.text = infor_.level_.ToString();
		MPocc.text = infor_.honor.ToString() ;
		// A title id of 0 means no title and shows the none text; any other id is looked up in the
		// title manager.
		MPTitle.text = infor_.title == 0 ? ErrorCodes.GetText(ErrorCodes.COMMON_NONE) : Global.title_mgr.GetReference(infor_.title).Name; ;
		// Null and empty group names are treated the same.
		if (string.IsNullOrEmpty(infor_.groupName_))
        {
            MPGroupName.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
        }
        else
        {
            MPGroupName.text = infor_.groupName_;
        }

        //魂
        if (infor_.hasSoul())
        {
            // The soul name takes the color of its quality; without a soul the color is reset to
            // white so an earlier color does not remain.
            MPFightSoul.text = infor_.MainSoul.Prop.Name;
            MPFightSoul.color = ItemReference.GetColorByQuality(infor_.MainSoul.Prop.Quality);
        }
        else
        {
            MPFightSoul.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
            MPFightSoul.color = Color.white;
        }

        //军衔 暂时显示无
        MPGuanZhi.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
        #region 属性
		// Shows current and maximum health as one text, for example 120/300.
		MPhp.text = string.Format("{0}/{1}",infor_.hp_.ToString(),infor_.maxHp_);
		MPatt.text = infor_.attack_.ToString();
		MPdef.text = infor_.def_.ToString();
		MPhit.text = infor_.hit_.ToString();
		MPdodge.text = infor_.dodge_.ToString();
		MPcrit.text = infor_.crit_.ToString();
		MPcritavo.text = infor_.critvoid_.ToString();
		
		MPwindatt.text = infor_.windattack_.ToString();
		MPwindef.text = infor_.winddef_.ToString();
		MPfireatt.text = infor_.fireattack_.ToString();
		MPfiredef.text = infor_.firedef_.ToString();
		MPthunderAtk.text = infor_.thuderattack_.ToString();
		MPthunderDef.text = infor_.thuderdef_.ToString();
		#endregion
	}
}
