/*
 * Logs in through the DL channel, keyed by the platform "memberId". It is both the account and the
 * first token entry, followed by "token". The nickname comes from "nickname".
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 当乐渠道登陆
/// </summary>
class LoginStrategy_DL : LoginStrategy
{
    public LoginStrategy_DL(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Assigned after the base constructor runs, so the platform value wins over the account
        // argument and the password is emptied.
        Account = GamePlatform.Instance.GetParamString("memberId");
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=dl"; }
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
            GamePlatform.Instance.GetParamString("memberId"),
            GamePlatform.Instance.GetParamString("token")
        });

        pck.SetNickName(GamePlatform.Instance.GetParamString("nickname"));
    }
}
