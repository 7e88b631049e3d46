/*
 * Declares static P/Invoke bindings into the native "libproto" library for four message types:
 * MailBase, MailEntire, MapObjectAppear and MazeFindGem. The classes hold no managed state; every
 * method takes a raw IntPtr handle, and the native object behind it holds the data. A caller gets
 * a handle from Create, reads and writes fields through has_/set_/get_ methods, uses Parse and
 * Serialize to move data to and from unmanaged buffers, and passes the handle to Free when done.
 * Native truth values arrive as int and become bool only when they equal 1. String getters copy a
 * counted byte range and decode it as UTF-8.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{

	/// <summary>
	/// Static wrapper for a mail message with three string fields (receiver, title, content) and
	/// one int field (money); each method needs a handle obtained from Create.
	/// </summary>
	public class MailBase {
		/// <summary>
		/// Returns a new native object as a bare IntPtr. No managed object wraps or tracks it, so
		/// nothing releases it automatically; pair each Create with a call to Free.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_MailBase", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_MailBase", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		/// <summary>
		/// Clear acts on an existing handle. In CopyFrom, the first argument is the destination and
		/// the second is the source.
		/// </summary>
		[DllImport("libproto", EntryPoint = "clear_Proto_MailBase", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_MailBase", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		/// <summary>
		/// Parse reads size bytes from buf, which must point to unmanaged memory. A managed byte[]
		/// has to be pinned or copied first, for example with Marshal.AllocHGlobal followed by
		/// Marshal.Copy. The int result comes straight from native code, unchanged.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailBase_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		/// <summary>
		/// Serialize writes into a caller-supplied unmanaged buffer that holds size bytes; the int
		/// it returns is passed through as the native side gives it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailBase_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// The raw presence check returns an int; the public has_receiver below turns it into a
		/// bool.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailBase_has_receiver", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_receiver(IntPtr obj);

		/// <summary>
		/// Only an exact 1 counts as true, so any other value, such as 0, 2 or -1, gives false.
		/// </summary>
		public static bool has_receiver(IntPtr obj) { return _has_receiver(obj) == 1;  }

		/// <summary>
		/// The setter marshals the string as UTF-16 (LPWStr), two bytes per char, while the getter
		/// decodes UTF-8. The two directions therefore use different encodings across the boundary.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailBase_set_receiver", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_receiver(IntPtr obj,[MarshalAs(UnmanagedType.LPWStr)] string str);

		/// <summary>
		/// Returns a pointer to the field's bytes and writes their byte count into len. Because the
		/// length is explicit, the getter does not look for a terminator.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailBase_get_receiver", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_receiver(IntPtr obj,ref int len);

		/// <summary>
		/// Starts len at 0, lets the native call fill in the byte count, copies that many bytes and
		/// decodes them as UTF-8. For example, "hé" is 3 bytes: len becomes 3, buf gets 3 bytes and
		/// the result is a 2-char string. If len stays 0, buf is empty and the result is "".
		/// </summary>
		public static string get_receiver(IntPtr obj) {
			int len = 0;
			IntPtr ptr = _get_receiver (obj, ref len);
			byte[] buf = new byte[len];
			// Copying into a managed array means the returned string does not depend on the native
			// memory behind ptr once the method returns.
			Marshal.Copy (ptr, buf, 0, len);
			return System.Text.Encoding.UTF8.GetString (buf);
		}

		[DllImport("libproto", EntryPoint = "Proto_MailBase_has_title", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_title(IntPtr obj);

		public static bool has_title(IntPtr obj) { return _has_title(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MailBase_set_title", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_title(IntPtr obj,[MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport("libproto", EntryPoint = "Proto_MailBase_get_title", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_title(IntPtr obj,ref int len);

		/// <summary>
		/// Uses the same copy-then-decode steps as get_receiver: the native byte count sets the
		/// array size, and the bytes are read as UTF-8.
		/// </summary>
		public static string get_title(IntPtr obj) {
			int len = 0;
			IntPtr ptr = _get_title (obj, ref len);
			byte[] buf = new byte[len];
			Marshal.Copy (ptr, buf, 0, len);
			return System.Text.Encoding.UTF8.GetString (buf);
		}

		[DllImport("libproto", EntryPoint = "Proto_MailBase_has_content", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_content(IntPtr obj);

		public static bool has_content(IntPtr obj) { return _has_content(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MailBase_set_content", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_content(IntPtr obj,[MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport("libproto", EntryPoint = "Proto_MailBase_get_content", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_content(IntPtr obj,ref int len);

		/// <summary>
		/// Same counted-copy and UTF-8 decode as the other string getters; a zero length gives an
		/// empty string.
		/// </summary>
		public static string get_content(IntPtr obj) {
			int len = 0;
			IntPtr ptr = _get_content (obj, ref len);
			byte[] buf = new byte[len];
			Marshal.Copy (ptr, buf, 0, len);
			return System.Text.Encoding.UTF8.GetString (buf);
		}

		[DllImport("libproto", EntryPoint = "Proto_MailBase_has_money", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_money(IntPtr obj);

		/// <summary>
		/// Presence is reported apart from the value, so has_money tells an unset field from one
		/// set to 0.
		/// </summary>
		public static bool has_money(IntPtr obj) { return _has_money(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MailBase_set_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_money(IntPtr obj, int val);

		/// <summary>
		/// The int crosses the boundary as is, with no conversion in either direction.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailBase_get_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_money(IntPtr obj);


	}

	/// <summary>
	/// Static wrapper for a fuller mail record: a 64-bit mail_sn, int receiver_sn, unsigned
	/// post_time, three strings (sender_name, title, content), the bool readed, int money and a
	/// repeated attach list.
	/// </summary>
	public class MailEntire {
		[DllImport("libproto", EntryPoint = "create_Proto_MailEntire", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_MailEntire", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_MailEntire", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_MailEntire", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_has_mail_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_mail_sn(IntPtr obj);

		public static bool has_mail_sn(IntPtr obj) { return _has_mail_sn(obj) == 1;  }

		/// <summary>
		/// mail_sn is a C# long, so it is 64-bit on every platform, and the native parameter must
		/// match that width.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_set_mail_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_mail_sn(IntPtr obj, long val);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_mail_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern long get_mail_sn(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_has_receiver_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_receiver_sn(IntPtr obj);

		public static bool has_receiver_sn(IntPtr obj) { return _has_receiver_sn(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_set_receiver_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_receiver_sn(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_receiver_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_receiver_sn(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_has_post_time", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_post_time(IntPtr obj);

		public static bool has_post_time(IntPtr obj) { return _has_post_time(obj) == 1;  }

		/// <summary>
		/// post_time is a uint, so values above int.MaxValue pass through as unsigned 32-bit
		/// numbers without a sign change.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_set_post_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_post_time(IntPtr obj, uint val);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_post_time", CallingConvention = CallingConvention.Cdecl)]
		public static extern uint get_post_time(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_has_sender_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sender_name(IntPtr obj);

		public static bool has_sender_name(IntPtr obj) { return _has_sender_name(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_set_sender_name", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_sender_name(IntPtr obj,[MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_sender_name", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_sender_name(IntPtr obj,ref int len);

		/// <summary>
		/// Decodes the sender name the same way as the other string getters: the byte count comes
		/// back through len, then UTF-8 decoding runs on a managed copy.
		/// </summary>
		public static string get_sender_name(IntPtr obj) {
			int len = 0;
			IntPtr ptr = _get_sender_name (obj, ref len);
			byte[] buf = new byte[len];
			Marshal.Copy (ptr, buf, 0, len);
			return System.Text.Encoding.UTF8.GetString (buf);
		}

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_has_title", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_title(IntPtr obj);

		public static bool has_title(IntPtr obj) { return _has_title(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_set_title", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_title(IntPtr obj,[MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_title", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_title(IntPtr obj,ref int len);

		/// <summary>
		/// Same counted copy as MailBase.get_title, but it calls this class's own native entry
		/// point.
		/// </summary>
		public static string get_title(IntPtr obj) {
			int len = 0;
			IntPtr ptr = _get_title (obj, ref len);
			byte[] buf = new byte[len];
			Marshal.Copy (ptr, buf, 0, len);
			return System.Text.Encoding.UTF8.GetString (buf);
		}

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_has_content", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_content(IntPtr obj);

		public static bool has_content(IntPtr obj) { return _has_content(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_set_content", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_content(IntPtr obj,[MarshalAs(UnmanagedType.LPWStr)] string str);

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_content", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr _get_content(IntPtr obj,ref int len);

		/// <summary>
		/// Same counted copy as the other content getter; a len of 0 yields "".
		/// </summary>
		public static string get_content(IntPtr obj) {
			int len = 0;
			IntPtr ptr = _get_content (obj, ref len);
			byte[] buf = new byte[len];
			Marshal.Copy (ptr, buf, 0, len);
			return System.Text.Encoding.UTF8.GetString (buf);
		}

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_has_readed", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_readed(IntPtr obj);

		public static bool has_readed(IntPtr obj) { return _has_readed(obj) == 1;  }

		/// <summary>
		/// The bool field crosses the boundary as an int, so this raw setter is private and
		/// set_readed converts to it.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_set_readed", CallingConvention = CallingConvention.Cdecl)]
		private static extern void _set_readed(IntPtr obj, int val);

		/// <summary>
		/// Maps true to 1 and false to 0, the same 1-means-true rule the getter uses when reading
		/// back.
		/// </summary>
		public static void set_readed(IntPtr obj, bool val) {
			_set_readed(obj, val ? 1 : 0);
		}

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_readed", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _get_readed(IntPtr obj);

		/// <summary>
		/// Only a native 1 reads back as true; any other value, not just 0, becomes false.
		/// </summary>
		public static bool get_readed(IntPtr obj) {
			return _get_readed(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_has_money", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_money(IntPtr obj);

		public static bool has_money(IntPtr obj) { return _has_money(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MailEntire_set_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_money(IntPtr obj, int val);

		/// <summary>
		/// money is read back as a plain int, the same as in MailBase.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_money(IntPtr obj);


		/// <summary>
		/// Returns the number of entries in the repeated attach field; the C# name attach_size maps
		/// to the native entry point size_attach.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_size_attach", CallingConvention = CallingConvention.Cdecl)]
		public static extern int attach_size(IntPtr obj);

		/// <summary>
		/// Appends an entry and returns a handle to it; that handle did not come from Create, and
		/// its element type is not declared here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_add_attach", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr add_attach(IntPtr obj);

		/// <summary>
		/// Fetches the attach entry at index. After two add_attach calls on an empty list,
		/// attach_size returns 2 and indices 0 and 1 are the ones present.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MailEntire_get_attach", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_attach(IntPtr obj, int index);

	}

	/// <summary>
	/// Static wrapper for a map object appearance record with int fields refid, sn, apprid and
	/// movedata, plus float coordinates x and y.
	/// </summary>
	public class MapObjectAppear {
		[DllImport("libproto", EntryPoint = "create_Proto_MapObjectAppear", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_MapObjectAppear", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_MapObjectAppear", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_MapObjectAppear", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_has_refid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_refid(IntPtr obj);

		public static bool has_refid(IntPtr obj) { return _has_refid(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_set_refid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_refid(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_get_refid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_refid(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_has_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sn(IntPtr obj);

		public static bool has_sn(IntPtr obj) { return _has_sn(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_set_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_sn(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_get_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_sn(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_has_apprid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_apprid(IntPtr obj);

		public static bool has_apprid(IntPtr obj) { return _has_apprid(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_set_apprid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_apprid(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_get_apprid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_apprid(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_has_x", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_x(IntPtr obj);

		/// <summary>
		/// Presence of x is checked separately because get_x returns a float whether or not the
		/// field was set.
		/// </summary>
		public static bool has_x(IntPtr obj) { return _has_x(obj) == 1;  }

		/// <summary>
		/// x and y are 32-bit floats passed by value, so they keep float precision across the
		/// boundary rather than double.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_set_x", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_x(IntPtr obj, float val);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_get_x", CallingConvention = CallingConvention.Cdecl)]
		public static extern float get_x(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_has_y", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_y(IntPtr obj);

		public static bool has_y(IntPtr obj) { return _has_y(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_set_y", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_y(IntPtr obj, float val);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_get_y", CallingConvention = CallingConvention.Cdecl)]
		public static extern float get_y(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_has_movedata", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_movedata(IntPtr obj);

		public static bool has_movedata(IntPtr obj) { return _has_movedata(obj) == 1;  }

		/// <summary>
		/// movedata is a plain int in both directions; this code gives it no bit layout.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_set_movedata", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_movedata(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_MapObjectAppear_get_movedata", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_movedata(IntPtr obj);


	}

	/// <summary>
	/// Static wrapper for a maze record with two int fields, position and reward_count, using the
	/// same Create/Free lifecycle and has_/set_/get_ pattern.
	/// </summary>
	public class MazeFindGem {
		[DllImport("libproto", EntryPoint = "create_Proto_MazeFindGem", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_MazeFindGem", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_MazeFindGem", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_MazeFindGem", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_MazeFindGem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_MazeFindGem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		[DllImport("libproto", EntryPoint = "Proto_MazeFindGem_has_position", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_position(IntPtr obj);

		/// <summary>
		/// Only an exact native 1 makes has_position true.
		/// </summary>
		public static bool has_position(IntPtr obj) { return _has_position(obj) == 1;  }

		[DllImport("libproto", EntryPoint = "Proto_MazeFindGem_set_position", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_position(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_MazeFindGem_get_position", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_position(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_MazeFindGem_has_reward_count", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_reward_count(IntPtr obj);

		public static bool has_reward_count(IntPtr obj) { return _has_reward_count(obj) == 1;  }

		/// <summary>
		/// reward_count is passed through as a signed int, so this code neither checks the range
		/// nor rejects negative values.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_MazeFindGem_set_reward_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_reward_count(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_MazeFindGem_get_reward_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_reward_count(IntPtr obj);


	}

}
