/*
 * Declares native bindings to the libproto library for several message types nested under Proto:
 * player rank info, a product with a nested item-compound message, property lists, provender data
 * and account queries, plus further PlayerInfo accessors. Each message lives in native memory and
 * is reached only through an IntPtr, and the C# classes hold no instance state; apart from Create,
 * every method takes that pointer as its first argument. A typical lifetime is Create, then set_
 * or add_ calls or Parse from a native buffer, reads through has_ and get_, an optional Serialize,
 * and finally Free. The bool presence checks and the string getters are managed wrappers around
 * private externs that return raw ints and byte pointers.
 */
using UnityEngine;

public partial class Proto {

    public partial class PlayerInfo {
        /// <summary>
        /// Native presence checks return an int, and only exactly 1 maps to true, so 0 and any
        /// other value the library returns both read as false. Every has_ wrapper in this file
        /// follows the same == 1 rule.
        /// </summary>
        public static bool has_normaldef(System.IntPtr obj) { return _has_normaldef (obj) == 1; }
        public static bool has_normalhit(System.IntPtr obj) { return _has_normalhit (obj) == 1; }
        public static bool has_normaldodge(System.IntPtr obj) { return _has_normaldodge (obj) == 1; }
        public static bool has_normalcrit(System.IntPtr obj) { return _has_normalcrit (obj) == 1; }
        public static bool has_normalcritvoid(System.IntPtr obj) { return _has_normalcritvoid (obj) == 1; }
        public static bool has_windattack(System.IntPtr obj) { return _has_windattack (obj) == 1; }
        public static bool has_winddef(System.IntPtr obj) { return _has_winddef (obj) == 1; }
        public static bool has_fireattack(System.IntPtr obj) { return _has_fireattack (obj) == 1; }
        public static bool has_firedef(System.IntPtr obj) { return _has_firedef (obj) == 1; }
        public static bool has_thuderattack(System.IntPtr obj) { return _has_thuderattack (obj) == 1; }
        public static bool has_thuderdef(System.IntPtr obj) { return _has_thuderdef (obj) == 1; }
        public static bool has_fightvalue(System.IntPtr obj) { return _has_fightvalue (obj) == 1; }
        public static bool has_equip(System.IntPtr obj) { return _has_equip (obj) == 1; }
        public static bool has_vip_level(System.IntPtr obj) { return _has_vip_level (obj) == 1; }
        public static bool has_soul(System.IntPtr obj) { return _has_soul (obj) == 1; }
        public static bool has_honor(System.IntPtr obj) { return _has_honor (obj) == 1; }
        public static bool has_title(System.IntPtr obj) { return _has_title (obj) == 1; }
        public static bool has_group_name(System.IntPtr obj) { return _has_group_name (obj) == 1; }
        /// <summary>
        /// Reads the group name as a managed string by copying raw bytes out of native memory and
        /// decoding them, the same way as the other string getters below.
        /// </summary>
        public static string get_group_name(System.IntPtr obj) {
            int len = 0;
            // The native call returns a pointer to the string's bytes and writes their count into
            // len through the ref parameter. len starts at 0 and holds a real value only after
            // this call.
            System.IntPtr pointer = _get_group_name (obj, ref len);
            // The array is sized by the byte count, not the character count. For example, "aé" is
            // 1 + 2 = 3 UTF-8 bytes, so len is 3 and the array has 3 elements, which decode back
            // to 2 characters.
            byte[] data = new byte[len];
            // Marshal.Copy takes exactly len bytes into managed memory, so no terminator is
            // searched for, and the finished string no longer depends on the native storage.
            System.Runtime.InteropServices.Marshal.Copy(pointer, data, 0, len);
            // Decoding treats the bytes as UTF-8; when len is 0, the array is empty and the result
            // is the empty string.
            return System.Text.Encoding.UTF8.GetString(data);
        }
        public static bool has_group_position(System.IntPtr obj) { return _has_group_position (obj) == 1; }
        public static bool has_deloy(System.IntPtr obj) { return _has_deloy (obj) == 1; }
    }

