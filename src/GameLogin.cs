/*
 * Runs the account login handshake and the role list for the login and role-select screens. The
 * static constructor registers handlers for the Login, DBPlayerList and DBPlayer protocols.
 * LoginToServer stores a LoginStrategy in strategy_ and connects. The server's login key then
 * leads to either a relogin packet or an authentication request built by that strategy, so
 * strategy_ must be set first. The player list fills roles_, and role create, delete and select
 * requests read roles_ and send packets. Server replies come back through the public events.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using static Proto;

/// <summary>
/// 用户登录角色登录相关逻辑定义
/// </summary>
static class GameLogin
{
	/// <summary>
	/// 角色列表获得
	/// </summary>
	public static event Action<LoginRole[]> RoleList;

	/// <summary>
	/// 登录队列
	/// </summary>
	public static event Action<int> LoginQueueChanged;

	/// <summary>
	/// 登录返回值
	/// </summary>
	public static event Action<int> LoginResult;

	/// <summary>
	/// 创建角色返回值
	/// </summary>
	public static event Action<int> CreateResult;

	/// <summary>
	/// 显示创建角色，选角色错误
	/// </summary>
	public static event Action<int> ShowCreateAndSelectRoleErrorInfo;
	/// <summary>
	/// Forwards an error type to ShowCreateAndSelectRoleErrorInfo, doing nothing when no handler is
	/// attached.
	/// </summary>
	private static void RaiseShowCreateAndSelectRoleErrorInfo(int nType)
	{
		if (ShowCreateAndSelectRoleErrorInfo != null)
		{
			ShowCreateAndSelectRoleErrorInfo(nType);
		}
	}
	/// <summary>
	/// Raises RoleList with a snapshot array, so subscribers never hold the live roles_ list.
	/// GameManager subscribes and uses it to switch to the RoleSelection level.
	/// </summary>
	private static void RaiseRoleListEvenet(LoginRole[] roles)
	{
        if (RoleList != null)
        {
            RoleList(roles);
        }
	}

	//进入场景，文档里面指倒数xx秒
	static bool IsEnterWaiting_;

	static List<LoginRole> roles_ = new List<LoginRole>(); // 角色列表
	static int loginQueue_; // 登录队列
	/// <summary>
	/// Holds the slot count from the player list, including inactive slots, so it can be larger
	/// than roles_.Count.
	/// </summary>
	public static int ReallyRoleCount = 0; // 真实角色数量,用于配合点击空位自动开始创建角色

	public static int SeverRegion;
	public static int Sever;
	public static bool FiretLogin = true;
	public static LoginList Loginlist_;

	/// <summary>
	/// Runs the first time GameLogin is touched, so the three protocol handlers exist only after
	/// some code has accessed this class.
	/// </summary>
	static GameLogin()
	{
		NetworkManager.RegisterProtocol((int)Command.Login, OnLogin);
		NetworkManager.RegisterProtocol((int)Command.DBPlayerList, OnPlayerList);
		NetworkManager.RegisterProtocol((int)Command.DBPlayer, OnDBPlayer);
	}

	/// <summary>
	/// 返回排队位置
	/// </summary>
	public static int LoginQueue
	{
		get { return loginQueue_; }
	}

	/// <summary>
	/// 返回玩家账号
	/// </summary>
	public static string Account
	{
		// Reads from strategy_, which is null before LoginToServer and after a rejected login, so
		// reading it then throws.
		get { return strategy_.Account; }
	}

	/// <summary>
	/// 返回玩家密码
	/// </summary>
	public static string Password
	{
		get { return strategy_.Password; }
	}

	/// <summary>
	/// 自建角色未加载前的名字
	/// </summary>
	public static string LastCreatedRoleName { get; private set; }

	static LoginStrategy strategy_ = null;

    public static LoginStrategy Strategy
    {
        get { return strategy_; }
    }

	//------------------------------------------
	// login module
	//------------------------------------------
	/// <summary>
	/// 是否记住密码
	/// </summary>
	public static bool RecordPassword = false;

	/// <summary>
	/// login的模块协议接口
	/// </summary>
	static void OnLogin(IntPtr ptr)
	{
		// Dispatches one Login message by sub id. Each branch unwraps its own payload pointer
		// before handing it on.
		int subid = Proto.Login.get_subid(ptr);
		switch (subid)
		{
		case Proto.Login.login_result: OnLoginResult(Proto.Login.get_login_result(ptr)); break;
		case Proto.Login.create_result: OnCreateResult(Proto.Login.get_create_result(ptr)); break;
		case Proto.Login.remove_result: OnRemoveResult(Proto.Login.get_remove_result(ptr)); break;
		// Queue messages are accepted but ignored here, so LoginQueueChanged is not raised from
		// this path.
		case Proto.Login.queue: break;
		case Proto.Login.login_key: OnLoginKey(Proto.Login.get_login_key(ptr)); break;
		default:
			LOG.Output("Unknown subid, OnLogin(IntPtr) subid = {0}", subid);
			break;
		}
	}

	// 连接成功发送key
	static void OnLoginKey(IntPtr ptr)
	{
		// 设置加密信息
		int netid = NetworkManager.SetNetId(Proto.Login.LoginKey.get_netid(ptr));
		// A nonzero reconnect counter means the connection was re-established. The counter is
		// reset, and a relogin using the new net id and the current player's account and sn
		// replaces full authentication. If no MainPlayer exists, nothing is sent.
		if (NetworkManager.reconnected > 0)
		{
			Debug.Log("**** Send relogin");
			NetworkManager.reconnected = 0;
			// 掉线重连协议
			if (MainPlayer.Instance != null)
				SendRelogin(netid,MainPlayer.Instance.Account,MainPlayer.Instance.Sn) ;
		}
		else
			SendAuthentication(Proto.Login.LoginKey.get_key(ptr));
	}

	static void SendRelogin(int netid, string account, int player_sn)
	{
		using (MsgPacket.ReloginToServer msg = new MsgPacket.ReloginToServer())
		{
			msg.SetNetId(netid);
			msg.SetAccount(account);
			msg.SetPlayerSN(player_sn);
			msg.Send();
		}
		
	}

	/// <summary>
	/// 角色列表消息处理
	/// </summary>
	/// <param name="obj">指向角色列表的指针</param>
	static void OnPlayerList(IntPtr obj)
	{
		roles_.Clear();
		// Example: three slots with two active ones gives ReallyRoleCount 3 but adds only two
		// roles; index i still addresses the server's slot.
		ReallyRoleCount = Proto.DBPlayerList.sn_size(obj);
		for (int i = 0; i < ReallyRoleCount; ++i)
		{
			// 未创建角色
			int active = Proto.DBPlayerList.get_active(obj, i);
			if (active != 1)
			{
				continue;
			}

			LoginRole role = new LoginRole(0);
            role.Sn = Proto.DBPlayerList.get_sn(obj, i);            
            role.saveTime = Proto.DBPlayerList.get_savetime(obj, i);

            role.Name = Proto.DBPlayerList.get_name(obj, i);

            IntPtr baseData = Proto.DBPlayerList.get_base_data(obj, i);
            IntPtr Equip    = Proto.DBPlayerList.get_equip(obj, i);
            role.ReadBase(baseData);
            role.ReadEquip(Equip);
            // The appearance id must be derived after ReadBase and ReadEquip, because it depends
            // on the data they load; UpdateRoleDefine then runs on the filled role.
            role.Apprid= role.GetDefaultAppid();
            role.UpdateRoleDefine();

            roles_.Add(role);
            LOG.Debug("角色{0},{1},{2}", i, role.Sn, role.Name);

        }


		// The event fires before the server id and clock are recorded, so RoleList handlers still
		// see the previous server_id.
		RaiseRoleListEvenet(roles_.ToArray());
		// A fresh list means any pending created name has been superseded.
		LastCreatedRoleName = string.Empty;
		Global.server_id = Proto.DBPlayerList.get_server_id(obj);  
		XYTime.OnServerNotifyTime(Proto.DBPlayerList.get_time(obj));
        GamePL.OnLoginVerify(obj);
	}

	static void OnDBPlayer(IntPtr obj)
	{
        // Needs MainPlayer.Instance to exist; GameManager creates it when the Login or
        // RoleSelection level loads.
        MainPlayer.Instance.ReadAll(obj);
        // Registers the filled main player with ClientRole before feature definitions and the
        // platform layer are told the player has logged in.
        ClientRole.AddRole(MainPlayer.Instance);
		FuncOpenDefine.Init();
        GamePL.OnPlayerLogin();
	}

	/// <summary>
	/// 登录结果
	/// </summary>
	static void OnLoginResult(IntPtr obj)
	{
		int iResult = Proto.Login.Result.get_result(obj);
		if (LoginResult != null)
		{
			LoginResult(iResult);
		}
	}

	/// <summary>
	/// 创建角色结果
	/// </summary>
	static void OnCreateResult(IntPtr obj)
	{
		int iResult = Proto.Login.Result.get_result(obj);
		if (CreateResult != null)
		{
			CreateResult(iResult);
		}
		
	}

	/// <summary>
	/// 删除角色结果
	/// </summary>
	static void OnRemoveResult(IntPtr obj)
	{
		int sn = Proto.Login.Result.get_sn(obj);
		int result = Proto.Login.Result.get_result(obj);

		// A result of 0 is treated as success; the role with the matching sn is dropped and the
		// list re-raised. If no role matches, no event fires.
		if (result == 0)
		{
			foreach (var role in roles_)
			{
				if (role.Sn == sn)
				{
					roles_.Remove(role);
					RaiseRoleListEvenet(roles_.ToArray());
					// Leaving the loop right after Remove keeps the foreach from moving on over
					// the changed list.
					break;
				}
			}
		}
		else
		{
            RoleSelectUI.Open(RoleSelectUI.Status.DelRoleFailed);
            GameMessgeUI.ShowPrompt(ErrorCodes.SIGN_DELETE_ROLE_FAILED);
		}
	}

	/// <summary>
	/// 处理登录排队位置
	/// </summary>
	static void OnQueue(IntPtr obj)
	{
		loginQueue_ = Proto.Login.Result.get_result(obj);
		if (LoginQueueChanged != null)
		{
			LoginQueueChanged(loginQueue_);
		}

		LOG.Debug("登录排队中，第{0}位", loginQueue_);
	}

	/// <summary>
	/// 返回登录界面时清除玩家信息
	/// </summary>
	public static void ClearRoleList()
	{
		// Called by GameManager when a game level loads, so the list and the waiting flag reset
		// once play begins.
		roles_.Clear();
		IsEnterWaiting_ = false;
	}

	/// <summary>
	/// 创建角色
	/// </summary>
	/// <param name="roleName">角色昵称</param>
	/// <param name="occupation">角色职业</param>
	public static bool CreateRole(string roleName, int occupation)
	{
        // Checks run in a fixed order: empty name, negative occupation, name rules with a limit of
        // 14, then the bad-word filter. Each failure opens the role-select UI with its own status
        // and sends nothing.
        if (roleName == String.Empty)
        {
            RoleSelectUI.Open(RoleSelectUI.Status.RoleNameEmpty);
            return false;
        }

		if (occupation < 0)
        {
			RoleSelectUI.Open(RoleSelectUI.Status.OccupationEmpty);
            return false;
        }


		if (!NameChecker.IsValid(roleName, 14))
		{
			Debug.Log("********CreateRole Name " + roleName);
			RoleSelectUI.Open(RoleSelectUI.Status.InvalidRoleName);
			return false;
		}

		if (Global.chatBadWord_.Match(roleName))
		{
			Debug.Log("********CreateRole Name 2");
			RoleSelectUI.Open(RoleSelectUI.Status.InvalidRoleName);
			return false;
		}

		using (MsgPacket.CreateRole packet = new MsgPacket.CreateRole())
		{
			packet.SetName(roleName);
			packet.SetOccupation(occupation);
			packet.Send();
		}
		// True means only that the request was sent; the server's answer arrives through
		// CreateResult.
		LastCreatedRoleName = roleName;
        GamePL.StatisticsCreateAndStartGame(roleName, occupation);
		return true;
	}

	/// <summary>
	/// 删除角色
	/// </summary>
	/// <param name="vIndex">角色索引</param>
	public static bool DeleteRole(int vIndex)
	{
		// An out-of-range index returns false without sending. A true result means the request
		// went out; roles_ changes only when OnRemoveResult reports success.
		if ((vIndex < 0) || (vIndex >= roles_.Count))
		{
			return false;
		}

		using (MsgPacket.DeleteRole packet = new MsgPacket.DeleteRole())
		{
			packet.SetRoleSn(roles_[vIndex].Sn);
			packet.Send();
		}
		return true;
	}

	/// <summary>
	/// 选角色开始游戏
	/// </summary>
	/// <param name="vRoleIndex">角色索引，从0开始</param>
	public static bool StartGame(int vRoleIndex)
	{
		LOG.Debug("start game:{0},{1}", vRoleIndex, IsEnterWaiting_);
		//防止死亡选角色消息频繁发送
		if (!OperateCD.IsOperate("StartGame", 5000))
		{
			return false;
		}

		if (roles_.Count == 0)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.ASYN_NOROLE, false, 0);
			return false;
		}

		if (vRoleIndex < 0 || vRoleIndex >= roles_.Count)
		{
			RoleSelectUI.Open(RoleSelectUI.Status.NoSelectedRole);
			return false;
		}

		using (MsgPacket.SelectRole packet = new MsgPacket.SelectRole())
		{
			packet.SetRoleSn(roles_[vRoleIndex].Sn);
			packet.Send();
		}
		IsEnterWaiting_ = true;

		return true;
	}

	/// <summary>
	/// 登录到服务器
	/// </summary>
	/// <param name="IP">ip地址</param>
	/// <param name="port">port端口号</param>
	/// <param name="account">account玩家账号</param>
	/// <param name="pwd">pwd玩家密码</param>
	public static bool LoginToServer(string IP, ushort port, string account, string pwd)
	{
		// IP is trimmed without a null check, while account and password are trimmed only when
		// non-empty.
		IP = IP.Trim();

		if (!string.IsNullOrEmpty(account))
		{
			account = account.Trim();
		}
		if (!string.IsNullOrEmpty(pwd))
		{
			pwd = pwd.Trim(); 
		}

		strategy_ = LoginStrategy.Create(IP, port, account, pwd);

		// An empty account clears strategy_ so later Account or Password reads fail instead of
		// using a half-built login.
		if(string.IsNullOrEmpty(strategy_.Account))
		{
			strategy_ = null;
			return false;
		}
		
		// Accounts are checked with a limit of 20, longer than the 14 used for role names. A
		// failure shows a login error box and sends nothing.
		if (!NameChecker.IsValid(strategy_.Account, 20))
        {
            CommonMsgBoxUI.CreateCommonMsgBox(null, ErrorCodes.GetText( ErrorCodes.COMMON_LOGIN),
                ErrorCodes.GetText(ErrorCodes.SIGN_ACCOUNT_OR_PAWD_ERROR), ErrorCodes.GetText(ErrorCodes.COMMON_OK), string.Empty);

            strategy_ = null;
            return false;
		}

		// Returns the connect result; authentication happens later, when the server sends the
		// login key.
		return NetworkManager.ConnectToServer(strategy_.ServerAddr, strategy_.ServerPort);
	}


	/// <summary>
	/// 请求重新登录到服务器
	/// </summary>
	public static void RetryLogin()
	{
		NetworkManager.Disconnect();
		// Reconnects with the stored strategy, so a successful LoginToServer must have run
		// earlier.
		NetworkManager.ConnectToServer(strategy_.ServerAddr, strategy_.ServerPort);
	}

	/// <summary>
	/// 发送返回角色定义
	/// </summary>
	public static void ReturnToRoleSelect()
	{
        using (MsgPacket.ReturnToRoleSelect packet = new MsgPacket.ReturnToRoleSelect())
		{
			packet.SetPlayerSn(MainPlayer.Instance.Sn);
			packet.Send();
		}
	}

	private static void SendAuthentication(string randomLoginKey)
	{
		LOG.Trace("SendAuthentication {0}", GameManager.isInGame);
        strategy_.SendLoginRequestToGameServer(randomLoginKey);
    }

	/// <summary>
	/// 得到指定索引的角色的SN
	/// </summary>
	/// <param name="vIndex">索引</param>
	/// <returns>角色SN</returns>
	public static int GetRole_sn(int vIndex)
	{
		if((vIndex < 0)||(vIndex >= roles_.Count))
		{
			// Returns 0 for any out-of-range index rather than throwing.
			return 0;
		}

		return roles_[vIndex].Sn;
	}
	
	public static ClientRole GetRole(int index)
	{
		// Only the upper bound is checked.
		if(index < roles_.Count)
			return roles_[index];
		return null;
	}
	
	public static LoginRole[] GetRoles()
	{
		return roles_.ToArray();
	}
	
	public static int GetRoleCount()
	{
		return roles_.Count;
	}
	
	
	public static List<string> GetroleEquips()
	{
		List<string> resPath = new List<string>();
		for(int i = 0; i < roles_.Count; ++i)
		{
			ClientRole role = GetRole(i);
			// Collects asset paths for every listed role's equipment, skipping roles with none.
			List<string> vec = RoleObject.GetAssetEquip(role.Equip);
			if (vec != null && vec.Count > 0)
			{
				resPath.AddRange(vec);
			}
		}
		return resPath;
	}
}
