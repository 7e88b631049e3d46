/*
 * Exposes message types held in the native libproto library to C# as flat static functions over
 * raw IntPtr handles. There is no managed wrapper object or finalizer. A caller gets a handle from
 * a type's Create and fills or reads it through the per-field set_, get_, has_ and repeated-field
 * functions. It moves the handle to and from bytes with Serialize and Parse, and hands it back to
 * Free when done. Every accessor takes the handle as its first argument, so the native object
 * holds all the state and nothing is cached on the managed side. Presence checks and boolean
 * fields cross the boundary as int and become bool only where the value is exactly 1.
 */
using System;
using System.Linq;
public partial class Proto {

    public partial class World {

        /// <summary>
        /// Binds DungeonResult: scalar int fields result, exp, money, honour and close_time, each
        /// with set, get and presence check, plus two separate repeated int lists, item_ref and
        /// item_count.
        /// </summary>
        public class DungeonResult {
            /// <summary>
            /// Returns a new native handle that the caller owns until it passes it to Free. Imports
            /// are resolved lazily, so a missing libproto or entry point surfaces as
            /// DllNotFoundException or EntryPointNotFoundException on the first call to it, not at
            /// startup. Cdecl here must match how the native export was built, or the stack is left
            /// unbalanced.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World_DungeonResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            /// <summary>
            /// The handle is a bare IntPtr with no SafeHandle around it, so release is entirely
            /// manual: call this once per Create and do not use the value afterwards.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World_DungeonResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            /// <summary>
            /// Works on a live handle and leaves it allocated, so the same handle can be reused
            /// after this call without another Create and Free pair.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World_DungeonResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            /// <summary>
            /// The handle being written is passed first and the source second, as from. Both must
            /// be handles of this same message type, because the entry point is specific to it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World_DungeonResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            /// <summary>
            /// Fills obj from size bytes at buf and returns the native int unchanged, with no check
            /// on the managed side, so the caller must inspect it. buf is a raw pointer. A managed
            /// byte[] therefore has to be pinned (fixed or GCHandle) or copied into unmanaged
            /// memory for the length of the call.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Writes obj into a caller-supplied buffer of size bytes and returns the native int
            /// untouched. Nothing here allocates or sizes the buffer, so it must exist before the
            /// call, and the same pinning rule as Parse applies.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			/// <summary>
			/// Private raw form of the presence check; public callers go through has_result, which
			/// turns the int into a bool.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_has_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_result(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_set_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_result(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_get_result", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_result(System.IntPtr obj);
			/// <summary>
			/// Returns true only when the native call returns exactly 1. A result of 0, 2 or -1 all
			/// read as false.
			/// </summary>
			public static bool has_result(System.IntPtr obj) {
				return _has_result(obj) == 1;
			}

			/// <summary>
			/// Element count of the repeated item_ref list. Valid indexes for get_item_ref run from
			/// 0 to this value minus 1, so a count of 3 allows 0, 1 and 2, and a count of 0 allows
			/// none.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_size_item_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int item_ref_size(System.IntPtr obj);
			/// <summary>
			/// Appends one value at the end of item_ref and leaves item_count alone. Code that
			/// treats the two lists as pairs has to add to both itself to keep their lengths equal.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_add_item_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void add_item_ref(System.IntPtr obj, int val);
			/// <summary>
			/// No range check is done on the managed side, so index must already be checked against
			/// item_ref_size before this call.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_get_item_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_item_ref(System.IntPtr obj, int index);

			/// <summary>
			/// Counted on its own, separately from item_ref. The two sizes can differ, because
			/// nothing in these bindings links the lists.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_size_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int item_count_size(System.IntPtr obj);
			/// <summary>
			/// Appends to item_count only; after one add_item_ref and two add_item_count calls the
			/// sizes are 1 and 2.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_add_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void add_item_count(System.IntPtr obj, int val);
			/// <summary>
			/// Index must be below item_count_size; as with get_item_ref, the managed side passes
			/// it through unchecked.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_get_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_item_count(System.IntPtr obj, int index);

			/// <summary>
			/// Private raw presence check for exp, wrapped by has_exp.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_has_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_exp(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_set_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_exp(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_get_exp", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_exp(System.IntPtr obj);
			/// <summary>
			/// Same exactly-1 rule as has_result: only a native 1 gives true.
			/// </summary>
			public static bool has_exp(System.IntPtr obj) {
				return _has_exp(obj) == 1;
			}

			/// <summary>
			/// Private raw presence check for money, wrapped by has_money.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_has_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_money(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_set_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_money(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_get_money", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_money(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; any other int reads as false.
			/// </summary>
			public static bool has_money(System.IntPtr obj) {
				return _has_money(obj) == 1;
			}

