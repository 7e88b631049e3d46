/*
 * A simple modal dialog. show sets the title and text and activates the panel. OnOk and OnCancel
 * hide it and then raise OKEvent or CancelEvent, if any handlers are attached.
 */
using UnityEngine;
using System;

public class DialogPanel : MonoBehaviour
{
    public bool showCloseButton;
    public UILabel titleLabel;
    public UILabel descriptionLabel;
    public GameObject closeButton;

    public event Action OKEvent;
    public event Action CancelEvent;

    public void show(string title = "提示", string des = "无")
    {
        // closeButton is optional. Its visibility follows showCloseButton.
        if (null != closeButton)
            closeButton.SetActive(showCloseButton);

        titleLabel.text = title;
        descriptionLabel.text = des;
        gameObject.SetActive(true);
    }

    public void close()
    {
        gameObject.SetActive(false);
    }

    public void OnOk()
    {
        // The panel closes before the event fires, so a handler can call show to open it again.
        close();
        if (OKEvent != null)
            OKEvent();
    }

    public void OnCancel()
    {
        close();
        if (CancelEvent != null)
            CancelEvent();
    }
}