    /// <summary>
    /// Binding for the native PlayerRankInfo message. The class has no fields, so each call passes
    /// the handle that Create returned, and that same handle is later given to Free.
    /// </summary>
    public class PlayerRankInfo {

        /// <summary>
        /// Create allocates the message on the native side and returns its address. Nothing in this
        /// class tracks or releases that address, so the caller owns the pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_PlayerRankInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        /// <summary>
        /// Free is the only release path declared for this type. An IntPtr is a plain value, so any
        /// copies of it still hold the old address after the object is gone.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_PlayerRankInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        /// <summary>
        /// Clear works on an existing handle and returns nothing, so its effect is seen only
        /// through later has_ and get_ calls on the same pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_PlayerRankInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        /// <summary>
        /// CopyFrom takes two handles of the same message type, in the order obj then from as the
        /// parameters are named; both must be live pointers from this library.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_PlayerRankInfo", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);


        /// <summary>
        /// Parse reads size bytes from buf, which is a raw native pointer, so a managed byte array
        /// has to be pinned or copied to unmanaged memory before the call. The int result is
        /// returned as-is, and the caller interprets it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        /// <summary>
        /// Serialize writes into a native buffer of size bytes that the caller supplies, allocates
        /// and frees. Its int result is passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


        /// <summary>
        /// Private presence externs return raw ints and are wrapped by the bool has_ methods at the
        /// end of the class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_has_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_name(System.IntPtr obj);

        /// <summary>
        /// Strings are sent to native code as UTF-16 wide strings (LPWStr), but get_name reads them
        /// back as UTF-8 bytes, so the two directions use different encodings at the boundary.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_set_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_name(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);

        /// <summary>
        /// Returns a byte pointer and a length rather than a string, which leaves decoding to the
        /// managed get_name wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_get_name", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_has_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_occupation(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_set_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_occupation(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_get_occupation", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_occupation(System.IntPtr obj);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_has_camp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_camp(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_set_camp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_camp(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_get_camp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_camp(System.IntPtr obj);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_has_groupname", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_groupname(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_set_groupname", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_groupname(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_get_groupname", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_groupname(System.IntPtr obj, ref int len);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_has_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_level(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_set_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_level(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_get_level", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_level(System.IntPtr obj);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_has_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_money(System.IntPtr obj);

        /// <summary>
        /// money is the only 64-bit field in this message and is marshalled as long; occupation,
        /// camp, level, fightvalue and sn are all 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_set_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_money(System.IntPtr obj, long val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_get_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern long get_money(System.IntPtr obj);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_has_fightvalue", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_fightvalue(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_set_fightvalue", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_fightvalue(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_get_fightvalue", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_fightvalue(System.IntPtr obj);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_has_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_sn(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_set_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_sn(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_PlayerRankInfo_get_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_sn(System.IntPtr obj);


        public static bool has_name(System.IntPtr obj) { return _has_name (obj) == 1; }
        /// <summary>
        /// Uses the same copy-then-decode steps as get_group_name: the native length sizes the
        /// array, Marshal.Copy takes exactly that many bytes, and UTF-8 decoding builds the result.
        /// </summary>
        public static string get_name(System.IntPtr obj) {
            int len = 0;
            System.IntPtr pointer = _get_name (obj, ref len);
            byte[] data = new byte[len];
            System.Runtime.InteropServices.Marshal.Copy(pointer, data, 0, len);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        public static bool has_occupation(System.IntPtr obj) { return _has_occupation (obj) == 1; }
        public static bool has_camp(System.IntPtr obj) { return _has_camp (obj) == 1; }
        public static bool has_groupname(System.IntPtr obj) { return _has_groupname (obj) == 1; }
        /// <summary>
        /// Decodes groupname the same way. Each call allocates a new byte array and a new string,
        /// so repeated reads in a loop allocate every time.
        /// </summary>
        public static string get_groupname(System.IntPtr obj) {
            int len = 0;
            System.IntPtr pointer = _get_groupname (obj, ref len);
            byte[] data = new byte[len];
            System.Runtime.InteropServices.Marshal.Copy(pointer, data, 0, len);
            return System.Text.Encoding.UTF8.GetString(data);
        }
        public static bool has_level(System.IntPtr obj) { return _has_level (obj) == 1; }
        public static bool has_money(System.IntPtr obj) { return _has_money (obj) == 1; }
        public static bool has_fightvalue(System.IntPtr obj) { return _has_fightvalue (obj) == 1; }
        public static bool has_sn(System.IntPtr obj) { return _has_sn (obj) == 1; }
    }

