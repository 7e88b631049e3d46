/*
 * Binds ActiveData, a message with one optional Int32 used_active_value and a repeated Int32
 * active_options list, to the native libproto library through static P/Invoke calls on an IntPtr
 * handle. The repeated list is read by count and index and grown one value at a time. Only
 * has_used_active_value adds managed logic, turning the native flag into a bool.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public class ActiveData
	{
		[DllImport("libproto", EntryPoint = "create_Proto_ActiveData", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_ActiveData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_ActiveData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_ActiveData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_ActiveData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);
		[DllImport("libproto", EntryPoint = "Proto_ActiveData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);
		[DllImport("libproto", EntryPoint = "Proto_ActiveData_has_used_active_value", CallingConvention = CallingConvention.Cdecl)]
		private static extern Int32 _has_used_active_value(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_ActiveData_set_used_active_value", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_used_active_value(IntPtr obj, Int32 val);
		[DllImport("libproto", EntryPoint = "Proto_ActiveData_get_used_active_value", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 get_used_active_value(IntPtr obj);
		/// <summary>
		/// The entry point is size_active_options; the C# name puts the field name first.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ActiveData_size_active_options", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 active_options_size(IntPtr obj);
		/// <summary>
		/// Appends a plain Int32, so no element handle is involved, unlike
		/// TerritoryInfoList.add_info.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ActiveData_add_active_options", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_active_options(IntPtr obj, Int32 val);
		/// <summary>
		/// Returns the value itself; the index goes to native code without any range check here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ActiveData_get_active_options", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 get_active_options(IntPtr obj, Int32 index);
		/// <summary>
		/// A native flag of exactly 1 gives true, and every other value gives false.
		/// </summary>
		public static bool has_used_active_value(IntPtr obj)
		{
			return _has_used_active_value(obj) == 1;
		}
	}
}
