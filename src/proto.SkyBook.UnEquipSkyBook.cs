/*
 * Binds the libproto exports for a message with a single integer field, from_index, plus the
 * common lifecycle and buffer calls. The has/set/get trio follows the same IntPtr-handle pattern
 * as the other wrappers, and the bool wrapper at the end turns the native int into a presence
 * flag.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto{public partial class SkyBook{public class UnEquipSkyBook{
		#region extern
		/// <summary>
		/// Create yields the handle that every later call here expects. Free releases nothing on
		/// its own, so it must be called explicitly once the handle is no longer needed.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_SkyBook_UnEquipSkyBook", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_SkyBook_UnEquipSkyBook", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_SkyBook_UnEquipSkyBook", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBook_UnEquipSkyBook", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_UnEquipSkyBook_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_UnEquipSkyBook_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Kept private so callers use the bool has_from_index below instead of the raw int.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_UnEquipSkyBook_has_from_index", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_from_index(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_UnEquipSkyBook_set_from_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_from_index(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_UnEquipSkyBook_get_from_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_from_index(System.IntPtr obj);
		#endregion
	/// <summary>
	/// Returns true only when the native call gives exactly 1. A result of 0 or any other value
	/// gives false.
	/// </summary>
	public static bool has_from_index(System.IntPtr obj){return _has_from_index(obj)==1;}
}}}
