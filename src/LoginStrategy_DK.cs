/*
 * Logs in through the DK channel. The platform "uid" is the account and the password is empty. The
 * token is uid plus session, and the platform "username" is the nickname.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 当乐多酷渠道登陆
/// </summary>
class LoginStrategy_DK : LoginStrategy
{
    public LoginStrategy_DK(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Replaces the account argument after the base constructor runs.
        Account = GamePlatform.Instance.GetParamString("uid");
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=dk"; }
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
        // Two entries in fixed order: uid, then session. The uid is read again here rather than
        // taken from Account.
        pck.SetToken(new string[] {
            GamePlatform.Instance.GetParamString("uid"),
            GamePlatform.Instance.GetParamString("session")
        });

        pck.SetNickName(GamePlatform.Instance.GetParamString("username"));
    }
}
