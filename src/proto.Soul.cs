/*
 * Binds the libproto exports for a message with four integer fields: refid, level, bind_deploy and
 * levelup_lucky. It uses the same static, stateless IntPtr pattern as the other wrappers.
 * Lifecycle and buffer calls come first, then one has/set/get trio per field, and the private int
 * has imports are wrapped as bool at the end. The caller owns the handle and must pass the same
 * pointer to every call between Create and Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto{
public class Soul{
		#region extern
		/// <summary>
		/// No finalizer or SafeHandle is involved. A pointer from Create stays with the caller
		/// until it is passed to Free.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_Soul", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_Soul", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_Soul", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Soul", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// Parse and Serialize forward the raw buffer pointer and length. Pinning or allocating
		/// that memory is left to the caller.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Soul_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_Soul_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// This field is spelled refid in the export names, unlike ref_id on the SkyBook types. Any
		/// new binding must copy the exact symbol string.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Soul_has_refid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_refid(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Soul_set_refid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_refid(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_Soul_get_refid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_refid(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Soul_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Soul_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_Soul_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_level(System.IntPtr obj);
		/// <summary>
		/// bind_deploy and levelup_lucky travel as plain 32-bit ints, and the setters accept any
		/// int without validation.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Soul_has_bind_deploy", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_bind_deploy(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Soul_set_bind_deploy", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_bind_deploy(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_Soul_get_bind_deploy", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_bind_deploy(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Soul_has_levelup_lucky", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_levelup_lucky(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Soul_set_levelup_lucky", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_levelup_lucky(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_Soul_get_levelup_lucky", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_levelup_lucky(System.IntPtr obj);
		#endregion
	/// <summary>
	/// Only an exact native 1 counts as present. For example, 1 gives true, while 0 or 5 give
	/// false.
	/// </summary>
	public static bool has_refid(System.IntPtr obj){return _has_refid(obj)==1;}
	public static bool has_level(System.IntPtr obj){return _has_level(obj)==1;}
	public static bool has_bind_deploy(System.IntPtr obj){return _has_bind_deploy(obj)==1;}
	public static bool has_levelup_lucky(System.IntPtr obj){return _has_levelup_lucky(obj)==1;}
}
}
