public partial class Proto {
    public partial class Equip {
        public class RandomConfirmRequest {
            /// <summary>
            /// Create hands back a raw native pointer that the garbage collector does not track.
            /// Nothing in this class frees it, so the caller holds the handle and passes it to Free
            /// when finished.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Equip_RandomConfirmRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            /// <summary>
            /// The IntPtr is passed by value, so the caller's variable keeps the old address after
            /// this call. Not passing that handle to any other method here afterwards is left to
            /// the caller.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Equip_RandomConfirmRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            /// <summary>
            /// Clear and CopyFrom act on a handle that already exists and return nothing. No new
            /// pointer comes back from them that would need its own Free.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Equip_RandomConfirmRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            /// <summary>
            /// Both arguments are plain IntPtr, so the compiler cannot stop a handle created by
            /// another message class from being passed here. Only the entry point name ties this
            /// call to RandomConfirmRequest.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Equip_RandomConfirmRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// buf is a raw pointer with a separate size, and the managed side checks neither that
            /// buf really spans size bytes nor the int that comes back. A managed byte array must
            /// be pinned, or copied to unmanaged memory, before its address can be passed.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmRequest_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Serialize has the same pointer and size shape as Parse. Its int result is returned
            /// unchanged, so what a given value means is left to the caller to interpret.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmRequest_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// The native has-query returns an int and is kept private. Outside code reaches it
            /// only through has_equip_pos further down, which turns the int into a bool.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmRequest_has_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_equip_pos(System.IntPtr obj);
            /// <summary>
            /// The equip_pos setter and getter are exposed directly as int. There is no range or
            /// sign check on the managed side, so any int, negative ones included, is forwarded as
            /// given.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmRequest_set_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_equip_pos(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmRequest_get_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_equip_pos(System.IntPtr obj);
            /// <summary>
            /// bag_type repeats the same trio as equip_pos: a private int has-query, plus public
            /// set and get that pass ints straight through.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmRequest_has_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_bag_type(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmRequest_set_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_bag_type(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmRequest_get_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_bag_type(System.IntPtr obj);
            /// <summary>
            /// The comparison is strict. A native result of 1 gives true, while 0 and every other
            /// value, for example 2 or -1, give false.
            /// </summary>
            public static bool has_equip_pos(System.IntPtr obj) {
                return _has_equip_pos(obj) == 1;
            }
            /// <summary>
            /// Same strict test as has_equip_pos, so only an exact native 1 counts as the bag_type
            /// field being present.
            /// </summary>
            public static bool has_bag_type(System.IntPtr obj) {
                return _has_bag_type(obj) == 1;
            }
        }
        /// <summary>
        /// Same handle-based pattern and the same equip_pos and bag_type fields as
        /// RandomConfirmRequest, plus a repeated int list random_property. The list is reached
        /// through a count, a one-value add and an indexed get.
        /// </summary>
        public class RandomConfirmResult {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Equip_RandomConfirmResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Equip_RandomConfirmResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Equip_RandomConfirmResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Equip_RandomConfirmResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Parse and Serialize here have the same contract as in the request classes: raw
            /// buffer, caller-checked size, and an int result passed back unchanged.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_has_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_equip_pos(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_set_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_equip_pos(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_get_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_equip_pos(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_has_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_bag_type(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_set_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_bag_type(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_get_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_bag_type(System.IntPtr obj);
            /// <summary>
            /// random_property_size is the only count these wrappers give for the list. The index
            /// used in get_random_property below has to be chosen from it, because nothing on the
            /// managed side bounds-checks that index.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_size_random_property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int random_property_size(System.IntPtr obj);
            /// <summary>
            /// Each call takes one int, and there is no bulk setter or per-list reset among these
            /// members. Filling in n values therefore takes n calls, and Clear on the whole message
            /// is the only reset shown.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_add_random_property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void add_random_property(System.IntPtr obj, int val);
            /// <summary>
            /// The index goes to the native call exactly as given. A negative index or one at or
            /// past random_property_size is not caught here.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomConfirmResult_get_random_property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_random_property(System.IntPtr obj, int index);
            /// <summary>
            /// Strict test against 1, as in every has-wrapper in this file. Any other native return
            /// reads as absent.
            /// </summary>
            public static bool has_equip_pos(System.IntPtr obj) {
                return _has_equip_pos(obj) == 1;
            }
            /// <summary>
            /// Same strict test for bag_type on the result handle.
            /// </summary>
            public static bool has_bag_type(System.IntPtr obj) {
                return _has_bag_type(obj) == 1;
            }
        }
        /// <summary>
        /// Carries equip_pos and bag_type like the confirm request, plus a repeated int list
        /// item_pos with the same count, add and indexed-get trio that the result classes use for
        /// random_property.
        /// </summary>
        public class RandomRequest {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Equip_RandomRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Equip_RandomRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Equip_RandomRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Equip_RandomRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Parse and Serialize follow the same raw pointer and size contract described for
            /// RandomConfirmRequest, with no managed length check.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_has_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_equip_pos(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_set_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_equip_pos(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_get_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_equip_pos(System.IntPtr obj);
            /// <summary>
            /// item_pos_size is the count to use when reading item_pos back. get_item_pos below
            /// forwards its index without any bounds check.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_size_item_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int item_pos_size(System.IntPtr obj);
            /// <summary>
            /// Adds one int per call. Building a request with, say, three item positions takes
            /// three add_item_pos calls on the same handle.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_add_item_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void add_item_pos(System.IntPtr obj, int val);
            /// <summary>
            /// The index is passed straight to the native getter. Keeping it below item_pos_size is
            /// the caller's job.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_get_item_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_item_pos(System.IntPtr obj, int index);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_has_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_bag_type(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_set_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_bag_type(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomRequest_get_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_bag_type(System.IntPtr obj);
            /// <summary>
            /// Strict comparison: only a native 1 yields true.
            /// </summary>
            public static bool has_equip_pos(System.IntPtr obj) {
                return _has_equip_pos(obj) == 1;
            }
            /// <summary>
            /// Same strict test, applied to the bag_type presence flag.
            /// </summary>
            public static bool has_bag_type(System.IntPtr obj) {
                return _has_bag_type(obj) == 1;
            }
        }
        /// <summary>
        /// Field-for-field the same members as RandomConfirmResult, differing only in entry-point
        /// names. Because both take a plain IntPtr, passing a RandomConfirmResult handle to these
        /// methods still compiles, and only the class prefix at the call site selects which native
        /// functions run.
        /// </summary>
        public class RandomResult {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Equip_RandomResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Equip_RandomResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Equip_RandomResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Equip_RandomResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_has_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_equip_pos(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_set_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_equip_pos(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_get_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_equip_pos(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_has_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_bag_type(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_set_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_bag_type(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_get_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_bag_type(System.IntPtr obj);
            /// <summary>
            /// Count of random_property entries on this handle. It is the bound to respect when
            /// indexing with get_random_property.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_size_random_property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int random_property_size(System.IntPtr obj);
            /// <summary>
            /// One int per call, with no list-level reset. Clear on the whole message is the only
            /// way shown to empty the list.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_add_random_property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void add_random_property(System.IntPtr obj, int val);
            /// <summary>
            /// No managed bounds check: index reaches the native getter unchanged.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_RandomResult_get_random_property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_random_property(System.IntPtr obj, int index);
            /// <summary>
            /// Strict test against 1; any other native value reads as false.
            /// </summary>
            public static bool has_equip_pos(System.IntPtr obj) {
                return _has_equip_pos(obj) == 1;
            }
            /// <summary>
            /// Same strict test for bag_type.
            /// </summary>
            public static bool has_bag_type(System.IntPtr obj) {
                return _has_bag_type(obj) == 1;
            }
        }
        /// <summary>
        /// Same equip_pos, item_pos list and bag_type members as RandomRequest, plus a boolean
        /// must_success field. The three native functions for must_success all work in int and are
        /// private, so callers only see bool through the wrappers at the end of the class.
        /// </summary>
        public class StarsRequest {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Equip_StarsRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Equip_StarsRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Equip_StarsRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Equip_StarsRequest", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_has_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_equip_pos(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_set_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_equip_pos(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_get_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_equip_pos(System.IntPtr obj);
            /// <summary>
            /// item_pos works as in RandomRequest: count, one-value add and an unchecked indexed
            /// get.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_size_item_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int item_pos_size(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_add_item_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void add_item_pos(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_get_item_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_item_pos(System.IntPtr obj, int index);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_has_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_bag_type(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_set_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_bag_type(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_get_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_bag_type(System.IntPtr obj);
            /// <summary>
            /// must_success has all three natives private, unlike equip_pos and bag_type, whose set
            /// and get are public. That is because its public face is bool rather than int.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_has_must_success", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_must_success(System.IntPtr obj);
            /// <summary>
            /// The native setter takes an int. set_must_success below only ever sends 1 or 0 to it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_set_must_success", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern void _set_must_success(System.IntPtr obj, int val);
            /// <summary>
            /// Raw int getter, converted by get_must_success below.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsRequest_get_must_success", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _get_must_success(System.IntPtr obj);
            public static bool has_equip_pos(System.IntPtr obj) {
                return _has_equip_pos(obj) == 1;
            }
            public static bool has_bag_type(System.IntPtr obj) {
                return _has_bag_type(obj) == 1;
            }
            /// <summary>
            /// Presence test for must_success, using the same strict comparison with 1 as the other
            /// has-wrappers.
            /// </summary>
            public static bool has_must_success(System.IntPtr obj) {
                return _has_must_success(obj) == 1;
            }
            /// <summary>
            /// Maps true to 1 and false to 0, so the native setter never receives another value
            /// through this path.
            /// </summary>
            public static void set_must_success(System.IntPtr obj, bool val) {
                _set_must_success(obj, (val) ? 1 : 0);
            }
            /// <summary>
            /// Round trip: set_must_success(h, true) sends 1, and this returns true only when the
            /// native getter returns exactly 1. Any other stored value, such as one set by Parse,
            /// reads as false.
            /// </summary>
            public static bool get_must_success(System.IntPtr obj) {
                return _get_must_success(obj) == 1;
            }
        }
        /// <summary>
        /// Pairs a boolean success field with int equip_pos, stars and bag_type. success gets bool
        /// wrappers like must_success, while stars follows the plain int pattern with public set
        /// and get and only a private has-query.
        /// </summary>
        public class StarsResult {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Equip_StarsResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Equip_StarsResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Equip_StarsResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Equip_StarsResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// success is handled like must_success: three private int natives, with public bool
            /// wrappers at the end of the class.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_has_success", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_success(System.IntPtr obj);
            /// <summary>
            /// Receives only 1 or 0 when called through set_success.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_set_success", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern void _set_success(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_get_success", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _get_success(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_has_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_equip_pos(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_set_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_equip_pos(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_get_equip_pos", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_equip_pos(System.IntPtr obj);
            /// <summary>
            /// stars uses public int set and get, so any int is stored as given. Only its presence
            /// check is wrapped into bool.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_has_stars", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_stars(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_set_stars", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_stars(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_get_stars", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_stars(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_has_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_bag_type(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_set_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_bag_type(System.IntPtr obj, int val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Equip_StarsResult_get_bag_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_bag_type(System.IntPtr obj);
            /// <summary>
            /// Strict test: only a native 1 means success is present.
            /// </summary>
            public static bool has_success(System.IntPtr obj) {
                return _has_success(obj) == 1;
            }
            /// <summary>
            /// true becomes 1, false becomes 0 before the native call.
            /// </summary>
            public static void set_success(System.IntPtr obj, bool val) {
                _set_success(obj, (val) ? 1 : 0);
            }
            /// <summary>
            /// Returns true only for an exact native 1. A success value that was never set, or one
            /// holding anything else, reads as false.
            /// </summary>
            public static bool get_success(System.IntPtr obj) {
                return _get_success(obj) == 1;
            }
            /// <summary>
            /// Same strict comparison for equip_pos on the stars result.
            /// </summary>
            public static bool has_equip_pos(System.IntPtr obj) {
                return _has_equip_pos(obj) == 1;
            }
            /// <summary>
            /// Presence of stars is true only on a native 1. It says nothing about the value
            /// get_stars returns.
            /// </summary>
            public static bool has_stars(System.IntPtr obj) {
                return _has_stars(obj) == 1;
            }
            /// <summary>
            /// Same strict test for bag_type.
            /// </summary>
            public static bool has_bag_type(System.IntPtr obj) {
                return _has_bag_type(obj) == 1;
            }
        }
        /// <summary>
        /// Each member has an explicit value, so reordering or inserting members does not change
        /// the numbers already in use. No member shown maps to 2 through 10.
        /// </summary>
        public enum ClientMessageType {
            /// <summary>
            /// Explicitly 1; casting an int to this enum gives this name only for 1.
            /// </summary>
            BeginAbstract = 1,
            /// <summary>
            /// Explicitly 11. Casting any unlisted int, such as 5, to ClientMessageType still
            /// succeeds in C# and just has no named member.
            /// </summary>
            Stars = 11,
        }
    }
}
