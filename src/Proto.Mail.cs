/*
 * Declares P/Invoke bindings to the native "libproto" library, which keeps each message object in
 * unmanaged memory while managed code holds only IntPtr handles. A handle comes from Create and is
 * released with Free, and every other call passes that handle as its first argument. Scalar fields
 * pair a private raw "has" import with a public wrapper that turns the native int into a bool.
 * String getters copy a pointer and byte length into a managed UTF-8 string. List fields are read
 * by count plus index, and message-typed entries come back as further handles for the nested
 * classes' accessors.
 */
using System.Runtime.InteropServices;

public partial class Proto {

	public partial class Login {

		/// <summary>
		/// Holds only static bindings for the native Login.Role message, so no instance of this
		/// class holds state; the IntPtr passed to each method is the object.
		/// </summary>
		public class Role {
			/// <summary>
			/// Returns a handle to unmanaged memory that the garbage collector does not track, so
			/// each handle from Create needs a matching Free or the native object is never
			/// released.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_Login_Role", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();

			/// <summary>
			/// After Free the handle must not be passed to any other method here, since every
			/// binding dereferences it on the native side.
			/// </summary>
			[DllImport("libproto", EntryPoint = "free_Proto_Login_Role", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);

			/// <summary>
			/// Takes a handle that must already come from Create, unlike Free, which ends the
			/// handle's use.
			/// </summary>
			[DllImport("libproto", EntryPoint = "clear_Proto_Login_Role", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);

			/// <summary>
			/// Argument order matters: obj is the destination and from is the source, so swapping
			/// them overwrites the source.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Login_Role", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

			/// <summary>
			/// Reads size bytes from buf, a raw unmanaged pointer, so the caller must keep that
			/// memory allocated or pinned for the whole call; what the int result means is decided
			/// by the native side.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Login_Role_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

			/// <summary>
			/// Writes into the caller's buffer, whose capacity is given by size; the buffer must be
			/// writable unmanaged memory for the duration of the call.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Login_Role_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			/// <summary>
			/// The raw result is an int and is not exposed; callers use has_sn, which converts it.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Login_Role_has_sn", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_sn(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Login_Role_set_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_sn(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Login_Role_get_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_sn(System.IntPtr obj);
			
			/// <summary>
			/// Only a native result of exactly 1 counts as present; 0, -1 or any other value gives
			/// false.
			/// </summary>
			public static  bool has_sn(System.IntPtr obj) {
				return _has_sn(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Login_Role_has_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_name(System.IntPtr obj);
			/// <summary>
			/// The managed string is marshaled as a UTF-16 (LPWStr) pointer for the duration of the
			/// call only.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Login_Role_set_name", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			/// <summary>
			/// Returns a pointer to the name's bytes and writes their byte count into len; no
			/// terminator is relied on.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Login_Role_get_name", CallingConvention = CallingConvention.Cdecl)]
			private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);

			public static  bool has_name(System.IntPtr obj) {
				return _has_name(obj) == 1;
			}
			/// <summary>
			/// Copies the bytes into a managed array before decoding, so the returned string no
			/// longer depends on native memory. For example, if len comes back as 5, five bytes are
			/// copied and decoded as UTF-8. If len is 0, the array is empty, nothing is copied and
			/// the result is "".
			/// </summary>
			public static  string get_name(System.IntPtr obj) {
				int len = 0;
				System.IntPtr ptr = _get_name(obj, ref len);
				byte[] buffer = new byte[len];
				Marshal.Copy(ptr, buffer, 0, len);
				return System.Text.Encoding.UTF8.GetString(buffer);
			}
		}
	}

	/// <summary>
	/// Static bindings for the native Mail message; nested Digest and the Action enum sit beside
	/// the field accessors.
	/// </summary>
	public class Mail {
		[DllImport("libproto", EntryPoint = "create_Proto_Mail", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();

		[DllImport("libproto", EntryPoint = "free_Proto_Mail", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);

		[DllImport("libproto", EntryPoint = "clear_Proto_Mail", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);

		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Mail", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		[DllImport("libproto", EntryPoint = "Proto_Mail_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

		[DllImport("libproto", EntryPoint = "Proto_Mail_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

		/// <summary>
		/// Action is carried as a plain int across the native boundary; casting to and from the
		/// Action enum is left to callers.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_has_action", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_action(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_action", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_action(System.IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_action", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_action(System.IntPtr obj);
		
		public static  bool has_action(System.IntPtr obj) {
			return _has_action(obj) == 1;
		}

		/// <summary>
		/// Error is a plain int with the same has, set and get pattern as action.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_has_error", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_error(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_error", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_error(System.IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_error", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_error(System.IntPtr obj);
		
		public static  bool has_error(System.IntPtr obj) {
			return _has_error(obj) == 1;
		}

		/// <summary>
		/// Reports the number of entries in the mail_sn list; valid indexes for get_mail_sn run
		/// from 0 to this count minus one.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_size_mail_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int mail_sn_size(System.IntPtr obj);
		 
		/// <summary>
		/// Appends one 64-bit value per call, so adding the same number twice stores two entries.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_add_mail_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_mail_sn(System.IntPtr obj, long val);

		/// <summary>
		/// Reads by position only; the index should come from the range reported by mail_sn_size.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_mail_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern long get_mail_sn(System.IntPtr obj, int index);

		/// <summary>
		/// mail_base has no setter here; the only access to its contents is through the handle that
		/// get_mail_base returns.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_has_mail_base", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_mail_base(System.IntPtr obj);
		/// <summary>
		/// Returns a handle to a nested message rather than a copy of its fields.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_mail_base", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_mail_base(System.IntPtr obj);
		
		public static  bool has_mail_base(System.IntPtr obj) {
			return _has_mail_base(obj) == 1;
		}

		/// <summary>
		/// Money is a 32-bit int here, the same width as Digest's money field.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_has_money", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_money(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_money(System.IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_money(System.IntPtr obj);
		
		public static  bool has_money(System.IntPtr obj) {
			return _has_money(obj) == 1;
		}

		/// <summary>
		/// Count of the int list item_index; it pairs with get_item_index the same way mail_sn_size
		/// pairs with get_mail_sn.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_size_item_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int item_index_size(System.IntPtr obj);
		 
		[DllImport("libproto", EntryPoint = "Proto_Mail_add_item_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_item_index(System.IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_Mail_get_item_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_item_index(System.IntPtr obj, int index);

		/// <summary>
		/// Page follows the same pattern as action and error.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_has_page", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_page(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_page", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_page(System.IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_page", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_page(System.IntPtr obj);
		
		public static  bool has_page(System.IntPtr obj) {
			return _has_page(obj) == 1;
		}

		/// <summary>
		/// Count of digest entries; each entry is a nested message, so get_digest returns handles
		/// rather than values.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_size_digest", CallingConvention = CallingConvention.Cdecl)]
		public static extern int digest_size(System.IntPtr obj);
		 
		/// <summary>
		/// Takes no value, unlike add_mail_sn and add_item_index. It returns a handle to the
		/// appended entry, whose fields are filled through the Mail.Digest setters on that handle.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_add_digest", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr add_digest(System.IntPtr obj);

		/// <summary>
		/// The index must lie between 0 and digest_size minus one; the returned handle is passed to
		/// Mail.Digest accessors.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_digest", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_digest(System.IntPtr obj, int index);

		/// <summary>
		/// mail_count and readed_count below are independent int fields, and each has its own
		/// presence flag.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_has_mail_count", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_mail_count(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_mail_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_mail_count(System.IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_mail_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_mail_count(System.IntPtr obj);
		
		public static  bool has_mail_count(System.IntPtr obj) {
			return _has_mail_count(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_Mail_has_readed_count", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_readed_count(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_readed_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_readed_count(System.IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_readed_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_readed_count(System.IntPtr obj);
		
		public static  bool has_readed_count(System.IntPtr obj) {
			return _has_readed_count(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_Mail_has_sender_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sender_name(System.IntPtr obj);
		/// <summary>
		/// Same marshaling as the other string setters: a UTF-16 pointer valid only during the
		/// call.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_sender_name", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_sender_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_sender_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr _get_sender_name(System.IntPtr obj, ref int len);

		public static  bool has_sender_name(System.IntPtr obj) {
			return _has_sender_name(obj) == 1;
		}
		/// <summary>
		/// Works like get_name: native code reports the byte count, the bytes are copied out, and
		/// the copy is decoded as UTF-8, so a zero length yields "".
		/// </summary>
		public static  string get_sender_name(System.IntPtr obj) {
			int len = 0;
			System.IntPtr ptr = _get_sender_name(obj, ref len);
			byte[] buffer = new byte[len];
			Marshal.Copy(ptr, buffer, 0, len);
			return System.Text.Encoding.UTF8.GetString(buffer);
		}

		[DllImport("libproto", EntryPoint = "Proto_Mail_has_content", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_content(System.IntPtr obj);
		/// <summary>
		/// The content string is marshaled the same way as sender_name and can be read back through
		/// get_content.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_content", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_content(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_content", CallingConvention = CallingConvention.Cdecl)]
		private static extern System.IntPtr _get_content(System.IntPtr obj, ref int len);

		public static  bool has_content(System.IntPtr obj) {
			return _has_content(obj) == 1;
		}
		/// <summary>
		/// Copies len bytes from the native pointer and decodes them as UTF-8; for example, a
		/// length of 12 yields a string decoded from exactly those 12 bytes.
		/// </summary>
		public static  string get_content(System.IntPtr obj) {
			int len = 0;
			System.IntPtr ptr = _get_content(obj, ref len);
			byte[] buffer = new byte[len];
			Marshal.Copy(ptr, buffer, 0, len);
			return System.Text.Encoding.UTF8.GetString(buffer);
		}

		/// <summary>
		/// item is a list of nested messages and follows the same pattern as digest, with a count,
		/// an append that returns a handle, and indexed handles.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_size_item", CallingConvention = CallingConvention.Cdecl)]
		public static extern int item_size(System.IntPtr obj);
		 
		[DllImport("libproto", EntryPoint = "Proto_Mail_add_item", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr add_item(System.IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_Mail_get_item", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_item(System.IntPtr obj, int index);

		/// <summary>
		/// Boolean field whose native imports all use int, so all three are private and wrapped
		/// below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Mail_has_one_key", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_one_key(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_Mail_set_one_key", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _set_one_key(System.IntPtr obj, int val);
		[DllImport("libproto", EntryPoint = "Proto_Mail_get_one_key", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _get_one_key(System.IntPtr obj);
		
		public static  bool has_one_key(System.IntPtr obj) {
			return _has_one_key(obj) == 1;
		}
		/// <summary>
		/// Maps true to 1 and false to 0 before crossing into native code.
		/// </summary>
		public static  void set_one_key(System.IntPtr obj, bool val) {
			_set_one_key(obj, val ? 1 : 0);
		}
		/// <summary>
		/// Only a native value of exactly 1 reads as true; any other stored value reads as false.
		/// </summary>
		public static  bool get_one_key(System.IntPtr obj) {
			return _get_one_key(obj) == 1;
		}

		/// <summary>
		/// Static bindings for Mail's nested Digest message; handles come from Create or from
		/// Mail.add_digest and Mail.get_digest.
		/// </summary>
		public class Digest {
			[DllImport("libproto", EntryPoint = "create_Proto_Mail_Digest", CallingConvention = CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_Mail_Digest", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_Mail_Digest", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);

			/// <summary>
			/// As with the other CopyFrom bindings, obj receives the data and from supplies it.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_Mail_Digest", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

			/// <summary>
			/// As with Mail.Parse, buf must point to at least size readable bytes of unmanaged
			/// memory.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_has_mail_sn", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_mail_sn(System.IntPtr obj);
			/// <summary>
			/// Takes the same 64-bit type as the entries of Mail's mail_sn list.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_set_mail_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_mail_sn(System.IntPtr obj, long val);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_get_mail_sn", CallingConvention = CallingConvention.Cdecl)]
			public static extern long get_mail_sn(System.IntPtr obj);
			
			public static  bool has_mail_sn(System.IntPtr obj) {
				return _has_mail_sn(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_has_time", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_time(System.IntPtr obj);
			/// <summary>
			/// Time is an unsigned 32-bit value, so it cannot hold negative numbers; the range 0 to
			/// 4294967295 is kept on both sides of the call.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_set_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_time(System.IntPtr obj, uint val);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_get_time", CallingConvention = CallingConvention.Cdecl)]
			public static extern uint get_time(System.IntPtr obj);
			
			public static  bool has_time(System.IntPtr obj) {
				return _has_time(obj) == 1;
			}

			/// <summary>
			/// Title is a string field with the same pointer-and-length read path as Mail's
			/// strings.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_has_title", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_title(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_set_title", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_title(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_get_title", CallingConvention = CallingConvention.Cdecl)]
			private static extern System.IntPtr _get_title(System.IntPtr obj, ref int len);

			public static  bool has_title(System.IntPtr obj) {
				return _has_title(obj) == 1;
			}
			/// <summary>
			/// The byte count from _get_title sets both the array size and the copy length; for
			/// example, len 3 copies three bytes before UTF-8 decoding.
			/// </summary>
			public static  string get_title(System.IntPtr obj) {
				int len = 0;
				System.IntPtr ptr = _get_title(obj, ref len);
				byte[] buffer = new byte[len];
				Marshal.Copy(ptr, buffer, 0, len);
				return System.Text.Encoding.UTF8.GetString(buffer);
			}

			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_has_sender", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_sender(System.IntPtr obj);
			/// <summary>
			/// Sender is marshaled the same way as the other string setters.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_set_sender", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_sender(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_get_sender", CallingConvention = CallingConvention.Cdecl)]
			private static extern System.IntPtr _get_sender(System.IntPtr obj, ref int len);

			public static  bool has_sender(System.IntPtr obj) {
				return _has_sender(obj) == 1;
			}
			/// <summary>
			/// Decodes the copied bytes as UTF-8; a zero length from native code gives "".
			/// </summary>
			public static  string get_sender(System.IntPtr obj) {
				int len = 0;
				System.IntPtr ptr = _get_sender(obj, ref len);
				byte[] buffer = new byte[len];
				Marshal.Copy(ptr, buffer, 0, len);
				return System.Text.Encoding.UTF8.GetString(buffer);
			}

			/// <summary>
			/// Readed is a bool stored as an int, wrapped the same way as Mail's one_key.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_has_readed", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_readed(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_set_readed", CallingConvention = CallingConvention.Cdecl)]
			private static extern void _set_readed(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_get_readed", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _get_readed(System.IntPtr obj);
			
			public static  bool has_readed(System.IntPtr obj) {
				return _has_readed(obj) == 1;
			}
			/// <summary>
			/// Converts the bool to 1 or 0, since the native setter takes an int.
			/// </summary>
			public static  void set_readed(System.IntPtr obj, bool val) {
				_set_readed(obj, val ? 1 : 0);
			}
			/// <summary>
			/// Any native value other than 1 is reported as false.
			/// </summary>
			public static  bool get_readed(System.IntPtr obj) {
				return _get_readed(obj) == 1;
			}

			/// <summary>
			/// Attach count is a plain int with its own presence flag.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_has_attach_count", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_attach_count(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_set_attach_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_attach_count(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_get_attach_count", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_attach_count(System.IntPtr obj);
			
			public static  bool has_attach_count(System.IntPtr obj) {
				return _has_attach_count(obj) == 1;
			}

			/// <summary>
			/// Digest money has the same int width as Mail's money field, but the two are set and
			/// read separately through different handles.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_has_money", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_money(System.IntPtr obj);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_set_money", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_money(System.IntPtr obj, int val);
			[DllImport("libproto", EntryPoint = "Proto_Mail_Digest_get_money", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_money(System.IntPtr obj);
			
			public static  bool has_money(System.IntPtr obj) {
				return _has_money(obj) == 1;
			}
		}

		/// <summary>
		/// The members start at 1, so default(Action) is 0 and matches no named member. Casting an
		/// int from get_action to Action succeeds even for values outside 1 to 8, so callers should
		/// check for undefined values.
		/// </summary>
		public enum Action {
			Count = 1,
			Post = 2,
			DigestList = 3,
			Content = 4,
			Drop = 5,
			TakeAttachment = 6,
			GmInfo = 7,
			HasUnread = 8,
		}
	}
}
