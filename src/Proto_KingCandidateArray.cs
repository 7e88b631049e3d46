/*
 * Binds the native KingCandidateArray message, which pairs a repeated int index list with a
 * repeated nested candidate list. Ints are added by value, while candidates are added and read as
 * native pointers, and each list has its own count.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto {
    public class KingCandidateArray {
        [DllImport("libproto", EntryPoint = "create_Proto_KingCandidateArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr Create();
        [DllImport("libproto", EntryPoint = "free_Proto_KingCandidateArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Free(IntPtr obj);
        [DllImport("libproto", EntryPoint = "clear_Proto_KingCandidateArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Clear(IntPtr obj);
        [DllImport("libproto", EntryPoint = "copyfrom_Proto_KingCandidateArray", CallingConvention = CallingConvention.Cdecl)]
        public static extern void CopyFrom(IntPtr obj, IntPtr from);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidateArray_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Parse(IntPtr obj, IntPtr buf, int size);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidateArray_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
        public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
        /// <summary>
        /// index_size and candidate_size are independent counts; nothing here keeps the two lists
        /// aligned, so code that pairs an index with a candidate must check both counts.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingCandidateArray_size_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern int index_size(IntPtr obj);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidateArray_add_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern void add_index(IntPtr obj, int val);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidateArray_get_index", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_index(IntPtr obj, int index);
        [DllImport("libproto", EntryPoint = "Proto_KingCandidateArray_size_candidate", CallingConvention = CallingConvention.Cdecl)]
        public static extern int candidate_size(IntPtr obj);
        /// <summary>
        /// add_candidate returns a pointer to the new element, whose fields are then set in place
        /// through that pointer, for example with KingCandidate.set_votes.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingCandidateArray_add_candidate", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr add_candidate(IntPtr obj);
        /// <summary>
        /// The index is forwarded unchecked; the returned pointer is a raw pointer rather than a
        /// managed copy, and nothing in this class frees it.
        /// </summary>
        [DllImport("libproto", EntryPoint = "Proto_KingCandidateArray_get_candidate", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr get_candidate(IntPtr obj, int index);
    }
}
