/*
 * Wraps a native record holding two strings, a 64-bit time value, two int amounts and two repeated
 * int lists. It is reached through a handle from Create and released with Free. Strings go in as
 * UTF-16 through LPWStr marshalling. They come back as a native pointer plus a byte length, which
 * get_id and get_comment copy into a managed array and decode as UTF-8. List fields are read by
 * count and index and grow one value at a time with add_*. Presence flags arrive as int and are
 * exposed as bool.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
public partial class Proto
{
	public class Compensate
	{

		[ DllImport("libproto", EntryPoint="create_Proto_Compensate",CallingConvention = CallingConvention.Cdecl) ]
		public static extern System.IntPtr Create();

		[ DllImport("libproto", EntryPoint="free_Proto_Compensate",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Free(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="clear_Proto_Compensate",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Clear(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="copyfrom_Proto_Compensate",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_parse_from_buf",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_serialize_to_buf",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	

		[ DllImport("libproto", EntryPoint="Proto_Compensate_has_id",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_id(System.IntPtr obj);

		/// <summary>
		/// The marshaller converts str to a null-terminated wide-character string for the call.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Compensate_set_id",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_id(System.IntPtr obj,[MarshalAs (UnmanagedType.LPWStr)] string str);

		/// <summary>
		/// Returns a pointer and reports the byte count through len. It stays private because the
		/// pointer is only usable together with that length.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Compensate_get_id",CallingConvention = CallingConvention.Cdecl) ]
		private static extern System.IntPtr _get_id(System.IntPtr obj, ref int len);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_has_comment",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_comment(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_set_comment",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_comment(System.IntPtr obj,[MarshalAs (UnmanagedType.LPWStr)] string str);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_get_comment",CallingConvention = CallingConvention.Cdecl) ]
		private static extern System.IntPtr _get_comment(System.IntPtr obj, ref int len);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_has_expire_time",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_expire_time(System.IntPtr obj);

		/// <summary>
		/// expire_time crosses the boundary as a 64-bit long, so it is not limited to int range.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Compensate_set_expire_time",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_expire_time(System.IntPtr obj, long val);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_get_expire_time",CallingConvention = CallingConvention.Cdecl) ]
		public static extern long get_expire_time(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_has_money",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_money(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_set_money",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_money(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_get_money",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_money(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_has_amount",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_amount(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_set_amount",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_amount(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_get_amount",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_amount(System.IntPtr obj);

		/// <summary>
		/// item_ref and item_cnt are separate lists, each with its own size, add and get calls.
		/// Nothing here keeps their lengths equal, so code that reads them side by side must
		/// compare both sizes.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Compensate_size_item_ref",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int item_ref_size(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_add_item_ref",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void add_item_ref(System.IntPtr obj, int val);

		/// <summary>
		/// index is passed through without any check on the managed side.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Compensate_get_item_ref",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_item_ref(System.IntPtr obj, int index);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_size_item_cnt",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int item_cnt_size(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_add_item_cnt",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void add_item_cnt(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Compensate_get_item_cnt",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_item_cnt(System.IntPtr obj, int index);

		public Compensate()
		{
		}

		public static bool has_id(System.IntPtr obj)
		{
			// Only a native result of exactly 1 reports the id as set.
			return _has_id(obj) == 1;
		}

		/// <summary>
		/// Copies exactly length bytes, so the text need not be null-terminated. The managed copy
		/// is taken at once, and the returned string is built from that array. With a non-null
		/// pointer and a length of 0, nothing is copied and the result is an empty string. A
		/// negative length throws OverflowException when the array is allocated. For example,
		/// length 5 over the bytes of "hello" yields "hello".
		/// </summary>
		public static string get_id(System.IntPtr obj)
		{
			int length = 0;
			System.IntPtr valuePtr = _get_id(obj, ref length);
			byte[] valueBytes = new byte[length];
			System.Runtime.InteropServices.Marshal.Copy(valuePtr, valueBytes, 0, length);
			// Decodes as UTF-8, while set_id sends UTF-16. The parameterless UTF8Encoding does not
			// throw on invalid bytes and replaces them with the replacement character.
			return new System.Text.UTF8Encoding().GetString(valueBytes);
		}

		public static bool has_comment(System.IntPtr obj)
		{
			return _has_comment(obj) == 1;
		}

		/// <summary>
		/// Same copy-then-decode steps as get_id, applied to the comment field.
		/// </summary>
		public static string get_comment(System.IntPtr obj)
		{
			int length = 0;
			System.IntPtr valuePtr = _get_comment(obj, ref length);
			byte[] valueBytes = new byte[length];
			System.Runtime.InteropServices.Marshal.Copy(valuePtr, valueBytes, 0, length);
			return new System.Text.UTF8Encoding().GetString(valueBytes);
		}

		public static bool has_expire_time(System.IntPtr obj)
		{
			return _has_expire_time(obj) == 1;
		}

		public static bool has_money(System.IntPtr obj)
		{
			return _has_money(obj) == 1;
		}

		public static bool has_amount(System.IntPtr obj)
		{
			return _has_amount(obj) == 1;
		}
	}
}
