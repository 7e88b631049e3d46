/*
 * Defines the abstract login strategy and the call that builds and sends the login packet. Create
 * takes a strategy from GamePL and otherwise falls back to LoginStrategy_Normal.
 * SendLoginRequestToGameServer lets subclasses transform the account and password, add extra
 * parameters and a token, then appends the client version and device details before sending.
 */
using UnityEngine;
using static Proto;

/// <summary>
/// 登录策略，需要针对不同发布环境进行实现
/// </summary>
internal abstract class LoginStrategy
{
	/// <summary>
	/// 构建登录密码
	/// </summary>
	/// <param name="password">玩家密码</param>
	/// <param name="randomKey">服务器下发的随机码</param>
	protected abstract string BuildPassword(string password, string randomKey);

	protected abstract string BuildAccount(string account);

	/// <summary>
	/// 附加参数，由服务器验证，通过服务器找到对应的认证方式
	/// </summary>
	protected abstract string ExtParams { get; }

	/// <summary>
	/// Stores the values unchanged; LoginToServer has already trimmed them.
	/// </summary>
	protected LoginStrategy(string serverAddr, ushort serverPort, string account, string password)
	{
		ServerAddr = serverAddr;
		ServerPort = serverPort;
		Account = account;
		Password = password;
	}

	/// <summary>
	/// ServerAddr属性
	/// </summary>
	public string ServerAddr { get; protected set; }

	/// <summary>
	/// ServerPort属性
	/// </summary>
	public ushort ServerPort { get; protected set; }

	/// <summary>
	/// Account属性
	/// </summary>
	public string Account { get; protected set; }

	/// <summary>
	/// Password属性
	/// </summary>
	public string Password { get; protected set; }

	/// <summary>
	/// 窗口最小化或者关闭后，再次打开，可以自动连接服务器的策略
	/// </summary>
	public virtual bool AlreadyHasAuthentication { get { return false; } }

	/// <summary>
	/// 自定义附加属性
	/// </summary>
	protected virtual void BuildToken(MsgPacket.LoginToServer packet)
	{
		// 平台自己的TOKEN预留，可以用该值来单向认证
	}

	public static LoginStrategy Create(string serverAddr, ushort serverPort, string account, string password)
	{
		LoginStrategy strategy = GamePL.OnCreateLoginStrategy(serverAddr, serverPort, account, password);

		if (strategy != null) // 第三方平台指定的登录策略
		{
			return strategy;
		}

		return new LoginStrategy_Normal(serverAddr, serverPort, account, password);
	}

	/// <summary>
	/// Called with the server's random key from GameLogin. The account and password fields come
	/// from the subclass overrides, not from the raw stored values.
	/// </summary>
	public void SendLoginRequestToGameServer(string randomKey)
	{
		using (MsgPacket.LoginToServer packet = new MsgPacket.LoginToServer())
		{
			packet.SetAccount(BuildAccount(Account));
			packet.SetPassword(BuildPassword(Password, randomKey));

			// The extra-parameters field is written only when the subclass returns a non-empty
			// string.
			if (!string.IsNullOrEmpty(ExtParams))
			{
				packet.SetExtParams(ExtParams);
			}

			sbyte major, minor, revision;
			Global.client_version.GetSectionValue(out major, out minor, out revision);
			// Only three version sections are read; the fourth is always sent as 0.
			packet.SetClientVersion(major, minor, revision, 0);

			// The token hook runs after the version is set and before device fields are added.
			BuildToken(packet);

			packet.SetAppKey(GamePL.GetAppKey());
			packet.SetIMEI(GamePL.GetIMEI());
			packet.SetOS(SystemInfo.operatingSystem);
			packet.SetBrand(SystemInfo.deviceName);
			packet.SetProduct(SystemInfo.deviceModel);
			packet.SetCpu(string.Format("{0} x{1}", SystemInfo.processorType, SystemInfo.processorCount));
			packet.SetResolution(string.Format("{0}X{1}", Screen.width, Screen.height));
			packet.SetMemory(string.Format("{0}m", SystemInfo.systemMemorySize));
			packet.SetIMSI(GamePL.GetIMSI());
			packet.SetCarrier(GamePL.GetCarriar());
			packet.SetNetwork(GamePL.GetNetwork());

			packet.Send();
		}
	}
}
