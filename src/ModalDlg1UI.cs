/*
 * Drives a single modal confirmation dialog: ShowDialog opens the window, then SetDlgInfo fills
 * the caption sprite, message text and two callbacks on the live instance. An OK or Cancel click
 * runs the matching callback, clears both and hides the dialog. The static instance_ is set in
 * Awake and cleared in OnDestroy, so the static calls only work while the dialog object exists.
 */
using UnityEngine;
using System;

public class ModalDlg1UI : MonoBehaviour
{
    public UISprite Caption; //提示 标题.
    public UILabel Content;  //提示 内容.
    private Action OKCallback_ = null;
    private Action CancelCallback = null;

    public static ModalDlg1UI instance_;
	
    public static ModalDlg1UI GetInstance()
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
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.MODAL_DLG_1, false, true, true);
	}
	
	//Are any adialog showing?
	public static bool CheckDlgShow()
	{
		if (instance_ != null)
		{
			if(instance_.gameObject.activeInHierarchy)
			{
				return true;
			}
		}
		return false;
	}


    /// <summary>
    /// Writes straight into instance_, so the dialog must have awoken before this is called. The
    /// caption keeps its current z scale and only x and y are replaced.
    /// </summary>
    public static void SetDlgInfo(string captionAtlas,string captionSprite, float captionRotation, float captionScaleX, float captionScaleY, string content, Color contentColor, Action okCallBack, Action cancelCallback = null)
    {
        instance_.Caption.atlas = UIManager.GetUIAtlas(captionAtlas);
        instance_.Caption.spriteName = UIManager.GetUISprintname(captionSprite);
        instance_.Caption.transform.localScale = new Vector3(captionScaleX, captionScaleY, instance_.Caption.transform.localScale.z);
        instance_.OKCallback_ = okCallBack;
        instance_.CancelCallback = cancelCallback;
        instance_.Content.text = content;
        instance_.Content.color = contentColor;
        instance_.OKCallback_ = okCallBack;
        instance_.CancelCallback = cancelCallback;
        
    }
	
    void OnOKBtnClick()
	{
		if (OKCallback_ != null)
            OKCallback_();
        OKCallback_ = null;
        CancelCallback = null;
		gameObject.SetActive (false);
	}

    void OnCancelClick()
	{
		if (CancelCallback != null)
            CancelCallback();
        OKCallback_ = null;
        CancelCallback = null;
		gameObject.SetActive (false);
	}

    /// <summary>
    /// Hides the dialog without running either callback.
    /// </summary>
    void OnCloseBtnClick()
	{
        gameObject.SetActive(false);
	}
}
