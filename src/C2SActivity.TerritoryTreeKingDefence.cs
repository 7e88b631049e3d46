public partial class Proto
{
    public partial class C2SActivity
    {
    public partial class GroupTerritory
	{
        public class TerritoryInfoList
        {
            /// <summary>
            /// The runtime loads libproto on the first call to any of these imports and looks up
            /// the EntryPoint text exactly. A missing library throws DllNotFoundException, and a
            /// missing symbol throws EntryPointNotFoundException, at that call rather than at
            /// startup. The C# method name is separate from EntryPoint, so renaming Create alone
            /// leaves the binding intact, while any edit to the string changes which native symbol
            /// is called.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "create_Proto_C2SActivity_GroupTerritory_TerritoryInfoList")]
            public static extern System.IntPtr Create();

            /// <summary>
            /// The garbage collector does not track IntPtr handles, so nothing here calls Free on
            /// its own. A handle from Create is released only when code passes it to this function,
            /// and it should not be used again afterwards.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "free_Proto_C2SActivity_GroupTerritory_TerritoryInfoList")]
            public static extern void Free(System.IntPtr obj);

            /// <summary>
            /// Works on the object in place through the handle. The IntPtr is passed by value, so
            /// the caller's handle variable keeps the same address after the call.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "clear_Proto_C2SActivity_GroupTerritory_TerritoryInfoList")]
            public static extern void Clear(System.IntPtr obj);

            /// <summary>
            /// Argument order matters: obj is the destination and from is the source, so swapping
            /// them writes in the other direction. IntPtr carries no type, so the marshaller cannot
            /// reject a handle that belongs to a different message class.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "copyfrom_Proto_C2SActivity_GroupTerritory_TerritoryInfoList")]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

            /// <summary>
            /// buf is a raw address, not an array. A managed byte[] must be pinned with a fixed
            /// block or a GCHandle, or copied into memory from Marshal.AllocHGlobal, for the whole
            /// call, because the garbage collector can move an unpinned array. size tells the
            /// native side how many bytes lie at buf.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_parse_from_buf")]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

            /// <summary>
            /// The same buffer rule as Parse applies, but here native code writes into buf, bounded
            /// by size. The int result is returned unchanged, and nothing in this class interprets
            /// it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_serialize_to_buf")]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);



            /// <summary>
            /// Reports the element count of the repeated info field on the same handle that
            /// add_info and get_info take. The C# name reverses the word order of the entry point's
            /// size_info.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_size_info")]
            public static extern int info_size(System.IntPtr obj);

            /// <summary>
            /// Returns a handle to an element rather than taking one to insert, so the caller fills
            /// in the new element through the returned pointer after the call.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_add_info")]
            public static extern System.IntPtr add_info(System.IntPtr obj);

            /// <summary>
            /// The index is a plain int passed straight through with no bounds check on the managed
            /// side. Any range rule, such as staying below what info_size reports, is enforced only
            /// by native code, if at all.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTerritory_TerritoryInfoList_get_info")]
            public static extern System.IntPtr get_info(System.IntPtr obj, int index);
        }
	}

	/// <summary>
	/// Unlike GroupTerritory and KingDefence, GroupTree is not declared partial. A second
	/// declaration of Proto.C2SActivity.GroupTree in another file would therefore fail to compile
	/// rather than merge.
	/// </summary>
	public class GroupTree
	{
        /// <summary>
        /// These four constants share their names with the sub-message accessors below (water_tree,
        /// get_award, get_amount_award and update_tree_info), and their values run from 2 to 5.
        /// subid, the one scalar field with a setter here, has no constant. C# copies const values
        /// into each calling assembly at build time, so changing a value means rebuilding every
        /// assembly that reads it.
        /// </summary>
        public const int water_tree = 2;
        public const int get_award = 3;
        public const int get_amount_award = 4;
        public const int update_tree_info = 5;
        /// <summary>
        /// Creates the top-level GroupTree object. The get_ imports further down take this handle
        /// and return other handles of their own.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "create_Proto_C2SActivity_GroupTree")]
		public static extern System.IntPtr Create();

		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "free_Proto_C2SActivity_GroupTree")]
		public static extern void Free(System.IntPtr obj);

		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "clear_Proto_C2SActivity_GroupTree")]
		public static extern void Clear(System.IntPtr obj);

		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "copyfrom_Proto_C2SActivity_GroupTree")]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		/// <summary>
		/// Follows the same calling pattern as the other Parse imports: the caller passes a pinned
		/// or unmanaged buffer together with its byte count.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_parse_from_buf")]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_serialize_to_buf")]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// The import returns a raw int and stays private. Callers go through has_subid, which
        /// turns the int into a bool.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_has_subid")]
        private static extern int _has_subid(System.IntPtr obj);

        /// <summary>
        /// Only an exact 1 counts as present, so 0 gives false and so would 2 or -1. The runtime's
        /// default bool marshalling treats any nonzero four-byte value as true, so declaring the
        /// import as returning bool would change the result for values other than 0 and 1.
        /// </summary>
        public static bool has_subid(System.IntPtr obj)
        {
            return _has_subid(obj) == 1;
        }

        /// <summary>
        /// Takes a signed 32-bit int by value. Negative values pass through unchanged, and no range
        /// check happens before the native call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_set_subid")]
        public static extern void set_subid(System.IntPtr obj, int val);

        /// <summary>
        /// Returns a plain int with no separate presence signal, so has_subid is the way to ask
        /// whether the field is set.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_get_subid")]
        public static extern int get_subid(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_has_water_tree")]
        private static extern int _has_water_tree(System.IntPtr obj);

        /// <summary>
        /// Applies the same exact-1 test as has_subid, here to the water_tree sub-message.
        /// </summary>
        public static bool has_water_tree(System.IntPtr obj)
        {
            return _has_water_tree(obj) == 1;
        }

		/// <summary>
		/// water_tree has a has_ and a get_ import but no set_ import, so its contents are reached
		/// only through the returned handle. No type information travels with the IntPtr, so
		/// nothing stops a caller from passing it to the functions of an unrelated class.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_get_water_tree")]
		public static extern System.IntPtr get_water_tree(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_has_get_award")]
        private static extern int _has_get_award(System.IntPtr obj);

        /// <summary>
        /// Presence check for the get_award field, with the same wrapping as the other has_
        /// functions.
        /// </summary>
        public static bool has_get_award(System.IntPtr obj)
        {
            return _has_get_award(obj) == 1;
        }

		/// <summary>
		/// The doubled prefix in get_get_award comes from the accessor prefix get_ plus the field
		/// name get_award. The EntryPoint string carries the same doubling.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_get_get_award")]
		public static extern System.IntPtr get_get_award(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_has_get_amount_award")]
        private static extern int _has_get_amount_award(System.IntPtr obj);

        /// <summary>
        /// Presence check for get_amount_award. As with the others, a native result other than 1
        /// reads as absent.
        /// </summary>
        public static bool has_get_amount_award(System.IntPtr obj)
        {
            return _has_get_amount_award(obj) == 1;
        }

		/// <summary>
		/// Returns a handle for the get_amount_award sub-message. Like get_get_award, the name
		/// joins the accessor prefix to a field name that itself starts with get_.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_get_get_amount_award")]
		public static extern System.IntPtr get_get_amount_award(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_has_update_tree_info")]
        private static extern int _has_update_tree_info(System.IntPtr obj);

        /// <summary>
        /// Tests whether update_tree_info is present before its handle is read with
        /// get_update_tree_info.
        /// </summary>
        public static bool has_update_tree_info(System.IntPtr obj)
        {
            return _has_update_tree_info(obj) == 1;
        }

		/// <summary>
		/// Returns a handle for the update_tree_info sub-message. The nested UpdateTreeInfo class
		/// below declares accessors for next_water_time, tree_exp, tree_level, water_time and
		/// player_tree_level.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_get_update_tree_info")]
		public static extern System.IntPtr get_update_tree_info(System.IntPtr obj);
        /// <summary>
        /// UpdateTreeInfo has its own Create, Free, Parse and Serialize, so it can exist as a
        /// standalone object as well as behind the handle that get_update_tree_info returns. Its
        /// has_, set_ and get_ triples all follow one pattern, differing only in field name and
        /// value type.
        /// </summary>
        public class UpdateTreeInfo
        {
		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "create_Proto_C2SActivity_GroupTree_UpdateTreeInfo")]
		    public static extern System.IntPtr Create();

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "free_Proto_C2SActivity_GroupTree_UpdateTreeInfo")]
		    public static extern void Free(System.IntPtr obj);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "clear_Proto_C2SActivity_GroupTree_UpdateTreeInfo")]
		    public static extern void Clear(System.IntPtr obj);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "copyfrom_Proto_C2SActivity_GroupTree_UpdateTreeInfo")]
		    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		    /// <summary>
		    /// Decodes into an UpdateTreeInfo object only. The buffer has to be pinned or
		    /// unmanaged, as with the outer Parse imports.
		    /// </summary>
		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_parse_from_buf")]
		    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_serialize_to_buf")]
		    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_next_water_time")]
            private static extern int _has_next_water_time(System.IntPtr obj);

            /// <summary>
            /// Presence check for next_water_time, using the exact-1 rule.
            /// </summary>
            public static bool has_next_water_time(System.IntPtr obj)
            {
                return _has_next_water_time(obj) == 1;
            }

            /// <summary>
            /// next_water_time is marshalled as uint, while water_time below uses int. A value such
            /// as 3000000000 fits in uint, but read back through an int signature it would appear
            /// as -1294967296. The C# type therefore has to keep matching the native parameter
            /// type.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_set_next_water_time")]
            public static extern void set_next_water_time(System.IntPtr obj, uint val);

            /// <summary>
            /// The uint result carries no presence signal. Call has_next_water_time to tell a set
            /// field from an unset one.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_next_water_time")]
            public static extern uint get_next_water_time(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_tree_exp")]
            private static extern int _has_tree_exp(System.IntPtr obj);

            /// <summary>
            /// Presence check for tree_exp.
            /// </summary>
            public static bool has_tree_exp(System.IntPtr obj)
            {
                return _has_tree_exp(obj) == 1;
            }

            /// <summary>
            /// tree_exp is a signed int, so negative values are passed to native code unchanged.
            /// The managed side places no limit on the range.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_set_tree_exp")]
            public static extern void set_tree_exp(System.IntPtr obj, int val);

            /// <summary>
            /// Reads tree_exp as a signed int. A native value above int.MaxValue would not fit this
            /// signature.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_tree_exp")]
            public static extern int get_tree_exp(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_tree_level")]
            private static extern int _has_tree_level(System.IntPtr obj);

            /// <summary>
            /// Presence check for tree_level. It is independent of has_player_tree_level because
            /// each binds to its own entry point.
            /// </summary>
            public static bool has_tree_level(System.IntPtr obj)
            {
                return _has_tree_level(obj) == 1;
            }

            /// <summary>
            /// tree_level and player_tree_level are separate fields with separate native setters.
            /// Writing one leaves the other as it was, as far as these imports show.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_set_tree_level")]
            public static extern void set_tree_level(System.IntPtr obj, int val);

            /// <summary>
            /// Returns tree_level as a signed int, with presence reported only by has_tree_level.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_tree_level")]
            public static extern int get_tree_level(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_water_time")]
            private static extern int _has_water_time(System.IntPtr obj);

            /// <summary>
            /// Presence check for water_time.
            /// </summary>
            public static bool has_water_time(System.IntPtr obj)
            {
                return _has_water_time(obj) == 1;
            }

            /// <summary>
            /// water_time takes a signed int, unlike next_water_time, which takes a uint. Both
            /// values travel as 32 bits, so keeping each signature's type in step with the native
            /// side matters.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_set_water_time")]
            public static extern void set_water_time(System.IntPtr obj, int val);

            /// <summary>
            /// Reads water_time as a signed int.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_water_time")]
            public static extern int get_water_time(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_has_player_tree_level")]
            private static extern int _has_player_tree_level(System.IntPtr obj);

            /// <summary>
            /// Presence check for player_tree_level.
            /// </summary>
            public static bool has_player_tree_level(System.IntPtr obj)
            {
                return _has_player_tree_level(obj) == 1;
            }

            /// <summary>
            /// Writes player_tree_level without any range check in managed code.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_set_player_tree_level")]
            public static extern void set_player_tree_level(System.IntPtr obj, int val);

            /// <summary>
            /// Reads player_tree_level. This is the last accessor UpdateTreeInfo declares.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_GroupTree_UpdateTreeInfo_get_player_tree_level")]
            public static extern int get_player_tree_level(System.IntPtr obj);
        }
	}

	public partial class KingDefence
	{
        /// <summary>
        /// Follows the same layout as the GroupTree constants: the values run from 2 to 5 and are
        /// named after the enter, info, use_item and set_item_cd accessors. The const info and the
        /// nested class Info differ only in case, which C# treats as two distinct names.
        /// </summary>
        public const int enter = 2;
        public const int info = 3;
        public const int use_item = 4;
        public const int set_item_cd = 5;
        /// <summary>
        /// BuyAndUseItem holds a single int field, index, behind a has_, set_ and get_ triple, plus
        /// the create, free, clear, copy, parse and serialize imports.
        /// </summary>
        public class BuyAndUseItem
        {
		    /// <summary>
		    /// Allocates a standalone BuyAndUseItem object, whose handle is freed through this
		    /// class's Free and not through KingDefence.Free.
		    /// </summary>
		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "create_Proto_C2SActivity_KingDefence_BuyAndUseItem")]
		    public static extern System.IntPtr Create();

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "free_Proto_C2SActivity_KingDefence_BuyAndUseItem")]
		    public static extern void Free(System.IntPtr obj);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "clear_Proto_C2SActivity_KingDefence_BuyAndUseItem")]
		    public static extern void Clear(System.IntPtr obj);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "copyfrom_Proto_C2SActivity_KingDefence_BuyAndUseItem")]
		    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_BuyAndUseItem_parse_from_buf")]
		    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_BuyAndUseItem_serialize_to_buf")]
		    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_BuyAndUseItem_has_index")]
            private static extern int _has_index(System.IntPtr obj);

            /// <summary>
            /// Presence check for index, using the exact-1 comparison.
            /// </summary>
            public static bool has_index(System.IntPtr obj)
            {
                return _has_index(obj) == 1;
            }

            /// <summary>
            /// index is passed as a plain signed int, so a negative or very large value reaches
            /// native code unchecked.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_BuyAndUseItem_set_index")]
            public static extern void set_index(System.IntPtr obj, int val);

            /// <summary>
            /// Returns index. Use has_index first when an unset field has to be told apart from a
            /// set one.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_BuyAndUseItem_get_index")]
            public static extern int get_index(System.IntPtr obj);
        }

        /// <summary>
        /// KingDefence's own lifecycle imports come after its nested BuyAndUseItem in source order.
        /// Member order within a class has no effect on binding or behaviour.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "create_Proto_C2SActivity_KingDefence")]
		public static extern System.IntPtr Create();

		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "free_Proto_C2SActivity_KingDefence")]
		public static extern void Free(System.IntPtr obj);

		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "clear_Proto_C2SActivity_KingDefence")]
		public static extern void Clear(System.IntPtr obj);

		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "copyfrom_Proto_C2SActivity_KingDefence")]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		/// <summary>
		/// Parses into the KingDefence handle, with the same buffer rules as every other Parse
		/// import here.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_parse_from_buf")]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_serialize_to_buf")]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// GroupTree and KingDefence each declare a private _has_subid. They live in different
        /// classes and bind to different entry points, so the two do not clash.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_has_subid")]
        private static extern int _has_subid(System.IntPtr obj);

        /// <summary>
        /// Converts the native presence flag for KingDefence's subid, with only an exact 1 giving
        /// true.
        /// </summary>
        public static bool has_subid(System.IntPtr obj)
        {
            return _has_subid(obj) == 1;
        }

        /// <summary>
        /// Sets subid on a KingDefence handle. Passing a GroupTree handle would still compile,
        /// because both are bare IntPtr values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_set_subid")]
        public static extern void set_subid(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_get_subid")]
        public static extern int get_subid(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_has_enter")]
        private static extern int _has_enter(System.IntPtr obj);

        /// <summary>
        /// Presence check for the enter sub-message.
        /// </summary>
        public static bool has_enter(System.IntPtr obj)
        {
            return _has_enter(obj) == 1;
        }

		/// <summary>
		/// Returns a handle for the enter sub-message. No set_ import exists for it, so it is
		/// changed only through the returned handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_get_enter")]
		public static extern System.IntPtr get_enter(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_has_info")]
        private static extern int _has_info(System.IntPtr obj);

        /// <summary>
        /// Presence check for the info sub-message of KingDefence.
        /// </summary>
        public static bool has_info(System.IntPtr obj)
        {
            return _has_info(obj) == 1;
        }

		/// <summary>
		/// Takes no index, unlike TerritoryInfoList.get_info, so it returns a single sub-message
		/// handle. The two methods share the C# name get_info but bind to different native symbols.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_get_info")]
		public static extern System.IntPtr get_info(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_has_use_item")]
        private static extern int _has_use_item(System.IntPtr obj);

        /// <summary>
        /// Presence check for use_item.
        /// </summary>
        public static bool has_use_item(System.IntPtr obj)
        {
            return _has_use_item(obj) == 1;
        }

		/// <summary>
		/// Returns a handle for the use_item sub-message. The use_item constant above carries the
		/// same name.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_get_use_item")]
		public static extern System.IntPtr get_use_item(System.IntPtr obj);
        [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_has_set_item_cd")]
        private static extern int _has_set_item_cd(System.IntPtr obj);

        /// <summary>
        /// Presence check for set_item_cd. The has_ prefix joins a field name that already begins
        /// with set_.
        /// </summary>
        public static bool has_set_item_cd(System.IntPtr obj)
        {
            return _has_set_item_cd(obj) == 1;
        }

		/// <summary>
		/// get_set_item_cd reads the field named set_item_cd, and despite the set_ in its name it
		/// is a getter. No separate setter is declared for this field.
		/// </summary>
		[System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_get_set_item_cd")]
		public static extern System.IntPtr get_set_item_cd(System.IntPtr obj);
        /// <summary>
        /// Info holds five signed int fields: wave_count, max_wave, enemy_count, king_hp and
        /// king_maxhp. Each has its own has_, set_ and get_ imports, and no managed code links one
        /// field to another.
        /// </summary>
        public class Info
        {
		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "create_Proto_C2SActivity_KingDefence_Info")]
		    public static extern System.IntPtr Create();

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "free_Proto_C2SActivity_KingDefence_Info")]
		    public static extern void Free(System.IntPtr obj);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "clear_Proto_C2SActivity_KingDefence_Info")]
		    public static extern void Clear(System.IntPtr obj);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "copyfrom_Proto_C2SActivity_KingDefence_Info")]
		    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		    /// <summary>
		    /// Parses into an Info handle, with the same pinned or unmanaged buffer requirement as
		    /// the other Parse imports.
		    /// </summary>
		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_parse_from_buf")]
		    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		    [System.Runtime.InteropServices.DllImport ("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_serialize_to_buf")]
		    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_wave_count")]
            private static extern int _has_wave_count(System.IntPtr obj);

            /// <summary>
            /// Presence check for wave_count.
            /// </summary>
            public static bool has_wave_count(System.IntPtr obj)
            {
                return _has_wave_count(obj) == 1;
            }

            /// <summary>
            /// The managed side enforces no rule between wave_count and max_wave, so a wave_count
            /// larger than max_wave is passed on as given.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_set_wave_count")]
            public static extern void set_wave_count(System.IntPtr obj, int val);

            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_wave_count")]
            public static extern int get_wave_count(System.IntPtr obj);
            /// <summary>
            /// Private raw-int import for max_wave presence, exposed through has_max_wave.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_max_wave")]
            private static extern int _has_max_wave(System.IntPtr obj);

            public static bool has_max_wave(System.IntPtr obj)
            {
                return _has_max_wave(obj) == 1;
            }

            /// <summary>
            /// Writes max_wave as a signed int.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_set_max_wave")]
            public static extern void set_max_wave(System.IntPtr obj, int val);

            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_max_wave")]
            public static extern int get_max_wave(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_enemy_count")]
            private static extern int _has_enemy_count(System.IntPtr obj);

            /// <summary>
            /// Presence check for enemy_count.
            /// </summary>
            public static bool has_enemy_count(System.IntPtr obj)
            {
                return _has_enemy_count(obj) == 1;
            }

            /// <summary>
            /// enemy_count accepts any int, including negatives, without a managed check.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_set_enemy_count")]
            public static extern void set_enemy_count(System.IntPtr obj, int val);

            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_enemy_count")]
            public static extern int get_enemy_count(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_king_hp")]
            private static extern int _has_king_hp(System.IntPtr obj);

            /// <summary>
            /// Presence check for king_hp.
            /// </summary>
            public static bool has_king_hp(System.IntPtr obj)
            {
                return _has_king_hp(obj) == 1;
            }

            /// <summary>
            /// king_hp and king_maxhp are set independently, and nothing here keeps king_hp at or
            /// below king_maxhp. For example, set_king_hp(obj, 150) after set_king_maxhp(obj, 100)
            /// goes through unchanged.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_set_king_hp")]
            public static extern void set_king_hp(System.IntPtr obj, int val);

            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_king_hp")]
            public static extern int get_king_hp(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_has_king_maxhp")]
            private static extern int _has_king_maxhp(System.IntPtr obj);

            /// <summary>
            /// Presence check for king_maxhp, the last has_ wrapper in the file.
            /// </summary>
            public static bool has_king_maxhp(System.IntPtr obj)
            {
                return _has_king_maxhp(obj) == 1;
            }

            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_set_king_maxhp")]
            public static extern void set_king_maxhp(System.IntPtr obj, int val);

            /// <summary>
            /// Returns king_maxhp as a signed int. Combining it with king_hp, for example as a
            /// ratio, is left to the caller, and if king_maxhp is 0 that calculation must be
            /// guarded.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "Proto_C2SActivity_KingDefence_Info_get_king_maxhp")]
            public static extern int get_king_maxhp(System.IntPtr obj);
        }
	}
    }
}
