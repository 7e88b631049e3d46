/*
 * Declares managed bindings to the native library libproto, using the C calling convention, for
 * one message type with seven 32-bit integer fields. A caller gets a handle from Create and passes
 * that IntPtr as the first argument to every other member. Nothing here wraps the handle in a
 * SafeHandle or finalizer, so the caller must hand it to Free itself. Each field has a setter, a
 * getter and a presence test; the raw presence imports are private and are exposed through bool
 * wrappers that compare the native int with 1. Parse and Serialize move the whole message between
 * the handle and an unmanaged buffer that the caller supplies.
 */
using System.Runtime.InteropServices;


public partial class Proto {
    /// <summary>
    /// Holds no instance state: every member is static and works only on the handle passed in, so
    /// no instance of this class is ever needed.
    /// </summary>
    public class QuestionData  {
        /// <summary>
        /// Returns the handle that every other member takes as obj; the managed side keeps no copy
        /// of it, so if the IntPtr is dropped before Free, nothing here can reach it again.
        /// </summary>
        [DllImport ("libproto", EntryPoint="create_Proto_QuestionData", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        /// <summary>
        /// Nothing here clears or tracks the IntPtr after this call, so the caller must stop using
        /// its own copy once it has been passed in.
        /// </summary>
        [DllImport ("libproto", EntryPoint="free_Proto_QuestionData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        
        [DllImport ("libproto", EntryPoint="clear_Proto_QuestionData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        
        /// <summary>
        /// Both arguments are handles of this same message type; the parameter named from comes
        /// second, so swapping the two reverses the direction of the copy.
        /// </summary>
        [DllImport ("libproto", EntryPoint="copyfrom_Proto_QuestionData", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        
        
        /// <summary>
        /// buf is an unmanaged pointer and size is its byte count; the managed side does no bounds
        /// check, so size must not exceed the memory buf really covers. The int result is passed
        /// back unchanged for the caller to inspect.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_QuestionData_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Uses the same buffer contract as Parse: the caller allocates buf, for example with
        /// Marshal.AllocHGlobal, and passes its capacity as size; the returned int is not
        /// interpreted here.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_QuestionData_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


        /// <summary>
        /// Private because has_qd_right_count below wraps this raw int and turns it into a bool.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_QuestionData_has_qd_right_count", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_qd_right_count(System.IntPtr obj);

        /// <summary>
        /// Setters and getters carry the value as System.Int32, and the managed side does no range
        /// checks.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_QuestionData_set_qd_right_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_qd_right_count (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_get_qd_right_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_qd_right_count (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_has_qd_answer_count", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_qd_answer_count(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_set_qd_answer_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_qd_answer_count (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_get_qd_answer_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_qd_answer_count (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_has_qd_continuous_count", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_qd_continuous_count(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_set_qd_continuous_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_qd_continuous_count (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_get_qd_continuous_count", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_qd_continuous_count (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_has_qd_cur_question_refid", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_qd_cur_question_refid(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_set_qd_cur_question_refid", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_qd_cur_question_refid (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_get_qd_cur_question_refid", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_qd_cur_question_refid (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_has_qd_last_grade", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_qd_last_grade(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_set_qd_last_grade", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_qd_last_grade (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_get_qd_last_grade", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_qd_last_grade (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_has_qd_total_exp", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_qd_total_exp(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_set_qd_total_exp", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_qd_total_exp (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_get_qd_total_exp", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_qd_total_exp (System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_has_qd_total_money", CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_qd_total_money(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_set_qd_total_money", CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_qd_total_money (System.IntPtr obj, System.Int32 val);

        [DllImport ("libproto", EntryPoint="Proto_QuestionData_get_qd_total_money", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.Int32 get_qd_total_money (System.IntPtr obj);


           
        /// <summary>
        /// Only an exact 1 counts as present: a native result of 0, 2 or -1 all yield false. The
        /// other six has_ wrappers below follow the same rule.
        /// </summary>
        public static bool has_qd_right_count(System.IntPtr obj) {
            return Proto.QuestionData._has_qd_right_count(obj) == 1;
        }

        public static bool has_qd_answer_count(System.IntPtr obj) {
            return Proto.QuestionData._has_qd_answer_count(obj) == 1;
        }

        public static bool has_qd_continuous_count(System.IntPtr obj) {
            return Proto.QuestionData._has_qd_continuous_count(obj) == 1;
        }

        public static bool has_qd_cur_question_refid(System.IntPtr obj) {
            return Proto.QuestionData._has_qd_cur_question_refid(obj) == 1;
        }

        public static bool has_qd_last_grade(System.IntPtr obj) {
            return Proto.QuestionData._has_qd_last_grade(obj) == 1;
        }

        public static bool has_qd_total_exp(System.IntPtr obj) {
            return Proto.QuestionData._has_qd_total_exp(obj) == 1;
        }

        public static bool has_qd_total_money(System.IntPtr obj) {
            return Proto.QuestionData._has_qd_total_money(obj) == 1;
        }
    }
}
