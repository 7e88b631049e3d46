/*
 * Binds, by P/Invoke, the native "libproto" functions that build, read, write and encode the
 * client-to-server item messages, one nested class per message. Every member is static and acts on
 * an opaque IntPtr handle, so no message state lives in managed code. The usual path is Create,
 * then set or add calls, then Serialize into an unmanaged buffer. Incoming bytes go through
 * Create, Parse, then has and get calls, and each handle ends with Free. Optional scalar fields
 * follow a has/set/get pattern and repeated fields a size/add/get-by-position pattern.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public partial class C2SItem {
        /// <summary>
        /// Message with two optional int fields, src_index and dst_index. Like its siblings it
        /// holds no instance data; each call passes the handle that Create returned.
        /// </summary>
        public class MoveItem {
            /// <summary>
            /// Allocates a native message and returns its handle. The handle is the first argument
            /// of every other call in this class and must later go to Free exactly once. If
            /// "libproto" cannot be loaded, .NET throws DllNotFoundException on the first call. If
            /// the EntryPoint string does not match an exported symbol, it throws
            /// EntryPointNotFoundException.
            /// </summary>
            [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_MoveItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            /// <summary>
            /// Releases the native message behind obj. After this the IntPtr still holds the old
            /// address, so using it again reaches freed memory. Callers should drop or zero their
            /// copy.
            /// </summary>
            [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_MoveItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            /// <summary>
            /// Resets the fields of obj in place without releasing it, so one handle can be reused
            /// for several messages between Create and Free.
            /// </summary>
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_MoveItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            /// <summary>
            /// The destination handle comes first and the source second. Swapping the two arguments
            /// copies in the wrong direction without any error from the managed side.
            /// </summary>
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_MoveItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            /// <summary>
            /// Decodes size bytes at buf into obj. buf must point to unmanaged or pinned memory
            /// holding at least size bytes, for example from Marshal.AllocHGlobal or a fixed byte
            /// array. The int result comes straight from native code, and no managed check or
            /// exception interprets it.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_MoveItem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            /// <summary>
            /// Encodes obj into the caller's buffer at buf, of capacity size bytes. The native
            /// return value is passed through unchanged, so the caller alone decides what it means
            /// before using the buffer.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_MoveItem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// Turns the native int presence flag into a bool by comparing with exactly 1. A return
            /// of 1 gives true, while 0, 2 or -1 all give false, so only the value 1 counts as set.
            /// </summary>
            public static bool has_src_index(IntPtr obj) {
                return _has_src_index(obj) == 1; 
            }
            /// <summary>
            /// Kept private so callers see only the bool wrapper above instead of the raw int flag.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_MoveItem_has_src_index", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_src_index(IntPtr obj);
            /// <summary>
            /// Passes val through as a 32-bit int. Any int, including negatives and zero, crosses
            /// the boundary without a managed range check.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_MoveItem_set_src_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_src_index(IntPtr obj, int val);
            /// <summary>
            /// Reads the stored value. Check has_src_index first to tell a value that was sent
            /// apart from whatever native code returns for an absent field.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_MoveItem_get_src_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_src_index(IntPtr obj);
            
            /// <summary>
            /// Same presence pattern as has_src_index, applied to dst_index through its own entry
            /// point.
            /// </summary>
            public static bool has_dst_index(IntPtr obj) {
                return _has_dst_index(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_MoveItem_has_dst_index", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_dst_index(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_MoveItem_set_dst_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_dst_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_MoveItem_get_dst_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_dst_index(IntPtr obj);
            
        }
        /// <summary>
        /// Message whose only field is a repeated int list named index. Values are appended with
        /// add_index and read back by position.
        /// </summary>
        public class QuickSellItem {
            [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_QuickSellItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_QuickSellItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_QuickSellItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_QuickSellItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_QuickSellItem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_QuickSellItem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// The managed name reverses the native one (size_index becomes index_size). Use it as
            /// the loop bound when reading entries with get_index.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_QuickSellItem_size_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int index_size(IntPtr obj);
            /// <summary>
            /// Appends one value to the repeated field. Repeated calls with the same value are each
            /// sent to native code, and the managed side does no de-duplication.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_QuickSellItem_add_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void add_index(IntPtr obj, int val);
            /// <summary>
            /// Here the second argument named index is a position within the list, not a field
            /// value. It reaches native code with no managed range check, so callers should keep it
            /// within what index_size reports.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_QuickSellItem_get_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_index(IntPtr obj, int index);
        }
        /// <summary>
        /// Message with two optional int fields, index and count, each with its own has/set/get
        /// trio.
        /// </summary>
        public class SplitItem {
            [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_SplitItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_SplitItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_SplitItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_SplitItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_SplitItem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_SplitItem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// Returns true only when the native flag equals 1, as in every has wrapper in this
            /// file.
            /// </summary>
            public static bool has_index(IntPtr obj) {
                return _has_index(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_SplitItem_has_index", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_index(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_SplitItem_set_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_SplitItem_get_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_index(IntPtr obj);
            
            /// <summary>
            /// Presence check for count, independent of index. A message can carry either field,
            /// both or neither.
            /// </summary>
            public static bool has_count(IntPtr obj) {
                return _has_count(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_SplitItem_has_count", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_count(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_SplitItem_set_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_count(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_SplitItem_get_count", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_count(IntPtr obj);
            
        }
        /// <summary>
        /// Mixes one optional scalar, to_index, with a repeated int list, src_index, so it combines
        /// both access patterns used in this file.
        /// </summary>
        public class StackBagItems {
            [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_StackBagItems", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_StackBagItems", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_StackBagItems", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_StackBagItems", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_StackBagItems_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_StackBagItems_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// Presence of to_index is tracked separately from the src_index list, whose length
            /// comes from src_index_size instead.
            /// </summary>
            public static bool has_to_index(IntPtr obj) {
                return _has_to_index(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_StackBagItems_has_to_index", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_to_index(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_StackBagItems_set_to_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_to_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_StackBagItems_get_to_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_to_index(IntPtr obj);
            
            /// <summary>
            /// Count of entries in the repeated src_index list. It is the bound for get_src_index
            /// positions.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_StackBagItems_size_src_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int src_index_size(IntPtr obj);
            /// <summary>
            /// Appends to the src_index list. The order of calls is the order handed to native
            /// code, and nothing on the managed side sorts or filters it.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_StackBagItems_add_src_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void add_src_index(IntPtr obj, int val);
            /// <summary>
            /// The int argument is a list position, not a source value. It is forwarded unchecked,
            /// so reading past src_index_size depends wholly on native behaviour.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_StackBagItems_get_src_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_src_index(IntPtr obj, int index);
        }
        /// <summary>
        /// Message with an optional int index and an optional nested item. The item is reached
        /// through a raw pointer rather than a copied value.
        /// </summary>
        public class UpdateItem {
            [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_UpdateItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_UpdateItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_UpdateItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_UpdateItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UpdateItem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UpdateItem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            /// <summary>
            /// Presence flag for the scalar index field, converted with the same == 1 rule.
            /// </summary>
            public static bool has_index(IntPtr obj) {
                return _has_index(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UpdateItem_has_index", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_index(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UpdateItem_set_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UpdateItem_get_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_index(IntPtr obj);
            
            /// <summary>
            /// Tells whether the nested item is present. Check it before using the pointer from
            /// get_item.
            /// </summary>
            public static bool has_item(IntPtr obj) {
                return _has_item(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UpdateItem_has_item", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_item(IntPtr obj);
            /// <summary>
            /// Returns a native pointer to the nested item, not a managed copy. The binding does
            /// not say who owns that memory, so the pointer should not go to any Free shown in this
            /// file.
            /// </summary>
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UpdateItem_get_item", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr get_item(IntPtr obj);
        }
        /// <summary>
        /// Message with two optional ints, index and quest_index, each exposed through a
        /// has/set/get trio.
        /// </summary>
        public class UseItem {
            [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_UseItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_UseItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_UseItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_UseItem", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItem_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItem_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            public static bool has_index(IntPtr obj) {
                return _has_index(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItem_has_index", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_index(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItem_set_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItem_get_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_index(IntPtr obj);
            
            /// <summary>
            /// Presence of quest_index is independent of index. Callers reading a parsed message
            /// check each flag separately.
            /// </summary>
            public static bool has_quest_index(IntPtr obj) {
                return _has_quest_index(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItem_has_quest_index", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_quest_index(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItem_set_quest_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_quest_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItem_get_quest_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_quest_index(IntPtr obj);
        }
        /// <summary>
        /// Largest message here, with five optional int fields: index, skill_pos, target_sn, x and
        /// y. Each has its own presence flag, so any subset can be set.
        /// </summary>
        public class UseItemSkill {
            [DllImport("libproto", EntryPoint = "create_Proto_C2SItem_UseItemSkill", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr Create();
            [DllImport("libproto", EntryPoint = "free_Proto_C2SItem_UseItemSkill", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Free(IntPtr obj);
            [DllImport("libproto", EntryPoint = "clear_Proto_C2SItem_UseItemSkill", CallingConvention = CallingConvention.Cdecl)]
            public static extern void Clear(IntPtr obj);
            [DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SItem_UseItemSkill", CallingConvention = CallingConvention.Cdecl)]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Parse(IntPtr obj, IntPtr buf, int size);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
            public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
            
            public static bool has_index(IntPtr obj) {
                return _has_index(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_has_index", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_index(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_set_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_index(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_get_index", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_index(IntPtr obj);
            
            /// <summary>
            /// Follows the same int-to-bool rule as the other wrappers: only 1 counts as present.
            /// </summary>
            public static bool has_skill_pos(IntPtr obj) {
                return _has_skill_pos(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_has_skill_pos", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_skill_pos(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_set_skill_pos", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_skill_pos(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_get_skill_pos", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_skill_pos(IntPtr obj);
            
            /// <summary>
            /// Presence of target_sn. Like every field here it is a plain 32-bit int in both setter
            /// and getter.
            /// </summary>
            public static bool has_target_sn(IntPtr obj) {
                return _has_target_sn(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_has_target_sn", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_target_sn(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_set_target_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_target_sn(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_get_target_sn", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_target_sn(IntPtr obj);
            
            /// <summary>
            /// x and y are separate optional fields with separate flags. A message can carry one
            /// without the other, so read has_x and has_y independently.
            /// </summary>
            public static bool has_x(IntPtr obj) {
                return _has_x(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_has_x", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_x(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_set_x", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_x(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_get_x", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_x(IntPtr obj);
            
            public static bool has_y(IntPtr obj) {
                return _has_y(obj) == 1; 
            }
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_has_y", CallingConvention = CallingConvention.Cdecl)]
            private static extern int _has_y(IntPtr obj);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_set_y", CallingConvention = CallingConvention.Cdecl)]
            public static extern void set_y(IntPtr obj, int val);
            [DllImport("libproto", EntryPoint = "Proto_C2SItem_UseItemSkill_get_y", CallingConvention = CallingConvention.Cdecl)]
            public static extern int get_y(IntPtr obj);
            
        }
        /// <summary>
        /// Every member has an explicit number, so reordering them does not change their values.
        /// Numbering starts at 1 with no member at 0, so default(DataType), which is 0, matches no
        /// named member.
        /// </summary>
        public enum DataType {
            Flag=1,
            Count=2,
            Move=3,
        }
    }
}
