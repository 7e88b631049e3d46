/*
 * Binds native libproto exports for a message with four integer fields, from_type, from_index,
 * to_type and to_index, as static methods that all take a raw IntPtr handle. The class keeps no
 * state of its own. Each call only forwards the pointer the caller passes, so the caller decides
 * the order of Create, Clear, CopyFrom, Parse, Serialize and Free, and must keep the pointer valid
 * between calls. Each field gets a has check, a setter and a getter. The private int-returning has
 * imports are wrapped at the end so callers receive bool.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto{public partial class SkyBook{public class SkyBookExchange{
		#region extern
		/// <summary>
		/// Create hands back the native pointer that every other method here takes first. The class
		/// does not wrap it in a SafeHandle or track it, so nothing releases it unless Free is
		/// called explicitly with the same pointer.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_SkyBook_SkyBookExchange", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_SkyBook_SkyBookExchange", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_SkyBook_SkyBookExchange", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		/// <summary>
		/// CopyFrom takes the destination first and the source second. Swapping the two arguments
		/// overwrites the wrong message.
		/// </summary>
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBook_SkyBookExchange", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// The buffer goes across as a bare IntPtr with no pinning, so a managed byte array must be
		/// pinned or copied into unmanaged memory first. Because size is an int, one call cannot
		/// describe more than int.MaxValue bytes. The int result comes back unchanged, with no
		/// check in C#.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// The has imports are private and return int. Only the bool wrappers after the extern
		/// region expose them.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_has_from_type", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_from_type(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_set_from_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_from_type(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_get_from_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_from_type(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_has_from_index", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_from_index(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_set_from_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_from_index(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_get_from_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_from_index(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_has_to_type", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_to_type(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_set_to_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_to_type(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_get_to_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_to_type(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_has_to_index", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_to_index(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_set_to_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_to_index(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookExchange_get_to_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_to_index(System.IntPtr obj);
		#endregion
	/// <summary>
	/// Only a native result of exactly 1 becomes true. For example, 1 gives true, while 0, 2 or -1
	/// all give false.
	/// </summary>
	public static bool has_from_type(System.IntPtr obj){return _has_from_type(obj)==1;}
	public static bool has_from_index(System.IntPtr obj){return _has_from_index(obj)==1;}
	public static bool has_to_type(System.IntPtr obj){return _has_to_type(obj)==1;}
	public static bool has_to_index(System.IntPtr obj){return _has_to_index(obj)==1;}
}}}
