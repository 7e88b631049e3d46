/*
 * Shows a modal dialog about another player, built from a ClientRelationMem, with a tip line and
 * OK/Cancel callbacks. ShowDialog opens the window, and SetDlgInfo fills the labels and stores the
 * callbacks on instance_. OnOK or OnCancel runs one callback, drops both and hides the window,
 * while OnClose only hides it.
 */
using UnityEngine;
using System;

public class ModalDlg2UI : MonoBehaviour
{
    public UILabel TipLabel;
    public UILabel Name;
    public UILabel Level;
    public UILabel Occupation;
    public UILabel OnLine;//是否在线
    public UILabel FightValue; //战斗力
    public UILabel Camp; //阵营
    private Action OKCallback_;
    public static ModalDlg2UI instance_;
    private Action CancelCallback;
	
    public static ModalDlg2UI GetInstance()
    {
            return instance_;
    }

	
    void Awake() {
        instance_ = this;
    }
    void OnDestroy() {
        instance_ = null;
    }
	public static void ShowDialog()
	{
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.MODAL_DLG_2, false, true, true);
	}

    //Are any adialog showing?
    public static bool CheckDlgShow()
    {
        if (instance_ != null)
        {
            if (instance_.gameObject.activeInHierarchy)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Needs instance_ set by Awake and a non-null mem, since both are dereferenced directly. Level
    /// and fight value are joined to fixed text, so a level of 30 shows as "30级".
    /// </summary>
    public static void SetDlgInfo(string tip, ClientRelationMem mem, Action okCallBack, Action cancelCallback = null)
    {
        instance_.TipLabel.text = tip;

        instance_.Name.text = mem.YourName;

        instance_.Camp.text = CampType.GetCampName(mem.YourCamp);

        instance_.Occupation.text = OccupationKindDisplay.GetItemOccupationDisplay(mem.YourOccupation);

        instance_.Level.text = mem.YourLevel + "级";

        instance_.FightValue.text = "战斗力" + mem.YourFightValue;

        // The online flag picks one of two fixed labels.
        instance_.OnLine.text = mem.OnLine ? "在线" : "离线";

        instance_.OKCallback_ = okCallBack;
        instance_.CancelCallback = cancelCallback;

    }
	
    void OnOK()
    {
        if (OKCallback_ != null)
            OKCallback_();
        OKCallback_ = null;
        CancelCallback = null;
		gameObject.SetActive (false);
    }


    void OnCancel()
    {
        if (CancelCallback != null)
            CancelCallback();
        OKCallback_ = null;
        CancelCallback = null;
		gameObject.SetActive (false);

    }

    void OnClose()
    {
        gameObject.SetActive(false);
    }
}
