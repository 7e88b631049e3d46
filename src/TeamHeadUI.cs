/*
 * Shows one team member's name, level, head icon and health bar, keyed by the serial number set in
 * setDisplayInfo. Updates come from team data events and, while that member's role object exists
 * locally, from its level and HP property changes. OnAddRole and OnRemoveROle register and drop
 * the property handler as that role appears and leaves.
 */
using UnityEngine;


/// <summary>
/// 组队时玩家头像信息
/// </summary>
public class TeamHeadUI : MonoBehaviour
{

    public UILabel LabelName;
    public UILabel LabelLevel;
    public UISprite HeadSprite;
    public UISprite BloodSprite;
    /// <summary>
    /// Full-health x scale captured in Awake; the bar is scaled as a fraction of it.
    /// </summary>
    private float bloodLength;
    private ClientRole memberRole;	// role whose property handler is registered
    private	int memberSN;	//队员sn 
    
	void Awake()
	{
		bloodLength = BloodSprite.transform.localScale.x;
	}
    void OnEnable()
    {
        MainPlayer.TeamMemberDataChanged += OnTeamMemberDataChanged;
        RoleObject.OnAddRole += OnAddRole;
        // Re-registers on the role kept from an earlier enable, so property updates resume when
        // the head is shown again.
        if (memberRole != null)
            memberRole.RegBasePropertyHandler(BasePropertyChanged, new int[] { (int)RoleAttribute.RA_LEVEL, (int)RoleAttribute.RA_MAXHP, (int)RoleAttribute.RA_HP });
        RoleObject.OnRemoveRole += OnRemoveROle;
    }

    void OnDisable()
    {
        MainPlayer.TeamMemberDataChanged -= OnTeamMemberDataChanged;
        RoleObject.OnAddRole -= OnAddRole;
        RoleObject.OnRemoveRole -= OnRemoveROle;
        if (memberRole != null)
            memberRole.UnregBasePropertyHandler(BasePropertyChanged, new int[] { (int)RoleAttribute.RA_LEVEL, (int)RoleAttribute.RA_MAXHP, (int)RoleAttribute.RA_HP });
    }
	
	//RoleObject中添加role
	public void OnAddRole(RoleObject aRole)
	{
		if(aRole == null)
			return;
		ClientRole cr = aRole.cr;
		// Only the role whose Sn matches memberSN is tracked.
		if(cr.Sn == memberSN)
		{
			cr.RegBasePropertyHandler(BasePropertyChanged, new int[] {(int)RoleAttribute.RA_LEVEL, (int)RoleAttribute.RA_MAXHP,(int)RoleAttribute.RA_HP});
			memberRole = cr;
		}
	}

    /// <summary>
    /// RoleObject中移除role
    /// </summary>
    public void OnRemoveROle(RoleObject aRole)
    {
        if (aRole == null)
            return;
        ClientRole cr = aRole.cr;
        if (cr.Sn == memberSN)
        {
            cr.UnregBasePropertyHandler(BasePropertyChanged, new int[] { (int)RoleAttribute.RA_LEVEL, (int)RoleAttribute.RA_MAXHP, (int)RoleAttribute.RA_HP });
            memberRole = null;
        }
    }
	
	public void setDisplayInfo(TeamMember memberinfo)
	{
        if (memberinfo == null)
            return;
		memberSN = memberinfo.Sn;
        LabelName.text = memberinfo.Name;
        HeadSprite.spriteName = ClientRole.HeadUIname(memberinfo.Occupation);
        setLevel(memberinfo.Level);
        // Health fraction is Hp/MaxHp in float, e.g. 30 of 120 gives 0.25.
        setBlood((float)memberinfo.Hp / (float)memberinfo.MaxHp);
	}

    public void OnTeamMemberDataChanged(TeamMember memberinfo)
	{
		if(memberinfo == null || memberSN != memberinfo.Sn)
			return;

        setLevel(memberinfo.Level);
        setBlood((float)memberinfo.Hp / (float)memberinfo.MaxHp);
	}

    private void setBlood(float bloodpercent)
    {
        Vector3 scale = BloodSprite.gameObject.transform.localScale;
        // Zero health is drawn as a 0.01 sliver rather than removing the bar; 0.25 with a full
        // scale of 200 gives 50.
        scale.x = bloodpercent == 0 ? 0.01f : bloodpercent * bloodLength;
		BloodSprite.gameObject.transform.localScale = scale;
    }

    private void setLevel(int level)
    {      
        LabelLevel.text = string.Format("{0}", level);
    }
	
	// 属性值变更
	void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
	{
		// Ignores changes from any role other than the tracked member.
		if(cr.Sn != memberSN)
			return;
		switch(stateType)
		{
			case (int)RoleAttribute.RA_LEVEL:
				setLevel(cr.Level);
				break;
				
			case (int)RoleAttribute.RA_MAXHP:
			case (int)RoleAttribute.RA_HP:
                setBlood((float)cr.Hp / (float)cr.MaxHp);
				break;		
		}
		
	}
}
