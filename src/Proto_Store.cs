/*
 * Declares static P/Invoke entry points into the native libproto library for three message types
 * nested under Proto.Store, so managed code can create, copy, parse and serialize messages that
 * live entirely in native memory. Every call takes an IntPtr handle obtained from Create, and the
 * caller keeps that handle until it passes it to Free. The managed classes hold no state of their
 * own. Scalar fields are read and written through get_ and set_ pairs, and has_ wrappers turn the
 * native int flag into a bool. StoreUpdate also exposes a repeated stores field through size, add
 * and indexed get calls.
 */
using System.Runtime.InteropServices;

public partial class Proto {
	public partial class Store {

        // type StoreUpdate
	    public partial class StoreUpdate {
		    /// <summary>
		    /// Returns a new native StoreUpdate handle. Nothing on the managed side tracks it, so
		    /// the caller has to hand it to Free once it is no longer used.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_Store_StoreUpdate")]
		    public static extern System.IntPtr Create();

		    /// <summary>
		    /// The IntPtr is passed by value, so this call does not change the caller's copy. The
		    /// caller must drop or reset that copy after freeing it.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_Store_StoreUpdate")]
		    public static extern void Free(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="clear_Proto_Store_StoreUpdate")]
		    public static extern void Clear(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_Store_StoreUpdate")]
		    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		    /// <summary>
		    /// buf is a raw pointer to size bytes. A managed byte array must be pinned, or copied
		    /// into unmanaged memory, for the whole call. The int result is returned straight from
		    /// native code without being checked here.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_StoreUpdate_parse_from_buf")]
		    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		    /// <summary>
		    /// Writes into a buffer of size bytes that the caller provides. The binding allocates
		    /// nothing and passes the native int result back unchecked.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_StoreUpdate_serialize_to_buf")]
		    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		    // property version
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_StoreUpdate_has_version")]
		    private static extern int _has_version(System.IntPtr obj);
		    /// <summary>
		    /// Only a native result of exactly 1 maps to true. A result of 0, and any other value
		    /// such as 2 or -1, reads as false.
		    /// </summary>
		    public static bool has_version(System.IntPtr obj) {
			    return _has_version(obj) == 1;
		    }
		    /// <summary>
		    /// version is an unsigned 32-bit field, so values from 0 to 4294967295 pass through
		    /// unchanged. A negative int cast to uint first wraps, for example -1 becomes
		    /// 4294967295.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_StoreUpdate_set_version")]
		    public static extern void set_version(System.IntPtr obj, uint val);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_StoreUpdate_get_version")]
		    public static extern uint get_version(System.IntPtr obj);
		    // property stores
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_StoreUpdate_size_stores")]
		    public static extern int stores_size(System.IntPtr obj);
		    /// <summary>
		    /// Returns the native pointer that the append call hands back. The managed side keeps
		    /// no record of it.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_StoreUpdate_add_stores")]
		    public static extern System.IntPtr add_stores(System.IntPtr obj);
		    /// <summary>
		    /// index is passed unchanged to native code. stores_size supplies the entry count that
		    /// callers use to keep index in range.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_StoreUpdate_get_stores")]
		    public static extern System.IntPtr get_stores(System.IntPtr obj, int index);
	    }

        // type SyncCount
        public partial class SyncCount {
		    /// <summary>
		    /// SyncCount follows the same handle lifecycle as StoreUpdate: Create, use, then Free.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_Store_SyncCount")]
		    public static extern System.IntPtr Create();

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_Store_SyncCount")]
		    public static extern void Free(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="clear_Proto_Store_SyncCount")]
		    public static extern void Clear(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_Store_SyncCount")]
		    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		    /// <summary>
		    /// The same buffer rule as StoreUpdate.Parse applies: buf must stay pinned or unmanaged
		    /// for size bytes during the call.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_SyncCount_parse_from_buf")]
		    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_SyncCount_serialize_to_buf")]
		    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		    // property store_id
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_SyncCount_has_store_id")]
		    private static extern int _has_store_id(System.IntPtr obj);
		    /// <summary>
		    /// Maps the native flag to true only when it equals 1.
		    /// </summary>
		    public static bool has_store_id(System.IntPtr obj) {
			    return _has_store_id(obj) == 1;
		    }
		    /// <summary>
		    /// store_id and count are signed 32-bit ints, unlike the unsigned version field of
		    /// StoreUpdate, so negative values such as -1 pass through as they are.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_SyncCount_set_store_id")]
		    public static extern void set_store_id(System.IntPtr obj, int val);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_SyncCount_get_store_id")]
		    public static extern int get_store_id(System.IntPtr obj);
		    // property count
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_SyncCount_has_count")]
		    private static extern int _has_count(System.IntPtr obj);
		    /// <summary>
		    /// Same rule as has_store_id: only a native 1 reads as true.
		    /// </summary>
		    public static bool has_count(System.IntPtr obj) {
			    return _has_count(obj) == 1;
		    }
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_SyncCount_set_count")]
		    public static extern void set_count(System.IntPtr obj, int val);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_SyncCount_get_count")]
		    public static extern int get_count(System.IntPtr obj);
	    }

        // type TimeForPanicBuying
	    public partial class TimeForPanicBuying {
		    /// <summary>
		    /// This type carries a single store_id field, and its handle calls mirror those of the
		    /// other two types.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_Store_TimeForPanicBuying")]
		    public static extern System.IntPtr Create();

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_Store_TimeForPanicBuying")]
		    public static extern void Free(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="clear_Proto_Store_TimeForPanicBuying")]
		    public static extern void Clear(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_Store_TimeForPanicBuying")]
		    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_TimeForPanicBuying_parse_from_buf")]
		    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_TimeForPanicBuying_serialize_to_buf")]
		    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		    // property store_id
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_TimeForPanicBuying_has_store_id")]
		    private static extern int _has_store_id(System.IntPtr obj);
		    /// <summary>
		    /// Only a native result of 1 yields true. Any other value yields false.
		    /// </summary>
		    public static bool has_store_id(System.IntPtr obj) {
			    return _has_store_id(obj) == 1;
		    }
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_TimeForPanicBuying_set_store_id")]
		    public static extern void set_store_id(System.IntPtr obj, int val);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_Store_TimeForPanicBuying_get_store_id")]
		    public static extern int get_store_id(System.IntPtr obj);
	    }
    }
}
