/*
 * Logs in through the 91 iPhone channel. The platform "uin" is the account and the password is
 * empty. The token is uin and session, and the platform nickname is added.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 91iphone渠道登陆
/// </summary>
class LoginStrategy_91 : LoginStrategy
{
    public LoginStrategy_91(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        Account = GamePlatform.Instance.GetParamString("uin");
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=i91"; }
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
        string uin = GamePlatform.Instance.GetParamString("uin");
        string session = GamePlatform.Instance.GetParamString("Session");

        // The token order is uin then session. The session is read with the key "Session", with a
        // capital S, unlike the Android variant.
        pck.SetToken(new string[] { uin, session });
        pck.SetNickName(GamePlatform.Instance.GetParamString("nickname"));
    }
}
