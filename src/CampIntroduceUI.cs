/*
 * Builds the office introduction list once, on Awake, with one row for each entry of the
 * configured office array, and hides the window again on close. The static OnOpenUI opens this
 * window through WindowControl by its window ID.
 */
using UnityEngine;

public class CampIntroduceUI : MonoBehaviour
{
    public UIGrid grid;
    public GameObject itemTemplate;

    void Awake()
    {
        InitItem();
    }

    void InitItem()
    {
        // 初始化国家职位介绍
        if (!grid || !itemTemplate || Global.config.country.op == null)
            return;
        // The template is hidden so that it does not show as an extra empty row. Each clone is
        // activated inside CreateItem.
        itemTemplate.SetActive(false);
        int cnt = Global.config.country.op.Length;
        for (int i = 0;i < cnt;i++)
        {
            CampIntroduceItem.CreateItem(Global.config.country.op[i].name, Global.config.country.op[i].get_way, grid.gameObject, itemTemplate);
        }

        // Asks the grid to lay the new children out on its next update, and not at once.
        grid.repositionNow = true;
     }

    public static void OnOpenUI()
    {
        // 点击国家图标后开启的界面
        WindowControl.ShowWindowWithCheckCoExist(ID.WND_COUNTRY_OFFICIAL_DIRECT, true, true, true);
    }
    void OnClose()
    {
        gameObject.SetActive(false);
    }
}
