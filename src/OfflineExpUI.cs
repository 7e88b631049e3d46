/*
 * Hosts the offline-experience claim items and reacts to MainPlayer's exchange and data events.
 * Either event marks the item at clickBtnIndex as claimed and disables every other item's button.
 * Only after that does it reset clickBtnIndex to -1, which allows clicks again.
 */
using UnityEngine;
using System.Collections.Generic;

public class OfflineExpUI : MonoBehaviour
{

    public List<OfflineExpItem> items = new List<OfflineExpItem>();
    public UILabel curOfflineTimeLabel;
    /// <summary>
    /// -1 means no claim is pending; OfflineExpItem sets it just before requesting.
    /// </summary>
    public static int clickBtnIndex = -1;

    void Awake()
    {
        MainPlayer.OfflineExpExchangedEvent += OnOfflineExpChange;
        MainPlayer.OfflineExpDataEvent += OnOfflineData;
    }

    // Use this for initialization
    void Start()
    {
        int hours = (int)MainPlayer.Instance.offline_data.AvailHours;
        curOfflineTimeLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.OFFLINE_CURRENT_TIME), hours);
    }

    void OnDestroy()
    {
        MainPlayer.OfflineExpExchangedEvent -= OnOfflineExpChange;
        MainPlayer.OfflineExpDataEvent -= OnOfflineData;
    }

    void Close()
    {
        gameObject.SetActive(false);
    }

    void UpdateItem()
    {
        int count = items.Count;
        for (int i = 0; i < count; i++)
        {
            OfflineExpItem item = items[i];
            // When no claim was pending, no index matches and every item's button is disabled.
            if (i == clickBtnIndex)
            {
                item.isAlreadyGetExp = true;
            }
            else
            {
                item.SetButtonEnabled(false);
            }
        }
    }

    void OnOfflineExpChange(bool isflag)
    {
        UpdateItem();
        // The reset must come after UpdateItem, which reads this index.
        clickBtnIndex = -1;
    }

    void OnOfflineData(bool isflag)
    {
        UpdateItem();
        clickBtnIndex = -1;
    }

    public static void ShowUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.OFF_LINE_EXP, false, true, true);
    }
}
