/*
 * Static entry points for the activity window: opening it in the city with an activity
 * preselected, closing it, and showing a tip for an item clicked inside it. Awake stores the live
 * instance in a static field. CloseTheWnd depends on that field and does nothing until an instance
 * has woken.
 */
using UnityEngine;

public class ActivitysUI : MonoBehaviour {

	private static ActivitysUI instance_ ;

    void Awake( )
    {
        instance_ = this;
    }

    public static void ShowItemTips(ClientItem items)
    {
        // An IK1 of zero takes the equipment path. If the player wears equipment with the same
        // IK3, a comparison tip is shown; otherwise a plain equipment tip is shown. Any other IK1
        // shows the generic item tip, and each tip is placed at the current mouse position.
        if (items.reference.IK1 == 0)
        {
            ClientItem equip = MainPlayer.Instance.GetEquipByIK3FromEquips(items.reference.IK3);
            if (equip != null)
            {
                GameObject compare = MianFaceUI.ShowCompareEquipTip();
                CompareEquipTipUI compareUi = compare.GetComponent<CompareEquipTipUI>();
                compareUi.UpdateEquipsInfo(items, equip, (int)RoleEquipment.OP_ACTION.OA_NONE, "UseInChat");

                TipControl tipControl = compare.GetComponent<TipControl>();
                tipControl.SetTipPos(Input.mousePosition);
            }
            else
            {
                GameObject obj = MianFaceUI.ShowEquipTip();
                EquipTipUI equipTipUI = obj.GetComponent<EquipTipUI>();
                equipTipUI.UpdateEquipInfo(items, (int)RoleEquipment.OP_ACTION.OA_NONE, "UseInChat");

                TipControl tipControl = obj.GetComponent<TipControl>();
                tipControl.SetTipPos(Input.mousePosition);
            }
        }
        else
        {
            GameObject obj = MianFaceUI.ShowItemTip();
            ItemTipUI itemTipUI = obj.GetComponent<ItemTipUI>();
            itemTipUI.UpdateItemInfo(items, (int)RoleEquipment.OP_ACTION.OA_NONE, "UseInChat");

            TipControl tipControl = obj.GetComponent<TipControl>();
            tipControl.SetTipPos(Input.mousePosition);
        }
    }

    private static void OpenActivitysUI() 
    {
        WindowControl.ShowWindowWithCheckCoExist(WindowID.WND_ID_ACTIVITY, true, true, true);
    }

    public static void CloseTheWnd() 
	{
		if( instance_ != null ) 
		{
			// The window is only deactivated, so its rows and state survive until it is opened
			// again.
			instance_.gameObject.SetActive(false);
		}
	}

    public static void OpenActivitysById(int id = -1) 
	{
        // Outside the city nothing happens. The default id of -1 makes PerActivityUI select the
        // first row.
        if(World.IsCity())
        {
		    OpenActivitysUI();
		    PerActivityUI.OpenPerActivityById(id);
        } 
	}
}
