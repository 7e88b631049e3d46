/*
 * Logs in through the 360 channel: the account is fixed to "qh360", no password is sent, and the
 * only token is the platform's "authorization" parameter.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 360渠道登陆
/// </summary>
class LoginStrategy_360 : LoginStrategy
{
    public LoginStrategy_360(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Assigned after the base constructor runs, so the caller's account and pwd are replaced
        // by these values.
        Account = "qh360";
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=a360"; }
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
            GamePlatform.Instance.GetParamString("authorization")
        });
    }
}
