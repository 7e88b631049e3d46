/*
 * Binds a native message with three fields behind the IntPtr handle from Create: two ints and one
 * unsigned time value. All values cross to libproto without managed conversion. Each field's
 * presence check is a private extern fronted by a bool wrapper.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
    public class GroupTreeData
    {
        [DllImport("libproto", EntryPoint = "create_Proto_GroupTreeData", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();

        [DllImport("libproto", EntryPoint = "free_Proto_GroupTreeData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);

        [DllImport("libproto", EntryPoint = "clear_Proto_GroupTreeData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);

        [DllImport("libproto", EntryPoint = "copyfrom_Proto_GroupTreeData", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        /// <summary>
        /// Both calls take a raw pointer and a byte count, so managed data must be pinned or copied
        /// to unmanaged memory first. The int result is returned unchanged.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);

        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_has_award_level", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_award_level(IntPtr obj);

        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_set_award_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_award_level(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_get_award_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_award_level(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_has_next_water_time", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_next_water_time(IntPtr obj);

        /// <summary>
        /// Declared as uint rather than int, so a value above int.MaxValue, such as 3000000000,
        /// stays positive in C#. Casting it to int would wrap it to -1294967296.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_set_next_water_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_next_water_time(IntPtr obj, uint val);

        /// <summary>
        /// Returns the same unsigned type, so in C# arithmetic that mixes it with the int fields
        /// promotes to long.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_get_next_water_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint get_next_water_time(IntPtr obj);


        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_has_water_times", CallingConvention = CallingConvention.Cdecl)]
        static extern int _has_water_times(IntPtr obj);

        /// <summary>
        /// Unlike next_water_time, this count is a signed int, so it may hold negative values on
        /// the managed side.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_set_water_times", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_water_times(IntPtr obj, int val);

        [DllImport("libproto", EntryPoint = "Proto_GroupTreeData_get_water_times", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_water_times(IntPtr obj);


        /// <summary>
        /// Each has_ wrapper here returns true only for a native result of exactly 1.
        /// </summary>
        public static bool has_award_level(IntPtr obj)
        {
            return _has_award_level(obj) == 1;
        }

        public static bool has_next_water_time(IntPtr obj)
        {
            return _has_next_water_time(obj) == 1;
        }

        public static bool has_water_times(IntPtr obj)
        {
            return _has_water_times(obj) == 1;
        }
    }
}