    /// <summary>
    /// Binding for the native Product message, which carries an int subid and an optional nested
    /// item_compound message that is reached by pointer.
    /// </summary>
    public class Product {

        public const int item_compound = 2;

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Product", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Product", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Product", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Product", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_has_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_subid(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_set_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_subid(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_get_subid", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_subid(System.IntPtr obj);


        /// <summary>
        /// item_compound has a presence check and a getter but no setter, and its getter returns a
        /// native pointer to the nested message rather than a managed value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_has_item_compound", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_item_compound(System.IntPtr obj);

        /// <summary>
        /// The returned IntPtr is a native address. Product pairs no Free with it, unlike the
        /// handle that Create returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_get_item_compound", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_item_compound(System.IntPtr obj);


        /// <summary>
        /// has_subid and has_item_compound follow the exact-1 rule. Checking has_item_compound
        /// before get_item_compound means a caller does not depend on what the getter returns for
        /// an absent field.
        /// </summary>
        public static bool has_subid(System.IntPtr obj) { return _has_subid (obj) == 1; }

        public static bool has_item_compound(System.IntPtr obj) { return _has_item_compound (obj) == 1; }


        /// <summary>
        /// Binding for the nested ItemCompound message. It has its own create, free, clear, copy,
        /// parse and serialize entry points and two fields, id and type.
        /// </summary>
        public class ItemCompound {

            /// <summary>
            /// Type crosses the native boundary as its underlying int. No member is 0, and
            /// marshalling does not validate values, so anything other than 1 or 2 comes back as an
            /// unnamed Type rather than an error.
            /// </summary>
            public enum Type {
                Compound = 1,
                DeCompound = 2,
            }

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Product_ItemCompound", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Product_ItemCompound", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Product_ItemCompound", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Product_ItemCompound", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);


            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_ItemCompound_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_ItemCompound_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_ItemCompound_has_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_id(System.IntPtr obj);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_ItemCompound_set_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_id(System.IntPtr obj, int val);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_ItemCompound_get_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_id(System.IntPtr obj);


            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_ItemCompound_has_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_type(System.IntPtr obj);

            /// <summary>
            /// set_type and get_type take and return the Type enum directly, so callers never cast
            /// to int; the int conversion happens in marshalling.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_ItemCompound_set_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_type(System.IntPtr obj, Type val);

            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Product_ItemCompound_get_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern Type get_type(System.IntPtr obj);


            public static bool has_id(System.IntPtr obj) { return _has_id (obj) == 1; }

            public static bool has_type(System.IntPtr obj) { return _has_type (obj) == 1; }
        }
    }

    /// <summary>
    /// Binding for the native Property message, which holds two repeated int lists, type and value.
    /// Each list has its own count, append and indexed read.
    /// </summary>
    public class Property {

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_Property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_Property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_Property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_Property", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Property_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Property_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


        /// <summary>
        /// The C# name type_size reverses the word order of the export Proto_Property_size_type.
        /// The EntryPoint string is what binds the method, so renaming the C# method does not
        /// change the native link.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Property_size_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int type_size(System.IntPtr obj);

