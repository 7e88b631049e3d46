/*
 * Binds the libproto exports for a message that holds only a repeated list of sky_books entries,
 * plus the common Create, Free, Clear, CopyFrom, Parse and Serialize calls. The list is read by
 * calling sky_books_size and then get_sky_books for each index, and grown through add_sky_books.
 * All of these take the parent handle.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto{public partial class SkyBook{public class SkyBookUpdate{
		#region extern
		[DllImport("libproto", EntryPoint = "create_Proto_SkyBook_SkyBookUpdate", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_SkyBook_SkyBookUpdate", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_SkyBook_SkyBookUpdate", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBook_SkyBookUpdate", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookUpdate_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookUpdate_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Use the count returned here as the loop bound for get_sky_books. For example, a result
		/// of 3 means indexes 0, 1 and 2.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookUpdate_size_sky_books", CallingConvention = CallingConvention.Cdecl)]
		public static extern int sky_books_size(System.IntPtr obj);
		/// <summary>
		/// Returns an IntPtr to the newly added element, not a value. The element is set through
		/// whichever wrapper matches its native type, and it is reached only through this parent
		/// pointer, never through a Create call of its own.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookUpdate_add_sky_books", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr add_sky_books(System.IntPtr obj);
		/// <summary>
		/// The index is passed to native code unchecked. The C# side does nothing to keep it within
		/// 0 to sky_books_size minus one.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBook_SkyBookUpdate_get_sky_books", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_sky_books(System.IntPtr obj,int index);
		#endregion
}}}
