/*
 * Wraps a native record of three int fields, type, kind and remain, through libproto calls keyed
 * by a handle from Create and released with Free. The setters and getters are the native functions
 * themselves. Only the presence checks pass through managed wrappers that turn the native int into
 * bool. Unlike in Cast, type here is a plain int rather than an enum, so no value is mapped to
 * named members.
 */
using System;
using System.Runtime.InteropServices;
public partial class Proto
{
	public class Cooldown
	{

		[ DllImport("libproto", EntryPoint="create_Proto_Cooldown",CallingConvention = CallingConvention.Cdecl) ]
		public static extern System.IntPtr Create();

		[ DllImport("libproto", EntryPoint="free_Proto_Cooldown",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Free(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="clear_Proto_Cooldown",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Clear(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="copyfrom_Proto_Cooldown",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_parse_from_buf",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_serialize_to_buf",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	

		/// <summary>
		/// Returns a private int result; has_type below reduces it to a bool by comparing it with
		/// 1.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Cooldown_has_type",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_type(System.IntPtr obj);

		/// <summary>
		/// Any int is passed as it is, with no validation on the managed side.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Cooldown_set_type",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_type(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_get_type",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_type(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_has_kind",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_kind(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_set_kind",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_kind(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_get_kind",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_kind(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_has_remain",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_remain(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_set_remain",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_remain(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Cooldown_get_remain",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_remain(System.IntPtr obj);

		/// <summary>
		/// Instances carry no state, since every member is static.
		/// </summary>
		public Cooldown()
		{
		}

		public static bool has_type(System.IntPtr obj)
		{
			// A native result of 1 means the field is set; 0 or any other value reads as false.
			return _has_type(obj) == 1;
		}

		public static bool has_kind(System.IntPtr obj)
		{
			return _has_kind(obj) == 1;
		}

		public static bool has_remain(System.IntPtr obj)
		{
			return _has_remain(obj) == 1;
		}
	}
}
