/*
 * Wraps the native Proto.TLCostAmountData message from libproto through an IntPtr handle that
 * Create makes and every other static member takes. It holds a nested cost_amount_data message,
 * reached only as a pointer, and an int last_consume_time with has/set/get access. Parse and
 * Serialize exchange the message with a caller buffer and pass their int results through
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    /// <summary>
    /// Static-only like the other message wrappers, with no instance state.
    /// </summary>
    public class TLCostAmountData
    {
        [DllImport("libproto", EntryPoint = "create_Proto_TLCostAmountData", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_TLCostAmountData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_TLCostAmountData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_TLCostAmountData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_TLCostAmountData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_TLCostAmountData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        // cost_amount_data {
        [DllImport("libproto", EntryPoint = "Proto_TLCostAmountData_has_cost_amount_data", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_cost_amount_data(System.IntPtr obj);
        /// <summary>
        /// Only a native result of exactly 1 counts as present.
        /// </summary>
        public static bool has_cost_amount_data(System.IntPtr obj) { return _has_cost_amount_data(obj) == 1; }
        /// <summary>
        /// Returns a raw pointer to the nested message rather than its fields, and this class has
        /// no setter for it; the pointer's message type is not named here.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_TLCostAmountData_get_cost_amount_data", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr get_cost_amount_data(System.IntPtr obj);
        // cost_amount_data }
        // last_consume_time {
        [DllImport("libproto", EntryPoint = "Proto_TLCostAmountData_has_last_consume_time", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_last_consume_time(System.IntPtr obj);
        public static bool has_last_consume_time(System.IntPtr obj) { return _has_last_consume_time(obj) == 1; }
        /// <summary>
        /// The time is a 32-bit int; this class sets no unit or epoch for it and passes it through
        /// unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_TLCostAmountData_set_last_consume_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_last_consume_time(System.IntPtr obj, int val);
        /// <summary>
        /// has_last_consume_time tells a set field apart, since this getter's result alone does
        /// not.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_TLCostAmountData_get_last_consume_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_last_consume_time(System.IntPtr obj);
        // last_consume_time }
    }
}

// END