			/// <summary>
			/// Private raw presence check for honour, wrapped by has_honour.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_has_honour", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_honour(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_set_honour", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_honour(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_get_honour", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_honour(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; any other int reads as false.
			/// </summary>
			public static bool has_honour(System.IntPtr obj) {
				return _has_honour(obj) == 1;
			}

			/// <summary>
			/// Private raw presence check for close_time, wrapped by has_close_time.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_has_close_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_close_time(System.IntPtr obj);
			/// <summary>
			/// close_time is a plain 32-bit int here. No unit or epoch is applied on the managed
			/// side, so the value goes to native code exactly as given.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_set_close_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_close_time(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_DungeonResult_get_close_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_close_time(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; any other int reads as false.
			/// </summary>
			public static bool has_close_time(System.IntPtr obj) {
				return _has_close_time(obj) == 1;
			}
        }

        /// <summary>
        /// Binds MonsterListing: a 64-bit world_sn, a repeated list of element handles in added,
        /// and a repeated int list in deleted. The nested Info binding is declared inside with its
        /// own lifecycle functions.
        /// </summary>
        public class MonsterListing {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World_MonsterListing", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World_MonsterListing", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World_MonsterListing", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World_MonsterListing", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
            /// <summary>
            /// Private raw presence check for world_sn, wrapped by has_world_sn further down.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_has_world_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            private static extern int _has_world_sn(System.IntPtr obj);
            /// <summary>
            /// Takes a long, unlike the int fields elsewhere in this file, so values outside the
            /// 32-bit range round-trip. Narrowing the value to int on the managed side would cut
            /// off its upper bits.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_set_world_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void set_world_sn(System.IntPtr obj, long val);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_get_world_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern long get_world_sn(System.IntPtr obj);
            /// <summary>
            /// Element count of added and the exclusive upper bound for get_added's index.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_size_added", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int added_size(System.IntPtr obj);
            /// <summary>
            /// Unlike add_deleted, this takes no value and returns an IntPtr. The new element comes
            /// back as a pointer, and its fields are filled through that pointer after the call
            /// rather than passed in.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_add_added", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern IntPtr add_added(System.IntPtr obj);
            /// <summary>
            /// Returns a pointer to the element at index rather than a copied value. Index must be
            /// below added_size, and nothing here checks it.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_get_added", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern IntPtr get_added(System.IntPtr obj, int index);
            /// <summary>
            /// Element count of deleted, counted separately from added.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_size_deleted", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int deleted_size(System.IntPtr obj);
            /// <summary>
            /// Appends a plain int. deleted holds numbers only, while added holds element pointers.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_add_deleted", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void add_deleted(System.IntPtr obj, int val);
            /// <summary>
            /// Index must be below deleted_size, and the managed side passes it through unchecked.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_get_deleted", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int get_deleted(System.IntPtr obj, int index);
            /// <summary>
            /// Applies the exactly-1 rule to the private world_sn presence import.
            /// </summary>
            public static bool has_world_sn(System.IntPtr obj) {
                return _has_world_sn(obj) == 1;
            }
            /// <summary>
            /// Binds the Info message: int fields sn, x and y, each with its own presence check. It
            /// has its own Create, Free, Clear, CopyFrom, Parse and Serialize entry points,
            /// separate from the outer MonsterListing ones.
            /// </summary>
            public class Info {
                /// <summary>
                /// Returns a new stand-alone Info handle, owned by the caller until passed to this
                /// class's Free.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World_MonsterListing_Info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern System.IntPtr Create();
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World_MonsterListing_Info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void Free(System.IntPtr obj);
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World_MonsterListing_Info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void Clear(System.IntPtr obj);
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World_MonsterListing_Info", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
                /// <summary>
                /// Same contract as the outer Parse: a raw pointer plus a byte count, with the
                /// returned int left for the caller to check.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);
				/// <summary>
				/// Private raw presence check for sn, wrapped by has_sn below.
				/// </summary>
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_has_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				private static extern int _has_sn(System.IntPtr obj);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_set_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern void set_sn(System.IntPtr obj, int val);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_get_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int get_sn(System.IntPtr obj);
                /// <summary>
                /// Private raw presence check for x, wrapped by has_x below.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_has_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                private static extern int _has_x(System.IntPtr obj);
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_set_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void set_x(System.IntPtr obj, int val);
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_get_x", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern int get_x(System.IntPtr obj);
                /// <summary>
                /// Private raw presence check for y, wrapped by has_y below.
                /// </summary>
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_has_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                private static extern int _has_y(System.IntPtr obj);
                [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_set_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
                public static extern void set_y(System.IntPtr obj, int val);
				[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MonsterListing_Info_get_y", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
				public static extern int get_y(System.IntPtr obj);
                /// <summary>
                /// true only when the native call returns exactly 1.
                /// </summary>
                public static bool has_sn(System.IntPtr obj) {
					return _has_sn(obj) == 1;
				}
                /// <summary>
                /// x and y have separate presence imports, so each is tested on its own; a true
                /// has_x says nothing about y.
                /// </summary>
                public static bool has_x(System.IntPtr obj) {
					return _has_x(obj) == 1;
				}
                /// <summary>
                /// true only when the native call returns exactly 1.
                /// </summary>
                public static bool has_y(System.IntPtr obj) {
					return _has_y(obj) == 1;
				}
            }
        }

