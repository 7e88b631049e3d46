/*
 * Wraps the native AppInfo message, whose twelve fields are all strings: appkey, imei, os,
 * os_version, product, brand, cpu, resolution, memory, imsi, carrier and network. Every field
 * follows one pattern: has_ turns the native int into a bool that is true only for 1, set_ passes
 * the string to native code as a wide-character string, and get_ asks the native side for a
 * pointer and a byte length, copies that many bytes into a managed array and decodes them as
 * UTF-8. The handle from Create is threaded through every call and must be released with Free.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public partial class Proto
{
    /// <summary>
    /// Nested in the partial class Proto alongside the message classes declared in the other files;
    /// it holds no fields of its own, only static entry points.
    /// </summary>
    public class AppInfo
    {
        // message AppInfo

        // native function
        [DllImport("libproto", EntryPoint = "create_Proto_AppInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();
        /// <summary>
        /// libproto is loaded the first time any of these entry points is called; a missing library
        /// raises DllNotFoundException and a missing symbol raises EntryPointNotFoundException at
        /// that call rather than at startup.
        /// </summary>
        [DllImport("libproto", EntryPoint = "free_Proto_AppInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_AppInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);
        /// <summary>
        /// CopyFrom takes the destination handle first and the source handle second.
        /// </summary>
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_AppInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
        /// <summary>
        /// Serialize gets a target buffer and its capacity in bytes; the returned int comes
        /// straight from native code and is not checked here.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

        // field appkey
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_appkey", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_appkey(System.IntPtr obj);
        public static bool has_appkey(System.IntPtr obj)
        {
            // Compared with 1 rather than tested for nonzero, so only 1 reports the field as
            // present.
            return _has_appkey(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_appkey", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_appkey(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_appkey", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_appkey(System.IntPtr obj, ref int len);
        /// <summary>
        /// Calls the native getter, which reports the text length through the ref argument, then
        /// copies that many bytes into a new managed array and decodes them as UTF-8.
        /// </summary>
        public static string get_appkey(System.IntPtr obj)
        {
            int n = 0;
            // The returned pointer is only read here and never freed by this method.
            System.IntPtr str = _get_appkey(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            // Bytes that are not valid UTF-8 are replaced by the decoder rather than throwing,
            // since Encoding.UTF8 uses a replacement fallback.
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field imei
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_imei", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_imei(System.IntPtr obj);
        public static bool has_imei(System.IntPtr obj)
        {
            return _has_imei(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_imei", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_imei(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_imei", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_imei(System.IntPtr obj, ref int len);
        /// <summary>
        /// Same steps as get_appkey: if the native side reports n = 15, fifteen bytes are copied
        /// and decoded, and a zero byte inside that count would appear in the string as a
        /// character.
        /// </summary>
        public static string get_imei(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_imei(obj, ref n);
            // A fresh array is allocated per call, so repeated reads produce separate string
            // objects.
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field os
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_os", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_os(System.IntPtr obj);
        public static bool has_os(System.IntPtr obj)
        {
            return _has_os(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_os", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_os(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_os", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_os(System.IntPtr obj, ref int len);
        /// <summary>
        /// get_os and the getters after it repeat the get_appkey sequence with their own native
        /// entry point, so a change to decoding has to be made in each of them.
        /// </summary>
        public static string get_os(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_os(obj, ref n);
            // new byte[n] throws OverflowException if n comes back negative, before Marshal.Copy
            // runs.
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field os_version
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_os_version", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_os_version(System.IntPtr obj);
        public static bool has_os_version(System.IntPtr obj)
        {
            return _has_os_version(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_os_version", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_os_version(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_os_version", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_os_version(System.IntPtr obj, ref int len);
        /// <summary>
        /// If the native side reports n = 0, the array is empty, Marshal.Copy copies nothing and an
        /// empty string is returned, so the result alone cannot show whether the field is set;
        /// has_os_version answers that.
        /// </summary>
        public static string get_os_version(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_os_version(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field product
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_product", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_product(System.IntPtr obj);
        public static bool has_product(System.IntPtr obj)
        {
            return _has_product(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_product", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_product(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_product", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_product(System.IntPtr obj, ref int len);
        /// <summary>
        /// Example with n = 3: the bytes 0x61 0x62 0x63 decode to "abc"; a two-byte UTF-8 character
        /// counts as 2 toward n but yields one char.
        /// </summary>
        public static string get_product(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_product(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field brand
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_brand", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_brand(System.IntPtr obj);
        public static bool has_brand(System.IntPtr obj)
        {
            return _has_brand(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_brand", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_brand(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_brand", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_brand(System.IntPtr obj, ref int len);
        /// <summary>
        /// n counts bytes, not characters, so the returned string's Length can be smaller than n.
        /// </summary>
        public static string get_brand(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_brand(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field cpu
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_cpu", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_cpu(System.IntPtr obj);
        public static bool has_cpu(System.IntPtr obj)
        {
            return _has_cpu(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_cpu", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_cpu(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_cpu", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_cpu(System.IntPtr obj, ref int len);
        /// <summary>
        /// A ref argument must be definitely assigned in C#, hence the 0; the native call is
        /// expected to overwrite it.
        /// </summary>
        public static string get_cpu(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_cpu(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field resolution
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_resolution", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_resolution(System.IntPtr obj);
        public static bool has_resolution(System.IntPtr obj)
        {
            return _has_resolution(obj) == 1;
        }
        /// <summary>
        /// Passing null for str is marshalled as a null pointer; how the native setter treats that
        /// is decided inside libproto.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_resolution", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_resolution(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_resolution", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_resolution(System.IntPtr obj, ref int len);
        public static string get_resolution(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_resolution(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field memory
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_memory", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_memory(System.IntPtr obj);
        /// <summary>
        /// Like the other presence checks, this calls native code on each query; nothing is cached
        /// in managed code.
        /// </summary>
        public static bool has_memory(System.IntPtr obj)
        {
            return _has_memory(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_memory", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_memory(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_memory", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_memory(System.IntPtr obj, ref int len);
        /// <summary>
        /// memory is held as a string, not a number, so callers parse it themselves if they need a
        /// numeric value.
        /// </summary>
        public static string get_memory(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_memory(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field imsi
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_imsi", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_imsi(System.IntPtr obj);
        public static bool has_imsi(System.IntPtr obj)
        {
            return _has_imsi(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_imsi", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_imsi(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_imsi", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_imsi(System.IntPtr obj, ref int len);
        public static string get_imsi(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_imsi(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field carrier
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_carrier", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_carrier(System.IntPtr obj);
        public static bool has_carrier(System.IntPtr obj)
        {
            return _has_carrier(obj) == 1;
        }
        /// <summary>
        /// The setter returns nothing, so a failure inside native code is not reported back through
        /// this call.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_carrier", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_carrier(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_carrier", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_carrier(System.IntPtr obj, ref int len);
        /// <summary>
        /// The copy into data completes before the method returns, so later native changes to the
        /// field do not alter strings already returned.
        /// </summary>
        public static string get_carrier(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_carrier(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        // field network
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_has_network", CallingConvention = CallingConvention.Cdecl)]
        private static extern int _has_network(System.IntPtr obj);
        public static bool has_network(System.IntPtr obj)
        {
            return _has_network(obj) == 1;
        }
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_set_network", CallingConvention = CallingConvention.Cdecl)]
        public static extern void set_network(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
        [DllImport("libproto", EntryPoint = "Proto_AppInfo_get_network", CallingConvention = CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_network(System.IntPtr obj, ref int len);
        /// <summary>
        /// Last field of AppInfo; it follows the same pointer-and-length read as every getter in
        /// this class.
        /// </summary>
        public static string get_network(System.IntPtr obj)
        {
            int n = 0;
            System.IntPtr str = _get_network(obj, ref n);
            byte[] data = new byte[n];
            Marshal.Copy(str, data, 0, n);
            // Marshal.Copy reads exactly n bytes from str; it does not stop at a zero byte.
            return System.Text.Encoding.UTF8.GetString(data);
        }
    };
};
