/*
 * One day tile in the server-opening gift window. It shows a status note and reports its index
 * back on click.
 */
using UnityEngine;
using System;

public class ServerOpenGiftItem : MonoBehaviour
{
    public UILabel lblWaitTime;

    private Action<int> onClickCallBackFunc;
    /// <summary>
    /// Starts at -1 so that clicks do nothing until the callback overload of SetItem assigns an
    /// index.
    /// </summary>
    private int id = -1;

    public void SetItem(Action<int> func, int selectID, Color c, string note = "")
    {
        onClickCallBackFunc = func;
        id = selectID;
        lblWaitTime.text = note;
        lblWaitTime.color = c;
    }

    /// <summary>
    /// Changes only the text and colour, keeping the stored callback and index.
    /// </summary>
    public void SetItem( Color c, string note = "")
    {
        
        lblWaitTime.text = note;
        lblWaitTime.color = c;
    }
    public void SetSelecte()
    {
        UICheckbox box = gameObject.GetComponent<UICheckbox>();
        if (box)
            box.isChecked = true;
    }

    void OnClick()
    {
        if (onClickCallBackFunc != null && id >= 0)
            onClickCallBackFunc(id);
    }
}
