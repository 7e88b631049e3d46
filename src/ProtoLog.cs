/*
 * Exposes four kinds of log record held in native memory through static P/Invoke calls into the
 * libproto library, so managed code holds only an opaque IntPtr handle and keeps no state of its
 * own. A caller gets a handle from Create, fills or reads fields through the set_, get_ and has_
 * methods, and turns the record into bytes with Serialize or back from bytes with Parse. Clear and
 * CopyFrom work on a handle that already exists, and Free ends its life. Flags cross the boundary
 * as ints and strings as a pointer plus a byte count, and the small wrapper methods convert both
 * into managed values.
 */
using UnityEngine;
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

public partial class Proto
{
	public partial class Log 
	{
		/// <summary>
		/// Login gathers a player's sign-in fields. Each field has a has_ test, a setter and a
		/// getter, all bound to native exports whose names combine the record kind and the field
		/// name.
		/// </summary>
		public class Login 
		{
			/// <summary>
			/// Create allocates the native record and returns its handle. The garbage collector
			/// does not track an IntPtr, so each Create needs a matching Free.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_Log_Login", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			/// <summary>
			/// Free takes a handle from Create. After this call that IntPtr must not be passed to
			/// any other method here.
			/// </summary>
			[DllImport("libproto", EntryPoint = "free_Proto_Log_Login", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			/// <summary>
			/// Clear resets the record in place and keeps the handle usable, so one handle can be
			/// reused for many records without another Create and Free pair.
			/// </summary>
			[DllImport("libproto", EntryPoint = "clear_Proto_Log_Login", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			/// <summary>
			/// CopyFrom writes the contents of from into obj. Both handles must come from this
			/// class's Create, because the export is specific to this record kind.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Login", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
		
			/// <summary>
			/// Parse reads size bytes at buf into obj. buf is a raw address, so a managed byte
			/// array has to be pinned or copied into unmanaged memory before the call, and the int
			/// result is handed back unchanged.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Login_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			/// <summary>
			/// Serialize writes obj into the size bytes available at buf. It has the same pinning
			/// needs as Parse, and its int result also comes back unchanged for the caller to
			/// check.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Log_Login_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		
			
/// <summary>
/// No EntryPoint is given, so the runtime binds by the method name itself. The name must therefore
/// match the exported symbol exactly, and renaming it makes binding fail on first use.
/// </summary>
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_player_sn(IntPtr obj);
/// <summary>
/// The result is true only when the native side returns exactly 1, so any other value reads as
/// false. For example, 1 gives true, 0 gives false and 2 also gives false.
/// </summary>
public static bool has_player_sn(IntPtr obj)
{
	return Proto_Log_Login_has_player_sn(obj) == 1;
}

			
/// <summary>
/// A plain int passes through with no conversion, so the extern is public and has no wrapper.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_Login_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_player_sn(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_player_sn(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_account(IntPtr obj);
public static bool has_account(IntPtr obj)
{
	return Proto_Log_Login_has_account(obj) == 1;
}

			
/// <summary>
/// LPWStr marshaling hands the native side a null-terminated UTF-16 copy of str for the length of
/// the call.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_Login_set_account", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

			
/// <summary>
/// The native getter returns a pointer to the string's bytes and writes their count into len
/// through the ref argument.
/// </summary>
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr Proto_Log_Login_get_account(IntPtr obj, ref int len);
/// <summary>
/// len starts at 0 and is filled in by the native call. Exactly len bytes are then copied into a
/// new array and decoded as UTF-8. For example, a reported len of 5 for the bytes of "abcde" gives
/// a 5-entry array and the string "abcde", and a reported len of 0 gives an empty string.
/// </summary>
public static string get_account(IntPtr obj)
{
	int len = 0;
	IntPtr ptr = Proto_Log_Login_get_account(obj, ref len);
	byte[] buf = new byte[len];
	// Copying into a managed array first makes the returned string a managed copy that does not
	// depend on the native memory afterwards.
	Marshal.Copy(ptr, buf, 0, len);
	return Encoding.UTF8.GetString(buf);
}

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_login(IntPtr obj);
public static bool has_login(IntPtr obj)
{
	return Proto_Log_Login_has_login(obj) == 1;
}

			
/// <summary>
/// The native setter takes an int, so this extern stays private behind a bool wrapper.
/// </summary>
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern void Proto_Log_Login_set_login(IntPtr obj, int val);
/// <summary>
/// Maps true to 1 and false to 0, which is the value get_login tests against.
/// </summary>
public static void set_login(IntPtr obj, bool val)
{
	Proto_Log_Login_set_login(obj, val ? 1 : 0);
}

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_get_login(IntPtr obj);
/// <summary>
/// Reads the flag back; only exactly 1 counts as true.
/// </summary>
public static bool get_login(IntPtr obj)
{
	return Proto_Log_Login_get_login(obj) == 1;
}

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_ip(IntPtr obj);
public static bool has_ip(IntPtr obj)
{
	return Proto_Log_Login_has_ip(obj) == 1;
}

			
/// <summary>
/// The IP is carried as an unsigned 32-bit value, so values above int.MaxValue stay positive. For
/// example, 0xC0A80001 reads back as 3232235521 rather than as a negative number.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_Login_set_ip", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_ip(IntPtr obj, uint val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_get_ip", CallingConvention = CallingConvention.Cdecl)]
public static extern uint get_ip(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_level(IntPtr obj);
public static bool has_level(IntPtr obj)
{
	return Proto_Log_Login_has_level(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_set_level", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_level(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_get_level", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_level(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_player_name(IntPtr obj);
public static bool has_player_name(IntPtr obj)
{
	return Proto_Log_Login_has_player_name(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_set_player_name", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_player_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern IntPtr Proto_Log_Login_get_player_name(IntPtr obj, ref int len);
/// <summary>
/// Uses the same pointer-and-length decoding as get_account: the bytes are copied out and decoded
/// as UTF-8.
/// </summary>
public static string get_player_name(IntPtr obj)
{
	int len = 0;
	IntPtr ptr = Proto_Log_Login_get_player_name(obj, ref len);
	byte[] buf = new byte[len];
	Marshal.Copy(ptr, buf, 0, len);
	return Encoding.UTF8.GetString(buf);
}

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_camp(IntPtr obj);
public static bool has_camp(IntPtr obj)
{
	return Proto_Log_Login_has_camp(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_set_camp", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_camp(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_get_camp", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_camp(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_occupation(IntPtr obj);
public static bool has_occupation(IntPtr obj)
{
	return Proto_Log_Login_has_occupation(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_set_occupation", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_occupation(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_get_occupation", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_occupation(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Login_has_total_online_time(IntPtr obj);
public static bool has_total_online_time(IntPtr obj)
{
	return Proto_Log_Login_has_total_online_time(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_set_total_online_time", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_total_online_time(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Login_get_total_online_time", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_total_online_time(IntPtr obj);

		}

		/// <summary>
		/// Mail records one mail event. Its action and item_from fields are typed by the nested
		/// enums, and its attach field is reached only through a getter.
		/// </summary>
		public class Mail 
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Log_Mail", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_Log_Mail", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_Log_Mail", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Mail", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
		
			[DllImport("libproto", EntryPoint = "Proto_Log_Mail_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Log_Mail_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		
			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Mail_has_mail_sn(IntPtr obj);
public static bool has_mail_sn(IntPtr obj)
{
	return Proto_Log_Mail_has_mail_sn(obj) == 1;
}

			
/// <summary>
/// mail_sn is 64-bit, unlike the int serials for sender and receiver, so it is marshaled as long to
/// match the native width.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_set_mail_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_mail_sn(IntPtr obj, long val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_get_mail_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern long get_mail_sn(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Mail_has_sender_sn(IntPtr obj);
public static bool has_sender_sn(IntPtr obj)
{
	return Proto_Log_Mail_has_sender_sn(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_set_sender_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_sender_sn(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_get_sender_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_sender_sn(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Mail_has_receiver_sn(IntPtr obj);
public static bool has_receiver_sn(IntPtr obj)
{
	return Proto_Log_Mail_has_receiver_sn(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_set_receiver_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_receiver_sn(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_get_receiver_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_receiver_sn(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Mail_has_action(IntPtr obj);
public static bool has_action(IntPtr obj)
{
	return Proto_Log_Mail_has_action(obj) == 1;
}

			
/// <summary>
/// An enum parameter marshals as its underlying int, so a value cast from an integer outside the
/// listed members still reaches the native side as that number.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_set_action", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_action(IntPtr obj, Proto.Log.Mail.Action val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_get_action", CallingConvention = CallingConvention.Cdecl)]
public static extern Proto.Log.Mail.Action get_action(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Mail_has_money(IntPtr obj);
public static bool has_money(IntPtr obj)
{
	return Proto_Log_Mail_has_money(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_set_money", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_money(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_get_money", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_money(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Mail_has_attach(IntPtr obj);
public static bool has_attach(IntPtr obj)
{
	return Proto_Log_Mail_has_attach(obj) == 1;
}

			
/// <summary>
/// Returns the attachment as a raw handle. Nothing in this class copies or frees what the handle
/// points to.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_get_attach", CallingConvention = CallingConvention.Cdecl)]
public static extern IntPtr get_attach(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Mail_has_item_from(IntPtr obj);
public static bool has_item_from(IntPtr obj)
{
	return Proto_Log_Mail_has_item_from(obj) == 1;
}

			
/// <summary>
/// item_from uses the nested Type enum, so it crosses the boundary as its int value in the same way
/// as action.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_set_item_from", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_item_from(IntPtr obj, Proto.Log.Mail.Type val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Mail_get_item_from", CallingConvention = CallingConvention.Cdecl)]
public static extern Proto.Log.Mail.Type get_item_from(IntPtr obj);

		
			/// <summary>
			/// The values are explicit so they stay aligned with the integers stored on the native
			/// side.
			/// </summary>
			public enum Action {
				PostMail = 0,
				TakeAttach = 1,
				DropMail = 2,
			}
			
			/// <summary>
			/// The numbers are explicit and are the integers exchanged with the native side.
			/// Changing one changes how records that are already serialized read back.
			/// </summary>
			public enum Type {
				// 不确定来源的道具
				Mail = 0, //邮件
				IBStore = 1, //充值
				Item = 2, //使用道具
				Product = 3, //生产
				TurnCard = 4, //翻牌
				Abstract = 5, //提炼
				Pickup = 6, //拾取
				Quest = 7, //任务
				StoreItem = 8, //帐号顶替
				FetchItem = 9, //帐号提取
				Trade = 10, //玩家交易
				GM = 11, //GM命令
				Npc = 12, //NPC购买
				Split = 13, //整理合并
			
				// 可以确定来源的道具
				Stall = 14, //摆摊购买
				Move = 15, //GM命令 移动
				Drop = 16, //丢弃
				Sell = 17, //出售
				ExitDungeon = 18, //离开地下城
				Use = 19, //使用
				Hole = 20, //钻头打孔
				PolishHole = 21, //磨砂石磨孔
				RecoverHole = 22, //修复术修孔
				Enchase = 23, //镶嵌
				Unenchase = 24, //拆卸
				Star = 25, //升星
				Chat = 26, //聊天
				Task = 27, //任务 任务
				Relation = 28, //好友 好友
				AccountCard = 29, // 帐号卡
				BattlefieldValue = 30, // 战功
				Donate = 31, // 捐赠
				SysMail = 32, // 系统邮件
				Sign = 33, // 签到
				Repair = 34, // 修理
				Recast = 35, // 重铸
				SoulLevelUp = 36, // 强化星魂
				SoulSeal = 36, // 星魂封印
				ChooseCamp = 37, // 选阵营
				FinishDungeon = 38, // 完成地下城
				AwardBox = 39, // AwardBox
				ActiveReward = 40, // 活动奖励
				VipReward = 41, // Vip1礼包
				EquipConvertCost = 42, // 炼化消耗
				CountryVote = 43, // 君王竞选
				CountryPay = 44, // 君王修缮
				LevelGiftBag = 45, // 升级礼包
				GroupWeal = 46, // 领取福利
				GroupPray = 47, // 群祈福
				GroupFete = 48, // 群祭祀
				Feedback = 49, // 游戏客服
			}
		
		
		}

		/// <summary>
		/// MoneyRecord logs one money change for a player: the amount, the reason as a Type, and an
		/// extra int param.
		/// </summary>
		public class MoneyRecord 
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Log_MoneyRecord", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_Log_MoneyRecord", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_Log_MoneyRecord", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_MoneyRecord", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
		
			[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		
			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_MoneyRecord_has_player_sn(IntPtr obj);
public static bool has_player_sn(IntPtr obj)
{
	return Proto_Log_MoneyRecord_has_player_sn(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_player_sn(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_player_sn(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_MoneyRecord_has_money(IntPtr obj);
public static bool has_money(IntPtr obj)
{
	return Proto_Log_MoneyRecord_has_money(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_set_money", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_money(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_get_money", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_money(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_MoneyRecord_has_type(IntPtr obj);
public static bool has_type(IntPtr obj)
{
	return Proto_Log_MoneyRecord_has_type(obj) == 1;
}

			
/// <summary>
/// type crosses the boundary as the int value of MoneyRecord.Type, not the Type enum nested in
/// Mail, even though both enums have the same name.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_set_type", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_type(IntPtr obj, Proto.Log.MoneyRecord.Type val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_get_type", CallingConvention = CallingConvention.Cdecl)]
public static extern Proto.Log.MoneyRecord.Type get_type(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_MoneyRecord_has_param(IntPtr obj);
public static bool has_param(IntPtr obj)
{
	return Proto_Log_MoneyRecord_has_param(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_set_param", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_param(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_MoneyRecord_get_param", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_param(IntPtr obj);

		
			/// <summary>
			/// The values start at 1 and skip 18, so neither 0 nor 18 names a member. Casting those
			/// integers still compiles, and such values pass through get_type unchanged.
			/// </summary>
			public enum Type {
				FinishDungeon = 1, // 通关副本
				BoatArrow = 2, // 掷骰子
				Question = 3, // 答题
				ActiveReward = 4, // 活动奖励
				EquipQuality = 5, // 装备品质
				EquipStar = 6, // 武器强化
				EquipConvert = 7, // 装备改造
				EquipRecast = 8, // 装备重铸
				UseItem = 9, // 使用道具
				CreateGroup = 10, // 创建团会
				IBStoreBuy = 11, // 元宝商城
				VipReward = 12, // VIP等级礼包
				SellStuff = 13, // 出售道具
				MoneyItem = 14, // 帐号卡
				Mail_Send = 15, // 发送邮件
				Mail_TakeAttach = 16, // 领取邮件
				Teleport = 17, // 传送
				BuySkyBook = 19, // 天眼简
				Quest = 20, // 任务
				SoulDeploySpirit = 21, // 分配星魂
				StarSoulLevelUp = 22, // 升级星魂
				StoreHouse = 23, // 存入仓库
				FetchStore = 24, // 取出仓库
				GM = 25, // GM命令
				OfflineExp = 26, // 离线经验
				AddGroupMoney = 27, // 捐献帮派
				Maze = 28, // 闯塔
				Offline_Arena = 29, // 离线竞技场
				Offline_Arena_Reward = 30, // 离线竞技场奖励
				Online_Arena = 31, // 在线竞技场
				WorldBoss_KillMonster = 32, // 世界BOSS击杀奖励
			
				MoneyTree = 33, // 摇钱树
				GroupFete = 34, // 帮派祭祀
				Provender = 35, // 领取俸禄,
				GroupTreeAward = 36, // 领取神树赏赐
				GroupTerritory = 37, // 领取领土争夺奖励
				Compensate = 38, // 购买结束游戏玩家摆摊物品时返还金额
				HorseTrain = 39, // 赛马
				/// <summary>
				/// MAX has no explicit value, so it takes the previous value plus one. HorseTrain
				/// is 39, which makes MAX 40, a bound one above the largest reason.
				/// </summary>
				MAX,	// 表最大枚举值
			}
		
		}

		/// <summary>
		/// Monitoring holds three int counters: online, login and memory. Only the has_ tests are
		/// wrapped, because the ints need no conversion.
		/// </summary>
		public class Monitoring 
		{
			[DllImport("libproto", EntryPoint = "create_Proto_Log_Monitoring", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_Log_Monitoring", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_Log_Monitoring", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Monitoring", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
		
			[DllImport("libproto", EntryPoint = "Proto_Log_Monitoring_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_Log_Monitoring_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		
			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Monitoring_has_online(IntPtr obj);
public static bool has_online(IntPtr obj)
{
	return Proto_Log_Monitoring_has_online(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Monitoring_set_online", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_online(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Monitoring_get_online", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_online(IntPtr obj);

			
/// <summary>
/// Login's login field is a bool wrapped from 0 and 1, but this login is a plain int passed through
/// unchanged.
/// </summary>
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Monitoring_has_login(IntPtr obj);
public static bool has_login(IntPtr obj)
{
	return Proto_Log_Monitoring_has_login(obj) == 1;
}

			
[DllImport("libproto", EntryPoint = "Proto_Log_Monitoring_set_login", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_login(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Monitoring_get_login", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_login(IntPtr obj);

			
[DllImport("libproto", CallingConvention = CallingConvention.Cdecl)]
private static extern int Proto_Log_Monitoring_has_memory(IntPtr obj);
public static bool has_memory(IntPtr obj)
{
	return Proto_Log_Monitoring_has_memory(obj) == 1;
}

			
/// <summary>
/// memory is a signed 32-bit int, so any value above int.MaxValue cannot be held in this field.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Log_Monitoring_set_memory", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_memory(IntPtr obj, int val);

			
[DllImport("libproto", EntryPoint = "Proto_Log_Monitoring_get_memory", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_memory(IntPtr obj);

		}
	}
}
