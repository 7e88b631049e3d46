/*
 * Binds the libproto exports for a message with two repeated fields: index, a list of plain ints,
 * and books, a list of nested messages. The nested Proto.SkyBookData.SkyBook class wraps the
 * element type with ref_id, exp and level fields. Both lists are read with a size call followed by
 * indexed gets. index grows by value through add_index, while books grows through add_books, which
 * returns a pointer to the new element; that pointer is then filled with the SkyBook setters.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto{
public class SkyBookData{
		#region extern
		/// <summary>
		/// The outer and nested classes each have their own Create and Free. A SkyBook pointer
		/// obtained from add_books or get_books belongs to its parent, not to a separate
		/// SkyBook.Create call.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_SkyBookData", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_SkyBookData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_SkyBookData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBookData", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		/// <summary>
		/// buf must point to unmanaged or pinned memory holding at least size bytes. The int return
		/// value passes through unchanged.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Gives the element count of the index list. Pass indexes 0 through that count minus one
		/// to get_index.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_size_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int index_size(System.IntPtr obj);
		/// <summary>
		/// Appends an int value directly. Unlike add_books, it returns nothing, so nothing needs
		/// filling afterwards.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_add_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_index(System.IntPtr obj,int val);
		/// <summary>
		/// The parameter named index is the list position and is unrelated to the stored values.
		/// For example, get_index(obj, 0) reads the first appended value, whatever it is.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_get_index", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_index(System.IntPtr obj,int index);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_size_books", CallingConvention = CallingConvention.Cdecl)]
		public static extern int books_size(System.IntPtr obj);
		/// <summary>
		/// Returns a pointer to the new nested element. Setting its fields with SkyBook.set_ref_id,
		/// set_exp and set_level changes it in place inside the parent.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_add_books", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr add_books(System.IntPtr obj);
		/// <summary>
		/// The index is passed unchecked. Stay within 0 and books_size minus one.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_get_books", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr get_books(System.IntPtr obj,int index);
		#endregion
/// <summary>
/// Inside Proto.SkyBookData, the name SkyBook resolves to this nested class and not to the partial
/// class Proto.SkyBook. Code in this scope that needs the other type must qualify it as
/// Proto.SkyBook.
/// </summary>
public class SkyBook{
		#region extern
		[DllImport("libproto", EntryPoint = "create_Proto_SkyBookData_SkyBook", CallingConvention = CallingConvention.Cdecl)]
		public static extern System.IntPtr Create();
		[DllImport("libproto", EntryPoint = "free_Proto_SkyBookData_SkyBook", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "clear_Proto_SkyBookData_SkyBook", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_SkyBookData_SkyBook", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
		/// <summary>
		/// Field exports here are prefixed Proto_SkyBookData_SkyBook_, which keeps them separate
		/// from the SkyBookInfo exports that have the same field names.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_has_ref_id", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_ref_id(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_set_ref_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_ref_id(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_get_ref_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_ref_id(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_has_exp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_exp(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_set_exp", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_exp(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_get_exp", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_exp(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_has_level", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_level(System.IntPtr obj);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_set_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_level(System.IntPtr obj,int val);
		[DllImport("libproto", EntryPoint = "Proto_SkyBookData_SkyBook_get_level", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_level(System.IntPtr obj);
		#endregion
	/// <summary>
	/// Presence flags are true only for a native result of exactly 1. Every other value reads as
	/// false.
	/// </summary>
	public static bool has_ref_id(System.IntPtr obj){return _has_ref_id(obj)==1;}
	public static bool has_exp(System.IntPtr obj){return _has_exp(obj)==1;}
	public static bool has_level(System.IntPtr obj){return _has_level(obj)==1;}
}
}}
