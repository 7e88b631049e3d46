/*
 * Platform implementation that forwards setup, login, exit and payment to the MzwSdk wrappers and
 * reports outcomes to GamePL. CreateGameMZWObject builds a GameObject that persists across scene
 * loads and attaches this component, whose inherited Awake makes it GamePlatform.Instance. The
 * public methods that take one string result forward init, login, cancel and pay outcomes to
 * GamePL; only a successful login stores data, saving the result as the "token" parameter.
 */
using UnityEngine;

class MZWUnity :  GamePlatform 
{
    // 秘钥
    private const string AppKey = "YOUR_APP_KEY";

    public static GamePlatform CreateGameMZWObject()
    {
        GameObject go = new GameObject("MsgMZWObj");
        UnityEngine.Object.DontDestroyOnLoad(go);
        return go.AddComponent<MZWUnity>();
    }

    public override string GetAppKey()
    {
        return AppKey;
    }

    public override void Setup()
    {
        MzwSdk.InitSDK();
    }

    public override void ShowLoginWindow()
    {
        MzwSdk.Login();
    }

    public override void LogOut()
    {
        // The base call clears the stored parameters before GamePL is told the login was
        // cancelled.
        base.LogOut();
        GamePL.OnCancelLogin();
    }

    public override void Exit()
    {
        MzwSdk.Exit();
    }

    public override LoginStrategy CreateLoginStrategy(string IP, ushort port, string account, string pwd)
    {
        return new LoginStrategy_MZW(IP, port, account, pwd);
    }

    public override void PayAsyn(string order_id, int amount, int yuanbao, string server_id)
    {
        // Integer division drops the remainder, e.g. an amount of 650 is sent as 6; the
        // description is the yuanbao count followed by the gold-name text.
        MzwSdk.AsynPay(MainPlayer.Instance.Name, yuanbao + ErrorCodes.GetText(ErrorCodes.GOLD_NAME),
                       "1",
                       ErrorCodes.GetText(ErrorCodes.GOLD_NAME),
                       amount / 100,
                       order_id,
                       0);
    }

    #region 接收平台返回的回调

    public void OnInitSuccess(string result)
    {
        GamePL.OnSetupDone(true);
    }

    public void OnInitFailed(string result)
    {
        GamePL.OnSetupDone(false);
    }

    public void OnLoginSuccess(string result)
    {
        // Stored with Add, so a second success without LogOut makes "token" read back as two
        // comma-joined values.
        AddParamString("token", result);
        GamePL.OnLoginSuccess();
    }

    public void OnCancelLogin(string result)
    {
        GamePL.OnCancelLogin();
    }

    public void OnPaySuccess(string result)
    {
        GamePL.OnPaySuccess();
    }

    public void OnPayFailed(string result)
    {
        GamePL.OnPayCanceled();
    }

    #endregion
}
