/*
 * Wraps a native protocol library through P/Invoke so managed code can build, read, copy, parse
 * and serialize group messages that live in unmanaged memory. Each message is an opaque IntPtr
 * handle. Create allocates one. The has_, get_ and set_ functions read or change its fields. Parse
 * and Serialize move it to and from a buffer the caller supplies, and Free releases it. The nested
 * classes repeat this pattern for inner messages, and the outer Group hands out its inner messages
 * as further handles from its get_ functions; the classes keep no state of their own, so all work
 * goes through static members and the handle passed in.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
  public partial class Group {
    // message name
    public const int group_info = 2;
    /// <summary>
    /// These are plain int constants running from group_info at 2 to group_tree_info at 21, one per
    /// value. Each name matches one of the inner message fields whose has_ and get_ pairs appear
    /// further down. Nothing in this code ties a constant to its field, so the link is by name
    /// only, and code elsewhere that compares against these numbers depends on them staying
    /// unchanged.
    /// </summary>
    public const int create_group = 3;
    public const int set_group_notice = 4;
    public const int kick_member = 5;
    public const int member_exit = 6;
    public const int set_member_type = 7;
    public const int query_group_list = 8;
    public const int query_group_list_result = 9;
    public const int list_join = 10;
    public const int join = 11;
    public const int enter_signal = 12;
    public const int request_list = 13;
    public const int request_result = 14;
    public const int contribution_value = 15;
    public const int requestsync_info = 16;
    public const int group_weal = 17;
    public const int levelup = 18;
    public const int open_act = 19;
    public const int group_require_count = 20;
    public const int group_tree_info = 21;
    
    // proto message CreateGroupMsg
    public class CreateGroupMsg {
      // constructor
      public CreateGroupMsg() {
        
      }
      
      // create object
      [DllImport ("libproto", EntryPoint="create_Proto_Group_CreateGroupMsg", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
      
      /// <summary>
      /// Releases the native object behind the handle, which the caller got from Create. Afterwards
      /// the pointer no longer refers to a live object, so it must not be passed to any other
      /// function here, Free included.
      /// </summary>
      [DllImport ("libproto", EntryPoint="free_Proto_Group_CreateGroupMsg", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
      
      /// <summary>
      /// Resets the object's fields in place and keeps the same handle usable, unlike Free, which
      /// gives the handle up.
      /// </summary>
      [DllImport ("libproto", EntryPoint="clear_Proto_Group_CreateGroupMsg", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
      
      /// <summary>
      /// Argument order is destination first: obj receives the contents of from. Both must be live
      /// handles of this same message type, since the native entry point is specific to it.
      /// </summary>
      [DllImport ("libproto", EntryPoint="copyfrom_Proto_Group_CreateGroupMsg", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj, IntPtr from);
      
      /// <summary>
      /// Fills obj from size bytes starting at buf. buf must point to unmanaged or pinned memory,
      /// for example from Marshal.AllocHGlobal. The int result is returned unchanged for the caller
      /// to check.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_CreateGroupMsg_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      
      /// <summary>
      /// Writes obj into the caller's buffer of size bytes at buf. The caller owns that memory and
      /// keeps it valid for the whole call. The int result comes straight from the native function.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_CreateGroupMsg_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      
      // has_name
      [DllImport ("libproto", EntryPoint="Proto_Group_CreateGroupMsg_has_name", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_name(IntPtr obj);
      
      /// <summary>
      /// Only an exact native result of 1 counts as present. A 0, or any other number, gives false.
      /// </summary>
      public static bool has_name(IntPtr obj) {
        return _has_name(obj) == 1;
        
      }
      
      /// <summary>
      /// The string is marshaled as a null-terminated UTF-16 wide string, while get_name below
      /// decodes the bytes it reads back as UTF-8.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_CreateGroupMsg_set_name", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
      
      // get_name
      [DllImport ("libproto", EntryPoint="Proto_Group_CreateGroupMsg_get_name", CallingConvention = CallingConvention.Cdecl)]
      static extern IntPtr _get_name(IntPtr obj, ref int len);
      
      /// <summary>
      /// Reads the field in two steps. The native call returns a pointer to the stored bytes and
      /// writes their count into len; those bytes are then copied into a managed array and decoded
      /// as UTF-8. For example, a reported len of 5 over the bytes of "alpha" gives a
      /// five-character string, while an accented letter stored as two UTF-8 bytes adds 2 to len
      /// but only one character to the result.
      /// </summary>
      public static string get_name(IntPtr obj) {
        // len starts at 0 and is set by the native call through the ref argument. It counts bytes,
        // not characters.
        int len = 0;
        IntPtr ptr = _get_name(obj, ref len);
        byte[] bytes = new byte[len];
        // The bytes are copied at once into managed memory, so the returned string does not need
        // the native pointer after this method returns.
        Marshal.Copy (ptr, bytes, 0, len);
          
        // GetString replaces byte sequences that are not valid UTF-8 with replacement characters
        // rather than throwing.
        return System.Text.Encoding.UTF8.GetString (bytes);
      }
      
      // has_notice
      [DllImport ("libproto", EntryPoint="Proto_Group_CreateGroupMsg_has_notice", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_notice(IntPtr obj);
      
      /// <summary>
      /// Same rule as has_name: true only when the native side returns 1.
      /// </summary>
      public static bool has_notice(IntPtr obj) {
        return _has_notice(obj) == 1;
        
      }
      
      /// <summary>
      /// Like set_name, this takes the text as a wide UTF-16 string.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_CreateGroupMsg_set_notice", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_notice(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
      
      // get_notice
      [DllImport ("libproto", EntryPoint="Proto_Group_CreateGroupMsg_get_notice", CallingConvention = CallingConvention.Cdecl)]
      static extern IntPtr _get_notice(IntPtr obj, ref int len);
      
      /// <summary>
      /// Uses the same copy-then-decode path as get_name. The array size, and so the decoded text,
      /// is set entirely by the len the native side writes back.
      /// </summary>
      public static string get_notice(IntPtr obj) {
        int len = 0;
        IntPtr ptr = _get_notice(obj, ref len);
        byte[] bytes = new byte[len];
        Marshal.Copy (ptr, bytes, 0, len);
          
        return System.Text.Encoding.UTF8.GetString (bytes);
      }
    }
    
    // constructor
    public Group() {
      
    }
    
    // create object
    [DllImport ("libproto", EntryPoint="create_Proto_Group", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr Create();
    
    /// <summary>
    /// Releases the outer Group object. Inner message handles obtained from its get_ functions come
    /// from this object, and no Free for them appears here.
    /// </summary>
    [DllImport ("libproto", EntryPoint="free_Proto_Group", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Free(IntPtr obj);
    
    /// <summary>
    /// Resets the Group's fields in place while keeping the handle valid.
    /// </summary>
    [DllImport ("libproto", EntryPoint="clear_Proto_Group", CallingConvention = CallingConvention.Cdecl)]
    public static extern void Clear(IntPtr obj);
    
    /// <summary>
    /// Copies from into obj, with the destination first, as in the nested classes.
    /// </summary>
    [DllImport ("libproto", EntryPoint="copyfrom_Proto_Group", CallingConvention = CallingConvention.Cdecl)]
    public static extern void CopyFrom(IntPtr obj, IntPtr from);
    
    /// <summary>
    /// Parses size bytes at buf into the Group object. The caller supplies the unmanaged buffer and
    /// checks the returned int.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Parse(IntPtr obj, IntPtr buf, int size);
    
    /// <summary>
    /// Serializes the Group into the caller's buffer of size bytes. The caller keeps that buffer
    /// allocated and large enough for the call.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
    public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
    
    // has_subid
    [DllImport ("libproto", EntryPoint="Proto_Group_has_subid", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_subid(IntPtr obj);
    
    /// <summary>
    /// True only for a native 1, as with every has_ wrapper in this file.
    /// </summary>
    public static bool has_subid(IntPtr obj) {
      return _has_subid(obj) == 1;
      
    }
    
    /// <summary>
    /// subid is a plain int field, passed and returned with no conversion. Unlike the inner message
    /// fields, it has a setter here.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_set_subid", CallingConvention = CallingConvention.Cdecl)]
    public static extern void set_subid(IntPtr obj, int val);
    
    /// <summary>
    /// The value comes back as is. Calling has_subid first tells whether the field was set, as
    /// opposed to holding its default.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_subid", CallingConvention = CallingConvention.Cdecl)]
    public static extern int get_subid(IntPtr obj);
    
    // has_group_info
    [DllImport ("libproto", EntryPoint="Proto_Group_has_group_info", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_group_info(IntPtr obj);
    
    /// <summary>
    /// Reports whether the group_info inner message is present. Checking this before get_group_info
    /// separates a set message from an absent one.
    /// </summary>
    public static bool has_group_info(IntPtr obj) {
      return _has_group_info(obj) == 1;
      
    }
    
    /// <summary>
    /// Returns a handle to the inner message, not a copy of its fields. The wrapper does not check
    /// has_group_info itself, and no set_ function exists for this field, so the inner message is
    /// reached only through this handle.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_group_info", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_group_info(IntPtr obj);
    
    // has_create_group
    [DllImport ("libproto", EntryPoint="Proto_Group_has_create_group", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_create_group(IntPtr obj);
    
    public static bool has_create_group(IntPtr obj) {
      return _has_create_group(obj) == 1;
      
    }
    
    /// <summary>
    /// Like every inner message getter in Group, this returns an IntPtr with no conversion and no
    /// presence check.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_create_group", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_create_group(IntPtr obj);
    
    // has_set_group_notice
    [DllImport ("libproto", EntryPoint="Proto_Group_has_set_group_notice", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_set_group_notice(IntPtr obj);
    
    public static bool has_set_group_notice(IntPtr obj) {
      return _has_set_group_notice(obj) == 1;
      
    }
    
    /// <summary>
    /// Returns the set_group_notice inner message as a handle. Its name matches the
    /// set_group_notice constant at the top of the class.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_set_group_notice", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_set_group_notice(IntPtr obj);
    
    // has_kick_member
    [DllImport ("libproto", EntryPoint="Proto_Group_has_kick_member", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_kick_member(IntPtr obj);
    
    public static bool has_kick_member(IntPtr obj) {
      return _has_kick_member(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_kick_member", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_kick_member(IntPtr obj);
    
    // has_member_exit
    [DllImport ("libproto", EntryPoint="Proto_Group_has_member_exit", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_member_exit(IntPtr obj);
    
    public static bool has_member_exit(IntPtr obj) {
      return _has_member_exit(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_member_exit", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_member_exit(IntPtr obj);
    
    // has_set_member_type
    [DllImport ("libproto", EntryPoint="Proto_Group_has_set_member_type", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_set_member_type(IntPtr obj);
    
    public static bool has_set_member_type(IntPtr obj) {
      return _has_set_member_type(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_set_member_type", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_set_member_type(IntPtr obj);
    
    // has_query_group_list
    [DllImport ("libproto", EntryPoint="Proto_Group_has_query_group_list", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_query_group_list(IntPtr obj);
    
    public static bool has_query_group_list(IntPtr obj) {
      return _has_query_group_list(obj) == 1;
      
    }
    
    /// <summary>
    /// Request and result appear as separate fields. query_group_list and query_group_list_result
    /// each have their own has_ and get_ pair.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_query_group_list", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_query_group_list(IntPtr obj);
    
    // has_query_group_list_result
    [DllImport ("libproto", EntryPoint="Proto_Group_has_query_group_list_result", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_query_group_list_result(IntPtr obj);
    
    public static bool has_query_group_list_result(IntPtr obj) {
      return _has_query_group_list_result(obj) == 1;
      
    }
    
    /// <summary>
    /// Returns the result message handle. Use has_query_group_list_result to see whether this field
    /// is filled in.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_query_group_list_result", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_query_group_list_result(IntPtr obj);
    
    // has_list_join
    [DllImport ("libproto", EntryPoint="Proto_Group_has_list_join", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_list_join(IntPtr obj);
    
    public static bool has_list_join(IntPtr obj) {
      return _has_list_join(obj) == 1;
      
    }
    
    /// <summary>
    /// Returns the list_join field as a handle. GroupListJoin below shows a message with paging
    /// fields and a repeated list, though this getter does not state the handle's type.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_list_join", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_list_join(IntPtr obj);
    
    // has_join
    [DllImport ("libproto", EntryPoint="Proto_Group_has_join", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_join(IntPtr obj);
    
    public static bool has_join(IntPtr obj) {
      return _has_join(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_join", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_join(IntPtr obj);
    
    // has_enter_signal
    [DllImport ("libproto", EntryPoint="Proto_Group_has_enter_signal", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_enter_signal(IntPtr obj);
    
    public static bool has_enter_signal(IntPtr obj) {
      return _has_enter_signal(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_enter_signal", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_enter_signal(IntPtr obj);
    
    // has_request_list
    [DllImport ("libproto", EntryPoint="Proto_Group_has_request_list", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_request_list(IntPtr obj);
    
    public static bool has_request_list(IntPtr obj) {
      return _has_request_list(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_request_list", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_request_list(IntPtr obj);
    
    // has_request_result
    [DllImport ("libproto", EntryPoint="Proto_Group_has_request_result", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_request_result(IntPtr obj);
    
    public static bool has_request_result(IntPtr obj) {
      return _has_request_result(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_request_result", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_request_result(IntPtr obj);
    
    // has_contribution_value
    [DllImport ("libproto", EntryPoint="Proto_Group_has_contribution_value", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_contribution_value(IntPtr obj);
    
    public static bool has_contribution_value(IntPtr obj) {
      return _has_contribution_value(obj) == 1;
      
    }
    
    /// <summary>
    /// Returns the contribution_value inner message handle. The GroupContribution class below
    /// defines a message with type, money and count fields.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_contribution_value", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_contribution_value(IntPtr obj);
    
    // has_requestsync_info
    [DllImport ("libproto", EntryPoint="Proto_Group_has_requestsync_info", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_requestsync_info(IntPtr obj);
    
    public static bool has_requestsync_info(IntPtr obj) {
      return _has_requestsync_info(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_requestsync_info", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_requestsync_info(IntPtr obj);
    
    // has_group_weal
    [DllImport ("libproto", EntryPoint="Proto_Group_has_group_weal", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_group_weal(IntPtr obj);
    
    public static bool has_group_weal(IntPtr obj) {
      return _has_group_weal(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_group_weal", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_group_weal(IntPtr obj);
    
    // has_levelup
    [DllImport ("libproto", EntryPoint="Proto_Group_has_levelup", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_levelup(IntPtr obj);
    
    public static bool has_levelup(IntPtr obj) {
      return _has_levelup(obj) == 1;
      
    }
    
    /// <summary>
    /// Inner message getters return IntPtr whatever the field holds, so the handle's type is
    /// decided by the native side.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_levelup", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_levelup(IntPtr obj);
    
    // has_open_act
    [DllImport ("libproto", EntryPoint="Proto_Group_has_open_act", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_open_act(IntPtr obj);
    
    public static bool has_open_act(IntPtr obj) {
      return _has_open_act(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_open_act", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_open_act(IntPtr obj);
    
    // has_group_require_count
    [DllImport ("libproto", EntryPoint="Proto_Group_has_group_require_count", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_group_require_count(IntPtr obj);
    
    public static bool has_group_require_count(IntPtr obj) {
      return _has_group_require_count(obj) == 1;
      
    }
    
    [DllImport ("libproto", EntryPoint="Proto_Group_get_group_require_count", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_group_require_count(IntPtr obj);
    
    // has_group_tree_info
    [DllImport ("libproto", EntryPoint="Proto_Group_has_group_tree_info", CallingConvention = CallingConvention.Cdecl)]
    static extern int _has_group_tree_info(IntPtr obj);
    
    public static bool has_group_tree_info(IntPtr obj) {
      return _has_group_tree_info(obj) == 1;
      
    }
    
    /// <summary>
    /// This is the last inner message pair in Group, matching group_tree_info, the highest constant
    /// at 21.
    /// </summary>
    [DllImport ("libproto", EntryPoint="Proto_Group_get_group_tree_info", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr get_group_tree_info(IntPtr obj);
    
    // proto message GroupContribution
    public class GroupContribution {
      // constructor
      public GroupContribution() {
        
      }
      
      // create object
      [DllImport ("libproto", EntryPoint="create_Proto_Group_GroupContribution", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
      
      /// <summary>
      /// Releases a GroupContribution handle obtained from its own Create.
      /// </summary>
      [DllImport ("libproto", EntryPoint="free_Proto_Group_GroupContribution", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
      
      [DllImport ("libproto", EntryPoint="clear_Proto_Group_GroupContribution", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
      
      /// <summary>
      /// Destination first: obj receives the contents of from. Both must be GroupContribution
      /// handles.
      /// </summary>
      [DllImport ("libproto", EntryPoint="copyfrom_Proto_Group_GroupContribution", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj, IntPtr from);
      
      /// <summary>
      /// Parses size bytes at buf into the GroupContribution object and returns the native int
      /// result.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      
      /// <summary>
      /// Serializes the GroupContribution into the caller's buffer of size bytes.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      
      // has_type
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_has_type", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_type(IntPtr obj);
      
      /// <summary>
      /// True only for a native 1. It tells whether type was set, apart from what get_type would
      /// return.
      /// </summary>
      public static bool has_type(IntPtr obj) {
        return _has_type(obj) == 1;
        
      }
      
      /// <summary>
      /// Type is an int-backed enum, so it crosses the boundary as its number: Amount goes as 1 and
      /// Normal as 2.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_set_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_type(IntPtr obj, Type val);
      
      /// <summary>
      /// The native int is taken as a Type without any check. A number other than 1 or 2 comes back
      /// as an unnamed Type value, so a switch on the result needs a default branch.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_get_type", CallingConvention = CallingConvention.Cdecl)]
      public static extern Type get_type(IntPtr obj);
      
      // has_money
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_has_money", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_money(IntPtr obj);
      
      /// <summary>
      /// Same has_ rule: a native 1 means money is present.
      /// </summary>
      public static bool has_money(IntPtr obj) {
        return _has_money(obj) == 1;
        
      }
      
      /// <summary>
      /// money is a plain int, passed straight through in both directions with no scaling or range
      /// check here.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_set_money", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_money(IntPtr obj, int val);
      
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_get_money", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_money(IntPtr obj);
      
      // has_count
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_has_count", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_count(IntPtr obj);
      
      public static bool has_count(IntPtr obj) {
        return _has_count(obj) == 1;
        
      }
      
      /// <summary>
      /// count is a plain int, set and read directly, like money.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_set_count", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_count(IntPtr obj, int val);
      
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupContribution_get_count", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_count(IntPtr obj);
      /// <summary>
      /// Declared with int as its base so the P/Invoke signatures can pass it as a plain 32-bit
      /// value. The named values start at 1, so 0 has no name.
      /// </summary>
      public enum Type : int {
        Amount = 1,
        Normal = 2,
      }
    }
    
    // proto message GroupListJoin
    public class GroupListJoin {
      // constructor
      public GroupListJoin() {
        
      }
      
      // create object
      [DllImport ("libproto", EntryPoint="create_Proto_Group_GroupListJoin", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr Create();
      
      /// <summary>
      /// Releases a GroupListJoin handle. Element handles from add_list or get_list come from this
      /// object, and no Free for them appears here.
      /// </summary>
      [DllImport ("libproto", EntryPoint="free_Proto_Group_GroupListJoin", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Free(IntPtr obj);
      
      [DllImport ("libproto", EntryPoint="clear_Proto_Group_GroupListJoin", CallingConvention = CallingConvention.Cdecl)]
      public static extern void Clear(IntPtr obj);
      
      /// <summary>
      /// Copies the whole message, including the repeated list, from from into obj, with the
      /// destination first.
      /// </summary>
      [DllImport ("libproto", EntryPoint="copyfrom_Proto_Group_GroupListJoin", CallingConvention = CallingConvention.Cdecl)]
      public static extern void CopyFrom(IntPtr obj, IntPtr from);
      
      /// <summary>
      /// Parses size bytes at buf into the GroupListJoin object.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Parse(IntPtr obj, IntPtr buf, int size);
      
      /// <summary>
      /// Serializes the GroupListJoin into the caller's buffer of size bytes and returns the native
      /// result.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
      public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
      
      // has_page_index
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_has_page_index", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_page_index(IntPtr obj);
      
      /// <summary>
      /// True only for a native 1, as with the other has_ wrappers.
      /// </summary>
      public static bool has_page_index(IntPtr obj) {
        return _has_page_index(obj) == 1;
        
      }
      
      /// <summary>
      /// page_index and page_total are plain ints with no check here on how they relate to each
      /// other.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_set_page_index", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_page_index(IntPtr obj, int val);
      
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_get_page_index", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_page_index(IntPtr obj);
      
      // has_page_total
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_has_page_total", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_page_total(IntPtr obj);
      
      public static bool has_page_total(IntPtr obj) {
        return _has_page_total(obj) == 1;
        
      }
      
      /// <summary>
      /// Sets page_total. Nothing here keeps page_index within page_total.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_set_page_total", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_page_total(IntPtr obj, int val);
      
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_get_page_total", CallingConvention = CallingConvention.Cdecl)]
      public static extern int get_page_total(IntPtr obj);
      
      // has_can_join_only
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_has_can_join_only", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_can_join_only(IntPtr obj);
      
      /// <summary>
      /// Tells whether the flag was set at all. get_can_join_only reports its value.
      /// </summary>
      public static bool has_can_join_only(IntPtr obj) {
        return _has_can_join_only(obj) == 1;
        
      }
      
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_set_can_join_only", CallingConvention = CallingConvention.Cdecl)]
      static extern void _set_can_join_only(IntPtr obj, int val);
      
      /// <summary>
      /// The native side takes an int flag, so true is sent as 1 and false as 0.
      /// </summary>
      public static void set_can_join_only(IntPtr obj, bool val) {
        _set_can_join_only(obj, val ? 1 : 0);
      }
      
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_get_can_join_only", CallingConvention = CallingConvention.Cdecl)]
      static extern int _get_can_join_only(IntPtr obj);
      
      /// <summary>
      /// Only a stored 1 reads as true and any other number reads as false, so a value written by
      /// set_can_join_only reads back the same.
      /// </summary>
      public static bool get_can_join_only(IntPtr obj) {
        return _get_can_join_only(obj) == 1;
      }
      
      // has_group_name
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_has_group_name", CallingConvention = CallingConvention.Cdecl)]
      static extern int _has_group_name(IntPtr obj);
      
      public static bool has_group_name(IntPtr obj) {
        return _has_group_name(obj) == 1;
        
      }
      
      /// <summary>
      /// Takes the group name as a UTF-16 wide string, like the other string setters in this file.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_set_group_name", CallingConvention = CallingConvention.Cdecl)]
      public static extern void set_group_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)]string str);
      
      // get_group_name
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_get_group_name", CallingConvention = CallingConvention.Cdecl)]
      static extern IntPtr _get_group_name(IntPtr obj, ref int len);
      
      /// <summary>
      /// Reads the byte count and pointer from the native side, copies that many bytes, and decodes
      /// them as UTF-8, following the same path as get_name in CreateGroupMsg.
      /// </summary>
      public static string get_group_name(IntPtr obj) {
        int len = 0;
        IntPtr ptr = _get_group_name(obj, ref len);
        byte[] bytes = new byte[len];
        Marshal.Copy (ptr, bytes, 0, len);
          
        return System.Text.Encoding.UTF8.GetString (bytes);
      }
      
      // list_size
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_size_list", CallingConvention = CallingConvention.Cdecl)]
      public static extern int list_size(IntPtr obj);
      
      // list
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_add_list", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr add_list(IntPtr obj);
      
      /// <summary>
      /// add_list, above, appends a new element and returns its handle to fill in, while get_list
      /// returns the handle of an existing element by index. The wrapper passes index through
      /// without checking it against list_size.
      /// </summary>
      [DllImport ("libproto", EntryPoint="Proto_Group_GroupListJoin_get_list", CallingConvention = CallingConvention.Cdecl)]
      public static extern IntPtr get_list(IntPtr obj, int index);
      }
  }
}
