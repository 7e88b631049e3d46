/*
 * Declares P/Invoke bindings for a native skill message and its nested ClearSkill message, both
 * handled through opaque IntPtr handles. Each type has its own Create, Free, Clear, CopyFrom,
 * Parse and Serialize entry points, and handles must not be mixed between the two types. The outer
 * message carries an int subid plus seven parts that can only be tested with has_ and read as
 * native pointers with get_. ClearSkill adds a single optional int flag.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{

	public partial class C2SSkill
	{
		/// <summary>
		/// Returns a new outer skill message; the handle stays valid until Free is called on it,
		/// and the nested types need their own Create.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_C2SSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();

		//释放
		[DllImport("libproto", EntryPoint = "free_Proto_C2SSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);

		//清空
		[DllImport("libproto", EntryPoint = "clear_Proto_C2SSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);

		/// <summary>
		/// Both handles must be outer C2SSkill instances; passing a ClearSkill handle here would
		/// call the wrong native entry point.
		/// </summary>
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SSkill", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);

		//从缓冲区解包
		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		//序列化到缓冲区
		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	}

	public partial class C2SSkill
	{
		/// <summary>
		/// These are plain int constants, not an enum. They run from 2 to 8 with no constant for 1.
		/// Each one shares its name with one of the seven has_ and get_ pairs below.
		/// </summary>
		public const int clear = 2;
		public const int skill_info = 3;
		public const int use_skill = 4;
		public const int learn_skill = 5;
		public const int upgrade_skill = 6;
		public const int repoint_skill = 7;
		public const int clear_skill = 8; //清除技能

		/// <summary>
		/// subid is the only part of the outer message with a setter; any int can be stored,
		/// including values that match none of the constants above.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_has_subid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_subid(IntPtr obj);
		/// <summary>
		/// Only an exact native return of 1 gives true. Every has_ wrapper in this file follows the
		/// same rule.
		/// </summary>
		public static bool has_subid(IntPtr obj)
		{
			return _has_subid(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_set_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_subid(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_get_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_subid(IntPtr obj);

		/// <summary>
		/// The seven has_ checks from here on report whether each part is present; test one before
		/// using the pointer from its get_.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_has_clear", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_clear(IntPtr obj);
		public static bool has_clear(IntPtr obj)
		{
			return _has_clear(obj) == 1;
		}

		/// <summary>
		/// Returns a native pointer instead of a value, and no setter exists for any of these seven
		/// parts. Who owns that pointer is decided on the native side.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_get_clear", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_clear(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_has_skill_info", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_skill_info(IntPtr obj);
		public static bool has_skill_info(IntPtr obj)
		{
			return _has_skill_info(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_get_skill_info", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_skill_info(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_has_use_skill", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_use_skill(IntPtr obj);
		public static bool has_use_skill(IntPtr obj)
		{
			return _has_use_skill(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_get_use_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_use_skill(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_has_learn_skill", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_learn_skill(IntPtr obj);
		public static bool has_learn_skill(IntPtr obj)
		{
			return _has_learn_skill(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_get_learn_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_learn_skill(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_has_upgrade_skill", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_upgrade_skill(IntPtr obj);
		public static bool has_upgrade_skill(IntPtr obj)
		{
			return _has_upgrade_skill(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_get_upgrade_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_upgrade_skill(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_has_repoint_skill", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_repoint_skill(IntPtr obj);
		public static bool has_repoint_skill(IntPtr obj)
		{
			return _has_repoint_skill(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_get_repoint_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_repoint_skill(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_has_clear_skill", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_clear_skill(IntPtr obj);
		public static bool has_clear_skill(IntPtr obj)
		{
			return _has_clear_skill(obj) == 1;
		}

		/// <summary>
		/// get_clear_skill returns a pointer that, going by its name, may be read with the
		/// ClearSkill bindings below; nothing in this code checks its type.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SSkill_get_clear_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_clear_skill(IntPtr obj);
	}

	public partial class C2SSkill
	{
		public partial class ClearSkill
		{
			/// <summary>
			/// The nested ClearSkill type has its own native lifecycle, separate from the outer
			/// message.
			/// </summary>
			[DllImport("libproto", EntryPoint = "create_Proto_C2SSkill_ClearSkill", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr Create();

			//释放
			[DllImport("libproto", EntryPoint = "free_Proto_C2SSkill_ClearSkill", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Free(IntPtr obj);

			//清空
			[DllImport("libproto", EntryPoint = "clear_Proto_C2SSkill_ClearSkill", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Clear(IntPtr obj);

			/// <summary>
			/// Both handles must be ClearSkill instances. from is only read, and obj receives the
			/// copy.
			/// </summary>
			[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SSkill_ClearSkill", CallingConvention = CallingConvention.Cdecl)]
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			//从缓冲区解包
			[DllImport("libproto", EntryPoint = "Proto_C2SSkill_ClearSkill_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			//序列化到缓冲区
			[DllImport("libproto", EntryPoint = "Proto_C2SSkill_ClearSkill_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
		}
	}

	public partial class C2SSkill
	{
		public partial class ClearSkill
		{
			/// <summary>
			/// flag is the only field in ClearSkill.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SSkill_ClearSkill_has_flag", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_flag(IntPtr obj);
			/// <summary>
			/// Returns true only when the native call returns exactly 1.
			/// </summary>
			public static bool has_flag(IntPtr obj)
			{
				return _has_flag(obj) == 1;
			}

			[DllImport("libproto", EntryPoint = "Proto_C2SSkill_ClearSkill_set_flag", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_flag(IntPtr obj, int val);

			/// <summary>
			/// Returns the raw int. Call has_flag first to tell an unset flag from a stored value.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_C2SSkill_ClearSkill_get_flag", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_flag(IntPtr obj);
		}
	}

}
