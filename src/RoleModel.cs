using UnityEngine;

/// <summary>
/// The main player's model shown in the equipment window: a UI role object under this transform
/// that is rebuilt from the role's equipment when a slot changes.
/// </summary>
public class RoleModel : MonoBehaviour
{
    RoleObject ro_;

    void OnEnable()
    {
        if (ro_ != null || MainPlayer.Instance == null)
            return;
        ro_ = RoleObject.CreateGameObject(MainPlayer.Instance, -1, true);
        if (ro_ == null || ro_.Transform == null)
            return;
        ro_.Transform.parent = transform;
        ro_.Transform.localPosition = Vector3.zero;
        ro_.Transform.localEulerAngles = Vector3.zero;
        ro_.Transform.localScale = Vector3.one;
        ro_.Setlayer(gameObject.layer);
    }

    void OnDestroy()
    {
        if (ro_ != null)
        {
            ro_.Dispose();
            ro_ = null;
        }
    }

    public void UpdateEquip(int ik3, ClientItem equip)
    {
        if (ro_ != null && !ro_.Disposed)
            ro_.UpdateEquip();
    }
}