        /// <summary>
        /// Binds TurnCard, whose one field, vip_card, is a boolean carried across the native
        /// boundary as int. The raw imports are private, so the bool wrappers are the only public
        /// access.
        /// </summary>
        public class TurnCard {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World_TurnCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World_TurnCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World_TurnCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World_TurnCard", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCard_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCard_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);


			/// <summary>
			/// Private raw presence check for vip_card.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCard_has_vip_card", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_vip_card(System.IntPtr obj);
			/// <summary>
			/// Private int setter; set_vip_card is the public bool form that feeds it 1 or 0.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCard_set_vip_card", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern void _set_vip_card(System.IntPtr obj, int val);
			/// <summary>
			/// Private int getter; get_vip_card turns its result into bool.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCard_get_vip_card", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _get_vip_card(System.IntPtr obj);
			/// <summary>
			/// Reports whether vip_card is present, which get_vip_card alone cannot: a false from
			/// get_vip_card does not say whether the field was set.
			/// </summary>
			public static bool has_vip_card(System.IntPtr obj) {
				return _has_vip_card(obj) == 1;
			}
			/// <summary>
			/// Maps true to 1 and false to 0 before the native call, so only those two ints are
			/// ever sent from here.
			/// </summary>
			public static void set_vip_card(System.IntPtr obj, bool val) {
				_set_vip_card(obj, val ? (1) : (0));
			}
			/// <summary>
			/// A stored 1 gives true; 0, and any other int, give false.
			/// </summary>
			public static bool get_vip_card(System.IntPtr obj) {
				return _get_vip_card(obj) == 1;
			}
        }

        /// <summary>
        /// Binds TurnCardResult: int fields player_sn, item_ref and item_count as single values
        /// rather than the lists DungeonResult uses, plus the same int-backed vip_card boolean as
        /// TurnCard.
        /// </summary>
        public class TurnCardResult {

			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World_TurnCardResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World_TurnCardResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World_TurnCardResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World_TurnCardResult", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			/// <summary>
			/// Private raw presence check for player_sn, wrapped by has_player_sn.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_has_player_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_player_sn(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_set_player_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_player_sn(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_get_player_sn", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_player_sn(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; any other int reads as false.
			/// </summary>
			public static bool has_player_sn(System.IntPtr obj) {
				return _has_player_sn(obj) == 1;
			}

			/// <summary>
			/// Private raw presence check for item_ref, wrapped by has_item_ref.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_has_item_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_item_ref(System.IntPtr obj);
			/// <summary>
			/// Sets the single item_ref value; a second call replaces it, unlike DungeonResult's
			/// add_item_ref, which appends.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_set_item_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_item_ref(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_get_item_ref", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_item_ref(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; any other int reads as false.
			/// </summary>
			public static bool has_item_ref(System.IntPtr obj) {
				return _has_item_ref(obj) == 1;
			}

			/// <summary>
			/// Private raw presence check for item_count, wrapped by has_item_count.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_has_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_item_count(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_set_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_item_count(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_get_item_count", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_item_count(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; any other int reads as false.
			/// </summary>
			public static bool has_item_count(System.IntPtr obj) {
				return _has_item_count(obj) == 1;
			}


			/// <summary>
			/// Private raw presence check; these vip_card imports use this type's entry points, not
			/// TurnCard's, so a handle from one type must not be passed to the other.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_has_vip_card", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_vip_card(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_set_vip_card", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern void _set_vip_card(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_TurnCardResult_get_vip_card", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _get_vip_card(System.IntPtr obj);
			/// <summary>
			/// Presence of vip_card, kept separate from its value as in TurnCard.
			/// </summary>
			public static bool has_vip_card(System.IntPtr obj) {
				return _has_vip_card(obj) == 1;
			}
			/// <summary>
			/// Maps true to 1 and false to 0 before calling the private int setter.
			/// </summary>
			public static void set_vip_card(System.IntPtr obj, bool val) {
				_set_vip_card(obj, val ? (1) : (0));
			}
			/// <summary>
			/// Only a stored 1 gives true; every other int gives false.
			/// </summary>
			public static bool get_vip_card(System.IntPtr obj) {
				return _get_vip_card(obj) == 1;
			}
        }


