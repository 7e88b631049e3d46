/*
 * Binds the libproto exports for a message with five integer fields: skybook_type, skybook_index,
 * exp, level and ref_id. It follows the same pattern as the other wrappers: stateless static
 * methods over a caller-owned IntPtr, one has/set/get trio per field, and bool wrappers around
 * private int has imports. Create must come before any field call, and the same pointer must be
 * passed to every later call until Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto{public partial class SkyBook{public class SkyBookInfo{
		#region extern
		/// <summary>
		/// The pointer from Create is the only link to the native message. Losing it without
		/// calling Free leaves nothing in managed code able to release it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_SkyBook_SkyBookInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_SkyBook_SkyBookInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_SkyBook_SkyBookInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBook_SkyBookInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// Parse fills the handle from size bytes at buf, and Serialize writes into a
		/// caller-supplied buffer of the given size. Neither wrapper allocates or checks the
		/// buffer, so buf must point to at least size readable or writable bytes.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Each EntryPoint string must match the exported symbol exactly. Renaming the C# method is
		/// harmless, but changing the string breaks binding at the first call with
		/// EntryPointNotFoundException.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_has_skybook_type", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_skybook_type(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_set_skybook_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_skybook_type(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_get_skybook_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_skybook_type(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_has_skybook_index", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_skybook_index(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_set_skybook_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_skybook_index(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_get_skybook_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_skybook_index(System.IntPtr obj);
		/// <summary>
		/// exp, level and ref_id also exist on Proto.SkyBookData.SkyBook, but those are separate
		/// exports on a separate native type. A pointer from one class must not be passed to the
		/// other's methods.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_has_exp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_exp(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_set_exp", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_exp(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_get_exp", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_exp(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_level(System.IntPtr obj);
		/// <summary>
		/// Setters take a plain int, so values must fit in 32 bits signed. The C# layer does no
		/// range checking.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_has_ref_id", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_ref_id(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_set_ref_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_ref_id(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookInfo_get_ref_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_ref_id(System.IntPtr obj);
		#endregion
	/// <summary>
	/// Converts the native int to bool by testing for exactly 1. Any other value, including
	/// unexpected ones like 2, reads as false.
	/// </summary>
	public static bool has_skybook_type(System.IntPtr obj){return _has_skybook_type(obj)==1;}
	public static bool has_skybook_index(System.IntPtr obj){return _has_skybook_index(obj)==1;}
	public static bool has_exp(System.IntPtr obj){return _has_exp(obj)==1;}
	public static bool has_level(System.IntPtr obj){return _has_level(obj)==1;}
	public static bool has_ref_id(System.IntPtr obj){return _has_ref_id(obj)==1;}
}}}
