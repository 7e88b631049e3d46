/*
 * Fills the character attribute labels from MainPlayer.Instance and keeps them current. Awake
 * writes every label once, then subscribes to main-soul changes and to base-property changes for a
 * fixed list of attribute ids. BasePropertyChanged then redraws only the label tied to the changed
 * id. OnEnable refreshes the title, group name and experience each time the panel is shown, since
 * title and group have no change handler here. OnDestroy unregisters with the same id list, so the
 * two lists must stay identical.
 */
using UnityEngine;

public class MianPlayerProperty : MonoBehaviour {
    public UILabel MPname; //角色名称
    public UILabel MPlevel; //角色等级
    public UILabel MPocc; //角色军衔
    public UILabel MPTitle; //角色称谓
    public UILabel MPFightSoul; //主魂
    public UILabel MPGroupName; //帮派
    public UILabel MPhp; //血量属性
    public UILabel MPatt; //物攻属性
    public UILabel MPdef; //外防属性
    public UILabel MPhit; //命中属性
    public UILabel MPdodge; //闪避属性
    public UILabel MPcrit; //暴击属性
    public UILabel MPcritavo; //暴击回避属性
    public UILabel MPwindatt; //风攻击力
    public UILabel MPwindef; // 风防御力
    public UILabel MPfireatt; //火攻击力
    public UILabel MPfiredef; //火防御力
    public UILabel MPthunderAtk;//雷攻击力
    public UILabel MPthunderDef;//雷防御力
    public UILabel MPexp; //角色经验
    void Awake()
    {
        // Awake reads MainPlayer.Instance with no null check, so the player must exist before this
        // component wakes.
        MPname.text = MainPlayer.Instance.Name;
        MPlevel.text = MainPlayer.Instance.Level.ToString();
        MPocc.text = MainPlayer.Instance.Honor.ToString();
        // A title id of 0 shows the common "none" text; any other id is looked up in the title
        // manager.
        MPTitle.text = MainPlayer.Instance.title == 0 ? ErrorCodes.GetText(ErrorCodes.COMMON_NONE) : Global.title_mgr.GetReference(MainPlayer.Instance.title).Name;
        // With no main soul the label shows "none" in white; otherwise it shows the soul's name in
        // its quality colour. OnSoulChange repeats this logic.
        if (MainPlayer.Instance.MainSoul == null)
        {
            MPFightSoul.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
            MPFightSoul.color = Color.white;
        }
        else
        {
            MPFightSoul.text = MainPlayer.Instance.MainSoul.Prop.Name;
            MPFightSoul.color = ItemReference.GetColorByQuality(MainPlayer.Instance.MainSoul.Prop.Quality);
        }
        // Shown as current/max; for example, Hp 350 and MaxHp 1000 give "350/1000".
        MPhp.text = string.Format("{0}/{1}", MainPlayer.Instance.Hp.ToString(), MainPlayer.Instance.MaxHp);
        MPatt.text = MainPlayer.Instance.NormalAtk.ToString();
        MPdef.text = MainPlayer.Instance.NormalDef.ToString();
        MPhit.text = MainPlayer.Instance.Hit.ToString();
        MPdodge.text = MainPlayer.Instance.Dodge.ToString();
        MPcrit.text = MainPlayer.Instance.Crit.ToString();
        MPcritavo.text = MainPlayer.Instance.CritAvoid.ToString();
        MPwindatt.text = MainPlayer.Instance.WindAtk.ToString();
        MPwindef.text = MainPlayer.Instance.WindDef.ToString();
        MPfireatt.text = MainPlayer.Instance.FireAtk.ToString();
        MPfiredef.text = MainPlayer.Instance.FireDef.ToString();
        MPthunderAtk.text = MainPlayer.Instance.ThunderAtk.ToString();
        MPthunderDef.text = MainPlayer.Instance.ThunderDef.ToString();
        MainPlayer.OnSoulChanged += new System.Action<int, int>(OnSoulChange);
        // Only the ids listed here reach BasePropertyChanged. An id added to its switch must also
        // be added here and in OnDestroy.
        MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, new int[]{
            RoleAttributeDefine.Lvl,
            RoleAttributeDefine.CurrentHP,
            RoleAttributeDefine.MaxHP,
            RoleAttributeDefine.NormalDef,
            RoleAttributeDefine.NormalAtk,
            RoleAttributeDefine.Hit,
            RoleAttributeDefine.Dodge,
            RoleAttributeDefine.Crit,
            RoleAttributeDefine.CritAvoid,
            RoleAttributeDefine.WindAtk,
            RoleAttributeDefine.WindDef,
            RoleAttributeDefine.FireAtk,
            RoleAttributeDefine.FireDef,
            RoleAttributeDefine.ThunderAtk,
            RoleAttributeDefine.ThunderDef,
            RoleAttributeDefine.Exp,
            RoleAttributeDefine.Ibexp,
            RoleAttributeDefine.Honor,
        });
    }

    void OnDestroy()
    {
        // Must match the array passed in Awake so that every registration is removed.
        MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, new int[]{
            RoleAttributeDefine.Lvl,
            RoleAttributeDefine.CurrentHP,
            RoleAttributeDefine.MaxHP,
            RoleAttributeDefine.NormalDef,
            RoleAttributeDefine.NormalAtk,
            RoleAttributeDefine.Hit,
            RoleAttributeDefine.Dodge,
            RoleAttributeDefine.Crit,
            RoleAttributeDefine.CritAvoid,
            RoleAttributeDefine.WindAtk,
            RoleAttributeDefine.WindDef,
            RoleAttributeDefine.FireAtk,
            RoleAttributeDefine.FireDef,
            RoleAttributeDefine.ThunderAtk,
            RoleAttributeDefine.ThunderDef,
            RoleAttributeDefine.Exp,
            RoleAttributeDefine.Ibexp,
            RoleAttributeDefine.Honor,//军衔的字段是Honor
        });
        // A new delegate for the same instance and method compares equal, so this removes the
        // handler added in Awake.
        MainPlayer.OnSoulChanged -= new System.Action<int, int>(OnSoulChange);
    }

    void OnEnable()
    {
        Debug.Log("MainPlayer.Instance.title = "+MainPlayer.Instance.title);
        // Runs after Awake on the first show and again on every re-show, so the title reflects
        // changes made while the panel was hidden.
        MPTitle.text = MainPlayer.Instance.title == 0 ? ErrorCodes.GetText(ErrorCodes.COMMON_NONE) : Global.title_mgr.GetReference(MainPlayer.Instance.title).Name;
        // A GroupSn above 0 means the player is in a group; 0 or less shows "none".
        if (MainPlayer.Instance.GroupSn > 0)
        {
            MPGroupName.text = MainPlayer.Instance.GroupName;
        }
        else
        {
            MPGroupName.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
        }
        // Shown as current experience over the role reference's next-level value, such as
        // "1200/5000".
        MPexp.text = string.Format("{0}/{1}", MainPlayer.Instance.Exp.ToString(), MainPlayer.Instance.RoleRef.nextlevelexp);
    }

    /// <summary>
    /// Both indices are ignored; the label is rebuilt from the current main soul.
    /// </summary>
    void OnSoulChange(int index1, int index2)
    {
        if (MainPlayer.Instance.MainSoul == null)
        {
            MPFightSoul.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
            MPFightSoul.color = Color.white;
        }
        else
        {
            MPFightSoul.text = MainPlayer.Instance.MainSoul.Prop.Name;
            MPFightSoul.color = ItemReference.GetColorByQuality(MainPlayer.Instance.MainSoul.Prop.Quality);
        }
    }

    void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
        // Casting both sides to object forces a reference comparison, so events for any role other
        // than the main player are dropped.
        if ((object)MainPlayer.Instance != (object)cr)
        {
            return;
        }
        // Ids with no case here are ignored.
        switch (stateType)
        {
            case RoleAttributeDefine.Lvl:
                MPlevel.text = MainPlayer.Instance.Level.ToString();
                break;
            // A change to either HP value rebuilds the whole current/max string.
            case RoleAttributeDefine.MaxHP:
            case RoleAttributeDefine.CurrentHP:
                MPhp.text = string.Format("{0}/{1}", MainPlayer.Instance.Hp.ToString(), MainPlayer.Instance.MaxHp);
                break;
            case RoleAttributeDefine.NormalDef:
                MPdef.text = MainPlayer.Instance.NormalDef.ToString();
                break;
            case RoleAttributeDefine.NormalAtk:
                MPatt.text = MainPlayer.Instance.NormalAtk.ToString();
                break;
            case RoleAttributeDefine.Hit:
                MPhit.text = MainPlayer.Instance.Hit.ToString();
                break;
            case RoleAttributeDefine.Dodge:
                MPdodge.text = MainPlayer.Instance.Dodge.ToString();
                break;
            case RoleAttributeDefine.Crit:
                MPcrit.text = MainPlayer.Instance.Crit.ToString();
                break;
            case RoleAttributeDefine.CritAvoid:
                MPcritavo.text = MainPlayer.Instance.CritAvoid.ToString();
                break;
            case RoleAttributeDefine.WindAtk:
                MPwindatt.text = MainPlayer.Instance.WindAtk.ToString();
                break;
            case RoleAttributeDefine.WindDef:
                MPwindef.text = MainPlayer.Instance.WindDef.ToString();
                break;
            case RoleAttributeDefine.FireAtk:
                MPfireatt.text = MainPlayer.Instance.FireAtk.ToString();
                break;
            case RoleAttributeDefine.FireDef:
                MPfiredef.text = MainPlayer.Instance.FireDef.ToString();
                break;
            case RoleAttributeDefine.ThunderAtk:
                MPthunderAtk.text = MainPlayer.Instance.ThunderAtk.ToString();
                break;
            case RoleAttributeDefine.ThunderDef:
                MPthunderDef.text = MainPlayer.Instance.ThunderDef.ToString();
                break;
            // Both Exp and Ibexp rebuild the experience text, which shows only Exp over the
            // next-level value.
            case RoleAttributeDefine.Exp:
            case RoleAttributeDefine.Ibexp:
                MPexp.text = string.Format("{0}/{1}", MainPlayer.Instance.Exp.ToString(), MainPlayer.Instance.RoleRef.nextlevelexp);
                break;
            case RoleAttributeDefine.Honor:
                MPocc.text = MainPlayer.Instance.Honor.ToString();
                break;
        }
    }
}
