/*
 * Binds the native Stars and StarsArray objects in libproto with a handle-based pattern: Create
 * yields an IntPtr, every accessor takes that handle as its first argument, and Free is the
 * matching release call. Stars has three int fields. Each field has a private raw presence query,
 * a setter and a getter, and public bool wrappers at the end of the class turn the raw int into
 * true or false. StarsArray pairs an int sequence with a sequence reached through handles returned
 * by add_stars and get_stars.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
public partial class Proto
{
    public class Stars
    {
        /// <summary>
        /// CallingConvention.Cdecl must match how the native functions are declared, because a
        /// mismatch on 32-bit x86 leaves the stack unbalanced. A missing libproto or entry point
        /// shows up as DllNotFoundException or EntryPointNotFoundException on the first call that
        /// needs it.
        /// </summary>
        [DllImport("libproto",EntryPoint="create_Proto_Stars",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
        [DllImport("libproto",EntryPoint="free_Proto_Stars",CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
        [DllImport("libproto",EntryPoint="clear_Proto_Stars",CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
        [DllImport("libproto",EntryPoint="copyfrom_Proto_Stars",CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj,IntPtr from);
        [DllImport("libproto",EntryPoint="Proto_Stars_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj,IntPtr buf,int size);
        [DllImport("libproto",EntryPoint="Proto_Stars_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj,IntPtr buf,int size);
        
        /// <summary>
        /// The raw query is private, so callers use has_type_id below, which turns the int into a
        /// bool.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_Stars_has_type_id",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_type_id(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_Stars_set_type_id",CallingConvention=CallingConvention.Cdecl)]public static extern void set_type_id(IntPtr obj,int val);
        /// <summary>
        /// get_type_id never consults the presence query. To tell an unset field from a set one,
        /// call has_type_id first. set_type_id takes an Int32, so values past 2,147,483,647 cannot
        /// be passed.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_Stars_get_type_id",CallingConvention=CallingConvention.Cdecl)]public static extern int get_type_id(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_Stars_has_exp",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_exp(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_Stars_set_exp",CallingConvention=CallingConvention.Cdecl)]public static extern void set_exp(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_Stars_get_exp",CallingConvention=CallingConvention.Cdecl)]public static extern int get_exp(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_Stars_has_level",CallingConvention=CallingConvention.Cdecl)]private static extern int _has_level(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_Stars_set_level",CallingConvention=CallingConvention.Cdecl)]public static extern void set_level(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_Stars_get_level",CallingConvention=CallingConvention.Cdecl)]public static extern int get_level(IntPtr obj);
        /// <summary>
        /// Only a raw result of exactly 1 counts as present. A result of 0 gives false, and so
        /// would 2 or -1, because the test is equality and not non-zero.
        /// </summary>
        public static bool has_type_id(IntPtr obj){return _has_type_id(obj) == 1;}
        public static bool has_exp(IntPtr obj){return _has_exp(obj) == 1;}
        public static bool has_level(IntPtr obj){return _has_level(obj) == 1;}
    }

    public class StarsArray
    {
        [DllImport("libproto",EntryPoint="create_Proto_StarsArray",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create();
        [DllImport("libproto",EntryPoint="free_Proto_StarsArray",CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
        [DllImport("libproto",EntryPoint="clear_Proto_StarsArray",CallingConvention=CallingConvention.Cdecl)]public static extern void Clear(IntPtr obj);
        [DllImport("libproto",EntryPoint="copyfrom_Proto_StarsArray",CallingConvention=CallingConvention.Cdecl)]public static extern void CopyFrom(IntPtr obj,IntPtr from);
        [DllImport("libproto",EntryPoint="Proto_StarsArray_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj,IntPtr buf,int size);
        [DllImport("libproto",EntryPoint="Proto_StarsArray_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj,IntPtr buf,int size);
        [DllImport("libproto",EntryPoint="Proto_StarsArray_size_index",CallingConvention=CallingConvention.Cdecl)]public static extern int index_size(IntPtr obj);
        [DllImport("libproto",EntryPoint="Proto_StarsArray_add_index",CallingConvention=CallingConvention.Cdecl)]public static extern void add_index(IntPtr obj,int val);
        [DllImport("libproto",EntryPoint="Proto_StarsArray_get_index",CallingConvention=CallingConvention.Cdecl)]public static extern int get_index(IntPtr obj,int index);
        
        [DllImport("libproto",EntryPoint="Proto_StarsArray_size_stars",CallingConvention=CallingConvention.Cdecl)]public static extern int stars_size(IntPtr obj);
        
        /// <summary>
        /// Returns a handle instead of taking a value, and the caller writes the element through
        /// it. Handles from add_stars and get_stars are kept nowhere in managed code, and
        /// get_stars's index goes to the native call unchecked.
        /// </summary>
        [DllImport("libproto",EntryPoint="Proto_StarsArray_add_stars",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr add_stars(IntPtr obj);
        
        [DllImport("libproto",EntryPoint="Proto_StarsArray_get_stars",CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr get_stars(IntPtr obj,int index);
    }
}
