/*
 * Logs in through the UC channel with the fixed account "uc" and no password. The token is taken
 * from UCGameSdk.getSid() rather than from GamePlatform parameters.
 */
using UnityEngine;
using static Proto;
using System;


/// <summary>
/// UC渠道登陆
/// </summary>

class LoginStrategy_UC : LoginStrategy
{
    public LoginStrategy_UC(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        // Set after the base constructor runs, so the account and pwd arguments are discarded.
        Account = "uc";
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=uc"; }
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
        string sid = UCGameSdk.getSid();

        pck.SetToken(new string[] { sid });
    }
}
