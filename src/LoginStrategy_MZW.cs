/*
 * Logs in through the MZW channel with the fixed account "mzw", no password, and a single token
 * entry from the platform "token" parameter.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// MZW渠道登陆
/// </summary>
class LoginStrategy_MZW : LoginStrategy
{
    public LoginStrategy_MZW(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Runs after the base constructor, so the arguments passed for account and pwd are
        // replaced.
        Account = "mzw";
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=mzw"; }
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
            GamePlatform.Instance.GetParamString("token")
        });
    }
}
