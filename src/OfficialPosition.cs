/*
 * Exposes a native libproto message type to C# through static Cdecl P/Invoke bindings that all
 * work on a raw IntPtr handle instead of a C# instance. A caller gets a handle from Create, passes
 * it to the setters, getters, presence checks, Parse and Serialize, and finally hands it to Free.
 * The integer fields pass straight through, while the has_ wrappers and get_name turn native int
 * and pointer results into bool and string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto
{
	/// <summary>
	/// The constructor is empty and every member is static, so an instance holds no handle; all
	/// state lives behind the IntPtr values passed in.
	/// </summary>
	public class OfficialPosition
	{
		[DllImport("libproto",EntryPoint="create_Proto_OfficialPosition",CallingConvention=CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();

		[DllImport("libproto",EntryPoint="free_Proto_OfficialPosition",CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);

		[DllImport("libproto",EntryPoint="clear_Proto_OfficialPosition",CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);

		[DllImport("libproto",EntryPoint="copyfrom_Proto_OfficialPosition",CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		/// <summary>
		/// Only the raw buffer address and its byte size cross the boundary, so buf must point to
		/// unmanaged or pinned memory that stays valid for the call; the int result comes back
		/// unchanged from the native side.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		/// <summary>
		/// The has_ externs are private and wrapped below to return bool, while the set_ and get_
		/// externs for the integer fields are public and pass values through untouched.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_has_name",CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_name(System.IntPtr obj);
		/// <summary>
		/// The LPWStr attribute makes the marshaller pass the string as a null-terminated UTF-16
		/// wide string pointer.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_set_name",CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		/// <summary>
		/// Private because get_name below turns the returned pointer and the length written into
		/// len into a managed string.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_get_name",CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr _get_name(System.IntPtr obj, ref int len);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_has_sn",CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_sn(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_set_sn",CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_sn(System.IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_get_sn",CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_sn(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_has_type",CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_type(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_set_type",CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_type(System.IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_get_type",CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_type(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_has_occupation",CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_occupation(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_set_occupation",CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_occupation(System.IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_get_occupation",CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_occupation(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_has_level",CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_level(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_set_level",CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_level(System.IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_get_level",CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_level(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_has_fightval",CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_fightval(System.IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_set_fightval",CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_fightval(System.IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_OfficialPosition_get_fightval",CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_fightval(System.IntPtr obj);

		public OfficialPosition()
		{
		}
		// 是否有变量: name
		public static bool has_name(System.IntPtr obj) {
			// Only an exact 1 counts as present; 0 and any other value, such as 2 or -1, give
			// false.
			return _has_name(obj) == 1;
		}
		public static string get_name(System.IntPtr obj) {
			int len = 0;
			// The native call returns the start of the bytes and writes their count into len
			// through ref; len counts bytes, not characters.
			IntPtr ptr = _get_name(obj, ref len);
			// A negative len makes this allocation throw OverflowException before any copy.
			Byte[] bts = new Byte[len];
			// Copies the bytes into managed memory, so the returned string does not refer to the
			// native buffer.
			Marshal.Copy(ptr, bts, 0, len);
			// Decoded as UTF-8: a name of two characters that each take three bytes arrives with
			// len 6 and becomes a 2-character string.
			return System.Text.Encoding.UTF8.GetString(bts);
		}
        // 是否有变量: sn
        public static bool has_sn(System.IntPtr obj) {
            return _has_sn(obj) == 1;
        }
        // 是否有变量: type
        public static bool has_type(System.IntPtr obj) {
            return _has_type(obj) == 1;
        }
        // 是否有变量: occupation
        public static bool has_occupation(System.IntPtr obj) {
            return _has_occupation(obj) == 1;
        }
        // 是否有变量: level
        public static bool has_level(System.IntPtr obj) {
            return _has_level(obj) == 1;
        }
        // 是否有变量: fightval
        public static bool has_fightval(System.IntPtr obj) {
            return _has_fightval(obj) == 1;
        }
	}
}
