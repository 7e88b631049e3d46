/*
 * Exposes a native message with three int fields, type, id and count, through static extern calls
 * keyed by an IntPtr handle from Create. Each field has a set, a get and a presence check. The
 * presence check goes through a private int import and a public bool wrapper. Parse and Serialize
 * take a raw buffer pointer and a size and return the native int unchanged, so the caller reads
 * the outcome from that int. Nothing here frees a handle on its own, so Free must be called
 * explicitly.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
	public class EnterCount {
		[DllImport("libproto", EntryPoint = "create_Proto_EnterCount", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_EnterCount", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_EnterCount", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_EnterCount", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		/// <summary>
		/// The marshaller passes buf as a bare pointer alongside size. Nothing on this side checks
		/// that the buffer really holds size bytes.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_parse_from_buf", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_serialize_to_buf", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_has_type", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_type(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_set_type", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_type(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_get_type", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_type(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_has_id", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_id(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_set_id", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_id(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_get_id", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_id(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_has_count", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_count(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_set_count", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_count(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_EnterCount_get_count", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_count(IntPtr obj);
		
		/// <summary>
		/// The same rule holds for all three wrappers: true only when the native flag equals 1.
		/// </summary>
		public static bool has_type(IntPtr obj) {
			return _has_type(obj) == 1;
		}
		
		public static bool has_id(IntPtr obj) {
			return _has_id(obj) == 1;
		}
		
		public static bool has_count(IntPtr obj) {
			return _has_count(obj) == 1;
		}
		
	}
}
