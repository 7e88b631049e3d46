/*
 * Shows a change of fight value. setDisplay stores the old and new values and shows the old one;
 * Update then rolls the number toward the new value over 500 ms of GameTimer.mtime, floats a
 * signed difference label upward while fading it, and hides the whole object once 2500 ms have
 * passed since setDisplay.
 */
using UnityEngine;

public class FightValueChange : MonoBehaviour
{
    // 数值滚动时长(毫秒)
    private const int CHANGE_TIME = 500;
    // 滚动结束后停留时长(毫秒)
    private const int STAY_TIME = 2000;

    public UILabel Info;
    public UILabel ChangeInfo;

    private int StartTime;
    private int OldFightValue;
    private int NewFightValue;

    public void setDisplay(int oldValue, int newValue)
    {
        OldFightValue = oldValue;
        NewFightValue = newValue;
        gameObject.SetActive(true);
        ChangeInfo.gameObject.SetActive(false);
        ChangeInfo.color = Color.white;
        Info.color = Color.white;
        ShowFightValue(oldValue);
        // StartTime is the millisecond mark both the roll and the stay time count from.
        StartTime = GameTimer.mtime;
    }

    private void ShowFightValue(int value)
    {
        string text = ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + DamageInfo.getNumberString(value, DamageInfo.NumberType.NumberType_Yellow);
        Info.text = string.Format(text);
    }

    void Update()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        int elapsed = GameTimer.mtime - StartTime;
        GameObject changeObj = ChangeInfo.gameObject;
        // Linear roll with integer maths: old 1000, new 1200 and 250 ms elapsed give 1000 + 200 *
        // 250 / 500 = 1100.
        if (elapsed < CHANGE_TIME)
        {
            // 数值逐渐滚动到新值
            ShowFightValue(OldFightValue + (NewFightValue - OldFightValue) * elapsed / CHANGE_TIME);
        }
        else if (!changeObj.activeInHierarchy)
        {
            // ChangeInfo's active state marks that this step has run; setDisplay deactivates it,
            // so each display starts the float once. A zero change takes the else branch.
            ShowFightValue(NewFightValue);

            int diff = NewFightValue - OldFightValue;
            if (diff > 0)
            {
                ChangeInfo.text = string.Format("Y+" + DamageInfo.getNumberString(diff, DamageInfo.NumberType.NumberType_Yellow));
            }
            else
            {
                ChangeInfo.text = string.Format("Y-" + DamageInfo.getNumberString(-diff, DamageInfo.NumberType.NumberType_Yellow));
            }

            // 变化值从战力文本上方飘起并淡出
            Vector3 pos = changeObj.transform.localPosition;
            // The label starts 40 above the fight value text and tweens a further 40 up.
            pos.y = Info.transform.localPosition.y + 40f;
            changeObj.transform.localPosition = pos;
            changeObj.SetActive(true);
            pos.y += 40f;
            TweenPosition.Begin(changeObj, 1f, pos);
            TweenAlpha.Begin(changeObj, 1.5f, 0f);
        }
        else if (elapsed >= CHANGE_TIME + STAY_TIME)
        {
            // Reached only after the float label is active and 2500 ms have passed since
            // setDisplay.
            gameObject.SetActive(false);
        }
    }
}
