/*
 * Handles the main screen's action button and its two background sprites. A click acts on the
 * selected role or else the nearest candidate: any role in the city, only enemies elsewhere, and
 * outside the city only after the normal attack cooldown ends. At most one background is shown at
 * a time, chosen by the target or by the scene type.
 */
using UnityEngine;

public class MainFaceFuncBt : MonoBehaviour 
{
    public UISprite dungeonBack_;
    public UISprite selectBack_;
    private int btstate_;

    void OnClick()
    {
        if (MianFaceUI.instance_)
        {
            MianFaceUI.instance_.NoviceFirstUseSkill();
        }
        if (World.IsCity())
        {
            if (GameData.curSelected != null)
            {
                XYRoleBound.OnOperateRole(GameData.curSelected);
            }
            else
            {
                RoleObject ro = NearRoleList.GetTarget();
                if (ro != null)
                {
                    XYRoleBound.OnOperateRole(ro.cr);
                }
            }
        }
        else
        {
            // A click during the cooldown does nothing and shows no message.
            if(MainPlayer.Instance.NormalAttack.cdremain > 0)
                return;

            if (GameData.curSelected != null)
            {
                XYRoleBound.OnOperateRole(GameData.curSelected);
            }
            else
            {
                RoleObject ro = NearRoleList.GetEnemyTarget();
                if (ro != null)
                {
                    XYRoleBound.OnOperateRole(ro.cr);
                }
            }
        }

    }

    public int btState
    {
        get
        {
            return btstate_;
        }
        set
        {
            btstate_ = value;
        }
    }

    /// <summary>
    /// With a target, dungeonBack_ shows when the normal attack can be cast on it and selectBack_
    /// shows otherwise; a null target hides both.
    /// </summary>
    private void OnTargetChanged(ClientRole target)
    {
        if (target != null)
        {
            ClearState(); 
            int reason = MainPlayer.Instance.CanCastSkillOnTarget(MainPlayer.Instance.NormalAttack, target);
            if(ErrorCodes.IsOK(reason))
            {
                dungeonBack_.gameObject.SetActive(true);
            }
            else
            {
                selectBack_.gameObject.SetActive(true);
            }
            
        }
        else
        {
            selectBack_.gameObject.SetActive(false);
            dungeonBack_.gameObject.SetActive(false);
        }
    }

    public void ChangeBg(bool isCity)
    {
        ClearState();
        if (isCity)
        {
            selectBack_.gameObject.SetActive(true);
        }
        else
        {
            dungeonBack_.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Checks activeInHierarchy, so a sprite under an inactive parent keeps its own active flag.
    /// </summary>
    private void ClearState()
    {
        if (selectBack_.gameObject.activeInHierarchy)
        {
            selectBack_.gameObject.SetActive(false);
        }
        if (dungeonBack_.gameObject.activeInHierarchy)
        {
            dungeonBack_.gameObject.SetActive(false);
        }
    }
}
