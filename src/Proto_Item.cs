/*
 * Exposes the native Item message as flat static calls over an opaque IntPtr handle. Each optional
 * scalar field comes as a triple of a private extern has check, a public set and a public get, and
 * a managed wrapper at the end of the class lifts each has check to a bool. The repeated randattr
 * field has no presence check and is read by count and index instead. Only sn is a 64-bit long;
 * every other scalar is a 32-bit int.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    /// <summary>
    /// Every extern here binds by explicit EntryPoint to libproto with Cdecl, so a C# name may
    /// differ from its native symbol; a native symbol that is missing only fails with
    /// EntryPointNotFoundException when that method is first called.
    /// </summary>
    public class Item {
        /// <summary>
        /// Create yields the handle that every other call in this class takes as obj.
        /// </summary>
        [DllImport("libproto", EntryPoint = "create_Proto_Item", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_Item", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_Item", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_Item", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        /// <summary>
        /// Parse and Serialize pass a raw buffer pointer with its size in bytes; the managed side
        /// neither allocates nor pins that buffer, so the caller supplies memory that stays valid
        /// for the whole call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Item_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_Item_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// The private has externs return int so the bool wrappers below can define presence as a
        /// result of exactly 1.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Item_has_refid", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_refid(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_refid", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_refid(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_refid", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_refid(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_has_count", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_count(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_count(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_count(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_has_flag", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_flag(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_flag", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_flag(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_flag", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_flag(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_has_sn", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_sn(IntPtr obj);
        /// <summary>
        /// sn is marshaled as a 64-bit long in both set and get, so a value such as 5000000000
        /// passes through without being narrowed to 32 bits, unlike the other fields.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Item_set_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_sn(IntPtr obj, long val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_sn", CallingConvention = CallingConvention.Cdecl)]
        public static extern long get_sn(IntPtr obj);
        /// <summary>
        /// randattr is repeated, so it has a count, an add and an indexed get in place of has, set
        /// and get; its native size function is exposed as randattr_size.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Item_size_randattr", CallingConvention = CallingConvention.Cdecl)]
        public static extern int randattr_size(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_add_randattr", CallingConvention = CallingConvention.Cdecl)]
        public static extern void add_randattr(IntPtr obj, int val);
        /// <summary>
        /// The index goes to native code with no managed range check.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Item_get_randattr", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_randattr(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint = "Proto_Item_has_stars", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_stars(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_stars", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_stars(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_stars", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_stars(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_has_random_level", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_random_level(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_random_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_random_level(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_random_level", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_random_level(IntPtr obj);
        /// <summary>
        /// data1 through data4 follow the same has, set and get pattern with int values.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Item_has_data1", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_data1(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_data1", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_data1(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_data1", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_data1(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_has_data2", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_data2(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_data2", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_data2(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_data2", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_data2(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_has_data3", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_data3(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_data3", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_data3(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_data3", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_data3(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_has_data4", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_data4(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_data4", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_data4(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_data4", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_data4(IntPtr obj);
        /// <summary>
        /// quality is set only through set_quality, with no managed validation of the value.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_Item_has_quality", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_quality(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_Item_set_quality", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_quality(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_Item_get_quality", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_quality(IntPtr obj);

/// <summary>
/// Each wrapper below maps its private extern to bool by comparing with 1, so a native return of 1
/// gives true while 0 or any other number gives false.
/// </summary>
public static bool has_refid(IntPtr obj) {
            return _has_refid(obj) == 1;
        }

public static bool has_count(IntPtr obj) {
            return _has_count(obj) == 1;
        }

public static bool has_flag(IntPtr obj) {
            return _has_flag(obj) == 1;
        }

/// <summary>
/// get_sn returns only a long, with no separate signal of presence, so whether sn is present comes
/// from this check.
/// </summary>
public static bool has_sn(IntPtr obj) {
            return _has_sn(obj) == 1;
        }

public static bool has_stars(IntPtr obj) {
            return _has_stars(obj) == 1;
        }

public static bool has_random_level(IntPtr obj) {
            return _has_random_level(obj) == 1;
        }

/// <summary>
/// data1 through data4 each get their own wrapper and none are grouped or indexed, so adding
/// another such field means a new extern triple and a new wrapper.
/// </summary>
public static bool has_data1(IntPtr obj) {
            return _has_data1(obj) == 1;
        }

public static bool has_data2(IntPtr obj) {
            return _has_data2(obj) == 1;
        }

public static bool has_data3(IntPtr obj) {
            return _has_data3(obj) == 1;
        }

public static bool has_data4(IntPtr obj) {
            return _has_data4(obj) == 1;
        }

public static bool has_quality(IntPtr obj) {
            return _has_quality(obj) == 1;
        }
    }
}
