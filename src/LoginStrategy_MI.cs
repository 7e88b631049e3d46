/*
 * Logs in through the MI channel with the platform "uid" as account, an empty password, and a
 * token of uid and session; no nickname is set.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 小米渠道登陆
/// </summary>
class LoginStrategy_MI : LoginStrategy
{
    public LoginStrategy_MI(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Assigned after the base constructor runs, overriding the account argument with the
        // platform uid.
        Account = GamePlatform.Instance.GetParamString("uid");
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=mi"; }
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
        string uid = GamePlatform.Instance.GetParamString("uid");
        string session = GamePlatform.Instance.GetParamString("session");

        // uid first, session second.
        pck.SetToken(new string[] { uid, session });
    }
}
