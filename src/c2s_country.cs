/*
 * Gives C# access to native message objects in the libproto library, with one nested class per
 * message type under Proto.C2SCountry. Every member is static and takes an opaque IntPtr handle: a
 * caller gets one from Create, fills or reads it through the per-field set_, get_ and has_
 * functions, and moves it to or from a byte buffer with Serialize or Parse. No managed state is
 * kept between calls, and nothing checks the handle, so calling Create first and Free last is up
 * to the caller. Repeated fields are reached through three functions: one reports the size, one
 * appends, and one gets an element by index.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
public partial class C2SCountry
{
	/// <summary>
	/// Binds a message holding a string name and a plain int type. The handle is always the first
	/// argument.
	/// </summary>
	public class SetOfficialPosition {
	/// <summary>
	/// The library is named without a file extension, so the runtime resolves the platform-specific
	/// file name. Cdecl has to match how the native exports were built, because on 32-bit x86 a
	/// mismatch unbalances the stack.
	/// </summary>
	[DllImport("libproto", EntryPoint="create_Proto_C2SCountry_SetOfficialPosition", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	/// <summary>
	/// Free takes the handle and returns nothing, and the IntPtr the caller holds is left
	/// unchanged. Drop or zero that copy after this call so it cannot be passed to another member.
	/// </summary>
	[DllImport("libproto", EntryPoint="free_Proto_C2SCountry_SetOfficialPosition", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	/// <summary>
	/// Clear returns no new handle, so the caller goes on using the same obj afterwards. After Free
	/// the handle is no longer used.
	/// </summary>
	[DllImport("libproto", EntryPoint="clear_Proto_C2SCountry_SetOfficialPosition", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	/// <summary>
	/// Both handles cross as untyped IntPtr values, so the compiler cannot catch a handle of
	/// another message class. Take both from SetOfficialPosition.Create. The copy goes into obj
	/// from the second argument.
	/// </summary>
	[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SCountry_SetOfficialPosition", CallingConvention=CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	/// <summary>
	/// buf is a raw pointer read for size bytes. A managed byte[] therefore has to stay pinned, for
	/// example with fixed or a pinned GCHandle, for the whole call. The int result is passed back
	/// exactly as the native function returns it.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_SetOfficialPosition_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	/// <summary>
	/// Serialize writes into the caller's buffer of size bytes. The pinning rule is the same as for
	/// Parse.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_SetOfficialPosition_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);


	[DllImport("libproto", EntryPoint="Proto_C2SCountry_SetOfficialPosition_has_name", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_name(IntPtr obj);
	/// <summary>
	/// The native int is turned into a bool by testing it for equality with 1. A 0, a negative
	/// number or any other value gives false.
	/// </summary>
	public static bool has_name(IntPtr obj)
	{
		return _has_name(obj) == 1;
	}
	/// <summary>
	/// The string is marshalled as LPWStr, which makes a null-terminated UTF-16 copy that lasts for
	/// the call. A null string goes across as a null pointer.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_SetOfficialPosition_set_name", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_SetOfficialPosition_get_name", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr _get_name(IntPtr obj, ref int len);
	/// <summary>
	/// Reads the name in two steps. The native call returns a pointer to the bytes and writes their
	/// count into len through the ref. Those len bytes are then copied into a managed array and
	/// decoded as UTF-8. len counts bytes, not characters: "héllo" arrives as len 6 because é takes
	/// two UTF-8 bytes, and decoding gives 5 chars.
	/// </summary>
	public static string get_name(IntPtr obj)
	{
		// len is meaningful only after the native call fills it. The 0 here just satisfies the ref
		// requirement.
		int len = 0;
		IntPtr ptr = _get_name(obj, ref len);
		byte[] bytes = new byte[len];
		// The decoded string is built from the managed copy, so the returned value does not refer
		// to the memory behind ptr.
		Marshal.Copy(ptr, bytes, 0, len);
		return System.Text.Encoding.UTF8.GetString(bytes);
	}

	/// <summary>
	/// This message has no enum for type, so any int reaches native code without a check.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_SetOfficialPosition_has_type", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_type(IntPtr obj);
	public static bool has_type(IntPtr obj)
	{
		return _has_type(obj) == 1;
	}
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_SetOfficialPosition_set_type", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_type(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_SetOfficialPosition_get_type", CallingConvention=CallingConvention.Cdecl)]
	public static extern int get_type(IntPtr obj);
	}
	/// <summary>
	/// Binds a message with a repeated voters field plus separate count and begin_index ints.
	/// Nothing here ties count to voters_size, so keeping them consistent is the caller's job.
	/// </summary>
	public class VoterLst {
	[DllImport("libproto", EntryPoint="create_Proto_C2SCountry_VoterLst", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint="free_Proto_C2SCountry_VoterLst", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint="clear_Proto_C2SCountry_VoterLst", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SCountry_VoterLst", CallingConvention=CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	/// <summary>
	/// voters_size gives the current length of the list. add_voters appends an element and returns
	/// its handle, and get_voters fetches the handle of an existing element by position.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_size_voters", CallingConvention=CallingConvention.Cdecl)]
	public static extern int voters_size(IntPtr obj);
	/// <summary>
	/// The returned IntPtr is the new element's handle. The binding gives it no type, so the caller
	/// chooses which class's functions to use with it.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_add_voters", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr add_voters(IntPtr obj);
	/// <summary>
	/// index is passed through without a range check, so compare it with voters_size before
	/// calling.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_get_voters", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr get_voters(IntPtr obj, int index);

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_has_count", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_count(IntPtr obj);
	/// <summary>
	/// Same presence test as the other has_ functions: only a native result of exactly 1 means the
	/// field is set.
	/// </summary>
	public static bool has_count(IntPtr obj)
	{
		return _has_count(obj) == 1;
	}
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_set_count", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_count(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_get_count", CallingConvention=CallingConvention.Cdecl)]
	public static extern int get_count(IntPtr obj);

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_has_begin_index", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_begin_index(IntPtr obj);
	/// <summary>
	/// Whether begin_index is set is tracked apart from its value. Check has_begin_index to tell a
	/// value that was set from one read back while the field is unset.
	/// </summary>
	public static bool has_begin_index(IntPtr obj)
	{
		return _has_begin_index(obj) == 1;
	}
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_set_begin_index", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_begin_index(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_VoterLst_get_begin_index", CallingConvention=CallingConvention.Cdecl)]
	public static extern int get_begin_index(IntPtr obj);
	}
	/// <summary>
	/// Binds a message whose type field uses the nested Type enum, next to a string name.
	/// </summary>
	public class ClientVote {
	[DllImport("libproto", EntryPoint="create_Proto_C2SCountry_ClientVote", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint="free_Proto_C2SCountry_ClientVote", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint="clear_Proto_C2SCountry_ClientVote", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SCountry_ClientVote", CallingConvention=CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_ClientVote_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_ClientVote_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	/// <summary>
	/// Values 1 and 2 cross as those ints. No member has the value 0, so default(Type) is 0 and
	/// matches neither name.
	/// </summary>
	public enum Type {
		common = 1,
		amount = 2,
	}

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_ClientVote_has_type", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_type(IntPtr obj);
	public static bool has_type(IntPtr obj)
	{
		return _has_type(obj) == 1;
	}
	/// <summary>
	/// The enum is marshalled as its underlying int, so a cast value such as (Type)5 also goes
	/// through without a check.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_ClientVote_set_type", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_type(IntPtr obj, Type val);
	/// <summary>
	/// C# does not validate enum values coming back. A native int other than 1 or 2 becomes an
	/// unnamed Type, so a switch over common and amount needs a default branch.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_ClientVote_get_type", CallingConvention=CallingConvention.Cdecl)]
	public static extern Type get_type(IntPtr obj);

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_ClientVote_has_name", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_name(IntPtr obj);
	public static bool has_name(IntPtr obj)
	{
		return _has_name(obj) == 1;
	}
	/// <summary>
	/// Same LPWStr marshalling as SetOfficialPosition.set_name. Only the entry point differs.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_ClientVote_set_name", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_ClientVote_get_name", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr _get_name(IntPtr obj, ref int len);
	/// <summary>
	/// Reads the name as SetOfficialPosition.get_name does: a byte count through len, a copy, then
	/// UTF-8 decoding.
	/// </summary>
	public static string get_name(IntPtr obj)
	{
		int len = 0;
		IntPtr ptr = _get_name(obj, ref len);
		byte[] bytes = new byte[len];
		Marshal.Copy(ptr, bytes, 0, len);
		return System.Text.Encoding.UTF8.GetString(bytes);
	}
	}
	/// <summary>
	/// Binds a message with two optional ints, begin_index and length, each with its own presence
	/// flag and no repeated field.
	/// </summary>
	public class RangData {
	[DllImport("libproto", EntryPoint="create_Proto_C2SCountry_RangData", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint="free_Proto_C2SCountry_RangData", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint="clear_Proto_C2SCountry_RangData", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SCountry_RangData", CallingConvention=CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_RangData_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_RangData_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_RangData_has_begin_index", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_begin_index(IntPtr obj);
	public static bool has_begin_index(IntPtr obj)
	{
		return _has_begin_index(obj) == 1;
	}
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_RangData_set_begin_index", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_begin_index(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_RangData_get_begin_index", CallingConvention=CallingConvention.Cdecl)]
	public static extern int get_begin_index(IntPtr obj);

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_RangData_has_length", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_length(IntPtr obj);
	/// <summary>
	/// The two presence flags are independent, so a message can have length set and begin_index
	/// unset. Test each flag before reading its value.
	/// </summary>
	public static bool has_length(IntPtr obj)
	{
		return _has_length(obj) == 1;
	}
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_RangData_set_length", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_length(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_RangData_get_length", CallingConvention=CallingConvention.Cdecl)]
	public static extern int get_length(IntPtr obj);
	}
	/// <summary>
	/// Same layout as VoterLst, with one repeated field (oplst) plus count and begin_index, but
	/// bound to its own entry points. Give these functions only handles that came from OPLst.Create
	/// or from elements reached through it.
	/// </summary>
	public class OPLst {
	[DllImport("libproto", EntryPoint="create_Proto_C2SCountry_OPLst", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint="free_Proto_C2SCountry_OPLst", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint="clear_Proto_C2SCountry_OPLst", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SCountry_OPLst", CallingConvention=CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	/// <summary>
	/// The repeated field shares its name with the class. oplst_size, not get_count, reports how
	/// many elements the list holds.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_size_oplst", CallingConvention=CallingConvention.Cdecl)]
	public static extern int oplst_size(IntPtr obj);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_add_oplst", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr add_oplst(IntPtr obj);
	/// <summary>
	/// As with get_voters, index is not range-checked in C#, so check it against oplst_size first.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_get_oplst", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr get_oplst(IntPtr obj, int index);

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_has_count", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_count(IntPtr obj);
	/// <summary>
	/// count is a separate scalar stored next to the list, and setting it does not add or remove
	/// elements.
	/// </summary>
	public static bool has_count(IntPtr obj)
	{
		return _has_count(obj) == 1;
	}
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_set_count", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_count(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_get_count", CallingConvention=CallingConvention.Cdecl)]
	public static extern int get_count(IntPtr obj);

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_has_begin_index", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_begin_index(IntPtr obj);
	public static bool has_begin_index(IntPtr obj)
	{
		return _has_begin_index(obj) == 1;
	}
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_set_begin_index", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_begin_index(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_OPLst_get_begin_index", CallingConvention=CallingConvention.Cdecl)]
	public static extern int get_begin_index(IntPtr obj);
	}
	/// <summary>
	/// Binds a message that pairs a string name with an int score.
	/// </summary>
	public class CandidateScore {
	[DllImport("libproto", EntryPoint="create_Proto_C2SCountry_CandidateScore", CallingConvention=CallingConvention.Cdecl)]
	public static extern IntPtr Create();
	[DllImport("libproto", EntryPoint="free_Proto_C2SCountry_CandidateScore", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Free(IntPtr obj);
	[DllImport("libproto", EntryPoint="clear_Proto_C2SCountry_CandidateScore", CallingConvention=CallingConvention.Cdecl)]
	public static extern void Clear(IntPtr obj);
	[DllImport("libproto", EntryPoint="copyfrom_Proto_C2SCountry_CandidateScore", CallingConvention=CallingConvention.Cdecl)]
	public static extern void CopyFrom(IntPtr obj, IntPtr from);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_CandidateScore_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Parse(IntPtr obj, IntPtr buf, int size);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_CandidateScore_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]
	public static extern int Serialize(IntPtr obj, IntPtr buf, int size);

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_CandidateScore_has_name", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_name(IntPtr obj);
	public static bool has_name(IntPtr obj)
	{
		return _has_name(obj) == 1;
	}
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_CandidateScore_set_name", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_name(IntPtr obj, [MarshalAs(UnmanagedType.LPWStr)] string str);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_CandidateScore_get_name", CallingConvention=CallingConvention.Cdecl)]
	private static extern IntPtr _get_name(IntPtr obj, ref int len);
	/// <summary>
	/// Same two-step read as the other get_name functions. The result holds len bytes decoded as
	/// UTF-8, so its character count can be smaller than len.
	/// </summary>
	public static string get_name(IntPtr obj)
	{
		int len = 0;
		IntPtr ptr = _get_name(obj, ref len);
		byte[] bytes = new byte[len];
		Marshal.Copy(ptr, bytes, 0, len);
		return System.Text.Encoding.UTF8.GetString(bytes);
	}

	[DllImport("libproto", EntryPoint="Proto_C2SCountry_CandidateScore_has_score", CallingConvention=CallingConvention.Cdecl)]
	private static extern int _has_score(IntPtr obj);
	/// <summary>
	/// score is a plain int, so has_score is the only way to tell a score set to 0 from one that
	/// was never set.
	/// </summary>
	public static bool has_score(IntPtr obj)
	{
		return _has_score(obj) == 1;
	}
	/// <summary>
	/// Any int is passed through, including negative values. No range is enforced on the C# side.
	/// </summary>
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_CandidateScore_set_score", CallingConvention=CallingConvention.Cdecl)]
	public static extern void set_score(IntPtr obj, int val);
	[DllImport("libproto", EntryPoint="Proto_C2SCountry_CandidateScore_get_score", CallingConvention=CallingConvention.Cdecl)]
	public static extern int get_score(IntPtr obj);
	}
}
}
