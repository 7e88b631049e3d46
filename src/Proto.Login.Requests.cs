/*
 * Binds a native message library to C# for five login messages: AccountLogin, CreateRole,
 * LoginKey, ReLogin and Result. Every member is static, so each class holds no state of its own; a
 * message lives in native memory and is reached only through the IntPtr handle returned by Create.
 * A caller creates a handle, fills it with set_ or add_ calls or with Parse, reads it back with
 * has_ and get_ calls or Serialize, and finally releases it with Free. String getters copy the
 * native bytes into a managed array and decode them as UTF-8, while the integer getters and
 * setters pass values straight through.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
public partial class Login {
/// <summary>
/// Native-backed account login message with string fields, four integer fields, a repeated token
/// list and a nested appinfo value reached by pointer.
/// </summary>
public class AccountLogin {
/// <summary>
/// Returns a new native message handle that every other member takes as its first argument. Nothing
/// here keeps or tracks the handle, so the caller owns it and must pass it to Free once it is no
/// longer needed.
/// </summary>
[DllImport("libproto", EntryPoint = "create_Proto_Login_AccountLogin", CallingConvention = CallingConvention.Cdecl)]
public static extern System.IntPtr Create();
/// <summary>
/// Releases the native message. The IntPtr itself is left unchanged, so the caller must not pass it
/// to any member afterwards.
/// </summary>
[DllImport("libproto", EntryPoint = "free_Proto_Login_AccountLogin", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(System.IntPtr obj);
/// <summary>
/// Resets the message contents but keeps the handle usable, unlike Free, so one handle can be
/// reused across messages.
/// </summary>
[DllImport("libproto", EntryPoint = "clear_Proto_Login_AccountLogin", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(System.IntPtr obj);
/// <summary>
/// Both arguments are native handles, and neither is freed by this call.
/// </summary>
[DllImport("libproto", EntryPoint = "copyfrom_Proto_Login_AccountLogin", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
/// <summary>
/// The buffer is an unmanaged pointer and size is its length in bytes; both are passed through
/// untouched. Memory from a managed array must stay pinned until the call returns. The int result
/// is returned unchanged.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
/// <summary>
/// Writes the message into caller-supplied unmanaged memory of size bytes; as with Parse, the
/// buffer must stay valid and pinned for the call and the int result is passed back unchanged.
/// </summary>
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_account", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_account(System.IntPtr obj);
/// <summary>
/// Turns the native int into a bool by comparing with exactly 1, so 1 gives true and every other
/// value, including 2 or -1, gives false.
/// </summary>
public static bool has_account(System.IntPtr obj) {
return _has_account(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_set_account", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_account(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_account", CallingConvention = CallingConvention.Cdecl)]
private static extern System.IntPtr _get_account(System.IntPtr obj, ref int len);
/// <summary>
/// Reads the account text in three steps: ask native code for a pointer and byte length, copy that
/// many bytes into a managed array, then decode them as UTF-8. For example, a reported length of 6
/// for "héllo" copies 6 bytes and yields a 5-character string, because é takes two bytes.
/// </summary>
public static string get_account(System.IntPtr obj) {
	// Starts at 0 so the ref argument has a defined value; the real length comes from the native
	// call.
	int len = 0;
	System.IntPtr access = _get_account(obj, ref len);
	// A negative length reported by native code makes this allocation throw OverflowException,
	// while a length of 0 gives an empty array and so an empty string.
	byte[] arr = new byte[len];
	// Copies the bytes out of native memory, so the returned string does not depend on the native
	// buffer and stays valid after later set, Clear or Free calls.
	Marshal.Copy(access, arr, 0, len);
	return System.Text.Encoding.UTF8.GetString(arr);
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_pasw", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_pasw(System.IntPtr obj);
public static bool has_pasw(System.IntPtr obj) {
return _has_pasw(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_set_pasw", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_pasw(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_pasw", CallingConvention = CallingConvention.Cdecl)]
private static extern System.IntPtr _get_pasw(System.IntPtr obj, ref int len);
/// <summary>
/// Uses the same pointer-plus-length copy and UTF-8 decode as get_account, but with the pasw entry
/// point.
/// </summary>
public static string get_pasw(System.IntPtr obj) {
	int len = 0;
	System.IntPtr access = _get_pasw(obj, ref len);
	byte[] arr = new byte[len];
	Marshal.Copy(access, arr, 0, len);
	return System.Text.Encoding.UTF8.GetString(arr);
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_extend", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_extend(System.IntPtr obj);
public static bool has_extend(System.IntPtr obj) {
return _has_extend(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_set_extend", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_extend(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_extend", CallingConvention = CallingConvention.Cdecl)]
private static extern System.IntPtr _get_extend(System.IntPtr obj, ref int len);
/// <summary>
/// Uses the same copy-and-decode path for the extend field; an empty length gives "".
/// </summary>
public static string get_extend(System.IntPtr obj) {
	int len = 0;
	System.IntPtr access = _get_extend(obj, ref len);
	byte[] arr = new byte[len];
	Marshal.Copy(access, arr, 0, len);
	return System.Text.Encoding.UTF8.GetString(arr);
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_major", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_major(System.IntPtr obj);
/// <summary>
/// Like the other has_ wrappers, this is true only when the native result is exactly 1.
/// </summary>
public static bool has_major(System.IntPtr obj) {
return _has_major(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_set_major", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_major(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_major", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_major(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_minor", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_minor(System.IntPtr obj);
public static bool has_minor(System.IntPtr obj) {
return _has_minor(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_set_minor", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_minor(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_minor", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_minor(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_revision", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_revision(System.IntPtr obj);
public static bool has_revision(System.IntPtr obj) {
return _has_revision(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_set_revision", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_revision(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_revision", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_revision(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_build", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_build(System.IntPtr obj);
public static bool has_build(System.IntPtr obj) {
return _has_build(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_set_build", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_build(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_build", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_build(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_size_token", CallingConvention = CallingConvention.Cdecl)]
public static extern int token_size(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_add_token", CallingConvention = CallingConvention.Cdecl)]
public static extern void add_token(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_token", CallingConvention = CallingConvention.Cdecl)]
private static extern System.IntPtr _get_token(System.IntPtr obj, ref int len, int index);
/// <summary>
/// The index is passed to native code with no check against token_size on the managed side. The
/// bytes at that position are copied and UTF-8 decoded the same way as the single-value string
/// getters.
/// </summary>
public static string get_token(System.IntPtr obj, int index) {
	int len = 0;
	// The index goes after len, matching the native parameter order declared for _get_token.
	System.IntPtr access = _get_token(obj, ref len, index);
	byte[] arr = new byte[len];
	Marshal.Copy(access, arr, 0, len);
	return System.Text.Encoding.UTF8.GetString(arr);
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_appinfo", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_appinfo(System.IntPtr obj);
/// <summary>
/// Tells whether the nested appinfo value is present; there is no setter for it in this class.
/// </summary>
public static bool has_appinfo(System.IntPtr obj) {
return _has_appinfo(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_appinfo", CallingConvention = CallingConvention.Cdecl)]
public static extern System.IntPtr get_appinfo(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_has_nickname", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_nickname(System.IntPtr obj);
public static bool has_nickname(System.IntPtr obj) {
return _has_nickname(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_set_nickname", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_nickname(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
[DllImport("libproto", EntryPoint = "Proto_Login_AccountLogin_get_nickname", CallingConvention = CallingConvention.Cdecl)]
private static extern System.IntPtr _get_nickname(System.IntPtr obj, ref int len);
/// <summary>
/// Reads the nickname through the same length-reporting native getter and UTF-8 decode used for the
/// other string fields.
/// </summary>
public static string get_nickname(System.IntPtr obj) {
	int len = 0;
	System.IntPtr access = _get_nickname(obj, ref len);
	byte[] arr = new byte[len];
	Marshal.Copy(access, arr, 0, len);
	return System.Text.Encoding.UTF8.GetString(arr);
}
}
/// <summary>
/// Native-backed role creation message with one string field and two integer fields, using the same
/// Create, Free, Clear, CopyFrom, Parse and Serialize life cycle as AccountLogin.
/// </summary>
public class CreateRole {
[DllImport("libproto", EntryPoint = "create_Proto_Login_CreateRole", CallingConvention = CallingConvention.Cdecl)]
public static extern System.IntPtr Create();
[DllImport("libproto", EntryPoint = "free_Proto_Login_CreateRole", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "clear_Proto_Login_CreateRole", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "copyfrom_Proto_Login_CreateRole", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_has_name", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_name(System.IntPtr obj);
/// <summary>
/// Only a native result of exactly 1 counts as present.
/// </summary>
public static bool has_name(System.IntPtr obj) {
return _has_name(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_set_name", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_name(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_get_name", CallingConvention = CallingConvention.Cdecl)]
private static extern System.IntPtr _get_name(System.IntPtr obj, ref int len);
/// <summary>
/// Copies the reported number of bytes from native memory and decodes them as UTF-8, so a zero
/// length gives an empty string.
/// </summary>
public static string get_name(System.IntPtr obj) {
	int len = 0;
	System.IntPtr access = _get_name(obj, ref len);
	byte[] arr = new byte[len];
	Marshal.Copy(access, arr, 0, len);
	return System.Text.Encoding.UTF8.GetString(arr);
}
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_has_occupation", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_occupation(System.IntPtr obj);
public static bool has_occupation(System.IntPtr obj) {
return _has_occupation(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_set_occupation", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_occupation(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_get_occupation", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_occupation(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_has_camp", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_camp(System.IntPtr obj);
public static bool has_camp(System.IntPtr obj) {
return _has_camp(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_set_camp", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_camp(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_CreateRole_get_camp", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_camp(System.IntPtr obj);
}
/// <summary>
/// Native-backed message pairing a string key with an integer netid, following the same handle life
/// cycle as the other classes.
/// </summary>
public class LoginKey {
[DllImport("libproto", EntryPoint = "create_Proto_Login_LoginKey", CallingConvention = CallingConvention.Cdecl)]
public static extern System.IntPtr Create();
[DllImport("libproto", EntryPoint = "free_Proto_Login_LoginKey", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "clear_Proto_Login_LoginKey", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "copyfrom_Proto_Login_LoginKey", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
[DllImport("libproto", EntryPoint = "Proto_Login_LoginKey_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_LoginKey_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_LoginKey_has_key", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_key(System.IntPtr obj);
public static bool has_key(System.IntPtr obj) {
return _has_key(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_LoginKey_set_key", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_key(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
[DllImport("libproto", EntryPoint = "Proto_Login_LoginKey_get_key", CallingConvention = CallingConvention.Cdecl)]
private static extern System.IntPtr _get_key(System.IntPtr obj, ref int len);
/// <summary>
/// Follows the same copy-then-decode steps as the other string getters; the result is independent
/// of native memory once returned.
/// </summary>
public static string get_key(System.IntPtr obj) {
	int len = 0;
	System.IntPtr access = _get_key(obj, ref len);
	byte[] arr = new byte[len];
	Marshal.Copy(access, arr, 0, len);
	return System.Text.Encoding.UTF8.GetString(arr);
}
[DllImport("libproto", EntryPoint = "Proto_Login_LoginKey_has_netid", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_netid(System.IntPtr obj);
public static bool has_netid(System.IntPtr obj) {
return _has_netid(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_LoginKey_set_netid", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_netid(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_LoginKey_get_netid", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_netid(System.IntPtr obj);
}
/// <summary>
/// Native-backed reconnect message with an integer netid, a string account and an integer psn,
/// following the same handle life cycle as the other classes.
/// </summary>
public class ReLogin {
[DllImport("libproto", EntryPoint = "create_Proto_Login_ReLogin", CallingConvention = CallingConvention.Cdecl)]
public static extern System.IntPtr Create();
[DllImport("libproto", EntryPoint = "free_Proto_Login_ReLogin", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "clear_Proto_Login_ReLogin", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "copyfrom_Proto_Login_ReLogin", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_has_netid", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_netid(System.IntPtr obj);
/// <summary>
/// True only for a native result of exactly 1.
/// </summary>
public static bool has_netid(System.IntPtr obj) {
return _has_netid(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_set_netid", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_netid(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_get_netid", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_netid(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_has_account", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_account(System.IntPtr obj);
public static bool has_account(System.IntPtr obj) {
return _has_account(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_set_account", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_account(System.IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_get_account", CallingConvention = CallingConvention.Cdecl)]
private static extern System.IntPtr _get_account(System.IntPtr obj, ref int len);
/// <summary>
/// Decodes the account bytes as UTF-8 after copying exactly the length written by _get_account into
/// len.
/// </summary>
public static string get_account(System.IntPtr obj) {
	int len = 0;
	System.IntPtr access = _get_account(obj, ref len);
	byte[] arr = new byte[len];
	Marshal.Copy(access, arr, 0, len);
	return System.Text.Encoding.UTF8.GetString(arr);
}
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_has_psn", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_psn(System.IntPtr obj);
public static bool has_psn(System.IntPtr obj) {
return _has_psn(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_set_psn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_psn(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_ReLogin_get_psn", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_psn(System.IntPtr obj);
}
/// <summary>
/// Native-backed message carrying two integers, result and sn, with the same Create, Free, Clear,
/// CopyFrom, Parse and Serialize bindings as the other classes.
/// </summary>
public class Result {
[DllImport("libproto", EntryPoint = "create_Proto_Login_Result", CallingConvention = CallingConvention.Cdecl)]
public static extern System.IntPtr Create();
[DllImport("libproto", EntryPoint = "free_Proto_Login_Result", CallingConvention = CallingConvention.Cdecl)]
public static extern void Free(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "clear_Proto_Login_Result", CallingConvention = CallingConvention.Cdecl)]
public static extern void Clear(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "copyfrom_Proto_Login_Result", CallingConvention = CallingConvention.Cdecl)]
public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
[DllImport("libproto", EntryPoint = "Proto_Login_Result_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_Result_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
[DllImport("libproto", EntryPoint = "Proto_Login_Result_has_result", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_result(System.IntPtr obj);
/// <summary>
/// Converts the native presence flag to bool by an exact comparison with 1.
/// </summary>
public static bool has_result(System.IntPtr obj) {
return _has_result(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_Result_set_result", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_result(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_Result_get_result", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_result(System.IntPtr obj);
[DllImport("libproto", EntryPoint = "Proto_Login_Result_has_sn", CallingConvention = CallingConvention.Cdecl)]
private static extern int _has_sn(System.IntPtr obj);
public static bool has_sn(System.IntPtr obj) {
return _has_sn(obj) == 1;
}
[DllImport("libproto", EntryPoint = "Proto_Login_Result_set_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern void set_sn(System.IntPtr obj, int val);
[DllImport("libproto", EntryPoint = "Proto_Login_Result_get_sn", CallingConvention = CallingConvention.Cdecl)]
public static extern int get_sn(System.IntPtr obj);
}
};
};
