/*
 * Binds, through P/Invoke into the native libproto library, the client-to-server activity messages
 * RidingAlone (with its QueryRankInfo, QueryRankInfoResult and SelfRankInfoResult parts),
 * SoulLevelUp and SoulTemple (with ObtainInfo). Each class is a set of static methods that take an
 * IntPtr naming a native object, and the methods keep nothing on the C# side, so the object's
 * whole state lives in native memory. The usual order is Create, then set_ calls, add_ calls or
 * Parse to fill the object, then Serialize or has_ and get_ calls to read it, and Free at the end.
 * Plain int fields come as has_, set_ and get_ triples. Sub-message fields have only a has_ check
 * and a get_ that returns another IntPtr.
 */
using System;
using System.Runtime.InteropServices;
using static Common;
public partial class Proto
{
    public partial class C2SActivity
    {

        /// <summary>
        /// Static bindings over a native message handle. Every method takes the IntPtr of an object
        /// made by Create. Each EntryPoint string must match the exported native symbol exactly and
        /// use the Cdecl convention, while the C# method name may change freely.
        /// </summary>
        public class RidingAlone
        {
            /// <summary>
            /// Each constant shares its name with a sub-message accessor below, and the values run
            /// upward from 2. Nothing here checks them against the native side, so they must be
            /// kept in step with it by hand.
            /// </summary>
            public const int query = 2;

            /// <summary>
            /// query_self takes 3, one above query, and shares its name with has_query_self and
            /// get_query_self below.
            /// </summary>
            public const int query_self = 3;

            /// <summary>
            /// query_result takes 4 and names the sub-message read through has_query_result and
            /// get_query_result.
            /// </summary>
            public const int query_result = 4;

            /// <summary>
            /// self_result takes 5 and pairs with has_self_result and get_self_result.
            /// </summary>
            public const int self_result = 5;

            /// <summary>
            /// update_data closes the run at 6, so the five constants of RidingAlone cover 2 to 6
            /// with no gap.
            /// </summary>
            public const int update_data = 6;

            /// <summary>
            /// Returns native memory that the garbage collector does not track; every pointer
            /// obtained here must reach Free exactly once and must not be used after that.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_RidingAlone", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            /// <summary>
            /// Releases an object made by Create; the pointer must not be passed to any other
            /// method afterward.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_RidingAlone", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            /// <summary>
            /// Resets the fields of obj but keeps the object itself allocated, so it can be reused
            /// without another Create and Free pair.
            /// </summary>
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_RidingAlone", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            /// <summary>
            /// obj is the one written and from is the one read; both must be live objects of this
            /// same message type.
            /// </summary>
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_RidingAlone", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            /// <summary>
            /// buf must hold size bytes of encoded data to read into obj; the int result is passed
            /// on from the native side unchanged.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            /// <summary>
            /// Writes obj into a buffer the caller supplies and owns; size is that buffer's length
            /// in bytes, and buf must stay valid for the whole call.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            /// <summary>
            /// Kept private so callers get a bool instead of the raw int flag.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_has_subid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_subid(IntPtr obj);
            /// <summary>
            /// The native call returns an int, and only exactly 1 maps to true, so any other value,
            /// zero or not, reads as false. Every has_ wrapper in this file follows the same rule.
            /// </summary>
            public static bool has_subid(IntPtr obj)
            {
                // The extern is called again on every check and nothing is cached here, so the
                // answer reflects obj as it stands after the latest set_subid, Clear or Parse.
                return _has_subid(obj) == 1;
            }

            /// <summary>
            /// subid is a plain int field; use has_subid to tell whether it was set, rather than
            /// relying on the value get_subid returns.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_set_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_subid(IntPtr obj, int val);

            /// <summary>
            /// The int comes back as the return value itself, so each read is one native call, and
            /// obj must still be live at that point, not yet passed to Free.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_subid(IntPtr obj);

