/*
 * Logs in through the AZ channel with the fixed account "az", no password, and a single-element
 * token holding the platform "sid" parameter.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 安智渠道登陆
/// </summary>
class LoginStrategy_AZ : LoginStrategy
{
    public LoginStrategy_AZ(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        Account = "az";
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=az"; }
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }

    protected override string BuildPassword(string password, string randomKey)
    {
        // Both arguments are ignored: the random key is not used and no password hash is built.
        return string.Empty;
    }

    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        pck.SetToken(new string[] {
            GamePlatform.Instance.GetParamString("sid")
        });
    }
}
