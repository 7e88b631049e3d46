/*
 * Declares managed entry points for a set of message types whose storage lives in the native
 * libproto library and is reached only through IntPtr handles. Every type follows one pattern:
 * Create yields a handle; Clear, CopyFrom, Parse and Serialize work on it; and per-field has_,
 * set_ and get_ functions read and write single fields. Most members are direct P/Invoke bindings.
 * The hand-written wrappers only turn native int flags into bool and copy native string bytes into
 * managed strings. Nested messages are reached through getters that return further IntPtr handles
 * rather than managed objects, and nothing in these classes tracks handles, so the caller keeps
 * each pointer and passes it back to every call, Free included.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

public partial class Proto {
	public partial class C2SActivity {
		public partial class Provender {
			/// <summary>
			/// Static-only binding with no instance state: every call takes the native handle as
			/// its first argument, so an instance of the class itself carries nothing.
			/// </summary>
			public class InterceptInfo {
				/// <summary>
				/// Returns the handle that every other member of this class takes as obj; the
				/// managed side never looks inside it.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Provender_InterceptInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr  Create ();
				/// <summary>
				/// Takes the handle by value, so the caller's IntPtr variable still holds the old
				/// address afterwards and the caller has to discard it.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Provender_InterceptInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Free (IntPtr  obj);
				/// <summary>
				/// Works on an existing handle and, unlike Create, returns nothing, so the same
				/// IntPtr stays in the caller's hands.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Provender_InterceptInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Clear (IntPtr  obj);
				/// <summary>
				/// The handle being filled is passed as obj and the source as from, matching the
				/// native entry point's parameter order.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Provender_InterceptInfo", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  CopyFrom (IntPtr  obj, IntPtr  from);
				/// <summary>
				/// Hands the native side a raw buffer pointer and its size in bytes, so the caller
				/// must keep that memory allocated or pinned, for example with Marshal.AllocHGlobal
				/// or a fixed block, for the whole call; the int result is passed through unchanged
				/// for the caller to interpret.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Parse (IntPtr  obj, IntPtr  buf, int size);
				/// <summary>
				/// Same buffer contract as Parse: buf must point to at least size bytes the native
				/// side may use, and the native int result is returned as is.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Serialize (IntPtr  obj, IntPtr  buf, int size);
			
			
				/// <summary>
				/// Private raw binding, since no access modifier is given; callers go through
				/// has_name, which turns the native int into a bool.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_has_name", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_name (IntPtr  obj);
			
				/// <summary>
				/// Only an exact 1 counts as present; 0 and any other value, such as a negative
				/// code, yield false.
				/// </summary>
				public static bool has_name (IntPtr obj) {
					return _has_name (obj) == 1;
				}
			
				/// <summary>
				/// The string is marshalled as LPWStr, so the native side receives a terminated
				/// string of two-byte UTF-16 characters.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_set_name", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_name (IntPtr  obj, [MarshalAs (UnmanagedType.LPWStr)]string str);
			
				/// <summary>
				/// Returns a pointer to the name's bytes and writes their count into len; the
				/// result is not a managed string and needs get_name to read it.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_get_name", CallingConvention = CallingConvention.Cdecl)]
				static extern IntPtr _get_name (IntPtr  obj, ref int len);
			
				/// <summary>
				/// Builds a managed string from a pointer-and-length pair instead of scanning for a
				/// terminator, so the length comes only from the native len and embedded zero bytes
				/// are kept.
				/// </summary>
				public static string get_name (IntPtr obj) {
					int len = 0;
					// len is filled by the native call; its starting value of 0 only satisfies the
					// ref parameter's need for an assigned variable.
					IntPtr ptr = _get_name (obj, ref len);
					// Allocating a managed copy means the returned string does not depend on the
					// native buffer after this method returns; a negative len would make this
					// allocation throw OverflowException.
					byte[] __str = new byte[len];
					// Copies exactly len bytes: with len 5 and bytes 68 65 6C 6C 6F the array
					// holds five bytes and decodes to hello.
					Marshal.Copy (ptr, __str, 0, len);
					// Decodes as UTF-8, where len counts bytes rather than characters: a name of
					// two three-byte characters arrives with len 6.
					return System.Text.Encoding.UTF8.GetString (__str);
				}
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_has_level", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_level (IntPtr  obj);
			
				/// <summary>
				/// Check this before get_level when an unset field and a zero must be told apart,
				/// since get_level returns a plain int with no presence flag.
				/// </summary>
				public static bool has_level (IntPtr obj) {
					return _has_level (obj) == 1;
				}
			
				/// <summary>
				/// Direct binding: the int goes to the native side with no range check here.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_set_level", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_level (IntPtr  obj, int val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_get_level", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  get_level (IntPtr  obj);
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_has_is_inter", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_is_inter (IntPtr  obj);
			
				/// <summary>
				/// Reports whether is_inter is present, which is separate from the flag's value
				/// read by get_is_inter.
				/// </summary>
				public static bool has_is_inter (IntPtr obj) {
					return _has_is_inter (obj) == 1;
				}
			
				/// <summary>
				/// The native side takes the flag as an int; the public set_is_inter wrapper is the
				/// path from a bool.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_set_is_inter", CallingConvention = CallingConvention.Cdecl)]
				static extern void _set_is_inter (IntPtr  obj, int val);
			
				/// <summary>
				/// Maps true to 1 and false to 0, the only two values this wrapper ever sends.
				/// </summary>
				public static void set_is_inter (IntPtr obj, bool val) {
					_set_is_inter (obj, val ? 1 : 0);
				}
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_InterceptInfo_get_is_inter", CallingConvention = CallingConvention.Cdecl)]
				static extern int _get_is_inter (IntPtr  obj);

				/// <summary>
				/// Returns true only for a native 1, so any other nonzero value, such as 2, reads
				/// as false rather than true as C would treat it.
				/// </summary>
				public static bool get_is_inter (IntPtr obj) {
					return _get_is_inter (obj) == 1;
				}
			}
			
			/// <summary>
			/// Binding for a message with two int fields, prov_id and inter_count, each with its
			/// own presence check; the lifecycle members follow the same contract as
			/// InterceptInfo's.
			/// </summary>
			public class ProvComplete {
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Provender_ProvComplete", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr  Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Provender_ProvComplete", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Free (IntPtr  obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Provender_ProvComplete", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Clear (IntPtr  obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Provender_ProvComplete", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  CopyFrom (IntPtr  obj, IntPtr  from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Parse (IntPtr  obj, IntPtr  buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Serialize (IntPtr  obj, IntPtr  buf, int size);
			
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_has_prov_id", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_prov_id (IntPtr  obj);
			
				/// <summary>
				/// As in the other classes, only a native 1 reports the field as present.
				/// </summary>
				public static bool has_prov_id (IntPtr obj) {
					return _has_prov_id (obj) == 1;
				}
			
				/// <summary>
				/// No validation on the managed side; whatever int is given goes to the native
				/// setter unchanged.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_set_prov_id", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_prov_id (IntPtr  obj, int val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_get_prov_id", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  get_prov_id (IntPtr  obj);
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_has_inter_count", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_inter_count (IntPtr  obj);
			
				/// <summary>
				/// Presence check kept apart from get_inter_count, whose plain int cannot signal
				/// absence.
				/// </summary>
				public static bool has_inter_count (IntPtr obj) {
					return _has_inter_count (obj) == 1;
				}
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_set_inter_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_inter_count (IntPtr  obj, int val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_ProvComplete_get_inter_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  get_inter_count (IntPtr  obj);
			}
			
			/// <summary>
			/// Message pairing an enum-typed type field with a nested info field; unlike the other
			/// classes it offers no setter for info, only a presence check and a handle getter.
			/// </summary>
			public class QueryResult {
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Provender_QueryResult", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr  Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Provender_QueryResult", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Free (IntPtr  obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Provender_QueryResult", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Clear (IntPtr  obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Provender_QueryResult", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  CopyFrom (IntPtr  obj, IntPtr  from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Parse (IntPtr  obj, IntPtr  buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Serialize (IntPtr  obj, IntPtr  buf, int size);
			
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_has_type", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_type (IntPtr  obj);
			
				public static bool has_type (IntPtr obj) {
					return _has_type (obj) == 1;
				}
			
				/// <summary>
				/// Inside QueryResult the name Type resolves to the nested enum below, not
				/// System.Type, because a nested type is found before names imported by using
				/// System; the enum is marshalled as its underlying int.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_set_type", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_type (IntPtr  obj, Type val);
				/// <summary>
				/// The returned int becomes a Type without any check, so a native value outside 1
				/// and 2, such as 0, comes back as an unnamed Type value, and a switch over this
				/// result needs a default branch.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_get_type", CallingConvention = CallingConvention.Cdecl)]
				public static extern Type  get_type (IntPtr  obj);
			
			
				/// <summary>
				/// Members start at 1, so default(Type), which is 0, names neither of them.
				/// </summary>
				public enum Type {
					Exist = 1,
					NotExist = 2,
				}
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_has_info", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_info (IntPtr  obj);
			
				/// <summary>
				/// Check this before get_info when it matters whether info was present.
				/// </summary>
				public static bool has_info (IntPtr obj) {
					return _has_info (obj) == 1;
				}
			
				/// <summary>
				/// Returns a raw IntPtr for the nested info rather than a managed object; the
				/// caller reads it through native accessors taking a handle.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Provender_QueryResult_get_info", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr  get_info (IntPtr  obj);
			}
		}
	
		/// <summary>
		/// Container message: an int subid plus several nested sub-messages, each reached through a
		/// has_ check and a get_ that yields another native handle.
		/// </summary>
		public class Question {
			[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Question", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  Create ();
			[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Question", CallingConvention = CallingConvention.Cdecl)]
			public static extern void  Free (IntPtr  obj);
			[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Question", CallingConvention = CallingConvention.Cdecl)]
			public static extern void  Clear (IntPtr  obj);
			[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Question", CallingConvention = CallingConvention.Cdecl)]
			public static extern void  CopyFrom (IntPtr  obj, IntPtr  from);
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int  Parse (IntPtr  obj, IntPtr  buf, int size);
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
			public static extern int  Serialize (IntPtr  obj, IntPtr  buf, int size);
		
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_subid", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_subid (IntPtr  obj);
		
			/// <summary>
			/// Only an exact native 1 counts as present.
			/// </summary>
			public static bool has_subid (IntPtr obj) {
				return _has_subid (obj) == 1;
			}
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_set_subid", CallingConvention = CallingConvention.Cdecl)]
			public static extern void  set_subid (IntPtr  obj, int val);
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_subid", CallingConvention = CallingConvention.Cdecl)]
			public static extern int  get_subid (IntPtr  obj);
		
		
			/// <summary>
			/// Each public constant shares its name with the has_ and get_ pair that follows it;
			/// the values run from 2 to 10 in declaration order, one per nested field.
			/// </summary>
			public const int question_req = 2;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_question_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_question_req (IntPtr  obj);
		
			/// <summary>
			/// Use before get_question_req to learn whether that sub-message is set, since the
			/// getter's IntPtr result carries no presence flag.
			/// </summary>
			public static bool has_question_req (IntPtr obj) {
				return _has_question_req (obj) == 1;
			}
		
			/// <summary>
			/// Returns a raw handle for the nested sub-message; this class offers no setter for it,
			/// so its contents are read and written through that handle.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_question_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_question_req (IntPtr  obj);
		
			public const int question_resp = 3;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_question_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_question_resp (IntPtr  obj);
		
			/// <summary>
			/// As with every has_ wrapper here, only the value 1 maps to true.
			/// </summary>
			public static bool has_question_resp (IntPtr obj) {
				return _has_question_resp (obj) == 1;
			}
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_question_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_question_resp (IntPtr  obj);
		
			public const int begin_question_req = 4;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_begin_question_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_begin_question_req (IntPtr  obj);
		
			public static bool has_begin_question_req (IntPtr obj) {
				return _has_begin_question_req (obj) == 1;
			}
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_begin_question_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_begin_question_req (IntPtr  obj);
		
			/// <summary>
			/// Constants are compile-time values, so code that uses begin_question_resp gets 5
			/// copied in at build time and must be rebuilt if it changes.
			/// </summary>
			public const int begin_question_resp = 5;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_begin_question_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_begin_question_resp (IntPtr  obj);
		
			public static bool has_begin_question_resp (IntPtr obj) {
				return _has_begin_question_resp (obj) == 1;
			}
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_begin_question_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_begin_question_resp (IntPtr  obj);
		
			public const int amount_answer_req = 6;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_amount_answer_req", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_amount_answer_req (IntPtr  obj);
		
			public static bool has_amount_answer_req (IntPtr obj) {
				return _has_amount_answer_req (obj) == 1;
			}
		
			/// <summary>
			/// Like the other nested getters it returns a bare IntPtr; pair it with
			/// has_amount_answer_req to tell whether the field is set.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_amount_answer_req", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_amount_answer_req (IntPtr  obj);
		
			public const int final_score_resp = 7;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_final_score_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_final_score_resp (IntPtr  obj);
		
			public static bool has_final_score_resp (IntPtr obj) {
				return _has_final_score_resp (obj) == 1;
			}
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_final_score_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_final_score_resp (IntPtr  obj);
		
			/// <summary>
			/// Plain int constant 8, next in the run that steps by one from question_req.
			/// </summary>
			public const int question_status = 8;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_question_status", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_question_status (IntPtr  obj);
		
			public static bool has_question_status (IntPtr obj) {
				return _has_question_status (obj) == 1;
			}
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_question_status", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_question_status (IntPtr  obj);
		
			public const int free_count_resp = 9;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_free_count_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_free_count_resp (IntPtr  obj);
		
			public static bool has_free_count_resp (IntPtr obj) {
				return _has_free_count_resp (obj) == 1;
			}
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_free_count_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_free_count_resp (IntPtr  obj);
		
			public const int day_change_resp = 10;
		
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_has_day_change_resp", CallingConvention = CallingConvention.Cdecl)]
			static extern int _has_day_change_resp (IntPtr  obj);
		
			public static bool has_day_change_resp (IntPtr obj) {
				return _has_day_change_resp (obj) == 1;
			}
		
			/// <summary>
			/// Last of the nested getters; like the rest it returns a handle with no presence
			/// information, so pair it with has_day_change_resp.
			/// </summary>
			[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_get_day_change_resp", CallingConvention = CallingConvention.Cdecl)]
			public static extern IntPtr  get_day_change_resp (IntPtr  obj);
		
		
			/// <summary>
			/// Message with four int fields, question_refid, answer_index, total_exp and
			/// total_money, each with has_, set_ and get_; though nested in Question it has its own
			/// Create and Free.
			/// </summary>
			public class Answer {
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Question_Answer", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr  Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Question_Answer", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Free (IntPtr  obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Question_Answer", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Clear (IntPtr  obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Question_Answer", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  CopyFrom (IntPtr  obj, IntPtr  from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Parse (IntPtr  obj, IntPtr  buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Serialize (IntPtr  obj, IntPtr  buf, int size);
			
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_has_question_refid", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_question_refid (IntPtr  obj);
			
				/// <summary>
				/// Only 1 counts as present.
				/// </summary>
				public static bool has_question_refid (IntPtr obj) {
					return _has_question_refid (obj) == 1;
				}
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_set_question_refid", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_question_refid (IntPtr  obj, int val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_get_question_refid", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  get_question_refid (IntPtr  obj);
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_has_answer_index", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_answer_index (IntPtr  obj);
			
				public static bool has_answer_index (IntPtr obj) {
					return _has_answer_index (obj) == 1;
				}
			
				/// <summary>
				/// answer_index is passed through unchecked; no range against any list of answers
				/// is enforced here.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_set_answer_index", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_answer_index (IntPtr  obj, int val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_get_answer_index", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  get_answer_index (IntPtr  obj);
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_has_total_exp", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_total_exp (IntPtr  obj);
			
				public static bool has_total_exp (IntPtr obj) {
					return _has_total_exp (obj) == 1;
				}
			
				/// <summary>
				/// Plain int, so totals above int.MaxValue, 2147483647, cannot pass through this
				/// binding.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_set_total_exp", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_total_exp (IntPtr  obj, int val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_get_total_exp", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  get_total_exp (IntPtr  obj);
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_has_total_money", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_total_money (IntPtr  obj);
			
				public static bool has_total_money (IntPtr obj) {
					return _has_total_money (obj) == 1;
				}
			
				/// <summary>
				/// Same int range as total_exp; no clamping is done on the managed side.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_set_total_money", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_total_money (IntPtr  obj, int val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_Answer_get_total_money", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  get_total_money (IntPtr  obj);
			}
		
			/// <summary>
			/// Message holding a player name string and an int count; its string accessors follow
			/// the same pointer-and-length pattern as InterceptInfo's name.
			/// </summary>
			public class FinalScore {
				[DllImport ("libproto", EntryPoint = "create_Proto_C2SActivity_Question_FinalScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern IntPtr  Create ();
				[DllImport ("libproto", EntryPoint = "free_Proto_C2SActivity_Question_FinalScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Free (IntPtr  obj);
				[DllImport ("libproto", EntryPoint = "clear_Proto_C2SActivity_Question_FinalScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  Clear (IntPtr  obj);
				[DllImport ("libproto", EntryPoint = "copyfrom_Proto_C2SActivity_Question_FinalScore", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  CopyFrom (IntPtr  obj, IntPtr  from);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Parse (IntPtr  obj, IntPtr  buf, int size);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  Serialize (IntPtr  obj, IntPtr  buf, int size);
			
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_has_player_name", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_player_name (IntPtr  obj);
			
				public static bool has_player_name (IntPtr obj) {
					return _has_player_name (obj) == 1;
				}
			
				/// <summary>
				/// Marshalled as LPWStr like InterceptInfo.set_name, so the native side gets a
				/// terminated UTF-16 string.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_set_player_name", CallingConvention = CallingConvention.Cdecl)]
				public static extern void set_player_name (IntPtr  obj, [MarshalAs (UnmanagedType.LPWStr)]string str);
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_get_player_name", CallingConvention = CallingConvention.Cdecl)]
				static extern IntPtr _get_player_name (IntPtr  obj, ref int len);
			
				/// <summary>
				/// Copies len bytes from the native pointer into a managed array and decodes them
				/// as UTF-8, so the returned string stays usable after later native calls on the
				/// same handle.
				/// </summary>
				public static string get_player_name (IntPtr obj) {
					int len = 0;
					IntPtr ptr = _get_player_name (obj, ref len);
					// With len 0 the array is empty, and an empty array decodes to the empty
					// string.
					byte[] __str = new byte[len];
					Marshal.Copy (ptr, __str, 0, len);
					return System.Text.Encoding.UTF8.GetString (__str);
				}
			
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_has_count", CallingConvention = CallingConvention.Cdecl)]
				static extern int _has_count (IntPtr  obj);
			
				/// <summary>
				/// Presence of count, reported true only for a native 1.
				/// </summary>
				public static bool has_count (IntPtr obj) {
					return _has_count (obj) == 1;
				}
			
				/// <summary>
				/// No bounds check happens before the value reaches native code.
				/// </summary>
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_set_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern void  set_count (IntPtr  obj, int val);
				[DllImport ("libproto", EntryPoint = "Proto_C2SActivity_Question_FinalScore_get_count", CallingConvention = CallingConvention.Cdecl)]
				public static extern int  get_count (IntPtr  obj);
			}
		}
	}
}
