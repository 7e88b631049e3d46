/*
 * Shows an announcement panel. On each enable the background stays hidden until its async texture
 * load finishes, and dragging is enabled only when the content label is tall enough.
 */
using UnityEngine;

public class AnnouncedUI : MonoBehaviour
{
    public UILabel Content;

    public UITexture BgTexture;

    public UIDragPanelContents DragContent;

    void OnEnable()
    {
        BgTexture.gameObject.SetActive(false);
        XYSingleAssetLoader.AsyncLoad("res/gui/icon_shouchongmeinv.tex", OnBgLoaded);

        Vector3 siz = NGUIMath.CalculateRelativeWidgetBounds(Content.transform).size;
        // Scrolling turns on only when the measured label height times its vertical scale exceeds
        // 225.
        DragContent.enabled = siz.y * Content.transform.localScale.y > 225;
    }

    void OnBgLoaded(object context, UnityEngine.Object res)
    {
        BgTexture.gameObject.SetActive(true);
        BgTexture.mainTexture = res as Texture;
    }

    void OnPress(bool isdown)
    {
        if (!isdown)
        {
            // Only a release is handled; the last raycast hit point decides which link, if any,
            // lies under the pointer.
            string _url = Content.GetUrlAtPosition(UICamera.lastHit.point);
            if (!string.IsNullOrEmpty(_url))
                Application.OpenURL(_url);
        }
    }

    void OnClose()
    {
        this.gameObject.SetActive(false);
    }
}