            /// <summary>
            /// Raw presence flag for the query sub-message; it is private, so has_query below is
            /// the only route to it from outside.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_has_query", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_query(IntPtr obj);
            /// <summary>
            /// Applies the same exact-1 rule as has_subid to the query flag.
            /// </summary>
            public static bool has_query(IntPtr obj)
            {
                // A native flag of 1 gives true; 0, 2 or -1 all give false.
                return _has_query(obj) == 1;
            }

            /// <summary>
            /// Returns a pointer to the query sub-message of obj, not an object made by Create;
            /// check has_query first to know whether that sub-message is present.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_query", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_query(IntPtr obj);

            /// <summary>
            /// Raw presence flag for the query_self sub-message, the one numbered 3 above.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_has_query_self", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_query_self(IntPtr obj);
            /// <summary>
            /// Gate for get_query_self, in the same way has_query gates get_query.
            /// </summary>
            public static bool has_query_self(IntPtr obj)
            {
                return _has_query_self(obj) == 1;
            }

            /// <summary>
            /// Like get_query, this hands back the query_self part of obj rather than a new object
            /// from Create, so Free is not its counterpart.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_query_self", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_query_self(IntPtr obj);

            /// <summary>
            /// Raw presence flag for the query_result sub-message, numbered 4 above.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_has_query_result", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_query_result(IntPtr obj);
            /// <summary>
            /// Check this before get_query_result when obj was filled by Parse, since the
            /// sub-message may be absent.
            /// </summary>
            public static bool has_query_result(IntPtr obj)
            {
                return _has_query_result(obj) == 1;
            }

            /// <summary>
            /// Returns the query_result part of obj as an IntPtr; like the other sub-message
            /// getters, it is not an object made by Create.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_query_result", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_query_result(IntPtr obj);

            /// <summary>
            /// Raw presence flag for the self_result sub-message, numbered 5 above.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_has_self_result", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_self_result(IntPtr obj);
            /// <summary>
            /// Gate for get_self_result, with the exact-1 rule.
            /// </summary>
            public static bool has_self_result(IntPtr obj)
            {
                return _has_self_result(obj) == 1;
            }

            /// <summary>
            /// Returns the self_result part of obj; what it points at belongs to obj, not to a
            /// separate Create call.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_self_result", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_self_result(IntPtr obj);

            /// <summary>
            /// Raw presence flag for update_data, the last sub-message, numbered 6.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_has_update_data", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_update_data(IntPtr obj);
            /// <summary>
            /// Gate for get_update_data, with the exact-1 rule.
            /// </summary>
            public static bool has_update_data(IntPtr obj)
            {
                return _has_update_data(obj) == 1;
            }

            /// <summary>
            /// Returns the update_data part of obj in the same way as the other four sub-message
            /// getters.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_get_update_data", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_update_data(IntPtr obj);


            /// <summary>
            /// Request for one ranking list, chosen only by its type field.
            /// </summary>
            public class QueryRankInfo
            {
                /// <summary>
                /// Makes a standalone QueryRankInfo, apart from any RidingAlone; pair it with
                /// QueryRankInfo.Free, whose entry point names the same message type.
                /// </summary>
                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_RidingAlone_QueryRankInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();


                /// <summary>
                /// Takes only pointers from QueryRankInfo.Create; the Free of another class names
                /// another message type in its entry point.
                /// </summary>
                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_RidingAlone_QueryRankInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);


                /// <summary>
                /// Leaves the object allocated, so type can be set again for a later request
                /// without a new Create.
                /// </summary>
                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_RidingAlone_QueryRankInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);


                /// <summary>
                /// obj receives and from supplies; both must be QueryRankInfo objects.
                /// </summary>
                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_RidingAlone_QueryRankInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);


                /// <summary>
                /// Decodes size bytes at buf into obj; the returned int is whatever the native
                /// parse returns.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);


                /// <summary>
                /// Encodes obj into a caller buffer of size bytes; the returned int comes from the
                /// native side.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


                /// <summary>
                /// Raw flag for type, the only field bound for this message.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfo_has_type", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _has_type(IntPtr obj);
                /// <summary>
                /// True only for a native flag of exactly 1, as for every has_ in these bindings.
                /// </summary>
                public static bool has_type(IntPtr obj)
                {
                    // Any flag value other than 1 turns into false here.
                    return _has_type(obj) == 1;
                }

