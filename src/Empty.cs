/*
 * Binds a native message type to static C# calls. Create yields an IntPtr handle that every other
 * call here takes as its first argument, and Clear, CopyFrom, Parse and Serialize act on that
 * handle in place. The class holds no state and wraps no handle, so the caller tracks each handle
 * and pairs it with Free.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
	public class Empty {
		[DllImport("libproto", EntryPoint = "create_Proto_Empty", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_Empty", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_Empty", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Empty", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_Empty_parse_from_buf", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_Empty_serialize_to_buf", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_Empty_has_notuse", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_notuse(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Empty_set_notuse", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_notuse(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Empty_get_notuse", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_notuse(IntPtr obj);
		
		/// <summary>
		/// Converts the native int flag to bool. Only a return of exactly 1 counts as set, so any
		/// other value, such as 2 or -1, gives false.
		/// </summary>
		public static bool has_notuse(IntPtr obj) {
			return _has_notuse(obj) == 1;
		}
		
	}
}
