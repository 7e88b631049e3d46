/*
 * Declares static P/Invoke bindings for a native quest message handled only through an opaque
 * IntPtr handle, so no message data lives on the managed side. A caller obtains a handle from
 * Create, fills it with set_ and add_ calls or with Parse, reads it back with has_ and get_ calls
 * or with Serialize, and finally passes the same handle to Free. Each optional scalar field has a
 * has_, set_ and get_ trio, while the two repeated fields use size, add and indexed get. The
 * buffers given to Parse and Serialize are raw pointers, so they must be unmanaged or pinned
 * memory of at least size bytes.
 */
using System;
using System.Runtime.InteropServices;

public partial class Proto
{
	public partial class C2SQuest
	{
		/// <summary>
		/// Returns a new native instance; the handle is valid only until it is passed to Free, and
		/// every other method here expects such a live handle rather than IntPtr.Zero.
		/// </summary>
		[DllImport("libproto", EntryPoint = "create_Proto_C2SQuest", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr Create();

		//释放
		[DllImport("libproto", EntryPoint = "free_Proto_C2SQuest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Free(IntPtr obj);

		//清空
		[DllImport("libproto", EntryPoint = "clear_Proto_C2SQuest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void Clear(IntPtr obj);

		/// <summary>
		/// Both handles must be live instances of this same message type; obj receives the contents
		/// and from is only read, so each still needs its own Free call.
		/// </summary>
		[DllImport("libproto", EntryPoint = "copyfrom_Proto_C2SQuest", CallingConvention = CallingConvention.Cdecl)]
		public static extern void CopyFrom(IntPtr obj, IntPtr from);

		//从缓冲区解包
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_parse_from_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Parse(IntPtr obj, IntPtr buf, int size);

		//序列化到缓冲区
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_serialize_to_buf", CallingConvention = CallingConvention.Cdecl)]
		public static extern int Serialize(IntPtr obj, IntPtr buf, int size);
	}

	public partial class C2SQuest
	{
		/// <summary>
		/// The raw native flag is kept private so callers only see the bool conversion below.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_action", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_action(IntPtr obj);
		/// <summary>
		/// Only an exact native result of 1 counts as present. A return of 1 gives true, while 0, 2
		/// or -1 all give false. All the has_ wrappers in this class follow the same rule.
		/// </summary>
		public static bool has_action(IntPtr obj)
		{
			return _has_action(obj) == 1;
		}

		/// <summary>
		/// The value is a plain int, so any number can be stored, not just the members of the
		/// Action enum. Pass (int)Action.Submit to send 2.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_action", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_action(IntPtr obj, int val);

		/// <summary>
		/// Returns a raw int, so cast it to Action to compare with the enum. A value with no named
		/// member, such as 19, still casts without error.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_action", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_action(IntPtr obj);

		/// <summary>
		/// The numbers jump from Change = 17 to PublishedQuestDayChange = 22, so 18 to 21 have no
		/// name. Casting those values yields an unnamed Action rather than an exception.
		/// </summary>
		public enum Action
		{
			Accept = 1, //接受
			Submit = 2, //提交
			Cancel = 3, //取消
			MonsterKilled = 4, //怪物被打死
			CheckGoto = 5,
			GotoCompleted = 6, //gotocompleted
			QuestFailed = 7, //任务失败
			RemoveQuest = 8, //移除任务
			QuestTrace = 9, //任务追踪
			QuestSetCompleted = 10,//任务直接完成
			ItemUsed = 11, //物品使用
			Ai = 12,//通知AI
			MapobjTriggered = 13,//MAPOBJ触发
			QuestQuestion = 14,//答题
			MonsterKilledLevelRange = 15,
			DoActioin = 16,
			Change = 17,
			PublishedQuestDayChange = 22,
			ConditionStatusChange = 23, //触发条件状态改变
			DungeonFinished = 24,//副本结束事件
			JoinActivity = 25,	//活动
			CompleteEmperor = 26, //帝皇
			RefreshEmperorLevel = 27,//刷新帝皇等级
			EmperorAccpect = 28,//刷新帝皇任务可接数
			CompleteGroup = 29, //团组任务
			KillPlayer = 30,		//杀死玩家数目
		};

		/// <summary>
		/// The error field follows the same has_, set_ and get_ pattern as action, but its int
		/// values have no enum here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_error", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_error(IntPtr obj);
		public static bool has_error(IntPtr obj)
		{
			return _has_error(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_error", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_error(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_error", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_error(IntPtr obj);

		/// <summary>
		/// The presence flag is separate from the value, so check has_npc_sn before trusting what
		/// get_npc_sn returns.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_npc_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_npc_sn(IntPtr obj);
		public static bool has_npc_sn(IntPtr obj)
		{
			return _has_npc_sn(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_npc_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_npc_sn(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_npc_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_npc_sn(IntPtr obj);

		/// <summary>
		/// Same presence wrapper pattern as above, with the result read through the exact
		/// comparison with 1.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_quest_id", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_quest_id(IntPtr obj);
		public static bool has_quest_id(IntPtr obj)
		{
			return _has_quest_id(obj) == 1;
		}

		/// <summary>
		/// Takes any 32-bit int; no range is checked on the managed side before the call.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_quest_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_quest_id(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_quest_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_quest_id(IntPtr obj);

		/// <summary>
		/// Presence of question_id is tested apart from its value; the wrapper treats only 1 as
		/// present.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_question_id", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_question_id(IntPtr obj);
		public static bool has_question_id(IntPtr obj)
		{
			return _has_question_id(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_question_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_question_id(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_question_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_question_id(IntPtr obj);

		/// <summary>
		/// Only a native return of exactly 1 is reported as present.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_answer_idx", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_answer_idx(IntPtr obj);
		public static bool has_answer_idx(IntPtr obj)
		{
			return _has_answer_idx(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_answer_idx", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_answer_idx(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_answer_idx", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_answer_idx(IntPtr obj);

		/// <summary>
		/// Follows the same presence convention: only an exact native return of 1 reports the field
		/// as set.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_ask_state", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_ask_state(IntPtr obj);
		public static bool has_ask_state(IntPtr obj)
		{
			return _has_ask_state(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_ask_state", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_ask_state(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_ask_state", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_ask_state(IntPtr obj);

		/// <summary>
		/// param1 and param2 are independent optional ints, each with its own presence flag.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_param1", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_param1(IntPtr obj);
		public static bool has_param1(IntPtr obj)
		{
			return _has_param1(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_param1", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_param1(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_param1", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_param1(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_param2", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_param2(IntPtr obj);
		public static bool has_param2(IntPtr obj)
		{
			return _has_param2(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_param2", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_param2(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_param2", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_param2(IntPtr obj);

		/// <summary>
		/// pcq has no setter here; it is only tested and read.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_pcq", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_pcq(IntPtr obj);
		public static bool has_pcq(IntPtr obj)
		{
			return _has_pcq(obj) == 1;
		}

		/// <summary>
		/// Returns a native pointer instead of an int, and no setter is declared for pcq. Who owns
		/// that pointer and how long it stays valid is decided on the native side, so do not pass
		/// it to a Free method here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_pcq", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_pcq(IntPtr obj);

		/// <summary>
		/// timeout uses the same has_, set_ and get_ trio as the other scalar fields.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_timeout", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_timeout(IntPtr obj);
		public static bool has_timeout(IntPtr obj)
		{
			return _has_timeout(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_timeout", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_timeout(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_timeout", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_timeout(IntPtr obj);

		/// <summary>
		/// question_sn is a separate field from question_id, with its own presence flag and
		/// accessors.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_question_sn", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_question_sn(IntPtr obj);
		public static bool has_question_sn(IntPtr obj)
		{
			return _has_question_sn(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_question_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_question_sn(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_question_sn", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_question_sn(IntPtr obj);

		/// <summary>
		/// money and exp below are plain ints passed straight to the native setters, with no range
		/// check here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_money", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_money(IntPtr obj);
		public static bool has_money(IntPtr obj)
		{
			return _has_money(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_money(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_money", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_money(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_exp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_exp(IntPtr obj);
		public static bool has_exp(IntPtr obj)
		{
			return _has_exp(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_exp", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_exp(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_exp", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_exp(IntPtr obj);

		/// <summary>
		/// Returns the current length of the repeated award_id list; valid indexes for get_award_id
		/// run from 0 to this value minus 1.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_size_award_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern int award_id_size(IntPtr obj);

		/// <summary>
		/// Appends one value to the end of the list, so calling it three times gives a size of 3.
		/// There is no set by index or remove call in this class.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_add_award_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_award_id(IntPtr obj, int val);

		/// <summary>
		/// No bounds check is made on the managed side, so keep index within 0 to
		/// award_id_size(obj) - 1. What the native code does outside that range is not defined
		/// here.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_award_id", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_award_id(IntPtr obj, int index);

		/// <summary>
		/// award_count is its own list with its own size, and nothing here keeps its length equal
		/// to that of award_id.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_size_award_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int award_count_size(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_add_award_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern void add_award_count(IntPtr obj, int val);

		/// <summary>
		/// The same index rule applies here: keep index within 0 to award_count_size(obj) - 1.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_award_count", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_award_count(IntPtr obj, int index);

		/// <summary>
		/// public_quest is tested and read like pcq, with no setter.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_public_quest", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_public_quest(IntPtr obj);
		public static bool has_public_quest(IntPtr obj)
		{
			return _has_public_quest(obj) == 1;
		}

		/// <summary>
		/// Like get_pcq, returns a native pointer whose lifetime is not managed by this class.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_public_quest", CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr get_public_quest(IntPtr obj);

		/// <summary>
		/// condition_type and condition_status are separate optional ints, each with its own
		/// presence flag.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_condition_type", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_condition_type(IntPtr obj);
		public static bool has_condition_type(IntPtr obj)
		{
			return _has_condition_type(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_condition_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_condition_type(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_condition_type", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_condition_type(IntPtr obj);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_condition_status", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_condition_status(IntPtr obj);
		public static bool has_condition_status(IntPtr obj)
		{
			return _has_condition_status(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_condition_status", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_condition_status(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_condition_status", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_condition_status(IntPtr obj);

		/// <summary>
		/// The reputation trio ends the field list and follows the same exact comparison with 1 for
		/// presence.
		/// </summary>
		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_has_reputation", CallingConvention = CallingConvention.Cdecl)]
		private static extern int _has_reputation(IntPtr obj);
		public static bool has_reputation(IntPtr obj)
		{
			return _has_reputation(obj) == 1;
		}

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_set_reputation", CallingConvention = CallingConvention.Cdecl)]
		public static extern void set_reputation(IntPtr obj, int val);

		[DllImport("libproto", EntryPoint = "Proto_C2SQuest_get_reputation", CallingConvention = CallingConvention.Cdecl)]
		public static extern int get_reputation(IntPtr obj);
	}
}
