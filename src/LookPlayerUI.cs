/*
 * Shows the view-other-player window when QueryPlayer reports a result, once Initialize has hooked
 * ShowUI to that event. On enable it selects the property tab, fills the property and equipment
 * panels from the QueryPlayer singleton and shows the soul tab button only if that player has a
 * soul.
 */
using UnityEngine;

public class LookPlayerUI : MonoBehaviour, IUIEntry
{
    private static LookPlayerUI instance_;

    public Transform playerPanel;

    public LookPlayerProperty playerProperty;
    public LookPlayerEquip playerEquip;

    public SoulBaseUI soul;
    public GameObject soulButton;

    public UITabCheckbox propertyCheckBox;

    /// <summary>
    /// Window that Close reopens instead of hiding this one; OnDisable resets it to -1, so it holds
    /// for one opening only.
    /// </summary>
    public static int ReturnUI = -1;
    
    public int GetDefineID()
    {
        return (int)IUIEntryEnum.LookPlayerUI;
    }
    /// <summary>
    /// Call this once; each further call adds another handler to the event.
    /// </summary>
    public static void Initialize()
    {
        QueryPlayer.QueryResult += ShowUI;
    }

		public void propertyTabHandler(bool active)
	{
		if(active)
		{
			playerPanel.gameObject.SetActive(true);
			soul.Close();
		}
	}

	public void soulTabHandler(bool active)
	{
		if(active)
		{
			playerPanel.gameObject.SetActive(false);
			soul.OpenSoulBaseUI();
		}
	}
	
	//	关闭界面
	public void Close()
	{
        if (ReturnUI != -1)
        {
            WindowControl.ShowWindowWithCheckCoExist(ReturnUI, true, true, true);
        }
        else
        {
             gameObject.SetActive(false);
        }
	}
	
	public void OnEnable ()
	{
		Debug.Log("OnEnable()");
		propertyCheckBox.startsChecked = true;
		propertyCheckBox.isChecked = true;
		
		QueryPlayer qp = QueryPlayer.GetInstance();
		playerProperty.SetBaseProperty(qp);
		playerEquip.SetEquipInfo(qp);
		if (qp.hasSoul())
		{
			soulButton.SetActive(true);
		}
		else
		{
			soulButton.SetActive(false);
		}
	}

    private void OnDisable()
    {
        ReturnUI = -1;
    }

    public static void ShowUI(QueryPlayer qp)
    {

        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.LOOK_PLAYER_PROPERTY, true, true, true);

    }
}
