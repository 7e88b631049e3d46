/*
 * Logs in through the PP channel. The platform "userid" is the account and the password is empty.
 * The token holds only "sign", and "username" is the nickname.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// PP渠道登陆
/// </summary>
class LoginStrategy_PP : LoginStrategy
{
    public LoginStrategy_PP(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Set after the base constructor runs, so the platform user id replaces the account
        // argument.
        Account = GamePlatform.Instance.GetParamString("userid");
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=pp"; }
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }

    protected override string BuildPassword(string password, string randomKey)
    {
        // The random key is unused.
        return string.Empty;
    }

    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        string sign = GamePlatform.Instance.GetParamString("sign");

        pck.SetToken(new string[] { sign });
        pck.SetNickName(GamePlatform.Instance.GetParamString("username"));
    }
}
