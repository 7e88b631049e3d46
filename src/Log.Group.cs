/*
 * Binds a third native log message to static Cdecl imports from libproto, following the same
 * handle life cycle as the other messages: Create, fill or Parse, read or Serialize, then Free.
 * Its type field uses a nested enum passed as a 32-bit int, and its other four fields are plain
 * ints. Each field has a has_ check that is true only when the native call returns 1.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public partial class Log {
        public class Group {
            /// <summary>
            /// Numbered 1 to 7 with no zero member. This Type is distinct from GM.Type, so values
            /// of one cannot be passed to the other's set_type without a cast.
            /// </summary>
            public enum Type {
                    Create = 1, 
                    Restore = 2, 
                    Dismiss = 3,
                    Join = 4,
                    Exit = 5,
                    AddMoney = 6,
                    LevelUP = 7,
                    }
                    
            /// <summary>
            /// Each handle comes from here and is owned by the caller until Free; the garbage
            /// collector does not release it.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_Log_Group", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();

            [DllImport("libproto", EntryPoint = "free_Proto_Log_Group", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);

            [DllImport("libproto", EntryPoint = "clear_Proto_Log_Group", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);

            [DllImport("libproto", EntryPoint = "copyfrom_Proto_Log_Group", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            /// <summary>
            /// buf must point to at least size bytes of unmanaged memory, and the int result is
            /// returned unchecked.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_Group_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_has_type", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_type(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_set_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_type(IntPtr obj, Type val);

            /// <summary>
            /// Returns whatever int the native side holds as a Type, so a value such as 9 arrives
            /// as an unnamed enum value rather than an error; Enum.IsDefined can test for that.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_Group_get_type", CallingConvention = CallingConvention.Cdecl)]
            public static extern Type get_type(IntPtr obj);

            public static bool has_type(IntPtr obj) { return _has_type(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_has_group_sn", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_group_sn(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_set_group_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_group_sn(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_get_group_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_group_sn(IntPtr obj);

            public static bool has_group_sn(IntPtr obj) { return _has_group_sn(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_has_player_sn", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_player_sn(IntPtr obj);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_set_player_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_player_sn(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_get_player_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_player_sn(IntPtr obj);

            public static bool has_player_sn(IntPtr obj) { return _has_player_sn(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_has_money", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_money(IntPtr obj);

            /// <summary>
            /// Group money is an int like GM money, capped at 2,147,483,647 by its type.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_Group_set_money", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_money(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_get_money", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_money(IntPtr obj);

            public static bool has_money(IntPtr obj) { return _has_money(obj) == 1; }

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_has_level", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_level(IntPtr obj);

            /// <summary>
            /// On the managed side, nothing ties level to LevelUP entries; the two are set by
            /// separate calls.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_Log_Group_set_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_level(IntPtr obj, int val);

            [DllImport("libproto", EntryPoint = "Proto_Log_Group_get_level", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_level(IntPtr obj);

            /// <summary>
            /// Like every has_ wrapper here, compares the native result with 1, so any other value
            /// means not present.
            /// </summary>
            public static bool has_level(IntPtr obj) { return _has_level(obj) == 1; }
    
        }
    }
}
