/*
 * Logs in through the vivo channel: the platform "uid" becomes the account, no password is sent,
 * and the token is the single platform "authtoken" value.
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// VIVO渠道登陆
/// </summary>
class LoginStrategy_BBG : LoginStrategy {
    public LoginStrategy_BBG(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd) {
            // Runs after the base constructor, so the uid overrides the account argument and the
            // password argument is discarded.
            Account = GamePlatform.Instance.GetParamString("uid");
			Password = string.Empty;
		}

    protected override string ExtParams {
        get { return "type=vivo"; }
	}

    protected override string BuildAccount(string account) {
        return account;
	}

    protected override string BuildPassword(string password, string randomKey) {
        return string.Empty;
	}

    protected override void BuildToken(MsgPacket.LoginToServer pck) {
        pck.SetToken(new string[] {
            GamePlatform.Instance.GetParamString("authtoken")
        });
    }
}
