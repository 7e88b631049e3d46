/*
 * Logs in through the FeiLiu Android channel. The platform "uuid" is the account, the password is
 * empty, and a three-part token is sent along with the platform nickname.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 飞流渠道 安卓登陆
/// </summary>
class LoginStrategy_FL_A : LoginStrategy
{
    public LoginStrategy_FL_A(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
        Account = GamePlatform.Instance.GetParamString("uuid");
        Password = string.Empty;
    }

    protected override string ExtParams
    {
        get { return "type=afl"; }
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }

    protected override string BuildPassword(string password, string randomKey)
    {
        // The password and the random key are both ignored.
        return string.Empty;
    }

    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        // The order here is uuid, sign, timestamp. This differs from the sign, uuid, timestamp
        // order used by the other FeiLiu strategy.
        pck.SetToken(new string[] {
            GamePlatform.Instance.GetParamString("uuid"),
            GamePlatform.Instance.GetParamString("sign"),
            GamePlatform.Instance.GetParamString("timestamp")
        });

        pck.SetNickName(GamePlatform.Instance.GetParamString("nickname"));
    }
}
