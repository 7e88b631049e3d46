/*
 * Binds a native territory message that holds a single flag, reached through the IntPtr handle
 * from Create and passed to each libproto call. Its flag's native set and get take an int, so both
 * are private and fronted by bool methods that translate in each direction.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    public class GroupTerritoryData
    {
        [DllImport("libproto", EntryPoint = "create_Proto_GroupTerritoryData", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();

        [DllImport("libproto", EntryPoint = "free_Proto_GroupTerritoryData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);

        [DllImport("libproto", EntryPoint = "clear_Proto_GroupTerritoryData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);

        [DllImport("libproto", EntryPoint = "copyfrom_Proto_GroupTerritoryData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        [DllImport("libproto", EntryPoint = "Proto_GroupTerritoryData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);

        [DllImport("libproto", EntryPoint = "Proto_GroupTerritoryData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


        [DllImport("libproto", EntryPoint = "Proto_GroupTerritoryData_has_got_award_flag", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_got_award_flag(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_GroupTerritoryData_set_got_award_flag", CallingConvention = CallingConvention.Cdecl)]
        static extern void _set_got_award_flag(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupTerritoryData_get_got_award_flag", CallingConvention = CallingConvention.Cdecl)]
        static extern int _get_got_award_flag(IntPtr obj);


        /// <summary>
        /// True only for a native result of exactly 1.
        /// </summary>
        public static bool has_got_award_flag(IntPtr obj)
        {
            return _has_got_award_flag(obj) == 1;
        }

        /// <summary>
        /// true is sent as 1 and false as 0, so only these two integers are ever written from
        /// managed code.
        /// </summary>
        public static void set_got_award_flag(IntPtr obj, bool val)
        {
            _set_got_award_flag(obj, val ? 1 : 0);
        }

        /// <summary>
        /// Compares against 1 rather than nonzero, so a native value such as 2, which
        /// set_got_award_flag never writes, reads as false.
        /// </summary>
        public static bool get_got_award_flag(IntPtr obj)
        {
            return _get_got_award_flag(obj) == 1;
        }
    }
}
