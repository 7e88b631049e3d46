/*
 * Logs in through the OPPO channel with the fixed account "oppo", an empty password, and a token
 * of the platform "token" and "secret" values in that order.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 欧珀渠道登陆
/// </summary>
class LoginStrategy_OPPO : LoginStrategy
{
    public LoginStrategy_OPPO(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Assigned after the base constructor runs, so the caller's account and pwd are
        // overwritten.
        Account = "oppo";
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=op"; }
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
        pck.SetToken(new string[] {
            GamePlatform.Instance.GetParamString("token"),
            GamePlatform.Instance.GetParamString("secret")
        });
    }
}
