/*
 * Logs in through the iTools channel: the platform "userId" is the account, no password is sent,
 * and the token holds only "sessionId".
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// IToolsDK渠道登陆
/// </summary>
class LoginStrategy_Itools : LoginStrategy
{
    public LoginStrategy_Itools(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        Account = GamePlatform.Instance.GetParamString("userId");
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=it"; }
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
        string sessionId = GamePlatform.Instance.GetParamString("sessionId");

        // Unlike several other channels, the user id is not repeated in the token; the array has
        // one entry.
        pck.SetToken(new string[] { sessionId });
    }
}
