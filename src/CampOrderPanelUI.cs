/*
 * A pick-one list of the non-king offices. Awake fills the checkbox labels and maps each option
 * index to an office type. OnOK finds the first checked box and passes the mapped office type to
 * the callback registered through RegOrderCallBack, then closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using static Proto;
using System;

public class CampOrderPanelUI : MonoBehaviour {
    /// <summary>
    /// Expected to line up one for one with lblCheckBoxes, so option i's box matches label i.
    /// </summary>
    public UICheckbox[] CheckBoxes;
    public UILabel[] lblCheckBoxes;

    private System.Action<int> OnOKCallBack;
    const int MaxOrderOfficial = 8;

    // 选项序号 ~ 官职类型
    Dictionary<int, int> index2offId = new Dictionary<int, int>();

    private void Awake()
    {
        int index = 0;
        // 遍历所有非君主职位填充选项
        CountryData.ForeachPowPosition(
                    (conf) =>
                    {
                        // The king's office is skipped, so option indices count only the other
                        // offices, in ForeachPowPosition order. lblCheckBoxes needs at least that
                        // many entries.
                        if (!conf.is_king)
                        {
                            lblCheckBoxes[index].text = conf.name;
                            index2offId.Add(index, conf.type);
                            index++;
                        }
                    }
                );
    }

    public void RegOrderCallBack(System.Action<int> act)
    {
        OnOKCallBack = act;
    }

    public void OnOpen()
    {
        gameObject.SetActive(true);
    }

    public void OnClose()
    {
        gameObject.SetActive(false);
    }

    void OnOK()
    {
        if (CheckBoxes == null)
            return;
        int idx = 0;

        // Stops at the first checked box. For example, if box 2 is checked, idx is 2. If no box is
        // checked, idx ends at CheckBoxes.Length.
        for (; idx < CheckBoxes.Length; idx++)
        {
            if (CheckBoxes[idx].isChecked)
                break;
        }

        int offID;
        // The callback runs only when a callback is registered and idx has a mapped office. The
        // panel closes either way.
        if (null != OnOKCallBack && index2offId.TryGetValue(idx, out offID))
        {
            OnOKCallBack(offID);
        }

        OnClose();
    }
}
