/*
 * Shows one entry in the deploy picker's soul list: the soul at rank soulindex by fight value. The
 * entry shows its name, level, fight value, bound deploy name and a 3D model. It refreshes on
 * enable and on every deploy update while enabled, and it clears its labels and model on disable
 * or destroy. Activating it asks the server to bind that soul to the deploy selected in
 * SoulTacticalMain, then closes the picker.
 */
using UnityEngine;

public class SoulSelectItem : MonoBehaviour 
{
    public UILabel soulname;
    public UILabel soullevel;
    public UILabel SoulDeploytype;
    RoleObject ro_ = null;
    public int soulindex;
    public Transform ro_parent;
    public UILabel fightvalue;
    public GameObject CloseBtn;
    public GameObject Guideobj;
    public SoulTacticalMain Parent_;

    void OnDestroy()
    {
        Clear();
    }
    void OnEnable()
    {
        MainPlayer.OnUpdateDeployEvent += UpdateSoulDeploy;

        if (NoviceGuideUI.IsDoNoviceGuideAction(14) && soulindex == 0 )
        {
            NoviceGuideUI.SetGuideUI_static(SoulTacticalMain.instance_.Camera_, Guideobj, "OnActivate", gameObject, NoviceGuideUI.ArrowDir.UP, false, "单击战魂", true, null);
        }
        // The method ignores both arguments and reads the soul and its bound deploy itself.
        UpdateSoulDeploy(null, -1);
    }
    void OnDisable() 
    {
        MainPlayer.OnUpdateDeployEvent -= UpdateSoulDeploy;
        Clear();
    }
    void UpdateSoulDeploy(SoulDeploy sd, int pos) 
    {
        Soul m_soul = MainPlayer.Instance.GetSoulByFightValue(soulindex);
        if (m_soul == null) 
        {
            // An empty rank blanks the entry and disposes its model.
            Clear();
            return;
        }
        soulname.text = m_soul.Prop.Name;
        soulname.color = ItemReference.GetColorByQuality(m_soul.Prop.Quality);
        soullevel.text = string.Format("Lv {0}", m_soul.Level);
        fightvalue.text = string.Format("战斗力：{0}", m_soul.FightValue);
       
        sd = MainPlayer.Instance.GetDeployByPos(m_soul.BindDeploy);
        if (sd != null)
        {
            SoulDeploytype.text = SoulTacticalMain.instance_.GetDeployStr(sd);
        }
        else
        {
            SoulDeploytype.text = string.Empty;
        }

        CreateSoulRoleboject(m_soul.Prop.ApprId);
    }
    void CreateSoulRoleboject(int ApprId)
    {
        // The model is rebuilt only when it is absent or its appearance id differs, so refreshing
        // the same soul keeps the existing object.
        if (!ro_ || ro_.cr.Apprid != ApprId)
        {
            if (ro_)
            {
                ro_.Dispose();
                ro_ = null;
            }

            ClientRole cr = new ClientRole(0);
            cr.Apprid = ApprId;
            ro_ = RoleObject.CreateGameObject(cr, -1, true);
            // Layer 11 and the zeroed local transform put the model at ro_parent's origin.
            ro_.Setlayer(11);
            ro_.Transform.parent = ro_parent.transform;
            ro_.Transform.localScale = Vector3.one;
            ro_.Transform.localEulerAngles = Vector3.zero;
            ro_.Transform.localPosition = new Vector3(0,0,0);
        }
        ro_.Transform.localEulerAngles = Vector3.zero;

    }

    void OnActivate()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(14) && soulindex == 0)
        {
            NoviceGuideUI.SetGuideUI_static(SoulTacticalMain.instance_.Camera_, CloseBtn, "OnClick", CloseBtn, NoviceGuideUI.ArrowDir.RIGHT, false, "单击关闭", true, null);
        }

        Soul m_soul = MainPlayer.Instance.GetSoulByFightValue(soulindex);
        if (m_soul == null)
        {
            return;
        }
        // The deploy position comes from the singleton's currentSD_, so this needs
        // SoulTacticalMain alive with a deploy selected.
        MainPlayer.Instance.SendDeploySoul(SoulTacticalMain.instance_.currentSD_.pos, MainPlayer.Instance.GetSoulIndex(m_soul));
        Parent_.CloseSoulDeploy();
    }

    public void Clear() 
    {
        soulname.text = string.Empty;
        soullevel.text = string.Empty;
        SoulDeploytype.text = string.Empty;
        fightvalue.text = string.Empty;

        if (ro_) 
        {
            ro_.Dispose();
            ro_ = null;
        }
    }
}
