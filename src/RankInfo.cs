/*
 * Binds a native message that holds three repeated lists, named level, money and equip, through
 * the libproto C API. Each list is reached the same way: a size call gives its count, an add call
 * appends an element and returns a pointer to it, and a get call returns the pointer at an index.
 * The handle comes from Create and goes to Free, and every member is static and takes that handle
 * first. There are no scalar fields or presence tests.
 */
using System.Runtime.InteropServices;


public partial class Proto {
    public class RankInfo  {
        /// <summary>
        /// Numbers three categories from 1 to 3, in the same order and with the same names as the
        /// level, money and equip lists declared below.
        /// </summary>
        public enum Type {
            Level = 1,
            Money = 2,
            Equip = 3,
        }

        [DllImport ("libproto", EntryPoint="create_Proto_RankInfo", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [DllImport ("libproto", EntryPoint="free_Proto_RankInfo", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        
        [DllImport ("libproto", EntryPoint="clear_Proto_RankInfo", CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        
        [DllImport ("libproto", EntryPoint="copyfrom_Proto_RankInfo", CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        
        
        [DllImport ("libproto", EntryPoint="Proto_RankInfo_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [DllImport ("libproto", EntryPoint="Proto_RankInfo_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Returns the count as an int read fresh on each call, so any add_level calls made during
        /// a loop change the value it reports.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_RankInfo_size_level", CallingConvention=CallingConvention.Cdecl)]
        public static extern int level_size(System.IntPtr obj);

        /// <summary>
        /// Returns an IntPtr to the appended element rather than a value; the caller reads or
        /// writes that element through the binding that matches it.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_RankInfo_add_level", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr add_level(System.IntPtr obj);

        /// <summary>
        /// index is passed on unchecked, and the managed side raises no exception for an
        /// out-of-range value, so compare it with level_size before calling.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_RankInfo_get_level", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_level(System.IntPtr obj, int index);


        [DllImport ("libproto", EntryPoint="Proto_RankInfo_size_money", CallingConvention=CallingConvention.Cdecl)]
        public static extern int money_size(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_RankInfo_add_money", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr add_money(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_RankInfo_get_money", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_money(System.IntPtr obj, int index);


        /// <summary>
        /// The money and equip lists repeat the level pattern exactly, including the unchecked
        /// index on get.
        /// </summary>
        [DllImport ("libproto", EntryPoint="Proto_RankInfo_size_equip", CallingConvention=CallingConvention.Cdecl)]
        public static extern int equip_size(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_RankInfo_add_equip", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr add_equip(System.IntPtr obj);

        [DllImport ("libproto", EntryPoint="Proto_RankInfo_get_equip", CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr get_equip(System.IntPtr obj, int index);


    }
}
