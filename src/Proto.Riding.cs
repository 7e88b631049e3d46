/*
 * Declares managed bindings to a native library, "libproto", for four message types plus one
 * nested type, where every object lives in native memory and is passed around as an IntPtr handle.
 * A caller gets a handle from Create, fills or reads it through the per-field functions, moves it
 * to and from byte buffers with Parse and Serialize, and hands it back with Free. Repeated fields
 * are reached through a size/add/get trio per field, and optional scalar fields through
 * has/set/get. The bindings keep no managed state, so every read and write crosses into native
 * code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


















public partial class Proto {

	/// <summary>
	/// Binds one native message type that holds a single repeated field, mem, and no scalar fields.
	/// </summary>
	public class RelationMemArray {
		/// <summary>
		/// The EntryPoint string must match the exported native symbol exactly, and Cdecl must
		/// match how the native side was built; a mismatch makes the call fail to bind or corrupts
		/// the stack on x86.
		/// </summary>
		[DllImport("libproto",EntryPoint="create_Proto_RelationMemArray", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		/// <summary>
		/// Releases a handle made by Create; the handle must not be used again afterwards.
		/// </summary>
		[DllImport("libproto",EntryPoint="free_Proto_RelationMemArray", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		/// <summary>
		/// Clear resets an existing handle in place, so it can be reused without another
		/// Create/Free pair.
		/// </summary>
		[DllImport("libproto",EntryPoint="clear_Proto_RelationMemArray", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		/// <summary>
		/// Both arguments are native handles; nothing is copied on the managed side.
		/// </summary>
		[DllImport("libproto",EntryPoint="copyfrom_Proto_RelationMemArray", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		/// <summary>
		/// Reads size bytes starting at buf into obj; the caller owns buf and must keep it valid
		/// for the whole call, and the int result is passed through from the native function
		/// unchanged.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RelationMemArray_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// Writes obj into a caller-supplied buffer of size bytes, so the caller has to allocate
		/// that memory before the call.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RelationMemArray_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		// repeated field allocator
		[DllImport("libproto",EntryPoint="Proto_RelationMemArray_size_mem", CallingConvention=CallingConvention.Cdecl)]
		public static extern int mem_size(IntPtr obj);
		/// <summary>
		/// Appends a new element inside the native object and returns a handle to it, which the
		/// caller then fills through that element's own bindings.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RelationMemArray_add_mem", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr add_mem(IntPtr obj);
		/// <summary>
		/// Pair this with mem_size so the index stays between 0 and the count minus one.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RelationMemArray_get_mem", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_mem(IntPtr obj, int index);

	
	}


	/// <summary>
	/// Binds a native message with a repeated field, datas, an optional 64-bit start_time, and a
	/// nested SchemaData type.
	/// </summary>
	public class RidingAloneData {
		[DllImport("libproto",EntryPoint="create_Proto_RidingAloneData", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto",EntryPoint="free_Proto_RidingAloneData", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto",EntryPoint="clear_Proto_RidingAloneData", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto",EntryPoint="copyfrom_Proto_RidingAloneData", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		// repeated field allocator
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_size_datas", CallingConvention=CallingConvention.Cdecl)]
		public static extern int datas_size(IntPtr obj);
		/// <summary>
		/// Each call grows the repeated datas field by one element and returns a handle to the
		/// element just added.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_add_datas", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr add_datas(IntPtr obj);
		/// <summary>
		/// Reads the element at the given index; datas_size gives the current count to stay within.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_get_datas", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_datas(IntPtr obj, int index);
		// field start_time
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_has_start_time", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_start_time(IntPtr obj);
		/// <summary>
		/// Converts the native int flag to a bool by testing for exactly 1, so a result of 0, or
		/// any other value such as 2, reads as false.
		/// </summary>
		public static bool has_start_time(IntPtr obj)
		{
			// For example, a native return of 1 gives true, and a return of 0 gives false.
			return _has_start_time(obj) == 1;
		}
		/// <summary>
		/// start_time crosses the boundary as Int64, unlike the int fields elsewhere in this file,
		/// so values outside the 32-bit range are kept whole.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_set_start_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_start_time(IntPtr obj, System.Int64 val);
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_get_start_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern System.Int64 get_start_time(IntPtr obj);

        /// <summary>
        /// Nested binding for its own native type, with its own Create/Free lifetime separate from
        /// the enclosing RidingAloneData handle, and three optional int fields.
        /// </summary>
        public class SchemaData
        {
		/// <summary>
		/// Allocates a standalone SchemaData; the handle must be released with this class's Free,
		/// not the outer class's.
		/// </summary>
		[DllImport("libproto",EntryPoint="create_Proto_RidingAloneData_SchemaData", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto",EntryPoint="free_Proto_RidingAloneData_SchemaData", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto",EntryPoint="clear_Proto_RidingAloneData_SchemaData", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto",EntryPoint="copyfrom_Proto_RidingAloneData_SchemaData", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		// field schema_type
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_has_schema_type", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_schema_type(IntPtr obj);
		/// <summary>
		/// Same exactly-1 test as the other has_ wrappers: the field counts as present only when
		/// the native flag equals 1.
		/// </summary>
		public static bool has_schema_type(IntPtr obj)
		{
			// The native side reports presence as an int, so this comparison is the only
			// conversion to bool.
			return _has_schema_type(obj) == 1;
		}
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_set_schema_type", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_schema_type(IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_get_schema_type", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_schema_type(IntPtr obj);
		// field finish_level
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_has_finish_level", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_finish_level(IntPtr obj);
		/// <summary>
		/// Presence check for finish_level, using the same rule that only a native 1 maps to true.
		/// </summary>
		public static bool has_finish_level(IntPtr obj)
		{
			return _has_finish_level(obj) == 1;
		}
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_set_finish_level", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_finish_level(IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_get_finish_level", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_finish_level(IntPtr obj);
		// field use_time
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_has_use_time", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_use_time(IntPtr obj);
		/// <summary>
		/// Presence check for use_time; call it before get_use_time if an unset field must be told
		/// apart from a stored value.
		/// </summary>
		public static bool has_use_time(IntPtr obj)
		{
			return _has_use_time(obj) == 1;
		}
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_set_use_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_use_time(IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_RidingAloneData_SchemaData_get_use_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_use_time(IntPtr obj);

        }
	}


	/// <summary>
	/// Binds a native message with three independent repeated fields (simple, difficulty,
	/// nightmare), each reached through its own size/add/get trio.
	/// </summary>
	public class RidingRank {
		[DllImport("libproto",EntryPoint="create_Proto_RidingRank", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto",EntryPoint="free_Proto_RidingRank", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto",EntryPoint="clear_Proto_RidingRank", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto",EntryPoint="copyfrom_Proto_RidingRank", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto",EntryPoint="Proto_RidingRank_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto",EntryPoint="Proto_RidingRank_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		// repeated field allocator
		[DllImport("libproto",EntryPoint="Proto_RidingRank_size_simple", CallingConvention=CallingConvention.Cdecl)]
		public static extern int simple_size(IntPtr obj);
		/// <summary>
		/// Adds to simple only; the difficulty and nightmare lists are untouched and keep their own
		/// counts.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingRank_add_simple", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr add_simple(IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_RidingRank_get_simple", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_simple(IntPtr obj, int index);
		// repeated field allocator
		[DllImport("libproto",EntryPoint="Proto_RidingRank_size_difficulty", CallingConvention=CallingConvention.Cdecl)]
		public static extern int difficulty_size(IntPtr obj);
		/// <summary>
		/// Appends to difficulty and returns the new element's handle; its index is difficulty_size
		/// minus one after the call.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingRank_add_difficulty", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr add_difficulty(IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_RidingRank_get_difficulty", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_difficulty(IntPtr obj, int index);
		// repeated field allocator
		[DllImport("libproto",EntryPoint="Proto_RidingRank_size_nightmare", CallingConvention=CallingConvention.Cdecl)]
		public static extern int nightmare_size(IntPtr obj);
		/// <summary>
		/// Appends to nightmare; for example, after two calls on an empty object, nightmare_size
		/// reports 2 and valid indices are 0 and 1.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingRank_add_nightmare", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr add_nightmare(IntPtr obj);
		[DllImport("libproto",EntryPoint="Proto_RidingRank_get_nightmare", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr get_nightmare(IntPtr obj, int index);

	
	}


	/// <summary>
	/// Binds a native message with optional fields: an int sn, a string name, and the int fields
	/// level, fight_value, finish_level and use_time.
	/// </summary>
	public class RidingRankInfo {
		[DllImport("libproto",EntryPoint="create_Proto_RidingRankInfo", CallingConvention=CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto",EntryPoint="free_Proto_RidingRankInfo", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto",EntryPoint="clear_Proto_RidingRankInfo", CallingConvention=CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto",EntryPoint="copyfrom_Proto_RidingRankInfo", CallingConvention=CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		// field sn
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_has_sn", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_sn(IntPtr obj);
		/// <summary>
		/// Presence check for sn, true only when the native flag equals 1.
		/// </summary>
		public static bool has_sn(IntPtr obj)
		{
			return _has_sn(obj) == 1;
		}
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_set_sn", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_sn(IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_get_sn", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_sn(IntPtr obj);
		// field name
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_has_name", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_name(IntPtr obj);
		/// <summary>
		/// Reports whether name is set, so an empty string from get_name can be told apart from an
		/// unset field.
		/// </summary>
		public static bool has_name(IntPtr obj)
		{
			return _has_name(obj) == 1;
		}
		/// <summary>
		/// The managed string is marshalled as a wide-character (LPWStr) buffer for the duration of
		/// the call.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_set_name", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] String str);
		/// <summary>
		/// Private raw getter: it returns a pointer to the string bytes and writes the byte count
		/// into len.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_get_name", CallingConvention=CallingConvention.Cdecl)]
		private static extern IntPtr _get_name(IntPtr obj, ref int len);
		/// <summary>
		/// Turns the native pointer-plus-length pair into a managed string in three steps: get the
		/// pointer and byte count, copy exactly that many bytes, then decode them.
		/// </summary>
		public static string get_name(IntPtr obj)
		{
			// Starts at 0 and is filled in by the native call through the ref parameter; the array
			// below is sized from it.
			int len = 0;
			System.IntPtr pString = _get_name(obj, ref len);
			// The array is sized from the native byte count, not a character count; for example, a
			// len of 6 allocates 6 bytes whatever number of characters they decode to.
			byte[] byteStringArray= new byte[len];
			// Copies the bytes into managed memory, so the string built next does not depend on
			// the native buffer after this point.
			System.Runtime.InteropServices.Marshal.Copy(pString,byteStringArray,0,len);
			// Decodes the copied bytes as UTF-8; with len 0 the array is empty and the result is
			// an empty string.
			return System.Text.Encoding.UTF8.GetString(byteStringArray);
		}
		// field level
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_has_level", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_level(IntPtr obj);
		/// <summary>
		/// Presence check for level, following the same exactly-1 rule as the other has_ wrappers.
		/// </summary>
		public static bool has_level(IntPtr obj)
		{
			return _has_level(obj) == 1;
		}
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_set_level", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_level(IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_get_level", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_level(IntPtr obj);
		// field fight_value
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_has_fight_value", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_fight_value(IntPtr obj);
		/// <summary>
		/// Presence check for fight_value; only a native 1 reads as set.
		/// </summary>
		public static bool has_fight_value(IntPtr obj)
		{
			return _has_fight_value(obj) == 1;
		}
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_set_fight_value", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_fight_value(IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_get_fight_value", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_fight_value(IntPtr obj);
		// field finish_level
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_has_finish_level", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_finish_level(IntPtr obj);
		/// <summary>
		/// This finish_level belongs to RidingRankInfo and binds a different native symbol from
		/// SchemaData's finish_level of the same name.
		/// </summary>
		public static bool has_finish_level(IntPtr obj)
		{
			return _has_finish_level(obj) == 1;
		}
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_set_finish_level", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_finish_level(IntPtr obj, int val);
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_get_finish_level", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_finish_level(IntPtr obj);
		// field use_time
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_has_use_time", CallingConvention=CallingConvention.Cdecl)]
		private static extern int _has_use_time(IntPtr obj);
		/// <summary>
		/// Presence check for use_time, separate from the SchemaData field of the same name.
		/// </summary>
		public static bool has_use_time(IntPtr obj)
		{
			return _has_use_time(obj) == 1;
		}
		/// <summary>
		/// Stores use_time as a 32-bit int, so callers must keep values within int range.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_set_use_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern void set_use_time(IntPtr obj, int val);
		/// <summary>
		/// Returns the stored int as-is; check has_use_time first when an unset field must be
		/// distinguished.
		/// </summary>
		[DllImport("libproto",EntryPoint="Proto_RidingRankInfo_get_use_time", CallingConvention=CallingConvention.Cdecl)]
		public static extern int get_use_time(IntPtr obj);

	
	}



}
