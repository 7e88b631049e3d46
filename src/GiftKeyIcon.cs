/*
 * Main-screen entry icon that opens CDKeyUI when clicked and can be shown or hidden; its highlight
 * mark is switched off in Awake, so it starts unlit.
 */
using UnityEngine;

public class GiftKeyIcon : MonoBehaviour,IUIEntry
{
    public GameObject nimbusMark;

    public UIGrid iconGrid;

    void Awake()
    {
        HideNimbus();
    }
    void OnDestroy()
    {
    }

    public int GetDefineID()
    {
        return 0;
    }

    static public void Initialize()
    {
    }

    public void OnClick()
    {
        CDKeyUI.ShowUI();
    }

    public void Show()
    {
        gameObject.SetActive(true);

        // Setting repositionNow makes the NGUI grid lay out its children again, closing or opening
        // the gap this icon leaves; a null grid is skipped.
        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    public void Hide()
    {
        gameObject.SetActive(false);

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    void ShowNimbus()
    {
        nimbusMark.SetActive(true);
    }

    void HideNimbus()
    {
        nimbusMark.SetActive(false);
    }
}
