/*
 * Static wrappers that fetch Unity's current Android activity and call a named Java method on it.
 * Each wrapper looks the activity up again, and all are invoked through MZWUnity.
 */
using UnityEngine;

class MzwSdk
{
    public MzwSdk()
    {
    }

    private static AndroidJavaObject GetJo()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        return jo;
    }

    // 初始化sdk
    public static void InitSDK()
    {
        GetJo().Call("initSDK");
    }

    // 登录
    public static void Login()
    {
        GetJo().Call("login");
    }

    // 退出
    public static void Exit()
    {
        GetJo().Call("exit");
    }

    // 支付
    public static void AsynPay(string userName, string productDesc, string productId, string productName, int productMoney, string ExtInfo, int rate)
    {
        // Arguments are passed positionally, so their order must match the Java method's parameter
        // list.
        GetJo().Call("asynPay", userName, productDesc, productId, productName, productMoney, ExtInfo, rate);
    }
}
