/*
 * Logs in through the FeiLiu channel. It is also the base of the Apple strategy, which inherits
 * its account, empty password and token unchanged.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 飞流渠道登陆
/// </summary>
class LoginStrategy_FeiLiu : LoginStrategy
{
    public LoginStrategy_FeiLiu(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Set after the base constructor runs, replacing the account argument with the platform
        // uuid.
        Account = GamePlatform.Instance.GetParamString("uuid");
        Password = string.Empty;
	}

    protected override string ExtParams
    {
        get { return "type=fl"; }
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }

    protected override string BuildPassword(string password, string randomKey)
    {
        return string.Empty;
    }

    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        string uuid = GamePlatform.Instance.GetParamString("uuid");
        string sign = GamePlatform.Instance.GetParamString("sign");
        string timestamp = GamePlatform.Instance.GetParamString("timestamp");

        // The token is positional: sign first, then uuid, then timestamp, each read from the
        // platform parameters just above.
        pck.SetToken(new string[] { sign, uuid, timestamp});
        pck.SetNickName(GamePlatform.Instance.GetParamString("nickname"));
    }
}