        /// <summary>
        /// Binds StartArena, which carries a single int field, time, with set, get and presence
        /// check, plus the usual lifecycle and byte-conversion imports.
        /// </summary>
        public class StartArena {
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World_StartArena", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern System.IntPtr Create();
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World_StartArena", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Free(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World_StartArena", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void Clear(System.IntPtr obj);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World_StartArena", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_StartArena_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
            [System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_StartArena_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
            public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			/// <summary>
			/// Private raw presence check for time, wrapped by has_time.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_StartArena_has_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_time(System.IntPtr obj);
			/// <summary>
			/// time is passed as a 32-bit int with no conversion on the managed side.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_StartArena_set_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_time(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_StartArena_get_time", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_time(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; any other int reads as false.
			/// </summary>
			public static bool has_time(System.IntPtr obj) {
				return _has_time(obj) == 1;
			}
        }

		/// <summary>
		/// Binds MapState, a pair of int fields, index and value, each with its own presence flag.
		/// </summary>
		public class MapState {
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "create_Proto_World_MapState", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern System.IntPtr Create();
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "free_Proto_World_MapState", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Free(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "clear_Proto_World_MapState", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void Clear(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "copyfrom_Proto_World_MapState", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void CopyFrom(System.IntPtr obj, System.IntPtr from);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MapState_parse_from_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Parse(System.IntPtr obj, System.IntPtr buf, int size);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MapState_serialize_to_buf", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int Serialize(System.IntPtr obj, System.IntPtr buf, int size);

			/// <summary>
			/// Private raw presence check for index, wrapped by has_index.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MapState_has_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_index(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MapState_set_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_index(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MapState_get_index", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_index(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; a set index says nothing about whether value is set.
			/// </summary>
			public static bool has_index(System.IntPtr obj) {
				return _has_index(obj) == 1;
			}

			/// <summary>
			/// Private raw presence check for value, wrapped by has_value.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MapState_has_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			private static extern int _has_value(System.IntPtr obj);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MapState_set_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern void set_value(System.IntPtr obj, int val);
			[System.Runtime.InteropServices.DllImport("libproto", EntryPoint = "Proto_World_MapState_get_value", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
			public static extern int get_value(System.IntPtr obj);
			/// <summary>
			/// true only for a native 1; any other int reads as false.
			/// </summary>
			public static bool has_value(System.IntPtr obj) {
				return _has_value(obj) == 1;
			}
		}

		public partial class AddDone {

			/// <summary>
			/// Adds bool presence checks to AddDone that turn the raw int into bool by the same
			/// exactly-1 rule used throughout this file.
			/// </summary>
			public static bool has_relive_x(System.IntPtr obj) {
				return _has_relive_x(obj) == 1;
			}

			/// <summary>
			/// true only when the raw relive_y check returns exactly 1.
			/// </summary>
			public static bool has_relive_y(System.IntPtr obj) {
				return _has_relive_y(obj) == 1;
			}

			/// <summary>
			/// true only when the raw battlefield_camp_a check returns exactly 1.
			/// </summary>
			public static bool has_battlefield_camp_a(System.IntPtr obj) {
				return _has_battlefield_camp_a(obj) == 1;
			}

			/// <summary>
			/// true only when the raw battlefield_camp_b check returns exactly 1.
			/// </summary>
			public static bool has_battlefield_camp_b(System.IntPtr obj) {
				return _has_battlefield_camp_b(obj) == 1;
			}
		}

    }
}

public partial class Proto {
	/// <summary>
	/// Holds result codes as two nested enums; unlike the classes above it has no native imports or
	/// handles.
	/// </summary>
	public class AccountResult {

		/// <summary>
		/// Codes start at 1, so default(Normal), which is 0, matches neither Ok nor Failed. An
		/// uninitialized Normal is therefore not a named member.
		/// </summary>
		public enum Normal {
			/// <summary>
			/// Values are explicit, so code that stores, sends or compares the raw numbers relies
			/// on Ok staying 1 and Failed staying 2.
			/// </summary>
			Ok = 1, 
	        Failed = 2, 
		}

		/// <summary>
		/// Starts at 1001, clear of Normal's 1 and 2, so a raw int code matches at most one of the
		/// two enums. default(IBStore) is 0 and names no member.
		/// </summary>
		public enum IBStore {
			/// <summary>
			/// Fixed at 1001; casting any other int to IBStore compiles but yields an unnamed
			/// value, which Enum.IsDefined reports as false.
			/// </summary>
			NotFindItem = 1001, 
		}
    }
}
