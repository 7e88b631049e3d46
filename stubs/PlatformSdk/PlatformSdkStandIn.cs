// Stand-in for the platform SDK's Android side: the Java activity that MzwSdk.cs and GamePL.cs reach through
// new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").
// Sign-in and payment services are not rebuilt. The activity answers the game the way the SDK does, through
// AndroidJavaClass.UnitySendMessage("MsgMZWObj", callback, argument) (MZWUnity's callback object):
//   initSDK()  -> OnInitSuccess("")
//   login()    -> OnLoginSuccess(token), token = "mzw-" + Account  (MZWUnity stores it as the login token)
//   exit()     -> Application.Quit()
//   asynPay(userName, productDesc, productId, productName, productMoney, extInfo (order id), rate)
//              -> OnPayFailed(order id), or OnPaySuccess(order id) when a test has set PayAccepted
//   getSystemService("phone" | "connectivity") -> telephony / connectivity objects with plain answers.
// Host: PlatformSdkStandIn.Install() once before the game starts (registers "com.unity3d.player.UnityPlayer").
// Settings: Account (env PLATFORM_SDK_ACCOUNT, default "player"); PayAccepted (tests only); the device values below.
using UnityEngine;

public class PlatformSdkStandIn
{
	/// <summary>The GameObject the SDK's callbacks go to (MZWUnity.CreateGameMZWObject).</summary>
	public const string CallbackObject = "MsgMZWObj";

	/// <summary>The signed-in account the login token is made from.</summary>
	public static string Account = System.Environment.GetEnvironmentVariable("PLATFORM_SDK_ACCOUNT") ?? "player";
	/// <summary>Whether asynPay reports the payment as made; false (unpaid) unless a test sets it.</summary>
	public static bool PayAccepted = false;
	/// <summary>Arguments of the last asynPay call (userName, productDesc, productId, productName, productMoney, extInfo, rate).</summary>
	public static object[] LastPayment;
	/// <summary>Telephony answers: device id, subscriber id (IMSI, "" = no SIM) and network type (0 = unknown).</summary>
	public static string DeviceId = "000000000000000";
	public static string SubscriberId = "";
	public static int NetworkType = 0;
	/// <summary>Connectivity answers: whether a network is up and its type name ("WIFI" or "MOBILE").</summary>
	public static bool Connected = true;
	public static string NetworkTypeName = "WIFI";

	public static string Token { get { return "mzw-" + Account; } }

	public static void Install()
	{
		AndroidJavaClass.Register("com.unity3d.player.UnityPlayer", new UnityPlayer());
	}

	/// <summary>The UnityPlayer class: its static currentActivity.</summary>
	public class UnityPlayer
	{
		public Activity currentActivity = new Activity();
	}

	/// <summary>The game's activity with the SDK's methods.</summary>
	public class Activity
	{
		public void initSDK() { AndroidJavaClass.UnitySendMessage(CallbackObject, "OnInitSuccess", ""); }

		public void login() { AndroidJavaClass.UnitySendMessage(CallbackObject, "OnLoginSuccess", Token); }

		public void exit() { Application.Quit(); }

		public void asynPay(string userName, string productDesc, string productId, string productName, int productMoney, string extInfo, int rate)
		{
			LastPayment = new object[] { userName, productDesc, productId, productName, productMoney, extInfo, rate };
			AndroidJavaClass.UnitySendMessage(CallbackObject, PayAccepted ? "OnPaySuccess" : "OnPayFailed", extInfo ?? "");
		}

		public object getSystemService(string name)
		{
			if (name == "phone") return new Telephony();
			if (name == "connectivity") return new Connectivity();
			return null;
		}
	}

	public class Telephony
	{
		public string getDeviceId() { return DeviceId; }
		public string getSubscriberId() { return SubscriberId; }
		public int getNetworkType() { return NetworkType; }
	}

	public class Connectivity
	{
		public NetworkInfo getActiveNetworkInfo() { return Connected ? new NetworkInfo() : null; }
	}

	public class NetworkInfo
	{
		public bool isConnected() { return Connected; }
		public string getTypeName() { return NetworkTypeName; }
	}
}
