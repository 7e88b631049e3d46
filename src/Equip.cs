/*
 * Wraps a native message holding an int subid and twelve nested message slots, each read back as
 * an IntPtr. The public constants carry the values 2 through 13 under the same names as those
 * slots, so code can pair a slot with its number. Every call takes the handle from Create. For
 * nested slots only has and get are bound, so nested content is reached through the returned
 * pointer rather than through a setter here. All has wrappers map the native int to true only when
 * it equals 1.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
	public partial class Equip {
		/// <summary>
		/// The values start at 2, with none at 1, and do not follow request/result pairing:
		/// convert_result is 7 while convert_request is 13. Compare against the named constant
		/// rather than deriving one value from another by arithmetic.
		/// </summary>
		public const int client_message = 2;
		public const int stars_request = 3;
		public const int stars_result = 4;
		public const int quality_request = 5;
		public const int quality_result = 6;
		public const int convert_result = 7;
		public const int random_request = 8;
		public const int random_result = 9;
		public const int random_confirm_request = 10;
		public const int random_confirm_result = 11;
		public const int recast_request = 12;
		public const int convert_request = 13;
		
		/// <summary>
		/// Create returns the handle that all the calls below expect. No wrapper in this class
		/// checks for a zero handle before passing it on.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_Equip", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_Equip", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_Equip", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Equip", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		/// <summary>
		/// Parse and Serialize pass buf and size straight to the native side and return its int
		/// unchanged. No C# code here inspects that result, so its meaning comes from the native
		/// library.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Equip_parse_from_buf", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_Equip_serialize_to_buf", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// subid is the one plain int field, with a set, a get and a presence check.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_subid", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_set_subid", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_subid(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_subid", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_subid(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_client_message", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_client_message(IntPtr obj);
		/// <summary>
		/// The nested getters return a pointer into native memory. What they return for an unset
		/// slot is decided by the native side, not here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_client_message", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_client_message(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_stars_request", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_stars_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_stars_request", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_stars_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_stars_result", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_stars_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_stars_result", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_stars_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_quality_request", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_quality_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_quality_request", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_quality_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_quality_result", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_quality_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_quality_result", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_quality_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_convert_result", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_convert_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_convert_result", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_convert_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_random_request", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_random_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_random_request", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_random_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_random_result", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_random_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_random_result", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_random_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_random_confirm_request", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_random_confirm_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_random_confirm_request", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_random_confirm_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_random_confirm_result", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_random_confirm_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_random_confirm_result", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_random_confirm_result(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_recast_request", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_recast_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_recast_request", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_recast_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_has_convert_request", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_convert_request(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Equip_get_convert_request", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_convert_request(IntPtr obj);
		
		/// <summary>
		/// Returns true only for a native result of exactly 1. The same comparison is repeated in
		/// each wrapper below.
		/// </summary>
		public static bool has_subid(IntPtr obj) {
			return _has_subid(obj) == 1;
		}
		
		/// <summary>
		/// client_message, like each nested slot after it, has only this presence check and a
		/// pointer getter.
		/// </summary>
		public static bool has_client_message(IntPtr obj) {
			return _has_client_message(obj) == 1;
		}
		
		public static bool has_stars_request(IntPtr obj) {
			return _has_stars_request(obj) == 1;
		}
		
		public static bool has_stars_result(IntPtr obj) {
			return _has_stars_result(obj) == 1;
		}
		
		public static bool has_quality_request(IntPtr obj) {
			return _has_quality_request(obj) == 1;
		}
		
		public static bool has_quality_result(IntPtr obj) {
			return _has_quality_result(obj) == 1;
		}
		
		public static bool has_convert_result(IntPtr obj) {
			return _has_convert_result(obj) == 1;
		}
		
		/// <summary>
		/// random_request, random_result and the two confirm slots are separate entries, each with
		/// its own presence flag, so testing one says nothing about the others.
		/// </summary>
		public static bool has_random_request(IntPtr obj) {
			return _has_random_request(obj) == 1;
		}
		
		public static bool has_random_result(IntPtr obj) {
			return _has_random_result(obj) == 1;
		}
		
		public static bool has_random_confirm_request(IntPtr obj) {
			return _has_random_confirm_request(obj) == 1;
		}
		
		public static bool has_random_confirm_result(IntPtr obj) {
			return _has_random_confirm_result(obj) == 1;
		}
		
		/// <summary>
		/// recast_request has no matching result slot among the twelve. It and convert_request hold
		/// the two highest constants, 12 and 13.
		/// </summary>
		public static bool has_recast_request(IntPtr obj) {
			return _has_recast_request(obj) == 1;
		}
		
		/// <summary>
		/// This is the last wrapper, and its constant, convert_request at 13, is the highest value
		/// in the list.
		/// </summary>
		public static bool has_convert_request(IntPtr obj) {
			return _has_convert_request(obj) == 1;
		}
	}
}
