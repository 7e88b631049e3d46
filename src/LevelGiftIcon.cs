/*
 * Level-gift icon whose count badge and highlight mark follow how many level gifts the player can
 * receive, refreshed on each enable and whenever the level-gift award event fires; clicking opens
 * SignOrLevelGiftUI.
 */
using UnityEngine;

public class LevelGiftIcon : MonoBehaviour,IUIEntry
{
    public GameObject countContainer;
    public UILabel countLabel;

    public GameObject nimbusMark;

    public UIGrid iconGrid;

	void Awake ()
    {
        MainPlayer.OnEventLevelGiftAward += OnEventLevelGiftAward;
	}
    void OnDestroy()
    {
        MainPlayer.OnEventLevelGiftAward -= OnEventLevelGiftAward;
    }

    public int GetDefineID()
    {
        return 0;
    }

    static public void Initialize()
    {
    }

    void OnEventLevelGiftAward()
    {
        UpdateCount();
    }

    void OnEnable()
    {
        UpdateCount();
    }
    void UpdateCount()
    {
        int count = MainPlayer.Instance.GetLevelGiftCanRcvCount();
        if (count > 0)
        {
            Show(count);
        }
        else
        {
            Hide();
        }
    }

    public void OnClick()
    {
        SignOrLevelGiftUI.ShowUI();
    }

	/// <summary>
	/// Show and Hide only switch the badge and mark; the icon object itself stays active either
	/// way, so a count of 0 leaves a plain icon.
	/// </summary>
	public void Show(int count)
    {
        countLabel.text = count.ToString();
        countContainer.SetActive(true);
        
        ShowNimbus();
	}

    public void Hide()
    {
        countContainer.SetActive(false);
        HideNimbus();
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
