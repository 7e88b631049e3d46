/*
 * Binds Amount, a message with a single Int32 amount field, to the native libproto library. The
 * bindings are static P/Invoke calls on an IntPtr handle obtained from Create, which the caller
 * must release with Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public class Amount
	{
		[DllImport("libproto", EntryPoint = "create_Proto_Amount", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_Amount", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_Amount", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Amount", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_Amount_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);
		[DllImport("libproto", EntryPoint = "Proto_Amount_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);
		[DllImport("libproto", EntryPoint = "Proto_Amount_has_amount", CallingConvention = CallingConvention.Cdecl)]
		private static extern Int32 _has_amount(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Amount_set_amount", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_amount(IntPtr obj, Int32 val);
		[DllImport("libproto", EntryPoint = "Proto_Amount_get_amount", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 get_amount(IntPtr obj);
		/// <summary>
		/// Compares the native Int32 with 1, so any other value, including 2 or -1, reads as
		/// absent.
		/// </summary>
		public static bool has_amount(IntPtr obj)
		{
			return _has_amount(obj) == 1;
		}
	}
}
