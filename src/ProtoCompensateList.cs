/*
 * Exposes a native list of nested entries through the same Create, Free, Clear, CopyFrom, Parse
 * and Serialize calls as the other message wrappers. It adds count, append and indexed access for
 * the entries.
 */
using System;
using System.Runtime.InteropServices;
public partial class Proto
{
	public class CompensateList
	{

		[ DllImport("libproto", EntryPoint="create_Proto_CompensateList",CallingConvention = CallingConvention.Cdecl) ]
		public static extern System.IntPtr Create();

		[ DllImport("libproto", EntryPoint="free_Proto_CompensateList",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Free(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="clear_Proto_CompensateList",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void Clear(System.IntPtr obj);

		[ DllImport("libproto", EntryPoint="copyfrom_Proto_CompensateList",CallingConvention = CallingConvention.Cdecl) ]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);

		[ DllImport("libproto", EntryPoint="Proto_CompensateList_parse_from_buf",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		[ DllImport("libproto", EntryPoint="Proto_CompensateList_serialize_to_buf",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	

		[ DllImport("libproto", EntryPoint="Proto_CompensateList_size_compensates",CallingConvention = CallingConvention.Cdecl) ]
		public static extern int compensates_size(System.IntPtr obj);

		/// <summary>
		/// Unlike add_item_ref in Compensate, this takes no value to store and returns an IntPtr.
		/// Any content for the added entry has to be supplied through that returned pointer.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_CompensateList_add_compensates",CallingConvention = CallingConvention.Cdecl) ]
		public static extern System.IntPtr add_compensates(System.IntPtr obj);

		/// <summary>
		/// Returns a raw IntPtr, not a managed object, and index is not checked against
		/// compensates_size here.
		/// </summary>
		[ DllImport("libproto", EntryPoint="Proto_CompensateList_get_compensates",CallingConvention = CallingConvention.Cdecl) ]
		public static extern System.IntPtr get_compensates(System.IntPtr obj, int index);

		public CompensateList()
		{
		}
	}
}
