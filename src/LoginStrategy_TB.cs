/*
 * Logs in through the TB channel. The platform "userid" is the account and the password is empty.
 * The token is the single "session" value, with "nickname" as the nickname.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// TB渠道登陆
/// </summary>
class LoginStrategy_TB : LoginStrategy
{
    public LoginStrategy_TB(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Runs after the base constructor, replacing the account argument with the platform user
        // id.
        Account = GamePlatform.Instance.GetParamString("userid");
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=tb"; }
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
        string session = GamePlatform.Instance.GetParamString("session");

        pck.SetToken(new string[] { session });
        pck.SetNickName(GamePlatform.Instance.GetParamString("nickname"));
    }
}
