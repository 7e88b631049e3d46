/*
 * Logs in through the LX channel with the fixed account "lx", an empty password and a token
 * holding just the platform "token" parameter.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 乐线渠道登陆
/// </summary>
class LoginStrategy_LX : LoginStrategy
{
    public LoginStrategy_LX(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        Account = "lx";
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=lx"; }
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }

    protected override string BuildPassword(string password, string randomKey)
    {
        // Ignores both the password and the random key, so no hash is produced for this channel.
        return string.Empty;
    }

    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        pck.SetToken(new string[] {
            GamePlatform.Instance.GetParamString("token")
        });
    }
}
