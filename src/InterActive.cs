using UnityEngine;

/// <summary>
/// The social panel (window 5, GameUIDefine.INTER_ACTIVE).
/// </summary>
public static class InterActive
{
    public static GameObject OpenInterActive()
    {
        return WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.INTER_ACTIVE);
    }

    /// <summary>
    /// Opens the panel on its mail page: the page's tab is the checkbox named "Mail".
    /// </summary>
    public static void OpenMailTab()
    {
        GameObject go = OpenInterActive();
        if (go == null)
        {
            return;
        }
        foreach (UICheckbox tab in go.GetComponentsInChildren<UICheckbox>(true))
        {
            if (tab.name == "Mail")
            {
                tab.isChecked = true;
            }
        }
    }
}
