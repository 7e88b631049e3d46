/*
 * Binds a native message object to C# through static calls into libproto. Create returns a handle,
 * every other call takes that handle as its first argument, and Free releases it. The class has no
 * fields, so all message state lives behind the handle. The yes/no fields cross the boundary as
 * int, and thin wrappers turn them into bool. The enum, int and float fields are set and read by
 * the native functions directly. Presence checks come back as int and are exposed as bool by the
 * has_* methods.
 */
using System;
using System.Runtime.InteropServices;
public partial class Proto
{
	public class Cast
	{
		/// <summary>
		/// Passed and returned as its underlying int. No member has the value 0, so a 0 from
		/// get_type gives a SubType with no named member rather than an exception, since a C# enum
		/// may hold any value of its underlying type.
		/// </summary>
		public enum SubType
		{
			Skill  = 1,
			UseItem  = 2,
			OpenBox  = 3,
			BreakTrap  = 4,
		}

		/// <summary>
		/// Returns an opaque handle that the remaining calls in this class take as obj.
		/// </summary>
		[ DllImport("libproto", EntryPoint="create_Proto_Cast",CallingConvention = CallingConvention.Cdecl) ]
		public static extern System.IntPtr Create();

		[ DllImport("libproto", EntryPoint="free_Proto_Cast",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Free(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="clear_Proto_Cast",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Clear(System.IntPtr obj);

		/// <summary>
		/// The target comes first and the source second: CopyFrom(a, b) fills a from b.
		/// </summary>
		[ DllImport("libproto", EntryPoint="copyfrom_Proto_Cast",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		/// <summary>
		/// Takes a raw pointer and a byte count, so the caller owns the buffer and must keep it
		/// valid for the call. The int result reaches the caller unchanged, with no check on the
		/// managed side.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Cast_parse_from_buf",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// Writes into a caller-supplied buffer of size bytes rather than allocating one. As with
		/// Parse, the returned int is not interpreted here.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Cast_serialize_to_buf",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	

		/// <summary>
		/// Private because it returns an int; has_type exposes it as a bool.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Cast_has_type",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_type(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_set_type",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_type(System.IntPtr obj, SubType val);

		[ DllImport("libproto", EntryPoint="Proto_Cast_get_type",CallingConvention = CallingConvention.Cdecl) ]
		public static extern SubType get_type(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_has_begin",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_begin(System.IntPtr obj);

		/// <summary>
		/// The native side takes an int for this flag; set_begin and get_begin below convert to and
		/// from bool.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Cast_set_begin",CallingConvention = CallingConvention.Cdecl) ]
		private static extern void _set_begin(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Cast_get_begin",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _get_begin(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_has_success",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_success(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_set_success",CallingConvention = CallingConvention.Cdecl) ]
		private static extern void _set_success(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Cast_get_success",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _get_success(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_has_casttime",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_casttime(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_set_casttime",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_casttime(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Cast_get_casttime",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_casttime(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_has_data",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_data(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_set_data",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_data(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Cast_get_data",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_data(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_has_target_sn",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_target_sn(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_set_target_sn",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_target_sn(System.IntPtr obj, int val);

		[ DllImport("libproto", EntryPoint="Proto_Cast_get_target_sn",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_target_sn(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_has_dest_x",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_dest_x(System.IntPtr obj);

		/// <summary>
		/// Coordinates travel as 32-bit float, unlike the int fields above.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_Cast_set_dest_x",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_dest_x(System.IntPtr obj, float val);

		[ DllImport("libproto", EntryPoint="Proto_Cast_get_dest_x",CallingConvention = CallingConvention.Cdecl) ]
		public static extern float get_dest_x(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_has_dest_y",CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_dest_y(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="Proto_Cast_set_dest_y",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_dest_y(System.IntPtr obj, float val);

		[ DllImport("libproto", EntryPoint="Proto_Cast_get_dest_y",CallingConvention = CallingConvention.Cdecl) ]
		public static extern float get_dest_y(System.IntPtr obj);

		/// <summary>
		/// Every member is static, so an instance holds no message and this constructor plays no
		/// part in the API.
		/// </summary>
		public Cast()
		{
		}

		public static bool has_type(System.IntPtr obj)
		{
			// Only an exact 1 counts as present; any other native result, such as 0 or 2, yields
			// false.
			return _has_type(obj) == 1;
		}

		public static bool has_begin(System.IntPtr obj)
		{
			return _has_begin(obj) == 1;
		}

		public static void set_begin(System.IntPtr obj, bool val)
		{
			// Encodes true as 1 and false as 0, the form that get_begin tests for.
			_set_begin(obj, val==true?1:0);
		}

		public static bool get_begin(System.IntPtr obj)
		{
			// Mirrors the encoding in set_begin: a stored 1 reads back as true, and every other
			// value reads back as false.
			return _get_begin(obj) == 1;
		}

		public static bool has_success(System.IntPtr obj)
		{
			return _has_success(obj) == 1;
		}

		public static void set_success(System.IntPtr obj, bool val)
		{
			// Uses the same 1/0 encoding as set_begin.
			_set_success(obj, val==true?1:0);
		}

		public static bool get_success(System.IntPtr obj)
		{
			return _get_success(obj) == 1;
		}

		public static bool has_casttime(System.IntPtr obj)
		{
			return _has_casttime(obj) == 1;
		}

		public static bool has_data(System.IntPtr obj)
		{
			return _has_data(obj) == 1;
		}

		public static bool has_target_sn(System.IntPtr obj)
		{
			return _has_target_sn(obj) == 1;
		}

		public static bool has_dest_x(System.IntPtr obj)
		{
			return _has_dest_x(obj) == 1;
		}

		public static bool has_dest_y(System.IntPtr obj)
		{
			return _has_dest_y(obj) == 1;
		}
	}
}
