/*
 * Wraps a native OrderItems message in the libproto library, reached only through static P/Invoke
 * calls that each take an IntPtr handle from Create. The handle is passed to every accessor and
 * later given to Free. Four repeated int fields are read by index, with the count coming from
 * their size call. Two single fields, name and bind, each have a presence check. Flags cross the
 * boundary as ints, and name comes back as a pointer plus byte length that is decoded as UTF-8.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto {

	/// <summary>
	/// Holds no instance state; all data lives on the native side behind the handle.
	/// </summary>
	public class OrderItems {
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_OrderItems")]
		public static extern IntPtr Create();

		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_OrderItems")]
		public static extern void Free(IntPtr obj);

		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="clear_Proto_OrderItems")]
		public static extern void Clear(IntPtr obj);
		
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_OrderItems")]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		
		/// <summary>
		/// buf must point to at least size readable bytes of unmanaged or pinned memory for the
		/// whole call; the int result is returned unchanged.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_parse_from_buf")]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// buf must provide size writable bytes; the native int result is passed straight back to
		/// the caller.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_serialize_to_buf")]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		
		/// <summary>
		/// Each repeated field follows the same pattern: the size call gives the element count, and
		/// the matching get call takes an index that count bounds.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_size_store_id")]
		public static extern int store_id_size(IntPtr obj);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_add_store_id")]
		public static extern void add_store_id(IntPtr obj,int val);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_get_store_id")]
		public static extern int get_store_id(IntPtr obj, int index);

		
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_size_item_id")]
		public static extern int item_id_size(IntPtr obj);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_add_item_id")]
		public static extern void add_item_id(IntPtr obj,int val);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_get_item_id")]
		public static extern int get_item_id(IntPtr obj, int index);

		
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_size_item_cnt")]
		public static extern int item_cnt_size(IntPtr obj);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_add_item_cnt")]
		public static extern void add_item_cnt(IntPtr obj,int val);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_get_item_cnt")]
		public static extern int get_item_cnt(IntPtr obj, int index);

		
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_size_item_price")]
		public static extern int item_price_size(IntPtr obj);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_add_item_price")]
		public static extern void add_item_price(IntPtr obj,int val);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_get_item_price")]
		public static extern int get_item_price(IntPtr obj, int index);


		
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_has_name")]
		private static extern int _has_name(IntPtr obj);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_set_name")]
		public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_get_name")]
		private static extern IntPtr _get_name(IntPtr obj,ref int len);

		
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_has_bind")]
		private static extern int _has_bind(IntPtr obj);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_set_bind")]
		private static extern void _set_bind(IntPtr obj, int val);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_OrderItems_get_bind")]
		private static extern int _get_bind(IntPtr obj);



		/// <summary>
		/// Only exactly 1 maps to true; any other value, such as 2 or -1, yields false.
		/// </summary>
		public static bool has_name(IntPtr obj) {
			int result = _has_name(obj);
			return result == 1 ? true : false;
		}
		
		public static string get_name(IntPtr obj) {
			// size is filled in by the native call; if it stays 0, the buffer is empty and an
			// empty string is returned.
			int size = 0;
			IntPtr ptr = _get_name(obj, ref size);
			byte[] buffer = new byte[size];
			// The bytes are copied into a managed array first, so the returned string does not
			// depend on the native buffer afterwards.
			Marshal.Copy(ptr, buffer, 0, size);
			return Encoding.UTF8.GetString(buffer);
		}

		public static bool has_bind(IntPtr obj) {
			int result = _has_bind(obj);
			return result == 1 ? true : false;
		}
		
		public static void set_bind(IntPtr obj, bool val) {
			// Maps true to 1 and false to 0 for the native int parameter.
			_set_bind(obj, val == true ? 1 : 0);
		}
		
		public static bool get_bind(IntPtr obj) {
			// Uses the same rule as has_name: only a native 1 reads as true.
			int result= _get_bind(obj);
			return result == 1 ? true : false;
		}
	}
}
