/*
 * Shows one slot of the role list: name, level, occupation, head and camp for a role, or an empty
 * panel for null. Activating the slot makes it RoleSelectUI's current role, and a double-click on
 * the slot stored in RoleSelectUI.LastClick starts the game with that role.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class SelectRoleItemUI : MonoBehaviour
{
    public UILabel name_;
    public UILabel level_;
    public UILabel occ_;
    public UISprite head_;
    public GameObject none;
    public GameObject role;
    public UISprite camp_;
    private int index = -1;
    /// <summary>
    /// A null role shows the empty panel and leaves index unchanged. When i equals
    /// RoleSelectUI.Currentroleindex, the checkbox is checked and OnActivate moves that role's
    /// model forward.
    /// </summary>
    public void setRoleItem(ClientRole ro, int i)
    {
        if (ro == null)
        {
            none.SetActive(true);
            role.SetActive(false);
            return;
        }
        role.SetActive(true);
        none.SetActive(false);
        index = i;
        level_.text = string.Format(ErrorCodes.GetText(ErrorCodes.LEVEL), (int)ro.Level);
        head_.spriteName = HeadUIname(ro.Occupation);
        name_.text = ro.Name;
        occ_.text = RoleOccupation.ToString(ro.Occupation);
        if (index == RoleSelectUI.Currentroleindex)
        {
            UICheckbox check = gameObject.GetComponent<UICheckbox>();
            check.isChecked = true;
            OnActivate(true);
        }
        camp_.spriteName = ClientRole.CampUIname(ro.Camp);
    }

    public static string HeadUIname(int occupation)
    {
        switch (occupation)
        {
            case (int)RoleOccupationType.HaoJie:
                return "head_haojie";
            case (int)RoleOccupationType.YueLing:
                return "head_yueling";
            case (int)RoleOccupationType.TianJi:
                return "head_tianji";
            default:
                return "(无)";
        }
    }

    void OnActivate(bool isActive)
    {
        if (isActive)
        {
            RoleSelectUI.SetSelectRoleindex(index);
        }
    }


    /// <summary>
    /// A click on a different slot than LastClick only clears it; the next click then records the
    /// new slot. So OnDoubleClick starts the game only once this slot has been recorded.
    /// </summary>
    void OnClick()
    {
        if (RoleSelectUI.LastClick)
        {
            if (RoleSelectUI.LastClick != gameObject)
            {
                RoleSelectUI.LastClick = null;
            }
        }
        else
        {
            if (!RoleSelectUI.LastClick)
            {
                RoleSelectUI.LastClick = gameObject;
            }
        }
    }

    void OnDoubleClick()
    {
        if (RoleSelectUI.LastClick == gameObject)
        {
            RoleSelectUI.instance_.StartGame(index);
            RoleSelectUI.LastClick = null;
        }
    }
}
