/*
 * Static bridge between the game, an external platform object and an optional statistics reporter.
 * OnInit creates the platform object; if one exists, its Setup runs and the stored callback fires
 * later from OnSetupDone, otherwise the callback runs at once with true. Login, logout, exit and
 * payment calls go to the platform when present, and handlers such as OnLoginSuccess and
 * OnPayCanceled react to results. Device helpers query Android system services through the Java
 * bridge, and the Statistics methods forward events while StatisticsPlatform is set.
 */
using UnityEngine;
using System;

static class GamePL
{
	public delegate void SetupCallback(bool success);
	
	static GamePlatform platform = null;
	static GameStatisticsPlatform StatisticsPlatform;
	/// <summary>
	/// Holds a single callback, because OnInit assigns it instead of adding, which replaces any
	/// earlier one.
	/// </summary>
	static event SetupCallback setup_callback;
	/// <summary>
	/// Order id and amount from the last OnStartOrder, passed on when a payment is cancelled.
	/// </summary>
	static long	SCurrentPayOrderId;
	static int	SCurrentPayAmount;

	static GamePL()
	{
		// The open-game report goes out as the game world is first entered (the close-game one as it is left).
		GameManager.GameLevelLoaded += first => { if (first) StatisticsGettingGameWorld(MainPlayer.Instance.Name, MainPlayer.Instance.Level, Global.server_id, Global.server_name); };
	}
	/// <summary>
	/// Returns true only when a platform exists and setup goes on asynchronously. When it returns
	/// false, the callback has already run with true.
	/// </summary>
	public static bool OnInit(SetupCallback callback)
	{
		OnSetupPlatfrom();
		if( platform != null )
		{
			setup_callback = callback;
			platform.Setup();
			return true;
		}
		else
		{
			callback(true);
		}
		return false;
	}
	
	static void OnSetupPlatfrom()
	{
        platform = MZWUnity.CreateGameMZWObject();
	}
	
	public static bool OnSetupLogin()
	{
		if( platform != null )
		{
			platform.ShowLoginWindow();
			return true;
		}
		return false;
	}
	
