/*
 * Online-award icon tied to the maze countdown: it is visible when isShowOnlineAwardIcon holds and
 * the OnlineAwardIcon function is open. Each frame, Update reads the maze cooldown to show either
 * the time left or a ready text with the highlight mark. Maze gem events and the
 * AutoActivityAvailable property, hooked while enabled, re-run the visibility check, as does the
 * static FuncOpen callback through instance_. Clicking opens the maze only when the cooldown has
 * run out.
 */
using UnityEngine;

public class OnlineAwardIcon : MonoBehaviour,IUIEntry {
    public GameObject nimbusMark;

    public UIGrid iconGrid;

    public GameObject cdgo;
    public UILabel cdlabel;

    static OnlineAwardIcon instance_;

    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        instance_ = null;
    }

    public int GetDefineID()
    {
        return 0;
    }

    static public void Initialize()
    {
        FuncOpenDefine.RegBaseFuncOpenEvent(FuncOpen, FuncOpenDefine.OnlineAwardIcon);
    }

    static void FuncOpen(int id)
    {
        if(instance_)
            instance_.OnDetailUIAfterLoadLevel();
    }

    /// <summary>
    /// Shared visibility check used by the enable, FuncOpen and event paths.
    /// </summary>
    void OnDetailUIAfterLoadLevel()
    {
        if (MainPlayer.Instance.isShowOnlineAwardIcon)
        {
            Show();
        }
        else
            Hide();
    }

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable means the visibility check runs again every
	/// time the object is re-enabled.
	/// </summary>
	void OnEnable () 
    {
        ActivityData.OnMazeFindGemEvent += OnMazeFindGemMsg;
        ActivityData.OnMazeFindGemChangeEvent += OnMazeFindGemChangeMsg;

        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, BaseDefine.AutoActivityAvailable);

        OnDetailUIAfterLoadLevel();
	}

    void OnDisable()
    {
        ActivityData.OnMazeFindGemEvent -= OnMazeFindGemMsg;
        ActivityData.OnMazeFindGemChangeEvent -= OnMazeFindGemChangeMsg;
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, BaseDefine.AutoActivityAvailable);
    }

	void Update ()
    {
        CDObject remain = MainPlayer.Instance.CDGetMaze();
        if(remain != null)
        {
            // remain is in milliseconds and integer division floors it, e.g. 59999 gives 59
            // seconds while 999 gives 0, which already counts as ready.
            int remain_time = remain.remain / 1000;
            if(remain_time <= 0)
            {
                cdlabel.text = ErrorCodes.GetText(ErrorCodes.OFFLINE_ABLE_AWARD);
                ShowNimbus();
                cdgo.SetActive(false);
            }
            else
            {
                cdlabel.text = XYTime.GetCountDownMinuteStr((uint)remain_time);
                HideNimbus();
                cdgo.SetActive(true);
            }
        }
        else
        {
            Debug.Log("MainPlayer.Instance.CDGetMaze() = null");
        }
	}

    public void OnClick()
    {
        // Uses the same rounding as Update, so the click opens the maze exactly when the label
        // shows the ready text.
        int remain_time = MainPlayer.Instance.CDGetMaze().remain / 1000;
        if (remain_time <= 0)
        {
            MazeUI.OpenMazeUI();
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ONLINE_AWARD_IS_CD_ING));
        }
    }

    void OnMazeFindGemMsg(int oldPos, int step)
    {
        if (MainPlayer.Instance.isShowOnlineAwardIcon)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }
    void OnMazeFindGemChangeMsg(bool msg)
    {
        if (MainPlayer.Instance.isShowOnlineAwardIcon)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        switch (type)
        {
            case BaseDefine.AutoActivityAvailable:
                if (MainPlayer.Instance.isShowOnlineAwardIcon)
                    Show();
                else
                    Hide();
                break;
        }
    }

    /// <summary>
    /// Show clears the mark; while the icon is active, Update lights it again on the next frame if
    /// the cooldown has already run out.
    /// </summary>
    public void Show()
    {
        gameObject.SetActive(FuncOpenDefine.IsOpen(FuncOpenDefine.OnlineAwardIcon));
        HideNimbus();

        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        HideNimbus();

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
