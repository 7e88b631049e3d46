/*
 * Binds managed code to a native library through P/Invoke, exposing each message as static
 * functions over an opaque IntPtr handle rather than as managed objects. A caller gets a handle
 * from Create, then fills or reads it with the set_, get_ and has_ functions or loads it from
 * bytes with Parse. It writes the handle out with Serialize and finally passes it to Free, while
 * Clear and CopyFrom act on a handle that already exists. Nested message handles come back as raw
 * IntPtr values from get_ and add_ calls, and the functions of the matching class work on them. No
 * managed state is kept, and every call passes its handle through unchanged to native code.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

public partial class Proto { 
	/// <summary>
	/// Wraps a message with one optional integer field, sn. As in every class here, all members are
	/// static and take the handle as their first argument, so one class serves any number of native
	/// objects.
	/// </summary>
	public class SN {
		/// <summary>
		/// The EntryPoint string, not the C# method name, fixes which exported symbol is bound. A
		/// method can be renamed freely, but the string must match the native export exactly, and a
		/// mismatch surfaces as EntryPointNotFoundException on the first call rather than when the
		/// class loads. Cdecl must agree with how the native functions are exported.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_SN", CallingConvention = CallingConvention.Cdecl)] 
		public static extern IntPtr Create();

		/// <summary>
		/// The handle is a plain IntPtr that the garbage collector does not track, so a handle from
		/// Create stays allocated on the native side until Free is called on it. Nothing in this
		/// class stops a later call on a freed handle, so callers must drop it once it is freed.
		/// </summary>
		[DllImport("libproto", EntryPoint = "free_Proto_SN", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void Free(IntPtr obj);

		[DllImport("libproto", EntryPoint = "clear_Proto_SN", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void Clear(IntPtr obj);

		/// <summary>
		/// Argument order is destination first, source second: CopyFrom(a, b) writes into a from b.
		/// </summary>
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SN", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void CopyFrom(IntPtr obj, IntPtr from);

		/// <summary>
		/// buf must point to unmanaged or pinned memory holding at least size bytes, for example
		/// memory from Marshal.AllocHGlobal or a fixed byte array. The int result is returned
		/// as-is, with no check in C#, so any success test belongs to the caller.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SN_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] 
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// size tells the native side how many bytes buf may receive, so the buffer must really be
		/// that large. The returned int is not interpreted here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SN_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] 
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// Kept private because the native side answers presence as an int; callers go through
		/// has_sn, which turns that int into a bool.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SN_has_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sn(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SN_set_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_sn(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_SN_get_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_sn(IntPtr obj);
		
		/// <summary>
		/// Only an exact 1 counts as present: a native result of 0 gives false, and so would any
		/// other value such as 2 or -1.
		/// </summary>
		public static bool has_sn(IntPtr obj) {
			return _has_sn(obj) == 1;
		}		
	}

	/// <summary>
	/// Follows the same handle pattern as SN but has two independent optional integer fields, refid
	/// and level. Each field has its own presence check, so setting refid says nothing about
	/// has_level.
	/// </summary>
	public class Skill {
		[DllImport("libproto", EntryPoint = "create_Proto_Skill", CallingConvention = CallingConvention.Cdecl)] 
		public static extern IntPtr Create();

		[DllImport("libproto", EntryPoint = "free_Proto_Skill", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void Free(IntPtr obj);

		[DllImport("libproto", EntryPoint = "clear_Proto_Skill", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void Clear(IntPtr obj);

		[DllImport("libproto", EntryPoint = "copyfrom_Proto_Skill", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void CopyFrom(IntPtr obj, IntPtr from);

		[DllImport("libproto", EntryPoint = "Proto_Skill_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] 
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		[DllImport("libproto", EntryPoint = "Proto_Skill_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] 
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// Presence is tracked per field apart from its value, so a caller that must tell an unset
		/// refid from a set one checks has_refid before trusting get_refid.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_Skill_has_refid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_refid(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Skill_set_refid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_refid(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_Skill_get_refid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_refid(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Skill_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_Skill_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_Skill_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_level(IntPtr obj);
		
		public static bool has_refid(IntPtr obj) {
			return _has_refid(obj) == 1;
		}		
		
		public static bool has_level(IntPtr obj) {
			return _has_level(obj) == 1;
		}		
	}

	/// <summary>
	/// Holds two repeated fields: skill, whose elements are Skill messages reached by handle, and
	/// passive, a list of plain ints. It has no has_ or set_ functions; elements are appended with
	/// add_ and read back by index.
	/// </summary>
	public class SkillArray {
		[DllImport("libproto", EntryPoint = "create_Proto_SkillArray", CallingConvention = CallingConvention.Cdecl)] 
		public static extern IntPtr Create();

		[DllImport("libproto", EntryPoint = "free_Proto_SkillArray", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void Free(IntPtr obj);

		[DllImport("libproto", EntryPoint = "clear_Proto_SkillArray", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void Clear(IntPtr obj);

		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkillArray", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void CopyFrom(IntPtr obj, IntPtr from);

		[DllImport("libproto", EntryPoint = "Proto_SkillArray_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] 
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		[DllImport("libproto", EntryPoint = "Proto_SkillArray_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] 
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		
		[DllImport("libproto", EntryPoint = "Proto_SkillArray_size_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern int skill_size(IntPtr obj);
		
		/// <summary>
		/// Returns a handle to the newly appended element, which is then filled through the Skill
		/// functions such as set_refid and set_level.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkillArray_add_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr add_skill(IntPtr obj);

		/// <summary>
		/// The index goes straight to native code with no bounds check in C#, so keep it within 0
		/// to skill_size(obj) - 1. For example, with three elements the valid indices are 0, 1 and
		/// 2.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkillArray_get_skill", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_skill(IntPtr obj, int index);


		[DllImport("libproto", EntryPoint = "Proto_SkillArray_size_passive", CallingConvention = CallingConvention.Cdecl)]
		public static extern int passive_size(IntPtr obj);
		
		/// <summary>
		/// Passive entries are plain ints, so the value is passed in directly instead of a handle
		/// being returned as add_skill does.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkillArray_add_passive", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_passive(IntPtr obj, int val);

		/// <summary>
		/// Uses the same index rule as get_skill, but the bound comes from passive_size.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkillArray_get_passive", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_passive(IntPtr obj, int index);

		
	}

	public partial class SkyBook {
		/// <summary>
		/// These plain int constants run from 2 through 10, and each shares its name with a
		/// sub-message accessor below; none uses 1. No code here links a constant to its accessor,
		/// so changing a value affects only code that compares against it.
		/// </summary>
		public const int fusion_request = 2;
		public const int equip_request = 3;
		public const int unequip_request = 4;
		public const int grasp_sky_book = 5;
		public const int skybook_update = 6;
		public const int skybook_exchange = 7;
		public const int sell_all = 8;
		public const int fusion_all = 9;
		public const int sell_book = 10;
		[DllImport("libproto", EntryPoint = "create_Proto_SkyBook", CallingConvention = CallingConvention.Cdecl)] 
		public static extern IntPtr Create();

		[DllImport("libproto", EntryPoint = "free_Proto_SkyBook", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void Free(IntPtr obj);

		[DllImport("libproto", EntryPoint = "clear_Proto_SkyBook", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void Clear(IntPtr obj);

		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBook", CallingConvention = CallingConvention.Cdecl)] 
		public static extern void CopyFrom(IntPtr obj, IntPtr from);

		[DllImport("libproto", EntryPoint = "Proto_SkyBook_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] 
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		[DllImport("libproto", EntryPoint = "Proto_SkyBook_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] 
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

		/// <summary>
		/// subid is SkyBook's only scalar field. The fields after it are sub-messages, each with a
		/// has_ check and a get_ that returns a handle, but none has a set_ function.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_subid", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_subid(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_set_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_subid(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_subid", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_subid(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_fusion_request", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_fusion_request(IntPtr obj);
		
		/// <summary>
		/// Returns an untyped handle: nothing here ties it to EquipSkyBook, FusionSkyBook or
		/// SellSkyBook, so the caller must choose the wrapper class whose functions match the
		/// field. Call has_fusion_request first whenever absence matters. The other sub-message
		/// getters below follow the same rule.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_fusion_request", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_fusion_request(IntPtr obj);		


		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_equip_request", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_equip_request(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_equip_request", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_equip_request(IntPtr obj);		


		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_unequip_request", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_unequip_request(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_unequip_request", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_unequip_request(IntPtr obj);		


		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_grasp_sky_book", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_grasp_sky_book(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_grasp_sky_book", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_grasp_sky_book(IntPtr obj);		


		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_skybook_update", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_skybook_update(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_skybook_update", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_skybook_update(IntPtr obj);		


		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_skybook_exchange", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_skybook_exchange(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_skybook_exchange", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_skybook_exchange(IntPtr obj);		


		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_sell_all", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sell_all(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_sell_all", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_sell_all(IntPtr obj);		


		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_fusion_all", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_fusion_all(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_fusion_all", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_fusion_all(IntPtr obj);		


		[DllImport("libproto", EntryPoint = "Proto_SkyBook_has_sell_book", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_sell_book(IntPtr obj);
		
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_get_sell_book", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_sell_book(IntPtr obj);		
		
		/// <summary>
		/// Every has_ wrapper from here down applies the same exact-1 rule to its private native
		/// check, so only a native 1 yields true.
		/// </summary>
		public static bool has_subid(IntPtr obj) {
			return _has_subid(obj) == 1;
		}		
		
		public static bool has_fusion_request(IntPtr obj) {
			return _has_fusion_request(obj) == 1;
		}		


		public static bool has_equip_request(IntPtr obj) {
			return _has_equip_request(obj) == 1;
		}		


		public static bool has_unequip_request(IntPtr obj) {
			return _has_unequip_request(obj) == 1;
		}		


		public static bool has_grasp_sky_book(IntPtr obj) {
			return _has_grasp_sky_book(obj) == 1;
		}		


		public static bool has_skybook_update(IntPtr obj) {
			return _has_skybook_update(obj) == 1;
		}		


		public static bool has_skybook_exchange(IntPtr obj) {
			return _has_skybook_exchange(obj) == 1;
		}		


		public static bool has_sell_all(IntPtr obj) {
			return _has_sell_all(obj) == 1;
		}		


		public static bool has_fusion_all(IntPtr obj) {
			return _has_fusion_all(obj) == 1;
		}		


		public static bool has_sell_book(IntPtr obj) {
			return _has_sell_book(obj) == 1;
		}		
		

		/// <summary>
		/// Carries a pair of optional int indices, from_index and to_index, each with its own
		/// presence check. Being nested in SkyBook only scopes the name, and the class shares no
		/// state with SkyBook.
		/// </summary>
		public class EquipSkyBook {
			[DllImport("libproto", EntryPoint = "create_Proto_SkyBook_EquipSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_SkyBook_EquipSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_SkyBook_EquipSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBook_EquipSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_EquipSkyBook_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] 
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_EquipSkyBook_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] 
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			
			/// <summary>
			/// The C# name has_from_index also appears in FusionSkyBook, but the different
			/// EntryPoint prefixes bind the two to separate native functions. A copied declaration
			/// must therefore have its EntryPoint changed as well as its class.
			/// </summary>
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_EquipSkyBook_has_from_index", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_from_index(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_EquipSkyBook_set_from_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_from_index(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_EquipSkyBook_get_from_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_from_index(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_EquipSkyBook_has_to_index", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_to_index(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_EquipSkyBook_set_to_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_to_index(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_EquipSkyBook_get_to_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_to_index(IntPtr obj);
			
			public static bool has_from_index(IntPtr obj) {
				return _has_from_index(obj) == 1;
			}		
			
			public static bool has_to_index(IntPtr obj) {
				return _has_to_index(obj) == 1;
			}		
		}

		/// <summary>
		/// Adds a type to each side of the from and to pair, giving four independent optional ints:
		/// from_type with from_index, and to_type with to_index. Setting an index does not set its
		/// matching type, so each of the four has_ checks must be read separately.
		/// </summary>
		public class FusionSkyBook {
			[DllImport("libproto", EntryPoint = "create_Proto_SkyBook_FusionSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_SkyBook_FusionSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_SkyBook_FusionSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBook_FusionSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] 
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] 
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_has_from_type", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_from_type(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_set_from_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_from_type(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_get_from_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_from_type(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_has_from_index", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_from_index(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_set_from_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_from_index(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_get_from_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_from_index(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_has_to_type", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_to_type(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_set_to_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_to_type(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_get_to_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_to_type(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_has_to_index", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_to_index(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_set_to_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_to_index(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_FusionSkyBook_get_to_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_to_index(IntPtr obj);
			
			public static bool has_from_type(IntPtr obj) {
				return _has_from_type(obj) == 1;
			}		
			
			public static bool has_from_index(IntPtr obj) {
				return _has_from_index(obj) == 1;
			}		


			public static bool has_to_type(IntPtr obj) {
				return _has_to_type(obj) == 1;
			}		
			
			public static bool has_to_index(IntPtr obj) {
				return _has_to_index(obj) == 1;
			}		
		}

		/// <summary>
		/// Names a single entry by one type and one index. Both are optional ints with their own
		/// presence checks, bound in the same way as the other scalar fields.
		/// </summary>
		public class SellSkyBook {
			[DllImport("libproto", EntryPoint = "create_Proto_SkyBook_SellSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern IntPtr Create();

			[DllImport("libproto", EntryPoint = "free_Proto_SkyBook_SellSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void Free(IntPtr obj);

			[DllImport("libproto", EntryPoint = "clear_Proto_SkyBook_SellSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void Clear(IntPtr obj);

			[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBook_SellSkyBook", CallingConvention = CallingConvention.Cdecl)] 
			public static extern void CopyFrom(IntPtr obj, IntPtr from);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_SellSkyBook_parse_from_buf", CallingConvention = CallingConvention.Cdecl)] 
			public static extern int Parse(IntPtr obj, IntPtr buf, int size);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_SellSkyBook_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)] 
			public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_SellSkyBook_has_type", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_type(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_SellSkyBook_set_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_type(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_SellSkyBook_get_type", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_type(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_SellSkyBook_has_index", CallingConvention = CallingConvention.Cdecl)]
			private static extern int _has_index(IntPtr obj);
			
			[DllImport("libproto", EntryPoint = "Proto_SkyBook_SellSkyBook_set_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern void set_index(IntPtr obj, int val);

			[DllImport("libproto", EntryPoint = "Proto_SkyBook_SellSkyBook_get_index", CallingConvention = CallingConvention.Cdecl)]
			public static extern int get_index(IntPtr obj);
			
			public static bool has_type(IntPtr obj) {
				return _has_type(obj) == 1;
			}		
			
			public static bool has_index(IntPtr obj) {
				return _has_index(obj) == 1;
			}		
		}
	}

	public partial class S2CCountry {
		public partial class Value {
			/// <summary>
			/// Values are explicit and run from 1 to 6, with no member for 0. So default(Type) is
			/// 0, which matches no name, and Enum.IsDefined returns false for it. Any int outside 1
			/// to 6 casts to Type without error but also matches no name.
			/// </summary>
			public enum Type {
				Money = 1,
				Exp = 2,
				Level = 3,
				DisableChatCount = 4,
				SummonPlayerCount = 5,
				BeginWar = 6,
			}
		}
	}
}
