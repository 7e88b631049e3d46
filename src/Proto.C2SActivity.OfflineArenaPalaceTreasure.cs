/*
 * Exposes native message objects from the libproto library to C# as static methods on nested
 * classes, where each object is an opaque IntPtr handle. A caller gets a handle from Create, fills
 * it with set_ and add_ calls or with Parse from a byte buffer, reads it with has_, get_ and size
 * calls, writes it out with Serialize, and finally passes it to Free. The managed side keeps no
 * state, and every call hands the handle to a C export named explicitly in its EntryPoint, using
 * the Cdecl convention. Repeated fields go through size, add and indexed get calls, and nested
 * messages through getters that return IntPtr.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public partial class C2SActivity
	{
		public partial class OfflineArenaMsg
		{
			/// <summary>
			/// Details carries one optional int, rank, and two repeated fields, records and
			/// rank_list. This binding does not fix the type of the list elements, so each element
			/// is handled as a raw IntPtr.
			/// </summary>
			public class Details
			{
				/// <summary>
				/// Create returns a new native handle. Nothing here releases it automatically,
				/// because there is no finalizer or IDisposable, so the caller pairs each Create
				/// with a single Free and stops using the handle after that call.
				/// </summary>
				[DllImport("libproto", EntryPoint="create_Proto_C2SActivity_OfflineArenaMsg_Details", CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr Create();
				[DllImport("libproto", EntryPoint="free_Proto_C2SActivity_OfflineArenaMsg_Details", CallingConvention=CallingConvention.Cdecl)]
				public extern static void Free(IntPtr obj);
				[DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_OfflineArenaMsg_Details", CallingConvention=CallingConvention.Cdecl)]
				public extern static void Clear(IntPtr obj);
				/// <summary>
				/// CopyFrom takes the destination first and the source second. Both are handles to
				/// be used with this class's exports, because each entry point is specific to
				/// Details.
				/// </summary>
				[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_OfflineArenaMsg_Details", CallingConvention=CallingConvention.Cdecl)]
				public extern static void CopyFrom(IntPtr obj, IntPtr from);

				/// <summary>
				/// Parse reads size bytes from unmanaged memory, since only an IntPtr crosses the
				/// boundary. A managed byte[] must therefore be pinned, for example with fixed or
				/// GCHandle, or copied to unmanaged memory before the call. The int result comes
				/// back unchanged from native code, and only that code defines its meaning.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_parse_from_buf", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int Parse(IntPtr obj, IntPtr buf, int size);

				/// <summary>
				/// Serialize writes into a buffer of size bytes that the caller allocates and owns.
				/// That buffer must stay valid until the call returns, and the int result is passed
				/// through without any managed check.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_serialize_to_buf", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int Serialize(IntPtr obj, IntPtr buf, int size);


				/// <summary>
				/// The raw presence check returns int and is kept private, so callers only see the
				/// bool wrapper below.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_has_rank", 
					CallingConvention=CallingConvention.Cdecl)]
				private extern static int _has_rank(IntPtr obj);

				/// <summary>
				/// Only the exact value 1 means present. A return of 0, -1 or any other value, such
				/// as 2, yields false.
				/// </summary>
				public static bool has_rank(IntPtr obj) { return _has_rank(obj) == 1; }

				/// <summary>
				/// The value crosses the boundary as a 32-bit int passed by value, so no
				/// marshalling beyond the call itself is involved.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_set_rank", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static void set_rank(IntPtr obj, int val);

				/// <summary>
				/// get_rank returns whatever the native side gives even when rank is unset, so call
				/// has_rank first wherever absence has to be told apart from a stored value.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_get_rank", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int get_rank(IntPtr obj);

				/// <summary>
				/// The managed name puts size last, while the export puts it first (size_records).
				/// The count it returns bounds the indices for get_records: from 0 up to count
				/// minus 1.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_size_records", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int records_size(IntPtr obj);

				/// <summary>
				/// add_records returns a handle to a new element, which the caller then fills
				/// through that element's own setters. This handle does not come from Create.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_add_records", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr add_records(IntPtr obj);

				/// <summary>
				/// The index is passed straight through with no managed bounds check. With three
				/// records, for example, 0, 1 and 2 are valid, and any other value is left to the
				/// native code.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_get_records", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr get_records(IntPtr obj, int index);

				/// <summary>
				/// rank_list follows the same size, add and indexed get pattern as records, with
				/// its own exports.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_size_rank_list", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int rank_list_size(IntPtr obj);

				/// <summary>
				/// Like add_records, add_rank_list returns a handle for the new element rather than
				/// an index.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_add_rank_list", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr add_rank_list(IntPtr obj);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_Details_get_rank_list", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr get_rank_list(IntPtr obj, int index);
			}

			/// 离线竞技场请求挑战
			public class RequestFight
			{
				/// <summary>
				/// RequestFight has two optional ints, sn and rank, each with its own presence
				/// check, so a message can carry either, both or neither.
				/// </summary>
				[DllImport("libproto", EntryPoint="create_Proto_C2SActivity_OfflineArenaMsg_RequestFight", CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr Create();
				[DllImport("libproto", EntryPoint="free_Proto_C2SActivity_OfflineArenaMsg_RequestFight", CallingConvention=CallingConvention.Cdecl)]
				public extern static void Free(IntPtr obj);
				[DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_OfflineArenaMsg_RequestFight", CallingConvention=CallingConvention.Cdecl)]
				public extern static void Clear(IntPtr obj);
				[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_OfflineArenaMsg_RequestFight", CallingConvention=CallingConvention.Cdecl)]
				public extern static void CopyFrom(IntPtr obj, IntPtr from);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_RequestFight_parse_from_buf", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int Parse(IntPtr obj, IntPtr buf, int size);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_RequestFight_serialize_to_buf", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_RequestFight_has_sn", 
					CallingConvention=CallingConvention.Cdecl)]
				private extern static int _has_sn(IntPtr obj);

				/// <summary>
				/// As elsewhere, only a raw result of exactly 1 becomes true.
				/// </summary>
				public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1; }

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_RequestFight_set_sn", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static void set_sn(IntPtr obj, int val);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_RequestFight_get_sn", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int get_sn(IntPtr obj);

				/// <summary>
				/// The private rank check here is separate from the one in Details, because the two
				/// classes bind different exports that share a C# name.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_RequestFight_has_rank", 
					CallingConvention=CallingConvention.Cdecl)]
				private extern static int _has_rank(IntPtr obj);

				public static bool has_rank(IntPtr obj) { return _has_rank(obj) == 1; }

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_RequestFight_set_rank", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static void set_rank(IntPtr obj, int val);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_OfflineArenaMsg_RequestFight_get_rank", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int get_rank(IntPtr obj);
			}
		}

		/// <summary>
		/// PalaceTreasure has one optional int, subid, and six message-valued fields that have only
		/// has_ and get_ accessors. None of those six has a setter, so their contents are reached
		/// through the handle the getter returns.
		/// </summary>
		public class PalaceTreasure
		{
			/// <summary>
			/// The values 2 through 7 line up one for one, in declaration order, with the six
			/// message accessors below. They are compile-time consts, so any assembly that uses
			/// them bakes the numbers in when it is built.
			/// </summary>
			public const int enter_dungeon = 2;
			public const int get_awrad = 3;
			public const int treasure_info = 4;
			public const int select_award = 5;
			public const int begin_slide = 6;
			public const int begin_select = 7;

			/// <summary>
			/// The lifecycle exports follow the same Create and Free pairing as the other classes,
			/// here bound to PalaceTreasure symbols.
			/// </summary>
			[DllImport("libproto", EntryPoint="create_Proto_C2SActivity_PalaceTreasure", CallingConvention=CallingConvention.Cdecl)]
			public extern static IntPtr Create();
			[DllImport("libproto", EntryPoint="free_Proto_C2SActivity_PalaceTreasure", CallingConvention=CallingConvention.Cdecl)]
			public extern static void Free(IntPtr obj);
			[DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_PalaceTreasure", CallingConvention=CallingConvention.Cdecl)]
			public extern static void Clear(IntPtr obj);
			[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_PalaceTreasure", CallingConvention=CallingConvention.Cdecl)]
			public extern static void CopyFrom(IntPtr obj, IntPtr from);

			/// <summary>
			/// Parse and Serialize follow the same buffer rules as in Details, with the caller
			/// owning the unmanaged memory and its size.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_parse_from_buf", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_serialize_to_buf", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

			/// <summary>
			/// subid is a plain optional int with the usual private int check and public bool
			/// wrapper.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_has_subid", 
				CallingConvention=CallingConvention.Cdecl)]
			private extern static int _has_subid(IntPtr obj);

			/// <summary>
			/// A raw result of 1 is the only value that reports subid as set.
			/// </summary>
			public static bool has_subid(IntPtr obj) { return _has_subid(obj) == 1; }

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_set_subid", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static void set_subid(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_get_subid", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static int get_subid(IntPtr obj);

			/// <summary>
			/// Each message-valued field has its own presence check, so any combination of the six
			/// can be set at once. This code enforces nothing that makes them exclusive.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_has_enter_dungeon", 
				CallingConvention=CallingConvention.Cdecl)]
			private extern static int _has_enter_dungeon(IntPtr obj);

			public static bool has_enter_dungeon(IntPtr obj) { return _has_enter_dungeon(obj) == 1; }

			/// <summary>
			/// The getter returns a handle to the nested message, not a value, and it carries no
			/// presence flag itself. Check has_enter_dungeon first when an unset field must be told
			/// apart.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_get_enter_dungeon", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static IntPtr get_enter_dungeon(IntPtr obj);

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_has_get_awrad", 
				CallingConvention=CallingConvention.Cdecl)]
			private extern static int _has_get_awrad(IntPtr obj);

			public static bool has_get_awrad(IntPtr obj) { return _has_get_awrad(obj) == 1; }

			/// <summary>
			/// get_get_awrad is the getter for the field get_awrad, made by putting the usual get_
			/// prefix in front of the field name.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_get_get_awrad", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static IntPtr get_get_awrad(IntPtr obj);

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_has_treasure_info", 
				CallingConvention=CallingConvention.Cdecl)]
			private extern static int _has_treasure_info(IntPtr obj);

			public static bool has_treasure_info(IntPtr obj) { return _has_treasure_info(obj) == 1; }

			/// <summary>
			/// The handle returned for treasure_info is read and written through the exports of the
			/// message type it points to.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_get_treasure_info", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static IntPtr get_treasure_info(IntPtr obj);

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_has_select_award", 
				CallingConvention=CallingConvention.Cdecl)]
			private extern static int _has_select_award(IntPtr obj);

			public static bool has_select_award(IntPtr obj) { return _has_select_award(obj) == 1; }

			/// <summary>
			/// As with the other five, get_select_award takes only the parent handle and returns
			/// the nested handle.
			/// </summary>
			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_get_select_award", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static IntPtr get_select_award(IntPtr obj);

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_has_begin_slide", 
				CallingConvention=CallingConvention.Cdecl)]
			private extern static int _has_begin_slide(IntPtr obj);

			public static bool has_begin_slide(IntPtr obj) { return _has_begin_slide(obj) == 1; }

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_get_begin_slide", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static IntPtr get_begin_slide(IntPtr obj);

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_has_begin_select", 
				CallingConvention=CallingConvention.Cdecl)]
			private extern static int _has_begin_select(IntPtr obj);

			public static bool has_begin_select(IntPtr obj) { return _has_begin_select(obj) == 1; }

			[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_get_begin_select", 
				CallingConvention=CallingConvention.Cdecl)]
			public extern static IntPtr get_begin_select(IntPtr obj);
			/// <summary>
			/// SelectAwardInfo is nested inside PalaceTreasure and carries one optional int,
			/// select_index.
			/// </summary>
			public class SelectAwardInfo
			{
				[DllImport("libproto", EntryPoint="create_Proto_C2SActivity_PalaceTreasure_SelectAwardInfo", CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr Create();
				[DllImport("libproto", EntryPoint="free_Proto_C2SActivity_PalaceTreasure_SelectAwardInfo", CallingConvention=CallingConvention.Cdecl)]
				public extern static void Free(IntPtr obj);
				[DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_PalaceTreasure_SelectAwardInfo", CallingConvention=CallingConvention.Cdecl)]
				public extern static void Clear(IntPtr obj);
				[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_PalaceTreasure_SelectAwardInfo", CallingConvention=CallingConvention.Cdecl)]
				public extern static void CopyFrom(IntPtr obj, IntPtr from);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_SelectAwardInfo_parse_from_buf", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int Parse(IntPtr obj, IntPtr buf, int size);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_SelectAwardInfo_serialize_to_buf", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

				/// <summary>
				/// Presence of select_index is checked separately from its value, so 0 set on
				/// purpose and never set can be told apart.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_SelectAwardInfo_has_select_index", 
					CallingConvention=CallingConvention.Cdecl)]
				private extern static int _has_select_index(IntPtr obj);

				public static bool has_select_index(IntPtr obj) { return _has_select_index(obj) == 1; }

				/// <summary>
				/// set_select_index takes the index as a plain int, and no range check is made on
				/// the managed side.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_SelectAwardInfo_set_select_index", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static void set_select_index(IntPtr obj, int val);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_SelectAwardInfo_get_select_index", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int get_select_index(IntPtr obj);
			}
			/// <summary>
			/// TreasureInfo holds one repeated field, infos, and has no scalar fields of its own.
			/// </summary>
			public class TreasureInfo
			{
				[DllImport("libproto", EntryPoint="create_Proto_C2SActivity_PalaceTreasure_TreasureInfo", CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr Create();
				[DllImport("libproto", EntryPoint="free_Proto_C2SActivity_PalaceTreasure_TreasureInfo", CallingConvention=CallingConvention.Cdecl)]
				public extern static void Free(IntPtr obj);
				[DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_PalaceTreasure_TreasureInfo", CallingConvention=CallingConvention.Cdecl)]
				public extern static void Clear(IntPtr obj);
				[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_PalaceTreasure_TreasureInfo", CallingConvention=CallingConvention.Cdecl)]
				public extern static void CopyFrom(IntPtr obj, IntPtr from);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_parse_from_buf", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int Parse(IntPtr obj, IntPtr buf, int size);

				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_serialize_to_buf", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

				/// <summary>
				/// infos_size gives the count that bounds get_infos. With no elements it returns
				/// the native count, and no index is valid for reading.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_size_infos", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static int infos_size(IntPtr obj);

				/// <summary>
				/// add_infos returns the handle of the new element, which the caller fills through
				/// that element's setters.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_add_infos", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr add_infos(IntPtr obj);

				/// <summary>
				/// The index is forwarded unchecked, so callers keep it within 0 and infos_size
				/// minus 1.
				/// </summary>
				[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_get_infos", 
					CallingConvention=CallingConvention.Cdecl)]
				public extern static IntPtr get_infos(IntPtr obj, int index);
				/// <summary>
				/// TreasureItemInfo carries three optional ints, index, item_id and item_count,
				/// each with its own presence check.
				/// </summary>
				public class TreasureItemInfo
				{
					[DllImport("libproto", EntryPoint="create_Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo", CallingConvention=CallingConvention.Cdecl)]
					public extern static IntPtr Create();
					[DllImport("libproto", EntryPoint="free_Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo", CallingConvention=CallingConvention.Cdecl)]
					public extern static void Free(IntPtr obj);
					[DllImport("libproto", EntryPoint="clear_Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo", CallingConvention=CallingConvention.Cdecl)]
					public extern static void Clear(IntPtr obj);
					[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo", CallingConvention=CallingConvention.Cdecl)]
					public extern static void CopyFrom(IntPtr obj, IntPtr from);

					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_parse_from_buf", 
						CallingConvention=CallingConvention.Cdecl)]
					public extern static int Parse(IntPtr obj, IntPtr buf, int size);

					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_serialize_to_buf", 
						CallingConvention=CallingConvention.Cdecl)]
					public extern static int Serialize(IntPtr obj, IntPtr buf, int size);

					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_has_index", 
						CallingConvention=CallingConvention.Cdecl)]
					private extern static int _has_index(IntPtr obj);

					/// <summary>
					/// Only a raw result of 1 reports index as set.
					/// </summary>
					public static bool has_index(IntPtr obj) { return _has_index(obj) == 1; }

					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_set_index", 
						CallingConvention=CallingConvention.Cdecl)]
					public extern static void set_index(IntPtr obj, int val);

					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_get_index", 
						CallingConvention=CallingConvention.Cdecl)]
					public extern static int get_index(IntPtr obj);

					/// <summary>
					/// item_id has its own presence flag, independent of index and item_count.
					/// </summary>
					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_has_item_id", 
						CallingConvention=CallingConvention.Cdecl)]
					private extern static int _has_item_id(IntPtr obj);

					public static bool has_item_id(IntPtr obj) { return _has_item_id(obj) == 1; }

					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_set_item_id", 
						CallingConvention=CallingConvention.Cdecl)]
					public extern static void set_item_id(IntPtr obj, int val);

					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_get_item_id", 
						CallingConvention=CallingConvention.Cdecl)]
					public extern static int get_item_id(IntPtr obj);

					/// <summary>
					/// item_count is checked the same way: only a raw result of 1 from the native
					/// side counts as present.
					/// </summary>
					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_has_item_count", 
						CallingConvention=CallingConvention.Cdecl)]
					private extern static int _has_item_count(IntPtr obj);

					public static bool has_item_count(IntPtr obj) { return _has_item_count(obj) == 1; }

					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_set_item_count", 
						CallingConvention=CallingConvention.Cdecl)]
					public extern static void set_item_count(IntPtr obj, int val);

					/// <summary>
					/// get_item_count returns the native value even when has_item_count is false,
					/// so test presence first where it matters.
					/// </summary>
					[DllImport("libproto", EntryPoint="Proto_C2SActivity_PalaceTreasure_TreasureInfo_TreasureItemInfo_get_item_count", 
						CallingConvention=CallingConvention.Cdecl)]
					public extern static int get_item_count(IntPtr obj);
				}
			}
		}
	}
}
