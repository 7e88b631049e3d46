/*
 * Binds the libproto exports for a message holding five int fields, each reached through a has,
 * set and get triple on a handle from Create. Parse and Serialize move the object to and from
 * memory the caller supplies, and Free ends the handle's life. Nothing here frees a handle
 * automatically.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

using ReflectObj = System.IntPtr;

public partial class Proto
{
    public class Buff
    {
        /// <summary>
        /// Sits ahead of Create but calls the private _has_refid declared further down, which works
        /// because declaration order inside a C# class does not matter. Only a native return of
        /// exactly 1 yields true.
        /// </summary>
        public static bool has_refid(System.IntPtr obj) { return _has_refid(obj) == 1; }
        [DllImport("libproto", EntryPoint="create_Proto_Buff",CallingConvention=CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [DllImport("libproto", EntryPoint="free_Proto_Buff",CallingConvention=CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="clear_Proto_Buff",CallingConvention=CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="copyfrom_Proto_Buff",CallingConvention=CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

        /// <summary>
        /// buf must point to unmanaged or pinned memory that stays valid for the call, since only
        /// the address crosses into native code, with size as its byte count.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Buff_parse_from_buf",CallingConvention=CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [DllImport("libproto", EntryPoint="Proto_Buff_serialize_to_buf",CallingConvention=CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// No presence flag is cached on the managed side, so every has_refid call asks native code
        /// again.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Buff_has_refid",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_refid(System.IntPtr obj);

        /// <summary>
        /// val is a 32-bit int passed by value, and the managed side applies no range check before
        /// the call.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Buff_set_refid",CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_refid(System.IntPtr obj, int val);
        
        [DllImport("libproto", EntryPoint="Proto_Buff_get_refid",CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_refid(System.IntPtr obj);
        /// <summary>
        /// Like the other has_ wrappers, this tests the native int with == 1 rather than for
        /// nonzero, so a return of 2 reads as false.
        /// </summary>
        public static bool has_tick(System.IntPtr obj) { return _has_tick(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Buff_has_tick",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_tick(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_Buff_set_tick",CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_tick(System.IntPtr obj, int val);
        
        [DllImport("libproto", EntryPoint="Proto_Buff_get_tick",CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_tick(System.IntPtr obj);
        public static bool has_level(System.IntPtr obj) { return _has_level(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Buff_has_level",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_level(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_Buff_set_level",CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_level(System.IntPtr obj, int val);
        
        [DllImport("libproto", EntryPoint="Proto_Buff_get_level",CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_level(System.IntPtr obj);
        public static bool has_castersn(System.IntPtr obj) { return _has_castersn(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Buff_has_castersn",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_castersn(System.IntPtr obj);

        /// <summary>
        /// Both set_castersn and get_castersn carry a plain int, so any identifier stored here must
        /// fit in 32 signed bits.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Buff_set_castersn",CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_castersn(System.IntPtr obj, int val);
        
        [DllImport("libproto", EntryPoint="Proto_Buff_get_castersn",CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_castersn(System.IntPtr obj);
        public static bool has_stack(System.IntPtr obj) { return _has_stack(obj) == 1; }
        [DllImport("libproto", EntryPoint="Proto_Buff_has_stack",CallingConvention=CallingConvention.Cdecl)]
        private static extern int _has_stack(System.IntPtr obj);

        [DllImport("libproto", EntryPoint="Proto_Buff_set_stack",CallingConvention=CallingConvention.Cdecl)]
        public static extern void set_stack(System.IntPtr obj, int val);
        
        /// <summary>
        /// Returns the native int unchanged, with no presence information attached, so callers that
        /// must tell an absent field from a stored value call has_stack first.
        /// </summary>
        [DllImport("libproto", EntryPoint="Proto_Buff_get_stack",CallingConvention=CallingConvention.Cdecl)]
        public static extern int get_stack(System.IntPtr obj);
    }
}
