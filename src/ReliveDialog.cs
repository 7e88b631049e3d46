/*
 * Runs the death dialog that offers a paid revive in place and, for two-option deaths, a free
 * revive in town. openReliveDialog opens the window and then sets the mode and layout. Update
 * counts down from the map's ReliveCountDown and, when it expires, runs the town revive
 * automatically.
 */
using UnityEngine;

public class ReliveDialog : MonoBehaviour
{
    private static ReliveDialog instance_;
    public GameObject FirstButton;
    public GameObject SecondButton;

    public UILabel ReliveMoney;
    public UILabel TitleTime;
    public UILabel TilePrompt;
    public UILabel Context;

    private DeadType currentType;
    /// <summary>
    /// GameTimer.mtime value from when the dialog was shown, in milliseconds; 0 means no countdown
    /// is running.
    /// </summary>
    private int startDisplayTime;

    void Awake()
    {
        instance_ = this;
        startDisplayTime = 0;
    }
    void OnDestroy()
    {
        instance_ = null;
    }

    public static void openReliveDialog(DeadType type)
    {
        // The type and display are applied only if an instance exists once the window has been
        // shown.
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.RELIVE_DIALOG_TYPE);
		if (instance_ != null)
        {
            instance_.currentType = type;
            instance_.setDisplay();
        }
    }

    public void setDisplay()
    {
        startDisplayTime = GameTimer.mtime;
        ReliveMoney.text = string.Format("{0}", World.currentMap.ReliveCost);
        // Both modes use the same texts. One-option mode hides the second button and centres the
        // first at x = 0, while the other mode places the buttons at x = -125 and x = 125 on the
        // first button's y and z.
        if (currentType == DeadType.DeadType_OneOption)
        {
            TilePrompt.text = string.Format(
                ErrorCodes.GetText(ErrorCodes.DUNGEON_DEFAULT_EXIT_BY_SECOND)
                );
            Context.text = string.Format(
                ErrorCodes.GetText(ErrorCodes.DUNGEON_SPEND_AMOUNT_RELIVE),
                World.currentMap.ReliveCost);
            FirstButton.SetActive(true);
            SecondButton.SetActive(false);
            Vector3 v = FirstButton.transform.localPosition;
            v.x = 0;
            FirstButton.transform.localPosition = v;
        }
        else
        {
            TilePrompt.text = string.Format(
                ErrorCodes.GetText(ErrorCodes.DUNGEON_DEFAULT_EXIT_BY_SECOND)
                );
            Context.text = string.Format(
                ErrorCodes.GetText(ErrorCodes.DUNGEON_SPEND_AMOUNT_RELIVE),
                World.currentMap.ReliveCost);
            FirstButton.SetActive(true);
            SecondButton.SetActive(true);
            Vector3 v = FirstButton.transform.localPosition;
            v.x = -125;
            FirstButton.transform.localPosition = v;
            v.x = 125;
            SecondButton.transform.localPosition = v;
        }
    }

    public void OnHandleFirstButton()   // 原地复活
    {
        // Revives in place only if the player can pay the map's ReliveCost; otherwise only a
        // prompt is shown and the dialog stays open.
        if (MainPlayer.Instance.AmountIsEnough(World.currentMap.ReliveCost))
        {
            // 扣费 原地复活
            MainPlayer.Instance.ReliveSitu();
            gameObject.SetActive(false);
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.NOT_ENOUGH_AMOUNT);
        }
    }

    public void OnHandleSecondButton()  // 城镇复活
    {
        // 免费复活
        MainPlayer.Instance.ReliveOnTown();
        gameObject.SetActive(false);
    }

    void Update()
    {
        if (startDisplayTime != 0)
        {
            // Elapsed whole seconds come from integer division, for example a countdown of 10 with
            // 3500 ms elapsed gives 10 - 3 = 7.
            int timeRemain = World.currentMap.ReliveCountDown - (GameTimer.mtime - startDisplayTime) / 1000;
            if (timeRemain > 0)
                TitleTime.text = string.Format("{0}", World.currentMap.ReliveCountDown - (GameTimer.mtime - startDisplayTime) / 1000);
            else
            {
                // Cleared before the town revive so the timeout fires only once.
                startDisplayTime = 0;
                OnHandleSecondButton();
            }
        }
    }
}
