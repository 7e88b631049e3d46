/*
 * Binds libproto's native StoreHouse message and two nested messages, ItemCheckPassword and
 * Password, through static P/Invoke calls on IntPtr handles from Create. The outer message carries
 * the ints subid and npcsn, a success flag, and sub-message properties whose getters return raw
 * native pointers rather than managed objects. The cmd constants share those properties' names.
 * Strings cross in two steps: setters marshal a managed string as a wide-character pointer, and
 * getters receive a pointer plus a byte count, copy those bytes into a managed array, then decode
 * them as UTF-8.
 */
using System.Runtime.InteropServices;

public partial class Proto {

	public partial class StoreHouse {


        /// <summary>
        /// Returns a new native StoreHouse handle that the caller must later pass to Free. No
        /// managed wrapper owns or tracks it.
        /// </summary>
        [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_StoreHouse")]
        public static extern System.IntPtr Create();

        [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_StoreHouse")]
        public static extern void Free(System.IntPtr obj);

        [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="clear_Proto_StoreHouse")]
        public static extern void Clear(System.IntPtr obj);

        [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_StoreHouse")]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must point to at least size readable bytes that stay fixed in memory for the call,
        /// for example a pinned byte array. The int result comes back unchecked.
        /// </summary>
        [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_parse_from_buf")]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
        /// <summary>
        /// The caller allocates buf with room for size bytes. This binding neither sizes nor checks
        /// the output.
        /// </summary>
        [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_serialize_to_buf")]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        // const cmd
		public const int set_pasw = 3;
		public const int check_pasw = 4;
		public const int modify_pasw = 5;
		public const int store_item = 6;
		public const int fetch_item = 7;
		public const int deposit = 8;
		public const int withdraw = 9;
		public const int sync_money = 10;
		public const int item_check_pasw = 12;
		public const int item_list = 13;
		public const int empty_pasw = 14;

        // property subid
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_subid")]
		private static extern int _has_subid(System.IntPtr obj);
        /// <summary>
        /// Only a native result of exactly 1 counts as present. Any other value, including 0, gives
        /// false.
        /// </summary>
        public static bool has_subid(System.IntPtr obj) {
			return _has_subid(obj) == 1;
		}
		/// <summary>
		/// subid is a plain signed int written straight into the native message.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_set_subid")]
		public static extern void set_subid(System.IntPtr obj, int val);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_subid")]
		public static extern int get_subid(System.IntPtr obj);
        // property npcsn
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_npcsn")]
		private static extern int _has_npcsn(System.IntPtr obj);
        public static bool has_npcsn(System.IntPtr obj) {
			return _has_npcsn(obj) == 1;
		}
		/// <summary>
		/// npcsn is a signed int passed through unchanged.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_set_npcsn")]
		public static extern void set_npcsn(System.IntPtr obj, int val);
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_npcsn")]
		public static extern int get_npcsn(System.IntPtr obj);
        // property set_pasw
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_set_pasw")]
		private static extern int _has_set_pasw(System.IntPtr obj);
        public static bool has_set_pasw(System.IntPtr obj) {
			return _has_set_pasw(obj) == 1;
		}
		/// <summary>
		/// Returns the native pointer without consulting has_set_pasw. Callers that need to know
		/// whether the field was present call has_set_pasw themselves.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_set_pasw")]
		public static extern System.IntPtr get_set_pasw(System.IntPtr obj);
        // property check_pasw
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_check_pasw")]
		private static extern int _has_check_pasw(System.IntPtr obj);
        public static bool has_check_pasw(System.IntPtr obj) {
			return _has_check_pasw(obj) == 1;
		}
		/// <summary>
		/// Returns a raw native pointer. Whether the field is present is reported separately by
		/// has_check_pasw.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_check_pasw")]
		public static extern System.IntPtr get_check_pasw(System.IntPtr obj);
        // property modify_pasw
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_modify_pasw")]
		private static extern int _has_modify_pasw(System.IntPtr obj);
        public static bool has_modify_pasw(System.IntPtr obj) {
			return _has_modify_pasw(obj) == 1;
		}
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_modify_pasw")]
		public static extern System.IntPtr get_modify_pasw(System.IntPtr obj);
        // property store_item
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_store_item")]
		private static extern int _has_store_item(System.IntPtr obj);
        /// <summary>
        /// Same mapping as the other has_ wrappers: only a native 1 is true.
        /// </summary>
        public static bool has_store_item(System.IntPtr obj) {
			return _has_store_item(obj) == 1;
		}
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_store_item")]
		public static extern System.IntPtr get_store_item(System.IntPtr obj);
        // property fetch_item
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_fetch_item")]
		private static extern int _has_fetch_item(System.IntPtr obj);
        public static bool has_fetch_item(System.IntPtr obj) {
			return _has_fetch_item(obj) == 1;
		}
		/// <summary>
		/// Returns the native pointer for fetch_item as it comes back from libproto, with no
		/// managed wrapping.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_fetch_item")]
		public static extern System.IntPtr get_fetch_item(System.IntPtr obj);
        // property deposit
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_deposit")]
		private static extern int _has_deposit(System.IntPtr obj);
        public static bool has_deposit(System.IntPtr obj) {
			return _has_deposit(obj) == 1;
		}
		/// <summary>
		/// Returns the raw pointer for deposit. Presence is checked only through has_deposit.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_deposit")]
		public static extern System.IntPtr get_deposit(System.IntPtr obj);
        // property withdraw
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_withdraw")]
		private static extern int _has_withdraw(System.IntPtr obj);
        public static bool has_withdraw(System.IntPtr obj) {
			return _has_withdraw(obj) == 1;
		}
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_withdraw")]
		public static extern System.IntPtr get_withdraw(System.IntPtr obj);
        // property sync_money
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_sync_money")]
		private static extern int _has_sync_money(System.IntPtr obj);
        public static bool has_sync_money(System.IntPtr obj) {
			return _has_sync_money(obj) == 1;
		}
		/// <summary>
		/// Returns the raw pointer for sync_money unchanged.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_sync_money")]
		public static extern System.IntPtr get_sync_money(System.IntPtr obj);
        // property success
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_success")]
		private static extern int _has_success(System.IntPtr obj);
        /// <summary>
        /// get_success returns false for a stored 0, so has_success is the way to learn whether the
        /// flag was set at all.
        /// </summary>
        public static bool has_success(System.IntPtr obj) {
			return _has_success(obj) == 1;
		}
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_set_success")]
		private static extern void _set_success(System.IntPtr obj, int val);
        /// <summary>
        /// Converts the bool to the native int form: true becomes 1 and false becomes 0.
        /// </summary>
        public static void set_success(System.IntPtr obj, bool val) {
			 _set_success(obj, val?1:0);
		}
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_success")]
		private static extern int _get_success(System.IntPtr obj);
        /// <summary>
        /// Only a stored 1 reads as true. A value written natively as 2 would read as false, even
        /// though set_success never produces it.
        /// </summary>
        public static bool get_success(System.IntPtr obj) {
			return _get_success(obj) == 1;
		}
        // property item_check_pasw
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_item_check_pasw")]
		private static extern int _has_item_check_pasw(System.IntPtr obj);
        public static bool has_item_check_pasw(System.IntPtr obj) {
			return _has_item_check_pasw(obj) == 1;
		}
		/// <summary>
		/// Returns the raw native pointer for item_check_pasw without checking has_item_check_pasw.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_item_check_pasw")]
		public static extern System.IntPtr get_item_check_pasw(System.IntPtr obj);
        // property item_list
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_item_list")]
		private static extern int _has_item_list(System.IntPtr obj);
        public static bool has_item_list(System.IntPtr obj) {
			return _has_item_list(obj) == 1;
		}
		/// <summary>
		/// Returns the item_list pointer as libproto hands it back.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_item_list")]
		public static extern System.IntPtr get_item_list(System.IntPtr obj);
        // property empty_pasw
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_has_empty_pasw")]
		private static extern int _has_empty_pasw(System.IntPtr obj);
        public static bool has_empty_pasw(System.IntPtr obj) {
			return _has_empty_pasw(obj) == 1;
		}
		/// <summary>
		/// Returns the empty_pasw pointer unchanged.
		/// </summary>
		[DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_get_empty_pasw")]
		public static extern System.IntPtr get_empty_pasw(System.IntPtr obj);


        // type ItemCheckPassword
        public partial class ItemCheckPassword {
		    /// <summary>
		    /// ItemCheckPassword pairs an int item_index with a string pasw. It has its own handle
		    /// lifecycle of Create, use and Free.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_StoreHouse_ItemCheckPassword")]
		    public static extern System.IntPtr Create();

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_StoreHouse_ItemCheckPassword")]
		    public static extern void Free(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="clear_Proto_StoreHouse_ItemCheckPassword")]
		    public static extern void Clear(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_StoreHouse_ItemCheckPassword")]
		    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		    /// <summary>
		    /// As with the outer message, buf must hold size readable bytes and stay fixed in
		    /// memory during the call.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_ItemCheckPassword_parse_from_buf")]
		    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_ItemCheckPassword_serialize_to_buf")]
		    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		    // property item_index
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_ItemCheckPassword_has_item_index")]
		    private static extern int _has_item_index(System.IntPtr obj);
		    /// <summary>
		    /// Only a native 1 reports item_index as present.
		    /// </summary>
		    public static bool has_item_index(System.IntPtr obj) {
			    return _has_item_index(obj) == 1;
		    }
		    /// <summary>
		    /// item_index is a signed int passed straight through, so range checks, if any, happen
		    /// natively.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_ItemCheckPassword_set_item_index")]
		    public static extern void set_item_index(System.IntPtr obj, int val);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_ItemCheckPassword_get_item_index")]
		    public static extern int get_item_index(System.IntPtr obj);
		    // property pasw
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_ItemCheckPassword_has_pasw")]
		    private static extern int _has_pasw(System.IntPtr obj);
		    public static bool has_pasw(System.IntPtr obj) {
			    return _has_pasw(obj) == 1;
		    }
		    /// <summary>
		    /// The managed string is marshalled as a null-terminated UTF-16 buffer that is valid
		    /// only for the duration of the call. Native code must copy the text if it keeps it.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_ItemCheckPassword_set_pasw")]
		    public static extern void set_pasw(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		    /// <summary>
		    /// Returns a pointer to the start of the stored bytes and writes the byte count into
		    /// len. The pointer is not a terminated string.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_ItemCheckPassword_get_pasw")]
		    private static extern System.IntPtr _get_pasw(System.IntPtr obj, ref int len);
            /// <summary>
            /// Builds the managed string by asking native code for a pointer and length, copying
            /// exactly that many bytes, and decoding them as UTF-8. For example, a value holding
            /// "ab" followed by the two-byte UTF-8 form of é reports len 4 and decodes to a
            /// three-character string.
            /// </summary>
            public static string get_pasw(System.IntPtr obj) {
                // len starts at 0 and is overwritten through the ref parameter by the native call.
                int len = 0;
                var bytes = _get_pasw(obj, ref len);
                // The array is sized from the reported byte count, not from any character count.
                byte[] data = new byte[len];
                // Copies exactly len bytes into managed memory, so the returned string does not
                // depend on the native buffer after this point.
                Marshal.Copy(bytes, data, 0, len);
                // Encoding.UTF8 substitutes U+FFFD for invalid byte sequences instead of throwing.
                return System.Text.Encoding.UTF8.GetString(data);
            }
	    }


        // type Password
        public partial class Password {
		    /// <summary>
		    /// Password holds two strings, pasw and old_pasw. Both use the same marshalling scheme
		    /// as ItemCheckPassword.pasw.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="create_Proto_StoreHouse_Password")]
		    public static extern System.IntPtr Create();

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="free_Proto_StoreHouse_Password")]
		    public static extern void Free(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="clear_Proto_StoreHouse_Password")]
		    public static extern void Clear(System.IntPtr obj);

		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_StoreHouse_Password")]
		    public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		    /// <summary>
		    /// buf must stay pinned or unmanaged for the full size bytes while native code reads
		    /// it.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_Password_parse_from_buf")]
		    public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_Password_serialize_to_buf")]
		    public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		    // property pasw
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_Password_has_pasw")]
		    private static extern int _has_pasw(System.IntPtr obj);
		    /// <summary>
		    /// Maps the native presence flag to true only when it equals 1.
		    /// </summary>
		    public static bool has_pasw(System.IntPtr obj) {
			    return _has_pasw(obj) == 1;
		    }
		    /// <summary>
		    /// The string is marshalled as a temporary UTF-16 wide-char pointer. Native code must
		    /// copy it before returning if it needs the value later.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_Password_set_pasw")]
		    public static extern void set_pasw(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_Password_get_pasw")]
		    private static extern System.IntPtr _get_pasw(System.IntPtr obj, ref int len);
            /// <summary>
            /// Copies len bytes from the native pointer and decodes them as UTF-8. A reported len
            /// of 3 for "abc" yields the three-character string "abc".
            /// </summary>
            public static string get_pasw(System.IntPtr obj) {
                int len = 0;
                var bytes = _get_pasw(obj, ref len);
                byte[] data = new byte[len];
                // The copy is bounded by len, so no null terminator is needed in the native data.
                Marshal.Copy(bytes, data, 0, len);
                return System.Text.Encoding.UTF8.GetString(data);
            }
		    // property old_pasw
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_Password_has_old_pasw")]
		    private static extern int _has_old_pasw(System.IntPtr obj);
		    /// <summary>
		    /// Only a native 1 marks old_pasw as present.
		    /// </summary>
		    public static bool has_old_pasw(System.IntPtr obj) {
			    return _has_old_pasw(obj) == 1;
		    }
		    /// <summary>
		    /// old_pasw is marshalled the same way as pasw: a wide-char pointer that lives only for
		    /// this call.
		    /// </summary>
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_Password_set_old_pasw")]
		    public static extern void set_old_pasw(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
		    [DllImport("libproto", CallingConvention=CallingConvention.Cdecl, EntryPoint="Proto_StoreHouse_Password_get_old_pasw")]
		    private static extern System.IntPtr _get_old_pasw(System.IntPtr obj, ref int len);
            /// <summary>
            /// Same pointer-plus-length copy as get_pasw. Malformed UTF-8 bytes come out as U+FFFD
            /// characters rather than raising an error.
            /// </summary>
            public static string get_old_pasw(System.IntPtr obj) {
                int len = 0;
                var bytes = _get_old_pasw(obj, ref len);
                byte[] data = new byte[len];
                Marshal.Copy(bytes, data, 0, len);
                return System.Text.Encoding.UTF8.GetString(data);
            }
	    }

    }
}