                /// <summary>
                /// The int passes to native as it is; no range check on the type value happens on
                /// this side.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfo_set_type", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_type(IntPtr obj, int val);


                /// <summary>
                /// Reads type back; has_type tells whether it was ever set.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfo_get_type", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_type(IntPtr obj);
            }


            /// <summary>
            /// Holds a type field plus a repeated rank_info list, unlike SelfRankInfoResult, which
            /// holds a single rank.
            /// </summary>
            public class QueryRankInfoResult
            {

                /// <summary>
                /// Makes a standalone QueryRankInfoResult; its rank_info list starts as whatever
                /// the native constructor gives, and entries are added with add_rank_info.
                /// </summary>
                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_RidingAlone_QueryRankInfoResult", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();
                /// <summary>
                /// Takes only pointers from QueryRankInfoResult.Create; entries got from
                /// add_rank_info or get_rank_info are not passed here.
                /// </summary>
                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_RidingAlone_QueryRankInfoResult", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);
                /// <summary>
                /// Resets type and rank_info of obj while keeping it allocated for reuse.
                /// </summary>
                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_RidingAlone_QueryRankInfoResult", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);
                /// <summary>
                /// obj receives the type and rank_info list of from; both must be
                /// QueryRankInfoResult objects.
                /// </summary>
                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_RidingAlone_QueryRankInfoResult", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);
                /// <summary>
                /// Fills obj from size encoded bytes at buf, type and rank_info list alike; the int
                /// result comes straight from native.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);
                /// <summary>
                /// Writes obj, with all its rank_info entries, into a caller buffer of size bytes.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
                /// <summary>
                /// Raw presence flag for the type field of the result.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_has_type", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _has_type(IntPtr obj);
                /// <summary>
                /// Tells whether type was set; it says nothing about rank_info, which is counted by
                /// rank_info_size.
                /// </summary>
                public static bool has_type(IntPtr obj)
                {
                    // Exact-1 rule, as in every other has_ wrapper.
                    return _has_type(obj) == 1;
                }

                /// <summary>
                /// Sets which ranking list the result answers; the value is not checked on this
                /// side.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_set_type", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_type(IntPtr obj, int val);
                /// <summary>
                /// Reads type back from the native result object.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_get_type", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_type(IntPtr obj);

                /// <summary>
                /// Count of rank_info entries; an empty result gives 0, and then get_rank_info has
                /// no valid index at all.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_size_rank_info", CallingConvention = CallingConvention.Cdecl)]
                public static extern int rank_info_size(IntPtr obj);
                /// <summary>
                /// Appends one new entry and returns a pointer to it, so rank_info_size grows by
                /// one per call; fill the new entry through that pointer.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_add_rank_info", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr add_rank_info(IntPtr obj);
                /// <summary>
                /// No bounds check happens on this side, so index must lie from 0 to rank_info_size
                /// minus 1; with a size of 3, the valid indices are 0, 1 and 2.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_QueryRankInfoResult_get_rank_info", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr get_rank_info(IntPtr obj, int index);
            }


            /// <summary>
            /// Holds a type and a single rank value rather than a list.
            /// </summary>
            public class SelfRankInfoResult
            {
                /// <summary>
                /// Makes a standalone SelfRankInfoResult with a type and one rank field.
                /// </summary>
                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_RidingAlone_SelfRankInfoResult", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();


                /// <summary>
                /// Takes only pointers from SelfRankInfoResult.Create.
                /// </summary>
                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_RidingAlone_SelfRankInfoResult", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);


                /// <summary>
                /// Resets type and rank while keeping obj allocated.
                /// </summary>
                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_RidingAlone_SelfRankInfoResult", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);


                /// <summary>
                /// Copies type and rank of from into obj; both must be SelfRankInfoResult objects.
                /// </summary>
                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_RidingAlone_SelfRankInfoResult", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);


                /// <summary>
                /// Decodes size bytes at buf into obj; the int result is the native return value.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);


                /// <summary>
                /// Encodes obj into a caller buffer of size bytes.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


                /// <summary>
                /// Raw presence flag for type.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_has_type", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _has_type(IntPtr obj);
                /// <summary>
                /// Exact-1 rule for the type flag.
                /// </summary>
                public static bool has_type(IntPtr obj)
                {
                    // A native flag of 1 gives true; anything else gives false.
                    return _has_type(obj) == 1;
                }

                /// <summary>
                /// Sets the ranking list this single rank belongs to.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_set_type", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_type(IntPtr obj, int val);


                /// <summary>
                /// Reads type back; has_type tells set from unset.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_get_type", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_type(IntPtr obj);


                /// <summary>
                /// Raw presence flag for rank, kept apart from type so each can be absent on its
                /// own.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_has_rank", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _has_rank(IntPtr obj);
                /// <summary>
                /// Exact-1 rule for the rank flag; a result with type set and rank unset gives
                /// has_type true and has_rank false.
                /// </summary>
                public static bool has_rank(IntPtr obj)
                {
                    // Any flag value other than 1 reads as false here.
                    return _has_rank(obj) == 1;
                }

                /// <summary>
                /// Stores the rank as a plain int; no range check is made on this side.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_set_rank", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_rank(IntPtr obj, int val);


                /// <summary>
                /// Read has_rank first, because this still returns an int when the result carries
                /// no rank field.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_RidingAlone_SelfRankInfoResult_get_rank", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_rank(IntPtr obj);
            }
        }


        /// <summary>
        /// Same layout as RidingAlone: a subid plus the sub-messages get_award and flag_info, each
        /// with a constant of the same name.
        /// </summary>
        public class SoulLevelUp
        {
            /// <summary>
            /// get_award takes 2 and matches has_get_award and get_get_award; the field itself is
            /// named get_award, so its getter reads get_get_award.
            /// </summary>
            public const int get_award = 2;

            /// <summary>
            /// flag_info takes 3, the last sub-message of SoulLevelUp.
            /// </summary>
            public const int flag_info = 3;


            /// <summary>
            /// Makes a standalone SoulLevelUp; pair it with SoulLevelUp.Free.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_SoulLevelUp", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();


            /// <summary>
            /// Takes only pointers from SoulLevelUp.Create.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_SoulLevelUp", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);


            /// <summary>
            /// Resets subid and both sub-messages while keeping obj allocated.
            /// </summary>
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_SoulLevelUp", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);


            /// <summary>
            /// obj receives and from supplies; both must be SoulLevelUp objects.
            /// </summary>
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_SoulLevelUp", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);


            /// <summary>
            /// Decodes size bytes at buf into obj; the int result is passed on from native.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);


            /// <summary>
            /// Encodes obj into a caller buffer of size bytes.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


            /// <summary>
            /// Raw presence flag for subid.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_has_subid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_subid(IntPtr obj);
            /// <summary>
            /// Exact-1 rule for the subid flag, as in RidingAlone.
            /// </summary>
            public static bool has_subid(IntPtr obj)
            {
                // Native flag values other than 1 give false.
                return _has_subid(obj) == 1;
            }

            /// <summary>
            /// Stores subid as a plain int; nothing here compares it with get_award or flag_info.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_set_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_subid(IntPtr obj, int val);


            /// <summary>
            /// Reads subid back; has_subid tells whether it was set.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_get_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_subid(IntPtr obj);


            /// <summary>
            /// Raw presence flag for the get_award sub-message.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_has_get_award", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_get_award(IntPtr obj);
            /// <summary>
            /// Check this before get_get_award when obj came from Parse.
            /// </summary>
            public static bool has_get_award(IntPtr obj)
            {
                // Exact-1 rule for the get_award flag.
                return _has_get_award(obj) == 1;
            }

            /// <summary>
            /// The first get is the accessor prefix and the rest is the field name; it returns the
            /// get_award part of obj, not an object made by Create.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_get_get_award", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_get_award(IntPtr obj);


            /// <summary>
            /// Raw presence flag for the flag_info sub-message.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_has_flag_info", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_flag_info(IntPtr obj);
            /// <summary>
            /// Gate for get_flag_info, with the exact-1 rule.
            /// </summary>
            public static bool has_flag_info(IntPtr obj)
            {
                // Any flag value other than 1 reads as false.
                return _has_flag_info(obj) == 1;
            }

            /// <summary>
            /// Returns the flag_info part of obj, which is not an object made by Create.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulLevelUp_get_flag_info", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_flag_info(IntPtr obj);
        }


        public partial class SoulTemple
        {
            /// <summary>
            /// SoulTemple follows the same pattern, with five sub-message constants numbered from 2
            /// to 6.
            /// </summary>
            public const int click_req = 2;

            /// <summary>
            /// logs takes 3 and shares its name with has_logs and get_logs.
            /// </summary>
            public const int logs = 3;

            /// <summary>
            /// obtain_req takes 4 and pairs with has_obtain_req and get_obtain_req.
            /// </summary>
            public const int obtain_req = 4;

            /// <summary>
            /// next_time takes 5 and pairs with has_next_time and get_next_time.
            /// </summary>
            public const int next_time = 5;

            /// <summary>
            /// obtain_resp takes 6, closing the run that starts at click_req.
            /// </summary>
            public const int obtain_resp = 6;

            /// <summary>
            /// Makes a standalone SoulTemple; pair it with SoulTemple.Free.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_SoulTemple", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            /// <summary>
            /// Takes only pointers from SoulTemple.Create.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_SoulTemple", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            /// <summary>
            /// Resets subid and all five sub-messages while keeping obj allocated.
            /// </summary>
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_SoulTemple", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            /// <summary>
            /// obj receives and from supplies; both must be SoulTemple objects.
            /// </summary>
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_SoulTemple", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            /// <summary>
            /// Decodes size bytes at buf into obj; the int result is the native return value.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Encodes obj into a caller buffer of size bytes.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            /// <summary>
            /// Raw presence flag for subid.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_has_subid", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_subid(IntPtr obj);
            /// <summary>
            /// Exact-1 rule, as for the subid of the other two messages.
            /// </summary>
            public static bool has_subid(IntPtr obj)
            {
                return _has_subid(obj) == 1;
            }

            /// <summary>
            /// Stores subid as a plain int with no check against the five constants above.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_set_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_subid(IntPtr obj, int val);
            /// <summary>
            /// Reads subid back; has_subid tells set from unset.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_get_subid", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_subid(IntPtr obj);

            /// <summary>
            /// Raw presence flag for click_req.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_has_click_req", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_click_req(IntPtr obj);
            /// <summary>
            /// Gate for get_click_req, with the exact-1 rule.
            /// </summary>
            public static bool has_click_req(IntPtr obj)
            {
                return _has_click_req(obj) == 1;
            }

            /// <summary>
            /// Returns the click_req part of obj, not an object made by Create.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_get_click_req", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_click_req(IntPtr obj);

            /// <summary>
            /// Raw presence flag for logs.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_has_logs", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_logs(IntPtr obj);
            /// <summary>
            /// Gate for get_logs, with the exact-1 rule.
            /// </summary>
            public static bool has_logs(IntPtr obj)
            {
                return _has_logs(obj) == 1;
            }

            /// <summary>
            /// Returns the logs part of obj as an IntPtr.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_get_logs", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_logs(IntPtr obj);

            /// <summary>
            /// Raw presence flag for obtain_req.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_has_obtain_req", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_obtain_req(IntPtr obj);
            /// <summary>
            /// Gate for get_obtain_req, with the exact-1 rule.
            /// </summary>
            public static bool has_obtain_req(IntPtr obj)
            {
                return _has_obtain_req(obj) == 1;
            }

            /// <summary>
            /// Returns the obtain_req part of obj as an IntPtr.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_get_obtain_req", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_obtain_req(IntPtr obj);

            /// <summary>
            /// Raw presence flag for next_time.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_has_next_time", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_next_time(IntPtr obj);
            /// <summary>
            /// Gate for get_next_time, with the exact-1 rule.
            /// </summary>
            public static bool has_next_time(IntPtr obj)
            {
                return _has_next_time(obj) == 1;
            }

            /// <summary>
            /// Returns the next_time part of obj as an IntPtr, a sub-message rather than a plain
            /// int.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_get_next_time", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_next_time(IntPtr obj);

            /// <summary>
            /// Raw presence flag for obtain_resp.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_has_obtain_resp", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_obtain_resp(IntPtr obj);
            /// <summary>
            /// Gate for get_obtain_resp, with the exact-1 rule.
            /// </summary>
            public static bool has_obtain_resp(IntPtr obj)
            {
                return _has_obtain_resp(obj) == 1;
            }

            /// <summary>
            /// Returns the obtain_resp part of obj, the last of the five sub-message getters.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_get_obtain_resp", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_obtain_resp(IntPtr obj);


            /// <summary>
            /// One obtainable entry made of an index and an item_id, both plain int fields with
            /// their own has_ checks.
            /// </summary>
            public class ObtainInfo
            {
                /// <summary>
                /// Makes a standalone ObtainInfo; pair it with ObtainInfo.Free.
                /// </summary>
                [DllImport("libproto", EntryPoint = "create_Proto_C2SActivity_SoulTemple_ObtainInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern IntPtr Create();
                /// <summary>
                /// Takes only pointers from ObtainInfo.Create.
                /// </summary>
                [DllImport("libproto", EntryPoint = "free_Proto_C2SActivity_SoulTemple_ObtainInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Free(IntPtr obj);
                /// <summary>
                /// Resets index and item_id while keeping obj allocated.
                /// </summary>
                [DllImport("libproto", EntryPoint = "clear_Proto_C2SActivity_SoulTemple_ObtainInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void Clear(IntPtr obj);
                /// <summary>
                /// Copies index and item_id of from into obj; both must be ObtainInfo objects.
                /// </summary>
                [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_SoulTemple_ObtainInfo", CallingConvention = CallingConvention.Cdecl)]
                public static extern void CopyFrom(IntPtr obj, IntPtr from);
                /// <summary>
                /// Decodes size bytes at buf into obj; the int result is the native return value.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_ObtainInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Parse(IntPtr obj, IntPtr buf, int size);
                /// <summary>
                /// Encodes obj into a caller buffer of size bytes.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_ObtainInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
                public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
                /// <summary>
                /// Raw presence flag for index.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_ObtainInfo_has_index", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _has_index(IntPtr obj);
                /// <summary>
                /// Exact-1 rule for the index flag; index and item_id are tracked apart, so either
                /// can be set without the other.
                /// </summary>
                public static bool has_index(IntPtr obj)
                {
                    return _has_index(obj) == 1;
                }

                /// <summary>
                /// Stores index as a plain int; no range check happens on this side.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_ObtainInfo_set_index", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_index(IntPtr obj, int val);
                /// <summary>
                /// Reads index back; has_index tells whether it was set.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_ObtainInfo_get_index", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_index(IntPtr obj);

                /// <summary>
                /// Raw presence flag for item_id.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_ObtainInfo_has_item_id", CallingConvention = CallingConvention.Cdecl)]
                private static extern int _has_item_id(IntPtr obj);
                /// <summary>
                /// Exact-1 rule for the item_id flag.
                /// </summary>
                public static bool has_item_id(IntPtr obj)
                {
                    return _has_item_id(obj) == 1;
                }

                /// <summary>
                /// Stores item_id as a plain int, passed to native unchecked.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_ObtainInfo_set_item_id", CallingConvention = CallingConvention.Cdecl)]
                public static extern void set_item_id(IntPtr obj, int val);
                /// <summary>
                /// Reads item_id back; has_item_id tells set from unset.
                /// </summary>
                [DllImport("libproto", EntryPoint = "Proto_C2SActivity_SoulTemple_ObtainInfo_get_item_id", CallingConvention = CallingConvention.Cdecl)]
                public static extern int get_item_id(IntPtr obj);
            }
        }
    }
}
