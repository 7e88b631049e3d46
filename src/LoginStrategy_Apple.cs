/*
 * Logs in through the Apple channel by reusing every step of the FeiLiu strategy, changing only
 * the extra parameter to "type=app".
 */
using UnityEngine;
using static Proto;
using System;

/// <summary>
/// 苹果渠道登陆
/// </summary>
class LoginStrategy_Apple : LoginStrategy_FeiLiu
{
    public LoginStrategy_Apple(string serverAddr, UInt16 serverPort,
        string account, string pwd) : base(serverAddr, serverPort, account, pwd)
    {
	}
    
    protected override string ExtParams
    {
        get { return "type=app"; }
    }
}
