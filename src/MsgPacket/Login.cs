using System;

namespace MsgPacket
{
	#region login
	/// <summary>
	/// Login envelope (protocol 1): each request opens its part and sets the matching sub id.
	/// </summary>
	public class LoginBase : Base
	{
		public LoginBase(int subid)
			: base((int)Command.Login)
		{
			Proto.Login.set_subid(Ptr, subid);
		}
	}

	/// <summary>
	/// The account login sent after the server's login key: account, password, version, channel
	/// token and the device description (AppInfo).
	/// </summary>
	public class LoginToServer : LoginBase
	{
		IntPtr loginPtr_;
		IntPtr appPtr_;

		public LoginToServer()
			: base(Proto.Login.login)
		{
			loginPtr_ = Proto.Login.get_login(Ptr);
			appPtr_ = Proto.Login.AccountLogin.get_appinfo(loginPtr_);
		}
		public void SetAccount(string account) { Proto.Login.AccountLogin.set_account(loginPtr_, account); }
		public void SetPassword(string password) { Proto.Login.AccountLogin.set_pasw(loginPtr_, password); }
		public void SetExtParams(string ext) { Proto.Login.AccountLogin.set_extend(loginPtr_, ext); }
		public void SetNickName(string name) { Proto.Login.AccountLogin.set_nickname(loginPtr_, name); }
		public void SetClientVersion(sbyte major, sbyte minor, sbyte revision, int build)
		{
			Proto.Login.AccountLogin.set_major(loginPtr_, major);
			Proto.Login.AccountLogin.set_minor(loginPtr_, minor);
			Proto.Login.AccountLogin.set_revision(loginPtr_, revision);
			Proto.Login.AccountLogin.set_build(loginPtr_, build);
		}
		/// <summary>
		/// The channel's token parts, in the order the channel's verifier expects them.
		/// </summary>
		public void SetToken(string[] tokens)
		{
			foreach (string token in tokens)
			{
				Proto.Login.AccountLogin.add_token(loginPtr_, token ?? string.Empty);
			}
		}
		public void SetAppKey(string key) { Proto.AppInfo.set_appkey(appPtr_, key ?? string.Empty); }
		public void SetIMEI(string imei) { Proto.AppInfo.set_imei(appPtr_, imei ?? string.Empty); }
		public void SetOS(string os) { Proto.AppInfo.set_os(appPtr_, os ?? string.Empty); }
		public void SetBrand(string brand) { Proto.AppInfo.set_brand(appPtr_, brand ?? string.Empty); }
		public void SetProduct(string product) { Proto.AppInfo.set_product(appPtr_, product ?? string.Empty); }
		public void SetCpu(string cpu) { Proto.AppInfo.set_cpu(appPtr_, cpu ?? string.Empty); }
		public void SetResolution(string resolution) { Proto.AppInfo.set_resolution(appPtr_, resolution ?? string.Empty); }
		public void SetMemory(string memory) { Proto.AppInfo.set_memory(appPtr_, memory ?? string.Empty); }
		public void SetIMSI(string imsi) { Proto.AppInfo.set_imsi(appPtr_, imsi ?? string.Empty); }
		public void SetCarrier(string carrier) { Proto.AppInfo.set_carrier(appPtr_, carrier ?? string.Empty); }
		public void SetNetwork(string network) { Proto.AppInfo.set_network(appPtr_, network ?? string.Empty); }
	}

	/// <summary>
	/// Re-login after a reconnect: the net id from the last login key, the account and the player.
	/// </summary>
	public class ReloginToServer : LoginBase
	{
		IntPtr subPtr_;

		public ReloginToServer()
			: base(Proto.Login.relogin)
		{
			subPtr_ = Proto.Login.get_relogin(Ptr);
		}
		public void SetNetId(int netid) { Proto.Login.ReLogin.set_netid(subPtr_, netid); }
		public void SetAccount(string account) { Proto.Login.ReLogin.set_account(subPtr_, account); }
		public void SetPlayerSN(int sn) { Proto.Login.ReLogin.set_psn(subPtr_, sn); }
	}

	public class CreateRole : LoginBase
	{
		IntPtr subPtr_;

		public CreateRole()
			: base(Proto.Login.create)
		{
			subPtr_ = Proto.Login.get_create(Ptr);
		}
		public void SetName(string name) { Proto.Login.CreateRole.set_name(subPtr_, name); }
		public void SetOccupation(int occupation) { Proto.Login.CreateRole.set_occupation(subPtr_, occupation); }
	}

	public class DeleteRole : LoginBase
	{
		public DeleteRole()
			: base(Proto.Login.remove)
		{
		}
		public void SetRoleSn(int sn) { Proto.SN.set_sn(Proto.Login.get_remove(Ptr), sn); }
	}

	public class SelectRole : LoginBase
	{
		public SelectRole()
			: base(Proto.Login.select)
		{
		}
		public void SetRoleSn(int sn) { Proto.SN.set_sn(Proto.Login.get_select(Ptr), sn); }
	}

	/// <summary>
	/// Leaves the world for the role list: asks for the list again, naming the player leaving.
	/// </summary>
	public class ReturnToRoleSelect : LoginBase
	{
		public ReturnToRoleSelect()
			: base(Proto.Login.list)
		{
		}
		public void SetPlayerSn(int sn) { Proto.SN.set_sn(Proto.Login.get_list(Ptr), sn); }
	}
	#endregion
}
