/*
 * Logs in through the KY channel with the fixed account "ky", no password, and a one-element token
 * taken from the platform "tokenkey" parameter.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 酷游渠道登陆
/// </summary>
class LoginStrategy_KY : LoginStrategy
{
    public LoginStrategy_KY(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Set after the base constructor runs, so the account and pwd arguments are replaced
        // whatever the caller passed.
        Account = "ky";
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=ky"; }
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
        string tokenkey = GamePlatform.Instance.GetParamString("tokenkey");

        pck.SetToken(new string[] { tokenkey });
    }
}