	public static bool OnLogOut()
	{
		if( platform != null )
		{
			platform.LogOut();
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Passes back the platform's answer, or false when there is no platform.
	/// </summary>
	public static bool OnExitPage()
	{
		if( platform != null )
		{
			return platform.ExitPage();
		}
		return false;
	}
	
	public static void OnExit()
	{		
		if( platform != null )
		{
			platform.Exit();
		}

		// Runs even without a platform, and still sends the close-game report while in game.
		StatisticsEnd ();
	}
	
	public static void OnLoginVerify(IntPtr dbPlayerListPtr)
	{
	}
	
	public static void OnPlayerLogin()
	{		
		if( platform != null )
		{
			platform.PlayerLogin();
		}
		// Sends the open-game report as well, so together with the GameLevelLoaded handler the
		// report can go out from both places.
		StatisticsGettingGameWorld (MainPlayer.Instance.Name, MainPlayer.Instance.Level, Global.server_id, Global.server_name);
	}
	
	public static void RequestOrderId(int amount, string productid)
    {
        // Only the amount is sent to the server; productid is not included.
        using (MsgPacket.RequestOrder pkt = new MsgPacket.RequestOrder()) {
		  pkt.SetAmount(amount);
          pkt.Send();
        }
	}
	public static void OnOrderResult(long order_id, int amount, string product_id, string transaction_id)
	{
	}
	public static void OnStartOrder(long order_id, int amount, string[] tokens = null)
	{
		// Recorded before the platform call so OnPayCanceled can refer to this order.
		SCurrentPayOrderId=order_id;
		SCurrentPayAmount=amount;
		if( platform != null )
		{
			if( tokens != null )
			{
                // The third argument uses integer division: amount 250 gives 250/100 = 2, times
                // MiscPayConfig.config.RMB_amount, and amounts under 100 give 0.
                platform.PayAsyn(order_id.ToString(), amount, amount / 100 * MiscPayConfig.config.RMB_amount, Global.server_id.ToString(), tokens);
			}
			else
			{
                platform.PayAsyn(order_id.ToString(), amount, amount / 100 * MiscPayConfig.config.RMB_amount, Global.server_id.ToString());
			}
		}
	}
	
	private static void CancelPayOrder(long orderid, int amount)
	{
	}
	
	public static LoginStrategy OnCreateLoginStrategy(string IP, ushort port, string account, string pwd)
	{
		if( platform != null )
		{
			// Returns null when there is no platform, so callers must handle a missing strategy.
			return platform.CreateLoginStrategy(IP, port, account, pwd);
		}
		return null;
	}
	
	public static void OnSetupDone(bool success)
	{
		// Fires the callback stored by OnInit; when OnInit found no platform, none is stored and
		// nothing runs.
		if( setup_callback != null )
		{
			setup_callback(success);
		}
	}
	
	public static void OnCancelLogin()
	{
		GameManager.Instance.ReturnToLogin ();
	}
	
	public static void OnLoginSuccess()
	{
        // Triggers the server button on the login UI before recording the login statistic.
        GameLoginUI.instance_.SeverPress ();
		StatisticsLoginSuccess ();
	}
	
	public static void OnLogoutSuccess()
	{
		GameManager.Instance.ReturnToLogin();
	}
	
	public static void OnPayCanceled()
	{
		CancelPayOrder(SCurrentPayOrderId, SCurrentPayAmount);
	}
	
	public static void OnPaySuccess()
	{
		GameMessgeUI.ShowPrompt ( ErrorCodes.GetText (ErrorCodes.RECHARGE_ORDER_SUECCESED), false, 0, 40, 1.5f );
	}
	
	public static void OnSetAccountSuccess()
	{
	}
	
	public static string GetAppKey()
	{
		if( platform != null )
		{
			return platform.GetAppKey();
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Returns the current Unity activity, or null if any Java bridge call throws.
	/// </summary>
	public static AndroidJavaObject GetJavaObject()
    {
        try
        {
            AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            return context;
        }
        catch (Exception)
        {
            return null;
        }
    }
	
	public static string GetIMEI()
	{
		AndroidJavaObject context = GetJavaObject();
		AndroidJavaObject tele = context.Call<AndroidJavaObject>("getSystemService", new object[]{ "phone" });
		return tele.Call<string>("getDeviceId");
	}

    public static string GetIMSI()
    {
        try
        {
            AndroidJavaObject context = GetJavaObject();
            AndroidJavaObject tele = context.Call<AndroidJavaObject>("getSystemService", new object[] { "phone" });
            return tele.Call<string>("getSubscriberId");
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Sorts the subscriber ID by fixed prefixes into a carrier label. Any other prefix, a null ID
    /// or an exception gives the unknown label.
    /// </summary>
    public static string GetCarriar()
    {
        try
        {
            AndroidJavaObject context = GetJavaObject();
            AndroidJavaObject tele = context.Call<AndroidJavaObject>("getSystemService", new object[] { "phone" });
            String imsi = tele.Call<String>("getSubscriberId");
            if (imsi.StartsWith("46000") || imsi.StartsWith("46002") || imsi.StartsWith("46007"))
            {
                return "中国移动";
            }
            else if (imsi.StartsWith("46001") || imsi.StartsWith("46006"))
            {
                return "中国联通";
            }
            else if (imsi.StartsWith("46003") || imsi.StartsWith("46005"))
            {
                return "中国电信";
            }
            else if (imsi.StartsWith("46020"))
            {
                return "中国铁通";
            }
            else
            {
                return "未知";
            }
        }
        catch (Exception)
        {
            return "未知";
        }
    }

    /// <summary>
    /// The type name is upper-cased before comparing. MOBILE is split into 3G or 2G by
    /// IsFastMobileNetwork, and any other type, no active network, no connection or an exception
    /// gives UNKOWN.
    /// </summary>
    public static string GetNetwork()
    {
        try
        {
            AndroidJavaObject context = GetJavaObject();
            AndroidJavaObject manager = context.Call<AndroidJavaObject>("getSystemService", new object[] { "connectivity" });
            AndroidJavaObject infomation = manager.Call<AndroidJavaObject>("getActiveNetworkInfo");
            if (infomation != null)
            {
                bool connect = infomation.Call<bool>("isConnected");
                if (connect == true)
                {
                    string type = infomation.Call<string>("getTypeName");
                    type = type.ToUpper();
                    if (type.Equals("WIFI"))
                    {
                        return "WIFI";
                    }
                    else if (type.Equals("MOBILE"))
                    {
                        if (IsFastMobileNetwork() == true)
                        {
                            return "3G";
                        }
                        else
                        {
                            return "2G";
                        }
                    }
                    else
                    {
                        return "UNKOWN";
                    }
                }
                else
                {
                    return "UNKOWN";
                }
            }
            else
            {
                return "UNKOWN";
            }
        }
        catch (Exception)
        {
            return "UNKOWN";
        }
    }

    /// <summary>
    /// Unlisted codes, such as 0 and 11, count as slow. Exceptions are not caught here;
    /// GetNetwork's try block catches them.
    /// </summary>
    public static bool IsFastMobileNetwork()
    {
        AndroidJavaObject context = GetJavaObject();
        AndroidJavaObject tele = context.Call<AndroidJavaObject>("getSystemService", new object[] { "phone" });
        int m = tele.Call<int>("getNetworkType");
        switch (m)
        {
            case (1):
                {
                    //1 NETWORK_TYPE_GPRS
                    return false;
                }

            case (2):
                {
                    //2 NETWORK_TYPE_EDGE
                    return false;
                }

            case (3):
                {
                    //3 NETWORK_TYPE_UMTS
                    return true;
                }

            case (4):
                {
                    //4 NETWORK_TYPE_CDMA
                    return false;
                }

            case (5):
                {
                    //5 NETWORK_TYPE_EVDO_0
                    return true;
                }

            case (6):
                {
                    //6 NETWORK_TYPE_EVDO_A
                    return true;
                }

            case (7):
                {
                    //7 NETWORK_TYPE_1xRTT
                    return false;
                }

            case (8):
                {
                    //8 NETWORK_TYPE_HSDPA
                    return true;
                }

            case (9):
                {
                    //9 NETWORK_TYPE_HSUPA
                    return true;
                }

            case (10):
                {
                    //10 NETWORK_TYPE_HSPA
                    return true;
                }

            case (12):
                {
                    //12 NETWORK_TYPE_EVDO_B
                    return true;
                }

            case (13):
                {
                    //13 NETWORK_TYPE_LTE
                    return true;
                }

            case (14):
                {
                    //14 NETWORK_TYPE_EHRPD
                    return true;
                }

            case (15):
                {
                    //15 NETWORK_TYPE_HSPAP
                    return true;
                }

            default:
                {
                    return false;
                }
        }
    }
	
	/// <summary>
	/// Only calls StatisticsStart, which does nothing while StatisticsPlatform is null.
	/// </summary>
	public static void SetStatisticsPlatform()
	{
		StatisticsStart ();
	}
	
	public static void StatisticsStart()
	{
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnStart();
		}
	}
	
	public static void StatisticsEnd()
	{
		// The close-game report needs an existing player and GameManager.isInGame; the statistics
		// call does not depend on that check.
		if( MainPlayer.Instance != null && GameManager.isInGame )
		{
			MainPlayer.Instance.OperateCloseGame();
		}
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnEnd();
		}
	}
	
	public static void StatisticsClickLogin()
	{
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnClickLogin();
		}
	}
	
	public static void StatisticsLoginSuccess()
	{
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnLoginSuccess();
		}
	}
	
	public static void StatisticsSelectServer(string serverName)
	{
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnSelectServer(serverName);
		}
	}
	
	public static void StatisticsCreateRoleUI()
	{
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnCreateRoleUI();
		}
	}
	
	public static void StatisticsCreateAndStartGame(string roleName, int occupation)
	{
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnCreateAndStartGame(roleName, occupation);
		}
	}
	
	public static void StatisticsGettingGameWorld(string name, int level, int serverId, string serverName)
	{
		// The open-game report needs a player and GameManager.isInGame; the name, level and server
		// arguments go only to the statistics platform.
		if( MainPlayer.Instance != null && GameManager.isInGame )
		{
			MainPlayer.Instance.OperateOpenGame();
		}
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnGettingGameWorld(name, level, serverId, serverName);
		}
	}
	
	public static void StatisticsLevelUp(string name, int level)
	{
		if( StatisticsPlatform != null )
		{
			StatisticsPlatform.OnLevelUp(name, level);
		}
	}
}
