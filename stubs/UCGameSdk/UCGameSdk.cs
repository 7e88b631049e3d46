// Stand-in for the UC game platform SDK class. The sign-in service is not rebuilt: the session id of the
// signed-in user is a setting (the UC_SDK_SID environment variable, or UCGameSdk.Sid set by the host or a test).
public class UCGameSdk
{
	public static string Sid = System.Environment.GetEnvironmentVariable("UC_SDK_SID") ?? "";

	/// <summary>The session id of the signed-in user ("" when nobody signed in).</summary>
	public static string getSid() { return Sid; }
}
