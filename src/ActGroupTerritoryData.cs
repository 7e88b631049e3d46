/*
 * Binds a territory message and its two nested types to the native libproto library through static
 * P/Invoke calls on IntPtr handles. ActGroupTerritoryData holds one nested field, territory_list,
 * returned as a handle. That handle leads to TerritoryInfoList, a repeated field read by count and
 * index. Each entry is a TerritoryInfo with an id and two strings. Every type shares the same
 * Create, Free, Clear, CopyFrom, Parse and Serialize set, and no handle is freed automatically.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto
{
	/// <summary>
	/// Unlike ActGroupFeteData this class is not partial, so all of its members live in this
	/// declaration.
	/// </summary>
	public class ActGroupTerritoryData
	{
		[DllImport("libproto", EntryPoint = "create_Proto_ActGroupTerritoryData", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_ActGroupTerritoryData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_ActGroupTerritoryData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_ActGroupTerritoryData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);
		[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);
		[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_has_territory_list", CallingConvention = CallingConvention.Cdecl)]
		private static extern Int32 _has_territory_list(IntPtr obj);
		/// <summary>
		/// No setter exists for territory_list; callers change it by working on the IntPtr returned
		/// here with TerritoryInfoList's bindings.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_get_territory_list", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_territory_list(IntPtr obj);
		/// <summary>
		/// True only when the native flag is exactly 1.
		/// </summary>
		public static bool has_territory_list(IntPtr obj)
		{
			return _has_territory_list(obj) == 1;
		}
		/// <summary>
		/// One territory entry: an Int32 terr_id plus group_leader and group_name strings, each
		/// with a has_ check.
		/// </summary>
		public class TerritoryInfo
		{
			[DllImport("libproto", EntryPoint = "create_Proto_ActGroupTerritoryData_TerritoryInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_ActGroupTerritoryData_TerritoryInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_ActGroupTerritoryData_TerritoryInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_ActGroupTerritoryData_TerritoryInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_has_terr_id", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_terr_id(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_set_terr_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_terr_id(IntPtr obj, Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_get_terr_id", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 get_terr_id(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_has_group_leader", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_group_leader(IntPtr obj);
			/// <summary>
			/// The string goes to native code as a null-terminated UTF-16 (LPWStr) buffer, whereas
			/// get_group_leader below decodes the bytes it gets back as UTF-8.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_set_group_leader", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_group_leader(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_get_group_leader", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_group_leader(IntPtr obj, ref Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_has_group_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_group_name(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_set_group_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_group_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfo_get_group_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_group_name(IntPtr obj, ref Int32 size);
			public static bool has_terr_id(IntPtr obj)
			{
				return _has_terr_id(obj) == 1;
			}
			public static bool has_group_leader(IntPtr obj)
			{
				return _has_group_leader(obj) == 1;
			}
			/// <summary>
			/// The native call writes the byte count into size and returns a pointer to the bytes,
			/// which are then copied into a managed array. A count of 0 gives an empty string, and
			/// a negative count makes the array allocation throw OverflowException.
			/// </summary>
			public static String get_group_leader(IntPtr obj)
			{
				var size = 0;
				var ptr = _get_group_leader(obj, ref size);
				var buf = new byte[size];
				Marshal.Copy(ptr, buf, 0, size);
				// Decoding uses the reported length rather than a terminator; for example, 6 bytes
				// holding three two-byte UTF-8 characters give a 3-character string.
				return Encoding.UTF8.GetString(buf);
			}
			public static bool has_group_name(IntPtr obj)
			{
				return _has_group_name(obj) == 1;
			}
			/// <summary>
			/// Follows the same size-then-copy-then-decode steps as get_group_leader, against the
			/// group_name entry point.
			/// </summary>
			public static String get_group_name(IntPtr obj)
			{
				var size = 0;
				var ptr = _get_group_name(obj, ref size);
				var buf = new byte[size];
				Marshal.Copy(ptr, buf, 0, size);
				return Encoding.UTF8.GetString(buf);
			}
		}
		/// <summary>
		/// A container for a repeated info field: it counts, appends and indexes entries and has no
		/// has_ or set_ methods of its own.
		/// </summary>
		public class TerritoryInfoList
		{
			[DllImport("libproto", EntryPoint = "create_Proto_ActGroupTerritoryData_TerritoryInfoList", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_ActGroupTerritoryData_TerritoryInfoList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_ActGroupTerritoryData_TerritoryInfoList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_ActGroupTerritoryData_TerritoryInfoList", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfoList_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfoList_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);
			/// <summary>
			/// The C# name reverses the entry point's word order, size_info becoming info_size, so
			/// a search for one name will not find the other.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfoList_size_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 info_size(IntPtr obj);
			/// <summary>
			/// Takes no value and returns an IntPtr, unlike ActiveData.add_active_options, which
			/// receives the Int32 to append.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfoList_add_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr add_info(IntPtr obj);
			/// <summary>
			/// The index is passed to native code unchanged; any bounds check on it happens, if at
			/// all, on the native side.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupTerritoryData_TerritoryInfoList_get_info", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_info(IntPtr obj, Int32 index);
		}
	}
}
