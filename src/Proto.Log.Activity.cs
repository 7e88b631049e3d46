using System;

public partial class Proto {
	public partial class Log {

//inner message decode encode
public partial class Activity {
	/// <summary>
	/// Only exactly 1 from the native call maps to true; any other value, including 2 or -1, reads
	/// as false.
	/// </summary>
	public static bool get_open(IntPtr obj) { return _get_open(obj) == 1; }
	
	/// <summary>
	/// Sends 1 for true and 0 for false, the same encoding the has and get wrappers test against.
	/// </summary>
	public static void set_join(IntPtr obj, bool val) { _set_join(obj, val ? 1 : 0); }
	public static bool get_join(IntPtr obj) { return _get_join(obj) == 1; }
} // end of Activity 

} // end of Log

}; // end of Proto
