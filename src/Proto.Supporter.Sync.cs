/*
 * Declares P/Invoke bindings into the native libproto library for four message classes, plus two
 * nested inside Sync. Each message is reached only through an IntPtr handle that the native side
 * creates. The classes have no instance members, so all state lives behind the handle the caller
 * passes as obj, from Create through to Free. Scalar fields use has_/set_/get_ calls. Strings are
 * sent as wide strings and read back as UTF-8 byte runs copied into managed memory. Repeated
 * fields use size/add/get calls, and Parse and Serialize move a whole message between a handle and
 * a caller-supplied unmanaged buffer.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

public partial class Proto {
    /// <summary>
    /// Bindings for a native message with one repeated string field; every member is static, so an
    /// instance of this class carries nothing and callers work only with the IntPtr from Create.
    /// </summary>
    public class StringArray
    {
        /// <summary>
        /// Returns the handle that every other call in this class takes as obj; the Cdecl
        /// convention declared here must match how libproto exports the function, or the stack is
        /// left unbalanced on platforms where conventions differ.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="create_Proto_StringArray")]
        public static extern IntPtr Create();

        /// <summary>
        /// Takes the same handle Create returned; the managed side keeps no record of it, so the
        /// caller alone tracks when a handle has been passed here.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="free_Proto_StringArray")]
        public static extern void Free(IntPtr obj);

        /// <summary>
        /// Acts on an existing handle rather than producing a new one, so the handle stays the
        /// caller's to pass to Free later.
        /// </summary>
        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_StringArray")]
        public static extern void Clear(IntPtr obj);

        /// <summary>
        /// Both handles are passed straight through; obj comes first as in every other call here,
        /// and from second.
        /// </summary>
        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_StringArray")]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        /// <summary>
        /// buf is a raw address that the garbage collector does not track, so a managed byte[] must
        /// be pinned (fixed or GCHandle) or copied to unmanaged memory for the whole call; size is
        /// its length in bytes. The returned Int32 is passed back unchanged from the native side.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_StringArray_parse_from_buf")]
        public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);

        /// <summary>
        /// Follows the same buffer rules as Parse: the caller allocates buf, owns it, and states
        /// its capacity in size; the Int32 result comes back unchanged.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_StringArray_serialize_to_buf")]
        public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);

        /// <summary>
        /// The managed get_value does no range check of its own, so this count is what a caller has
        /// to read to keep index within the list.
        /// </summary>
        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_StringArray_size_value")]
        public static extern Int32 value_size(IntPtr obj);

        /// <summary>
        /// The marshaller passes str as a null-terminated wide-character string valid only for the
        /// duration of the call.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_StringArray_add_value")]
        public static extern void add_value(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_StringArray_get_value")]
        private static extern IntPtr _get_value(IntPtr obj, ref Int32 len, Int32 index);
        /// <summary>
        /// Wraps the private import so callers get a managed string instead of a pointer plus
        /// length.
        /// </summary>
        public static string get_value(IntPtr obj, Int32 index)
        {
            // Starts at 0 and is passed by ref so the native call can write the byte length of the
            // returned text into it.
            Int32 len = 0;
            IntPtr p = _get_value(obj, ref len, index);
            // Sized exactly to len; a negative len would make this allocation throw
            // OverflowException before any copy happens.
            byte[] buf = new byte[len];
            // Copies the bytes into managed memory, so the returned string no longer depends on
            // the native buffer once this method returns.
            Marshal.Copy(p, buf, 0, len);
            // len counts bytes, not characters: for "hé", the é takes two bytes in UTF-8, so len
            // is 3 and the decoded string has length 2.
            return Encoding.UTF8.GetString(buf);
        }
    }

    /// <summary>
    /// Bindings for a message with scalar fields name, fightvalue, normalvotes, amountvotes and sn,
    /// each with its own has_/set_/get_ group over the same handle.
    /// </summary>
    public class Supporter
    {
        /// <summary>
        /// Gives the handle used as obj by every accessor in this class.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="create_Proto_Supporter")]
        public static extern IntPtr Create();

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="free_Proto_Supporter")]
        public static extern void Free(IntPtr obj);

        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_Supporter")]
        public static extern void Clear(IntPtr obj);

        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_Supporter")]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        /// <summary>
        /// Same pinning and size rules as StringArray.Parse: buf must stay at a fixed address until
        /// the call returns.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_parse_from_buf")]
        public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);

        /// <summary>
        /// The caller supplies buf and its byte capacity; the Int32 result is passed back
        /// unchanged.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_serialize_to_buf")]
        public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_has_name")]
        private static extern Int32 _has_name(IntPtr obj);
        /// <summary>
        /// Only a native result of exactly 1 maps to true; 0, 2 or -1 all give false.
        /// </summary>
        public static bool has_name(IntPtr obj)
        {
            return _has_name(obj) == 1;
        }

        /// <summary>
        /// str is marshalled as a null-terminated wide-character string for the duration of the
        /// call.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_set_name")]
        public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_get_name")]
        private static extern IntPtr _get_name(IntPtr obj, ref Int32 len);
        /// <summary>
        /// Same length-then-copy path as StringArray.get_value, without an index: native writes the
        /// byte count into len, then that many bytes are copied and decoded as UTF-8.
        /// </summary>
        public static string get_name(IntPtr obj)
        {
            Int32 len = 0;
            IntPtr p = _get_name(obj, ref len);
            byte[] buf = new byte[len];
            Marshal.Copy(p, buf, 0, len);
            return Encoding.UTF8.GetString(buf);
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_has_fightvalue")]
        private static extern Int32 _has_fightvalue(IntPtr obj);
        /// <summary>
        /// Converts the native Int32 flag so that only 1 reads as set.
        /// </summary>
        public static bool has_fightvalue(IntPtr obj)
        {
            return _has_fightvalue(obj) == 1;
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_set_fightvalue")]
        public static extern void set_fightvalue(IntPtr obj, Int32 val);

        /// <summary>
        /// Does not consult has_fightvalue, so pairing the two calls is how a caller tells an unset
        /// field from a stored number.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_get_fightvalue")]
        public static extern Int32 get_fightvalue(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_has_normalvotes")]
        private static extern Int32 _has_normalvotes(IntPtr obj);
        /// <summary>
        /// Same exact-1 test as the other has_ wrappers.
        /// </summary>
        public static bool has_normalvotes(IntPtr obj)
        {
            return _has_normalvotes(obj) == 1;
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_set_normalvotes")]
        public static extern void set_normalvotes(IntPtr obj, Int32 val);

        /// <summary>
        /// Returns the Int32 directly; no has_ check is made here.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_get_normalvotes")]
        public static extern Int32 get_normalvotes(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_has_amountvotes")]
        private static extern Int32 _has_amountvotes(IntPtr obj);
        /// <summary>
        /// Same exact-1 test as the other has_ wrappers.
        /// </summary>
        public static bool has_amountvotes(IntPtr obj)
        {
            return _has_amountvotes(obj) == 1;
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_set_amountvotes")]
        public static extern void set_amountvotes(IntPtr obj, Int32 val);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_get_amountvotes")]
        public static extern Int32 get_amountvotes(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_has_sn")]
        private static extern Int32 _has_sn(IntPtr obj);
        /// <summary>
        /// Same exact-1 test as the other has_ wrappers.
        /// </summary>
        public static bool has_sn(IntPtr obj)
        {
            return _has_sn(obj) == 1;
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_set_sn")]
        public static extern void set_sn(IntPtr obj, Int32 val);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Supporter_get_sn")]
        public static extern Int32 get_sn(IntPtr obj);
    }

    /// <summary>
    /// Bindings for a message with two repeated fields: a list of Int32 index values and a list of
    /// supporter entries, each with its own size, add and get calls.
    /// </summary>
    public class SupporterArray
    {
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="create_Proto_SupporterArray")]
        public static extern IntPtr Create();

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="free_Proto_SupporterArray")]
        public static extern void Free(IntPtr obj);

        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_SupporterArray")]
        public static extern void Clear(IntPtr obj);

        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_SupporterArray")]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        /// <summary>
        /// Same pinning and size rules as the other Parse imports.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_SupporterArray_parse_from_buf")]
        public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_SupporterArray_serialize_to_buf")]
        public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);

        /// <summary>
        /// Counts only the index list; it is read by a separate native call from supporter_size, so
        /// nothing here keeps the two counts equal.
        /// </summary>
        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_SupporterArray_size_index")]
        public static extern Int32 index_size(IntPtr obj);

        /// <summary>
        /// Takes the value to append, unlike add_supporter, which takes no value and returns an
        /// IntPtr instead.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_SupporterArray_add_index")]
        public static extern void add_index(IntPtr obj, Int32 val);

        /// <summary>
        /// The second argument is the position in the list, not a value to look up; no managed
        /// range check is made, so index_size bounds it.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_SupporterArray_get_index")]
        public static extern Int32 get_index(IntPtr obj, Int32 index);

        /// <summary>
        /// Count of the supporter list, used to bound the position passed to get_supporter.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_SupporterArray_size_supporter")]
        public static extern Int32 supporter_size(IntPtr obj);

        /// <summary>
        /// Returns an IntPtr rather than accepting one, so whatever is stored in the new entry is
        /// written through the returned pointer.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_SupporterArray_add_supporter")]
        public static extern IntPtr add_supporter(IntPtr obj);

        /// <summary>
        /// Returns an IntPtr for the entry at the given position; no range check is made on the
        /// managed side.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_SupporterArray_get_supporter")]
        public static extern IntPtr get_supporter(IntPtr obj, Int32 index);
    }
    /// <summary>
    /// Bindings for a message with an Int32 subid and six sub-message fields, each reached through
    /// a has_ test and a get_ call returning an IntPtr; Leave and SkillMiss are declared nested
    /// inside it.
    /// </summary>
    public class Sync
    {
        /// <summary>
        /// Named Int32 constants whose names match the sub-message accessors below; their values
        /// run 2 to 7 with no 1.
        /// </summary>
        public const int enter_role = 2;
        public const int enter_object = 3;
        public const int leave = 4;
        public const int cast = 5;
        public const int skill_miss = 6;
        public const int hp_change = 7;

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="create_Proto_Sync")]
        public static extern IntPtr Create();

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="free_Proto_Sync")]
        public static extern void Free(IntPtr obj);

        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_Sync")]
        public static extern void Clear(IntPtr obj);

        [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_Sync")]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);

        /// <summary>
        /// Same pinning and size rules as the other Parse imports.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_parse_from_buf")]
        public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_serialize_to_buf")]
        public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_has_subid")]
        private static extern Int32 _has_subid(IntPtr obj);
        /// <summary>
        /// Only a native result of exactly 1 maps to true.
        /// </summary>
        public static bool has_subid(IntPtr obj)
        {
            return _has_subid(obj) == 1;
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_set_subid")]
        public static extern void set_subid(IntPtr obj, Int32 val);

        /// <summary>
        /// Returns the stored Int32 without checking has_subid.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_get_subid")]
        public static extern Int32 get_subid(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_has_enter_role")]
        private static extern Int32 _has_enter_role(IntPtr obj);
        /// <summary>
        /// Same exact-1 test as the other has_ wrappers.
        /// </summary>
        public static bool has_enter_role(IntPtr obj)
        {
            return _has_enter_role(obj) == 1;
        }

        /// <summary>
        /// Returns an IntPtr and has no set_ counterpart in this class, unlike subid.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_get_enter_role")]
        public static extern IntPtr get_enter_role(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_has_enter_object")]
        private static extern Int32 _has_enter_object(IntPtr obj);
        /// <summary>
        /// Same exact-1 test as the other has_ wrappers.
        /// </summary>
        public static bool has_enter_object(IntPtr obj)
        {
            return _has_enter_object(obj) == 1;
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_get_enter_object")]
        public static extern IntPtr get_enter_object(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_has_leave")]
        private static extern Int32 _has_leave(IntPtr obj);
        /// <summary>
        /// Same exact-1 test; the matching get_leave returns an IntPtr rather than a value.
        /// </summary>
        public static bool has_leave(IntPtr obj)
        {
            return _has_leave(obj) == 1;
        }

        /// <summary>
        /// Returns an IntPtr; the nested Leave class declares accessors that take an IntPtr obj.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_get_leave")]
        public static extern IntPtr get_leave(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_has_cast")]
        private static extern Int32 _has_cast(IntPtr obj);
        /// <summary>
        /// Same exact-1 test as the other has_ wrappers.
        /// </summary>
        public static bool has_cast(IntPtr obj)
        {
            return _has_cast(obj) == 1;
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_get_cast")]
        public static extern IntPtr get_cast(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_has_skill_miss")]
        private static extern Int32 _has_skill_miss(IntPtr obj);
        /// <summary>
        /// Same exact-1 test as the other has_ wrappers.
        /// </summary>
        public static bool has_skill_miss(IntPtr obj)
        {
            return _has_skill_miss(obj) == 1;
        }

        /// <summary>
        /// Returns an IntPtr; the nested SkillMiss class declares accessors that take an IntPtr
        /// obj.
        /// </summary>
        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_get_skill_miss")]
        public static extern IntPtr get_skill_miss(IntPtr obj);

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_has_hp_change")]
        private static extern Int32 _has_hp_change(IntPtr obj);
        /// <summary>
        /// Same exact-1 test as the other has_ wrappers.
        /// </summary>
        public static bool has_hp_change(IntPtr obj)
        {
            return _has_hp_change(obj) == 1;
        }

        [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_get_hp_change")]
        public static extern IntPtr get_hp_change(IntPtr obj);

        /// <summary>
        /// Bindings for a nested message with a single Int32 field sn, using the same
        /// create/free/clear/copy/parse/serialize set as the outer classes.
        /// </summary>
        public class Leave
        {
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="create_Proto_Sync_Leave")]
            public static extern IntPtr Create();

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="free_Proto_Sync_Leave")]
            public static extern void Free(IntPtr obj);

            [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_Sync_Leave")]
            public static extern void Clear(IntPtr obj);

            [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_Sync_Leave")]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            /// <summary>
            /// Same pinning and size rules as the other Parse imports.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_Leave_parse_from_buf")]
            public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_Leave_serialize_to_buf")]
            public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_Leave_has_sn")]
            private static extern Int32 _has_sn(IntPtr obj);
            /// <summary>
            /// Only a native result of exactly 1 maps to true.
            /// </summary>
            public static bool has_sn(IntPtr obj)
            {
                return _has_sn(obj) == 1;
            }

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_Leave_set_sn")]
            public static extern void set_sn(IntPtr obj, Int32 val);

            /// <summary>
            /// Returns the stored Int32 without checking has_sn.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_Leave_get_sn")]
            public static extern Int32 get_sn(IntPtr obj);
        }

        /// <summary>
        /// Bindings for a nested message with two Int32 fields, target_sn and skill_refid, each
        /// with its own has_/set_/get_ group.
        /// </summary>
        public class SkillMiss
        {
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="create_Proto_Sync_SkillMiss")]
            public static extern IntPtr Create();

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="free_Proto_Sync_SkillMiss")]
            public static extern void Free(IntPtr obj);

            [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="clear_Proto_Sync_SkillMiss")]
            public static extern void Clear(IntPtr obj);

            [DllImport ("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="copyfrom_Proto_Sync_SkillMiss")]
            public static extern void CopyFrom(IntPtr obj, IntPtr from);

            /// <summary>
            /// Same pinning and size rules as the other Parse imports.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_SkillMiss_parse_from_buf")]
            public static extern Int32 Parse(IntPtr obj, IntPtr buf, Int32 size);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_SkillMiss_serialize_to_buf")]
            public static extern Int32 Serialize(IntPtr obj, IntPtr buf, Int32 size);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_SkillMiss_has_target_sn")]
            private static extern Int32 _has_target_sn(IntPtr obj);
            /// <summary>
            /// Only a native result of exactly 1 maps to true.
            /// </summary>
            public static bool has_target_sn(IntPtr obj)
            {
                return _has_target_sn(obj) == 1;
            }

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_SkillMiss_set_target_sn")]
            public static extern void set_target_sn(IntPtr obj, Int32 val);

            /// <summary>
            /// Returns the stored Int32 without checking has_target_sn.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_SkillMiss_get_target_sn")]
            public static extern Int32 get_target_sn(IntPtr obj);

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_SkillMiss_has_skill_refid")]
            private static extern Int32 _has_skill_refid(IntPtr obj);
            /// <summary>
            /// Only a native result of exactly 1 maps to true.
            /// </summary>
            public static bool has_skill_refid(IntPtr obj)
            {
                return _has_skill_refid(obj) == 1;
            }

            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_SkillMiss_set_skill_refid")]
            public static extern void set_skill_refid(IntPtr obj, Int32 val);

            /// <summary>
            /// Returns the stored Int32 without checking has_skill_refid.
            /// </summary>
            [DllImport("libproto", CallingConvention = CallingConvention.Cdecl, EntryPoint="Proto_Sync_SkillMiss_get_skill_refid")]
            public static extern Int32 get_skill_refid(IntPtr obj);
        }
    }
}