        /// <summary>
        /// add_type appends a single int to the type list. No setter or remover is declared for
        /// individual elements of either list.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Property_add_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void add_type(System.IntPtr obj, int val);

        /// <summary>
        /// index is passed straight through to native code, with no range check against type_size
        /// on the C# side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Property_get_type", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_type(System.IntPtr obj, int index);


        /// <summary>
        /// The value list has its own count, and nothing in these bindings ties it to the type
        /// count, so the two lengths can differ.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Property_size_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int value_size(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Property_add_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void add_value(System.IntPtr obj, int val);

        /// <summary>
        /// As with get_type, index is forwarded unchecked, so callers should keep it within the
        /// range that value_size reports.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_Property_get_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_value(System.IntPtr obj, int index);
    }

    /// <summary>
    /// Binding for the native ProvenderData message, with three int fields (provender_id,
    /// complete_time and refresh_cd), each having a presence check, a setter and a getter.
    /// </summary>
    public class ProvenderData {

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_ProvenderData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_ProvenderData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_ProvenderData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_ProvenderData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_has_provender_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_provender_id(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_set_provender_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_provender_id(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_get_provender_id", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_provender_id(System.IntPtr obj);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_has_complete_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_complete_time(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_set_complete_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_complete_time(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_get_complete_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_complete_time(System.IntPtr obj);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_has_refresh_cd", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_refresh_cd(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_set_refresh_cd", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_refresh_cd(System.IntPtr obj, int val);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_ProvenderData_get_refresh_cd", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int get_refresh_cd(System.IntPtr obj);


        /// <summary>
        /// These three wrappers turn the private int results into bools by the same exact-1
        /// comparison used elsewhere in the file.
        /// </summary>
        public static bool has_provender_id(System.IntPtr obj) { return _has_provender_id (obj) == 1; }

        public static bool has_complete_time(System.IntPtr obj) { return _has_complete_time (obj) == 1; }

        public static bool has_refresh_cd(System.IntPtr obj) { return _has_refresh_cd (obj) == 1; }


    }

    public partial class QueryAccount {

        /// <summary>
        /// QueryAccount binds a message that holds an account string and a repeated list of nested
        /// role messages; Create returns the handle that every other method takes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_QueryAccount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr Create();

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_QueryAccount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Free(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_QueryAccount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void Clear(System.IntPtr obj);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_QueryAccount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_QueryAccount_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_QueryAccount_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_QueryAccount_has_account", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern int _has_account(System.IntPtr obj);

        /// <summary>
        /// Like the other string setters, the account is sent as a UTF-16 LPWStr and read back
        /// through get_account as UTF-8 bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_QueryAccount_set_account", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void set_account(System.IntPtr obj, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string str);

        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_QueryAccount_get_account", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern System.IntPtr _get_account(System.IntPtr obj, ref int len);


        /// <summary>
        /// roles_size gives the count that callers use as the upper bound for get_roles indexes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_QueryAccount_size_roles", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int roles_size(System.IntPtr obj);

        /// <summary>
        /// add_roles takes no value and returns a native pointer for the added element, so the
        /// element's contents are set through that pointer rather than passed in.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_QueryAccount_add_roles", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr add_roles(System.IntPtr obj);

        /// <summary>
        /// get_roles returns a pointer to an element, not a copy, and index is passed through with
        /// no range check on the C# side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_QueryAccount_get_roles", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr get_roles(System.IntPtr obj, int index);


        public static bool has_account(System.IntPtr obj) { return _has_account (obj) == 1; }
        /// <summary>
        /// Copies the account bytes out of native memory and decodes them as UTF-8, following the
        /// same steps as the other string getters in this file.
        /// </summary>
        public static string get_account(System.IntPtr obj) {
            int len = 0;
            System.IntPtr pointer = _get_account (obj, ref len);
            byte[] data = new byte[len];
            System.Runtime.InteropServices.Marshal.Copy(pointer, data, 0, len);
            return System.Text.Encoding.UTF8.GetString(data); 
        }

    }

};
