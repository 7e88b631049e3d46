/*
 * Binds a native list message: a top-level object holding an int dungeon_ref and a repeated
 * room_list whose elements are RoomListInfo objects. Callers grow the list with add_room_list,
 * which returns an IntPtr for the added element, and read it back through room_list_size and
 * get_room_list by index. RoomListInfo carries int fields, a string owner_name and a bool
 * has_pasw. The string and the bool are bridged in C# over the native pointer and int forms. As
 * elsewhere, presence checks become true only for a native 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

public partial class Proto {
	public class DungeonRoomList {
		[DllImport("libproto", EntryPoint = "create_Proto_DungeonRoomList", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_DungeonRoomList", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_DungeonRoomList", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_DungeonRoomList", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_parse_from_buf", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_serialize_to_buf", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// get_room_list passes its index to the native side unchecked. No C# code here compares
		/// the index with room_list_size, so keeping it in bounds is the caller's job.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_size_room_list", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int room_list_size(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_add_room_list", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr add_room_list(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_get_room_list", CallingConvention = CallingConvention.Cdecl) ]
		public static extern IntPtr get_room_list(IntPtr obj, int index);
		[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_has_dungeon_ref", CallingConvention = CallingConvention.Cdecl) ]
		private static extern int _has_dungeon_ref(IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_set_dungeon_ref", CallingConvention = CallingConvention.Cdecl) ]
		public static extern void set_dungeon_ref(IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_get_dungeon_ref", CallingConvention = CallingConvention.Cdecl) ]
		public static extern int get_dungeon_ref(IntPtr obj);
		
		/// <summary>
		/// True only for a native 1, like every has wrapper in this file.
		/// </summary>
		public static bool has_dungeon_ref(IntPtr obj) {
			return _has_dungeon_ref(obj) == 1;
		}
		
		/// <summary>
		/// Describes one room entry. All of its calls are static and take an IntPtr handle,
		/// obtained either from its own Create or from the list calls of the enclosing class.
		/// </summary>
		public class RoomListInfo {
			[DllImport("libproto", EntryPoint = "create_Proto_DungeonRoomList_RoomListInfo", CallingConvention = CallingConvention.Cdecl) ]
			public static extern IntPtr Create();
			[DllImport("libproto", EntryPoint = "free_Proto_DungeonRoomList_RoomListInfo", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint = "clear_Proto_DungeonRoomList_RoomListInfo", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_DungeonRoomList_RoomListInfo", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl) ]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl) ]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_has_index", CallingConvention = CallingConvention.Cdecl) ]
			private static extern int _has_index(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_set_index", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void set_index(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_get_index", CallingConvention = CallingConvention.Cdecl) ]
			public static extern int get_index(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_has_owner_sn", CallingConvention = CallingConvention.Cdecl) ]
			private static extern int _has_owner_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_set_owner_sn", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void set_owner_sn(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_get_owner_sn", CallingConvention = CallingConvention.Cdecl) ]
			public static extern int get_owner_sn(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_has_owner_name", CallingConvention = CallingConvention.Cdecl) ]
			private static extern int _has_owner_name(IntPtr obj);
			/// <summary>
			/// The string is marshalled as a null-terminated UTF-16 pointer (LPWStr) for the
			/// duration of the call.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_set_owner_name", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void set_owner_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
			/// <summary>
			/// This import stays private because its raw result needs care: it returns a byte
			/// pointer and writes the byte count into len. get_owner_name turns that pair into a
			/// string.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_get_owner_name", CallingConvention = CallingConvention.Cdecl) ]
			private static extern IntPtr _get_owner_name(IntPtr obj, ref int len);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_has_count", CallingConvention = CallingConvention.Cdecl) ]
			private static extern int _has_count(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_set_count", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void set_count(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_get_count", CallingConvention = CallingConvention.Cdecl) ]
			public static extern int get_count(IntPtr obj);
			/// <summary>
			/// has_pasw is itself a field, so its presence check is named has_has_pasw. Its set and
			/// get are private int imports with bool wrappers below.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_has_has_pasw", CallingConvention = CallingConvention.Cdecl) ]
			private static extern int _has_has_pasw(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_set_has_pasw", CallingConvention = CallingConvention.Cdecl) ]
			private static extern void _set_has_pasw(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_get_has_pasw", CallingConvention = CallingConvention.Cdecl) ]
			private static extern int _get_has_pasw(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_has_owner_camp", CallingConvention = CallingConvention.Cdecl) ]
			private static extern int _has_owner_camp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_set_owner_camp", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void set_owner_camp(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_get_owner_camp", CallingConvention = CallingConvention.Cdecl) ]
			public static extern int get_owner_camp(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_has_fightvalue", CallingConvention = CallingConvention.Cdecl) ]
			private static extern int _has_fightvalue(IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_set_fightvalue", CallingConvention = CallingConvention.Cdecl) ]
			public static extern void set_fightvalue(IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_DungeonRoomList_RoomListInfo_get_fightvalue", CallingConvention = CallingConvention.Cdecl) ]
			public static extern int get_fightvalue(IntPtr obj);
			
			public static bool has_index(IntPtr obj) {
				return _has_index(obj) == 1;
			}
			
			public static bool has_owner_sn(IntPtr obj) {
				return _has_owner_sn(obj) == 1;
			}
			
			public static bool has_owner_name(IntPtr obj) {
				return _has_owner_name(obj) == 1;
			}
			
			/// <summary>
			/// Reads the owner name by asking the native side for a pointer and a byte length,
			/// copying exactly that many bytes into a managed array and decoding them as UTF-8. For
			/// example, a length of 3 with bytes 0x61 0x62 0x63 gives "abc". The length alone
			/// bounds the copy, so no terminator is read. A negative length throws when the array
			/// is allocated.
			/// </summary>
			public static string get_owner_name(IntPtr obj) {
				// Starts at 0 and is replaced through ref by the native byte count before the
				// array is sized.
				int length = 0;
				var ptr = _get_owner_name(obj, ref length);
				byte[] bytes = new byte[length];
				// The bytes are copied at once, so the returned string does not depend on the
				// native buffer after this call.
				Marshal.Copy(ptr, bytes, 0, length);
				return System.Text.Encoding.UTF8.GetString(bytes);
			}
			
			public static bool has_count(IntPtr obj) {
				return _has_count(obj) == 1;
			}
			
			public static bool has_has_pasw(IntPtr obj) {
				return _has_has_pasw(obj) == 1;
			}
			
			/// <summary>
			/// The native side sees only 0 or 1 from here, with true sent as 1 and false as 0.
			/// </summary>
			public static void set_has_pasw(IntPtr obj, bool val) {
				_set_has_pasw(obj, val ? 1 : 0);
			}
			
			/// <summary>
			/// Any native value other than 1 reads as false, so a stored 2 comes back false, not
			/// true.
			/// </summary>
			public static bool get_has_pasw(IntPtr obj) {
				return _get_has_pasw(obj) == 1;
			}
			
			/// <summary>
			/// owner_camp and fightvalue are plain int fields, each with a set, a get and this kind
			/// of presence check.
			/// </summary>
			public static bool has_owner_camp(IntPtr obj) {
				return _has_owner_camp(obj) == 1;
			}
			
			public static bool has_fightvalue(IntPtr obj) {
				return _has_fightvalue(obj) == 1;
			}
		}
		
	}
}
