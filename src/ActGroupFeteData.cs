/*
 * Exposes two nested message types, HistoryInfo and IkonInfo, as static P/Invoke bindings into the
 * native libproto library, with no managed state. Every call takes the native object as an IntPtr
 * handle. A handle comes from Create, is filled by Parse or the set_ methods, is read through has_
 * and get_, is written out by Serialize and is released by Free. The has_ methods turn the native
 * Int32 flag into a bool, and the string getter copies native bytes into a managed string.
 * IkonInfo reaches its history value only through a returned handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto
{
	public partial class ActGroupFeteData
	{
		/// <summary>
		/// Holds a timestamp, a player name and an action index; each field has a has_ check, a
		/// setter and a getter bound to an entry point whose name repeats the message path.
		/// </summary>
		public class HistoryInfo
		{
			/// <summary>
			/// Nothing in this class calls Free or tracks handles, so the garbage collector never
			/// releases what Create returns; each Create must be paired with an explicit Free by
			/// the caller.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_ActGroupFeteData_HistoryInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_ActGroupFeteData_HistoryInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_ActGroupFeteData_HistoryInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_ActGroupFeteData_HistoryInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			/// <summary>
			/// The buffer is a raw IntPtr plus a byte count, so a managed byte[] must be pinned or
			/// copied into unmanaged memory before it is passed to Parse or Serialize.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_has_timestamp", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_timestamp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_set_timestamp", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_timestamp(IntPtr obj, Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_get_timestamp", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 get_timestamp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_has_player_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_player_name(IntPtr obj);
			/// <summary>
			/// The string is marshalled as a null-terminated UTF-16 (LPWStr) buffer that exists
			/// only for the duration of the call.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_set_player_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_player_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_get_player_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern IntPtr _get_player_name(IntPtr obj, ref Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_has_action_index", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_action_index(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_set_action_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_action_index(IntPtr obj, Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_HistoryInfo_get_action_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 get_action_index(IntPtr obj);
			/// <summary>
			/// Only a native result of exactly 1 maps to true; 0, -1 or 2 all give false.
			/// </summary>
			public static bool has_timestamp(IntPtr obj)
			{
				return _has_timestamp(obj) == 1;
			}
			public static bool has_player_name(IntPtr obj)
			{
				return _has_player_name(obj) == 1;
			}
			/// <summary>
			/// Two steps: the native call returns a pointer to the name's bytes and writes their
			/// count into size, then those bytes are copied into a managed array and decoded.
			/// </summary>
			public static String get_player_name(IntPtr obj)
			{
				var size = 0;
				var ptr = _get_player_name(obj, ref size);
				// A size of 0 yields an empty array and so an empty string, while a negative size
				// makes the array allocation throw OverflowException.
				var buf = new byte[size];
				Marshal.Copy(ptr, buf, 0, size);
				// Decoding is by byte count, not by terminator; for example, size 4 holding a
				// two-byte UTF-8 character followed by "ab" gives a 3-character string, so Length
				// can be smaller than size.
				return Encoding.UTF8.GetString(buf);
			}
			public static bool has_action_index(IntPtr obj)
			{
				return _has_action_index(obj) == 1;
			}
		}
		/// <summary>
		/// Carries a level, an exp value and a nested history_act message, with the same Create,
		/// Free, Parse and Serialize bindings as HistoryInfo.
		/// </summary>
		public class IkonInfo
		{
			[DllImport("libproto", EntryPoint = "create_Proto_ActGroupFeteData_IkonInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_ActGroupFeteData_IkonInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_ActGroupFeteData_IkonInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_ActGroupFeteData_IkonInfo", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_has_level", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_set_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_level(IntPtr obj, Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_get_level", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 get_level(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_has_exp", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_exp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_set_exp", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_exp(IntPtr obj, Int32 val);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_get_exp", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 get_exp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_has_history_act", CallingConvention = CallingConvention.Cdecl)]
			private static extern Int32 _has_history_act(IntPtr obj);
			/// <summary>
			/// There is no set_history_act; the nested message is reached only through the IntPtr
			/// returned here and then read or written with that type's own bindings.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_ActGroupFeteData_IkonInfo_get_history_act", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr get_history_act(IntPtr obj);
			public static bool has_level(IntPtr obj)
			{
				return _has_level(obj) == 1;
			}
			public static bool has_exp(IntPtr obj)
			{
				return _has_exp(obj) == 1;
			}
			public static bool has_history_act(IntPtr obj)
			{
				return _has_history_act(obj) == 1;
			}
		}
	}
}
