/*
 * Exposes a native message record over P/Invoke. Every member is static and takes an opaque IntPtr
 * handle obtained from Create, so the managed class holds no data of its own. A caller creates a
 * handle and sets or reads fields through the set_, get_ and has_ functions. It moves bytes in or
 * out with Parse and Serialize over a caller-supplied unmanaged buffer and size, and finally
 * passes the handle to Free. Presence checks and string reads are wrapped in managed methods that
 * turn the native int flag into a bool or decode a pointer-and-length byte run as UTF-8.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto {
	public partial class Log {

//inner message decode encode
public class AmountRecord {
	/// <summary>
	/// The returned handle is the only state, and every other member here expects it as its first
	/// argument. Each import binds by entry-point name at first call, so a missing libproto or
	/// symbol surfaces then as DllNotFoundException or EntryPointNotFoundException, not when the
	/// class loads.
	/// </summary>
	[DllImport("libproto", EntryPoint = "create_Proto_Log_AmountRecord", CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint = "free_Proto_Log_AmountRecord", CallingConvention = CallingConvention.Cdecl)] public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint = "clear_Proto_Log_AmountRecord", CallingConvention = CallingConvention.Cdecl)] public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_AmountRecord", CallingConvention = CallingConvention.Cdecl)] public static extern void CopyFrom(IntPtr obj, IntPtr from);
	/// <summary>
	/// buf must point to at least size bytes of unmanaged memory, since only a raw pointer crosses
	/// the boundary; a managed array has to be pinned or copied out first.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	/// <summary>
	/// The raw presence flags stay private; callers use the has_ wrappers below, which map the int
	/// to bool.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_player_sn", CallingConvention = CallingConvention.Cdecl)] static extern int _has_player_sn(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern void set_player_sn(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_player_sn", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_player_sn(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_amount", CallingConvention = CallingConvention.Cdecl)] static extern int _has_amount(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_amount", CallingConvention = CallingConvention.Cdecl)] public static extern void set_amount(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_amount", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_amount(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_type", CallingConvention = CallingConvention.Cdecl)] static extern int _has_type(IntPtr obj);
	/// <summary>
	/// The enum crosses the boundary as its underlying 32-bit int, so get_type can return numbers
	/// with no named member, such as 36, and those still arrive as a Type value.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_type", CallingConvention = CallingConvention.Cdecl)] public static extern void set_type(IntPtr obj, Type val);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_type", CallingConvention = CallingConvention.Cdecl)] public static extern Type get_type(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_param", CallingConvention = CallingConvention.Cdecl)] static extern int _has_param(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_param", CallingConvention = CallingConvention.Cdecl)] public static extern void set_param(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_param", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_param(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_account", CallingConvention = CallingConvention.Cdecl)] static extern int _has_account(IntPtr obj);
	/// <summary>
	/// The string is marshaled as a null-terminated UTF-16 wide string for this call only; no
	/// length is passed.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_account", CallingConvention = CallingConvention.Cdecl)] public static extern void set_account(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	/// <summary>
	/// Returns a pointer to the text and writes its byte count into len; get_account below turns
	/// this into a string.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_account", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr _get_account(IntPtr obj, ref int len);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_rmb", CallingConvention = CallingConvention.Cdecl)] static extern int _has_rmb(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_rmb", CallingConvention = CallingConvention.Cdecl)] public static extern void set_rmb(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_rmb", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_rmb(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_order_id", CallingConvention = CallingConvention.Cdecl)] static extern int _has_order_id(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_order_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_order_id(IntPtr obj, Int64 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_order_id", CallingConvention = CallingConvention.Cdecl)] public static extern Int64 get_order_id(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_billing_id", CallingConvention = CallingConvention.Cdecl)] static extern int _has_billing_id(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_billing_id", CallingConvention = CallingConvention.Cdecl)] public static extern void set_billing_id(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_billing_id", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr _get_billing_id(IntPtr obj, ref int len);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_has_pay_way", CallingConvention = CallingConvention.Cdecl)] static extern int _has_pay_way(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_set_pay_way", CallingConvention = CallingConvention.Cdecl)] public static extern void set_pay_way(IntPtr obj, Int32 val);
	[DllImport("libproto", EntryPoint = "Proto_Log_AmountRecord_get_pay_way", CallingConvention = CallingConvention.Cdecl)] public static extern Int32 get_pay_way(IntPtr obj);
	/// <summary>
	/// Values run 1 to 39 with 36 unused; because they are passed as raw ints, renumbering a member
	/// changes what is stored and read.
	/// </summary>
	public enum Type {
		EnterDungeon	= 1,
		EnterActivity	= 2,
		UseFunItem	= 3,
		BuyHpBottle	= 4,
		QuickBuyGrids	= 5,
		Question	= 6,
		WipeDungeon	= 7,
		QuickWipe	= 8,
		OpenDungeonAwardBox	= 9,
		EquipStar	= 10,
		GM	= 11,
		IBStoreBuy	= 12,
		SupplyMilitaryOrders	= 13,
		VipValue	= 14,
		VipCard	= 15,
		CountryVote	= 16,
		OfflineExp	= 17,
		BoatArrow	= 18,
		EmperorQuestRefresh	= 19,
		EmperorQuestComplete	= 20,
		MoneyTree	= 21,
		AddGroupMoney	= 22,
		GroupFete	= 23,
		SelfRelive	= 24,
		SoulTemple	= 25,
		GroupQuestComplete	= 26,
		Pay	= 27,
		Provender	= 28,
		GroupTreeCost	= 29,
		DaiyAmount	= 30,
		GroupTerritory	= 31,
		Compensate	= 32,
		LucklyBag	= 33,
		InternalGive	= 34,
		OnlineGift	= 35,
		HorseTrain	= 37,
		HorseEquipEnchance	= 38,
		LTVipLvUp	= 39,
	};

	/// <summary>
	/// Empty and stateless; an instance carries nothing, since every member is static.
	/// </summary>
	public AmountRecord() {
	}

	/// <summary>
	/// Only an exact 1 counts as present; 0 or any other value returns false.
	/// </summary>
	public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }
	public static bool has_amount(IntPtr obj) { return _has_amount(obj) == 1; }
	public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }
	public static bool has_param(IntPtr obj) { return _has_param(obj) == 1; }
	public static bool has_account(IntPtr obj) { return _has_account(obj) == 1; }
	/// <summary>
	/// Reads the text in two steps: the native call yields a pointer and fills len, then exactly
	/// len bytes are copied into a managed array and decoded as UTF-8. For example, len 6 holding
	/// two three-byte UTF-8 sequences gives a two-character string, and an empty byte array decodes
	/// to an empty string.
	/// </summary>
	public static string get_account(IntPtr obj) { 
		int len = 0;
		IntPtr p = _get_account(obj, ref len);
		byte[] lIntBuf = new byte[len];
		// No terminator is relied on; the count comes only from len, so embedded zero bytes are
		// kept in the result.
		Marshal.Copy(p, lIntBuf, 0, len);
		return System.Text.Encoding.UTF8.GetString(lIntBuf);
	}
	
	public static bool has_rmb(IntPtr obj) { return _has_rmb(obj) == 1; }
	public static bool has_order_id(IntPtr obj) { return _has_order_id(obj) == 1; }
	public static bool has_billing_id(IntPtr obj) { return _has_billing_id(obj) == 1; }
	/// <summary>
	/// Same pointer-plus-length UTF-8 decode as get_account, applied to the billing_id field.
	/// </summary>
	public static string get_billing_id(IntPtr obj) { 
		int len = 0;
		IntPtr p = _get_billing_id(obj, ref len);
		byte[] lIntBuf = new byte[len];
		Marshal.Copy(p, lIntBuf, 0, len);
		return System.Text.Encoding.UTF8.GetString(lIntBuf);
	}
	
	public static bool has_pay_way(IntPtr obj) { return _has_pay_way(obj) == 1; }
} // end of AmountRecord 

} // end of Log

}; // end of Proto
