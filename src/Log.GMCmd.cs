/*
 * Binds a second native log message to static Cdecl imports from libproto, used through the same
 * handle life cycle: Create, set_ or Parse, get_ or Serialize, then Free. It has three fields: an
 * int, a string decoded from UTF-8 bytes, and a flag. The flag is the one field here whose bool is
 * translated to and from 1 and 0 by hand, since its native calls take and return int.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public partial class Log {
        public class GMCmd {
            [DllImport("libproto", EntryPoint = "create_Proto_Log_GMCmd", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            [DllImport("libproto", EntryPoint = "free_Proto_Log_GMCmd", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            [DllImport("libproto", EntryPoint = "clear_Proto_Log_GMCmd", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_GMCmd", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_player_sn(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_player_sn(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_player_sn(IntPtr obj);

            public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_has_cmd", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_cmd(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_set_cmd", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_cmd(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_get_cmd", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr _get_cmd(IntPtr obj, ref int len);
            /// <summary>
            /// Copies strLen bytes from the native pointer and decodes them as UTF-8, so a command
            /// with non-ASCII text returns fewer characters than strLen.
            /// </summary>
            public static  string get_cmd(IntPtr obj) {
                   int strLen = 0;
                   IntPtr strBuffer = _get_cmd(obj, ref strLen);
                   Byte[] strbBuffer = new Byte[strLen];
                   Marshal.Copy(strBuffer,strbBuffer, 0, strLen);
                   return System.Text.Encoding.UTF8.GetString(strbBuffer);
            }

            public static bool has_cmd(IntPtr obj) { return _has_cmd(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_has_success", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_success(IntPtr obj);

            /// <summary>
            /// Kept private because the native side takes an int; set_success is the bool entry
            /// point.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_set_success", CallingConvention = CallingConvention.Cdecl)]
            private static extern void _set_success(IntPtr obj, int val);
            /// <summary>
            /// true is sent as 1 and false as 0, so this method only ever passes those two values
            /// to the native field.
            /// </summary>
            public static  void set_success(IntPtr obj, bool val) {
                 _set_success(obj, val ? 1 : 0);
            }

            [DllImport("libproto", EntryPoint = "Proto_Log_GMCmd_get_success", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _get_success(IntPtr obj);
            /// <summary>
            /// Mirrors the has_ test: only a native 1 reads as true, so a stored 2 or -1 would come
            /// back false.
            /// </summary>
            public static  bool get_success(IntPtr obj) {
                return _get_success(obj) == 1;
            }

            /// <summary>
            /// get_success returns false both for a stored 0 and for any value other than 1, so
            /// check presence here first when the difference matters.
            /// </summary>
            public static bool has_success(IntPtr obj) { return _has_success(obj) == 1; }
    
        }
    }
}
