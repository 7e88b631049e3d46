/*
 * Represents one offline-experience claim option, selected by index into the consume config. On
 * enable it shows the multiplied experience and the cost. A click checks that no other claim is
 * pending and that gold suffices, and asks for confirmation when the cost is above zero. It then
 * records its index in OfflineExpUI.clickBtnIndex before sending the exchange request, and
 * OfflineExpUI uses that index to mark the result.
 */
using UnityEngine;

public class OfflineExpItem : MonoBehaviour {

    public int index;
    public UILabel rateLabel;
    public UILabel expLabel;
    public GameObject alreadySeal;
    public OfflineAwardButton awardButton;
    private int _needGold;

    void OnEnable()
    {
        UpdateInfo();
    }

    void UpdateInfo()
    {
        // Levels map to list entries counted from 0, so level 1 reads element 0.
        OfflineExpPerLevel offlineReward = Global.config.offlineExp_config.levelList[MainPlayer.Instance.Level - 1];//获取当前等级的离线杀怪经验
        if (null != offlineReward)
        {
            int hours = (int)MainPlayer.Instance.offline_data.AvailHours;
            int exp = offlineReward.ExpPerHour * hours;

            // DoubleRate is in ten-thousandths: 20000 gives 2.0, so 500 exp per hour over 3 whole
            // hours shows 3000.
            float rate = (float)Global.config.offlineExp_config.consume[index].DoubleRate / 10000.0f;

            _needGold = (int)Global.config.offlineExp_config.consume[index].Consumes;

            rateLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.OFFLINE_RATE_EXP), rate);
            expLabel.text = (exp * rate).ToString();
            awardButton.SetGold(_needGold);
        }
    }

    void OnClickAward()
    {
        Debug.Log("OnClickAward()");

        // A claim is already waiting for the server's answer.
        if (OfflineExpUI.clickBtnIndex != -1)
        {
            return;
        }
        int needGold = (int)Global.config.offlineExp_config.consume[index].Consumes;
        if (!MainPlayer.Instance.AmountIsEnough(needGold))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.AMOUNT_IS_NOT_ENOUGH, false);
            return;
        }
        if (_needGold > 0)
        {
            CommonMsgBoxUI.CreateCommonMsgBox(OnCommonMsgBox, ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT), string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_OFFLINE_DOUBLE_EXP), _needGold),
                ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
        }
        else
        {
            ReqOfflineExp();
        }
    }

    void OnCommonMsgBox(CommonMsgBoxUI.CommonMsg om)
    {
        // First is the button created with the OK text.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            ReqOfflineExp();    
        }       
    }

    void ReqOfflineExp()
    {
        OfflineExpUI.clickBtnIndex = index;
        // Sends the raw config value, not the divided rate.
        int magnification = Global.config.offlineExp_config.consume[index].DoubleRate;
        MainPlayer.Instance.OnOfflineExpExchange(magnification);
    }

    public bool isAlreadyGetExp
    {
        set
        {
            alreadySeal.SetActive(value);
            awardButton.gameObject.SetActive(!value);
        }
    }

    public void SetButtonEnabled(bool bol)
    {
        DisAbleButtonWithBKChange component = awardButton.GetComponent<DisAbleButtonWithBKChange>();
        component.SetEnabled(bol, "btn2_unable");
    }
}
