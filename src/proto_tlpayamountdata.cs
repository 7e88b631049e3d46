/*
 * Wraps the native Proto.TLPayAmountData message from libproto, with the same handle pattern as
 * TLCostAmountData: Create gives an IntPtr that every other static member takes first. It holds a
 * nested tl_pay_amount_data message, exposed only as a pointer, and an int last_pay_time. Parse,
 * Serialize, Clear and CopyFrom act on the whole message through the handle.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    /// <summary>
    /// Holds no managed state; all data lives behind the handle.
    /// </summary>
    public class TLPayAmountData
    {
        [DllImport("libproto", EntryPoint = "create_Proto_TLPayAmountData", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_TLPayAmountData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_TLPayAmountData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_TLPayAmountData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_TLPayAmountData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_TLPayAmountData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        // tl_pay_amount_data {
        [DllImport("libproto", EntryPoint = "Proto_TLPayAmountData_has_tl_pay_amount_data", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_tl_pay_amount_data(System.IntPtr obj);
        /// <summary>
        /// A native result of exactly 1 maps to true, and any other value maps to false.
        /// </summary>
        public static bool has_tl_pay_amount_data(System.IntPtr obj) { return _has_tl_pay_amount_data(obj) == 1; }
        /// <summary>
        /// Gives a raw pointer to the nested message, and there is no set_tl_pay_amount_data here;
        /// the type behind the pointer is not named by this class.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_TLPayAmountData_get_tl_pay_amount_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr get_tl_pay_amount_data(System.IntPtr obj);
        // tl_pay_amount_data }
        // last_pay_time {
        [DllImport("libproto", EntryPoint = "Proto_TLPayAmountData_has_last_pay_time", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_last_pay_time(System.IntPtr obj);
        public static bool has_last_pay_time(System.IntPtr obj) { return _has_last_pay_time(obj) == 1; }
        /// <summary>
        /// The value crosses as a plain 32-bit int with no range check or unit applied here.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_TLPayAmountData_set_last_pay_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_last_pay_time(System.IntPtr obj, int val);
        /// <summary>
        /// Read has_last_pay_time first when an unset field must be told apart.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_TLPayAmountData_get_last_pay_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_last_pay_time(System.IntPtr obj);
        // last_pay_time }
    }
}

// END
