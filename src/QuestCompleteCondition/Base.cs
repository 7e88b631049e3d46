/*
 * Models the conditions a quest must meet before it is complete. An abstract condition type pairs
 * with a display record, and a list holds all of one quest's conditions. The list is filled from a
 * native protocol object by building one subclass per condition type id. It then passes each
 * server notification and player property change to every condition and merges their answers.
 * Overall status comes from asking each condition in turn; once it is Failed it stays Failed until
 * the list is read again. Display records carry text, an optional checked map position and at most
 * one typed id, read back through properties that return -1 when the kind differs.
 */
using System;
using System.Collections.Generic;

namespace QuestCompleteCondition
{
	/// <summary>
	/// Subclasses supply Clone, CheckStatus and GetCompleteDesc. Every other hook here does nothing
	/// or answers false, so a subclass overrides only the events its condition reacts to.
	/// </summary>
	abstract class Base
	{
		/// <summary>
		/// Read-only display record for one condition. The private dataType_ tag decides which
		/// single id accessor exposes Data; every other accessor returns -1.
		/// </summary>
		public struct CompleteDescInfo
		{
			/// <summary>
			/// Remaining time with its unit. A negative count means the record has no time limit,
			/// as IsTimeLimited tests.
			/// </summary>
			public struct RemainTimeInfo
			{
				public readonly int Count;
				public readonly String TimeUnit;

				public RemainTimeInfo(int count)
					: this(count, null)
				{
				}

				public RemainTimeInfo(int count, String timeUnit)
				{
					Count = count;
					// A null or empty unit falls back to a fixed default unit text, so TimeUnit is
					// never null or empty after construction.
					if (String.IsNullOrEmpty(timeUnit))
					{
						TimeUnit = "分钟";
					}
					else
					{
						TimeUnit = timeUnit;
					}
				}

				public override string ToString()
				{
					// Count and unit are joined with no separator; for example, Count 5 with unit
					// "min" gives "5min".
					return String.Format("{0}{1}", Count, TimeUnit);
				}
			}

			/// <summary>
			/// Tags the one kind of value stored in Data. None means Data has no meaning, and the
			/// tag-only kinds JoinGroup and LevelMonster store 0.
			/// </summary>
			private enum DataType
			{
				None,
				EquipQuality,
				Item,
				Monster,
				MapObject,
				Npc,
				Activity,
				Dungeon,
				DungeonType,
				Skill,
				UseItem,
				JoinGroup,
				LevelUp,
				LevelMonster,
			}

			public readonly bool Completed;
			public readonly Base Condition;
			/// <summary>
			/// Raw payload. Read it through the typed accessors, which check the tag first and
			/// return -1 on a mismatch.
			/// </summary>
			public readonly int Data;
			/// <summary>
			/// -1 when the record has no location, or when a positive map id was not found by the
			/// map reference manager in the constructor.
			/// </summary>
			public readonly int MapId;
			public readonly RemainTimeInfo RemainTime;
			public readonly String Text;
			public readonly int X;
			public readonly int Z;

			private readonly DataType dataType_;

			/// <summary>
			/// Builds a record with no location: map id and both coordinates are -1, and there is
			/// no time limit.
			/// </summary>
			public CompleteDescInfo(Base condition, bool completed, String text)
				: this(condition, completed, text, -1, -1, -1)
			{
			}

			public CompleteDescInfo(Base condition, bool completed, String text,
									int mapId, int x, int z)
				: this(condition, completed, text, mapId, x, z, DataType.None, 0, new RemainTimeInfo(-1))
			{
			}

			/// <summary>
			/// Same as the location constructor, but it keeps the given remaining time so that
			/// IsTimeLimited can be true.
			/// </summary>
			public CompleteDescInfo(Base condition, bool completed, String text,
									int mapId, int x, int z, RemainTimeInfo remainTime)
				: this(condition, completed, text, mapId, x, z, DataType.None, 0, remainTime)
			{
			}

			/// <summary>
			/// Every public constructor and factory ends up here. A struct constructor must assign
			/// every field, so MapId is first set from the argument and may be overwritten below.
			/// </summary>
			private CompleteDescInfo(Base condition, bool completed, String text,
									 int mapId, int x, int z,
									 DataType dataType, int data, RemainTimeInfo remainTime)
			{
				Condition = condition;
				Text = text;
				MapId = mapId;
				X = x;
				Z = z;

				// Only positive map ids are looked up. An unknown map turns MapId into -1 while X
				// and Z keep their values, so callers should test MapId and not the coordinates.
				if (mapId > 0)
				{// 需要验证该mapId是否有效，如果无效要忽略
					MapReference mr = Global.mapr_mgr.GetReference(mapId);
					if (mr == null)
					{
						MapId = -1;
					}
				}

				Completed = completed;
				RemainTime = remainTime;

				dataType_ = dataType;
				Data = data;
			}

			/// <summary>
			/// Shared placeholder: no condition, not completed, empty text. Its map id of -1 skips
			/// the map lookup. GetUnCompleteDesc returns it when nothing is left undone, and its
			/// null Condition tells it apart from a real record.
			/// </summary>
			public static readonly CompleteDescInfo Empty =
				new CompleteDescInfo(null, false, String.Empty);

			public bool IsTimeLimited
			{
				// A count of 0 still counts as time-limited. Only negative counts, such as the -1
				// the constructors use when no remaining time is given, mean no limit.
				get { return RemainTime.Count >= 0; }
			}

			/// <summary>
			/// Each Has property compares the tag alone. Since a record holds a single tag, at most
			/// one of them is true.
			/// </summary>
			public bool HasEquipQuality
			{
				get { return dataType_ == DataType.EquipQuality; }
			}

			public bool HasItem
			{
				get { return dataType_ == DataType.Item; }
			}

			public bool HasMonsterId
			{
				get { return dataType_ == DataType.Monster; }
			}

			public bool HasMapObjectId
			{
				get { return dataType_ == DataType.MapObject; }
			}

			public bool HasNpcId
			{
				get { return dataType_ == DataType.Npc; }
			}

			public bool HasActivity
			{
				get { return dataType_ == DataType.Activity; }
			}

			public bool HasDungeon
			{
				get { return dataType_ == DataType.Dungeon; }
			}

			public bool HasDungeonType
			{
				get { return dataType_ == DataType.DungeonType; }
			}

			public bool HasSkill
			{
				get { return dataType_ == DataType.Skill; }
			}

			public bool HasUseItem
			{
				get { return dataType_ == DataType.UseItem; }
			}

			public bool HasJoinGroup
			{
				get { return dataType_ == DataType.JoinGroup; }
			}

            public bool HasLevelUp
            {
                get { return dataType_ == DataType.LevelUp; }
            }

            public bool HasLevelMonster
            {
                get { return dataType_ == DataType.LevelMonster; }
            }

			/// <summary>
			/// Each id accessor returns Data only when the tag matches and -1 otherwise. For
			/// example, a record from CreateWithItem with item 1001 gives ItemId 1001 and MonsterId
			/// -1.
			/// </summary>
			public int EquipQuality
			{
				get { return HasEquipQuality ? Data : -1; }
			}

			public int ItemId
			{
				get { return HasItem ? Data : -1; }
			}

			public int MonsterId
			{
				get { return HasMonsterId ? Data : -1; }
			}

			public int MapObjectId
			{
				get { return HasMapObjectId ? Data : -1; }
			}

			public int NpcId
			{
				get { return HasNpcId ? Data : -1; }
			}

			public int Activity
			{
				get { return HasActivity ? Data : -1; }
			}

			public int DungeonId
			{
				get { return HasDungeon ? Data : -1; }
			}

			public int DungeonType
			{
				get { return HasDungeonType ? Data : -1; }
			}

			public int SkillId
			{
				get { return HasSkill ? Data : -1; }
			}

			public int UseItemId
			{
				get { return HasUseItem ? Data : -1; }
			}

            /// <summary>
            /// Level reads Data only for LevelUp records. JoinGroup and LevelMonster records have
            /// no value accessor and store 0.
            /// </summary>
            public int Level
            {
                get { return HasLevelUp ? Data : -1; }
            }

			/// <summary>
			/// Quality 0 is a valid value here, while the id factories below need a positive id. A
			/// negative quality gives an untagged record that keeps the text and location.
			/// </summary>
			public static CompleteDescInfo CreateWithEquipQuality(
				Base condition, bool completed, String text,
				int mapId, int x, int z, int quality)
			{
				if (quality >= 0)
				{
					return new CompleteDescInfo(condition, completed, text,
						mapId, x, z, DataType.EquipQuality, quality, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text, mapId, x, z);
				}
			}

			/// <summary>
			/// The id factories share one pattern: a positive id tags the record, and any other id
			/// falls back to an untagged record with the same text and location, so the typed
			/// accessor then returns -1.
			/// </summary>
			public static CompleteDescInfo CreateWithItem(
				Base condition, bool completed, String text,
				int mapId, int x, int z, int itemId)
			{
				if (itemId > 0)
				{
					return new CompleteDescInfo(condition, completed, text,
						mapId, x, z, DataType.Item, itemId, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text, mapId, x, z);
				}
			}

			public static CompleteDescInfo CreateWithMonsterId(
				Base condition, bool completed, String text,
				int mapId, int x, int z, int monsterId)
			{
				if (monsterId > 0)
				{
					return new CompleteDescInfo(condition, completed, text,
						mapId, x, z, DataType.Monster, monsterId, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text, mapId, x, z);
				}
			}

			public static CompleteDescInfo CreateWithCollect(
				Base condition, bool completed, String text,
				int mapId, int x, int z, int mapObjectId)
			{
				if (mapObjectId > 0)
				{
					return new CompleteDescInfo(condition, completed, text,
						mapId, x, z, DataType.MapObject, mapObjectId, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text, mapId, x, z);
				}
			}

			public static CompleteDescInfo CreateWithTalkNpc(
				Base condition, bool completed, String text,
				int mapId, int x, int z, int npcId)
			{
				if (npcId > 0)
				{
					return new CompleteDescInfo(condition, completed, text,
						mapId, x, z, DataType.Npc, npcId, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text, mapId, x, z);
				}
			}

			/// <summary>
			/// Activity records carry no location. The activity type is stored only when positive.
			/// </summary>
			public static CompleteDescInfo CreateWithActivity(Base condition, bool completed, String text, int act_type)
			{
				if (act_type > 0)
				{
					return new CompleteDescInfo(condition, completed, text,
						-1, -1, -1, DataType.Activity, act_type, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text, -1, -1, -1);
				}
			}

			public static CompleteDescInfo CreateWithDungeon(Base condition, bool completed,
																	String text,
																	int dungeonId,
																	int x,
																	int z)
			{
				// The dungeon id is also passed as the map id, so it goes through the same map
				// check and can come back as MapId -1 while DungeonId still holds it. A
				// non-positive id skips the lookup and is kept as the map id unchanged.
				if (dungeonId > 0)
				{
					return new CompleteDescInfo(condition, completed, text,
						dungeonId, x, z, DataType.Dungeon, dungeonId, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text, dungeonId, x, z);
				}
			}

			public static CompleteDescInfo CreateWithDungeonType(Base condition, bool completed
					, String text, int dungeonType)
			{
				if (dungeonType > 0)
				{
					// Tagged dungeon-type records use coordinates 0, 0. The fallback goes through
					// the three-argument constructor and so gets -1, -1, -1.
					return new CompleteDescInfo(condition, completed, text,
						-1, 0, 0, DataType.DungeonType, dungeonType, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text);
				}
			}

			public static CompleteDescInfo CreateWithSkill(Base condition, bool completed,
																 String text, int skillId)
			{
				// skillId is not checked: any value, including 0 or a negative number, is tagged
				// as a skill and returned by SkillId.
				return new CompleteDescInfo(condition, completed, text,
					-1, -1, -1, DataType.Skill, skillId, new RemainTimeInfo(-1));
			}

			public static CompleteDescInfo CreateWithUseItem(Base condition, bool completed,
																   String text, int mapId, int x, int z, int useItemId)
			{
				if (useItemId > 0)
				{
					return new CompleteDescInfo(condition, completed, text,
						mapId, x, z, DataType.UseItem, useItemId, new RemainTimeInfo(-1));
				}
				else
				{
					return new CompleteDescInfo(condition, completed, text, mapId, x, z);
				}
			}

			public static CompleteDescInfo CreateWithGroup(Base condition, bool completed,
																 String text)
			{
				// JoinGroup and LevelMonster records carry only the tag, with Data 0 and no
				// location.
				return new CompleteDescInfo(condition, completed, text,
					-1, -1, -1, DataType.JoinGroup, 0, new RemainTimeInfo(-1));
			}

            public static CompleteDescInfo CreateWithLevelUp(Base condition, bool completed,
                                                                 String text, int level)
            {
                // The level is stored as given without a range check, and Level returns it for
                // this tag only.
                return new CompleteDescInfo(condition, completed, text,
                    -1, -1, -1, DataType.LevelUp, level, new RemainTimeInfo(-1));
            }

            public static CompleteDescInfo CreateWithLevelMonster(Base condition, bool completed,
                                                                 String text)
            {
                return new CompleteDescInfo(condition, completed, text,
                     -1, -1, -1, DataType.LevelMonster, 0, new RemainTimeInfo(-1));
            }
		}

		public abstract Base Clone();

		/// <summary>
		/// By default the item is not wanted. Collect answers true for its own item while the bag
		/// holds fewer than the required count.
		/// </summary>
		public virtual bool CanCollect(MainPlayer player, int itemTypeId)
		{
			return false;
		}

		/// <summary>
		/// The list treats Failed as final for the whole quest, Completed as done, and any other
		/// value as still in progress.
		/// </summary>
		public abstract Quest.Status CheckStatus(MainPlayer player);

		/// <summary>
		/// The list drops records with null or empty text from GetCompleteDesc but not from
		/// GetUnCompleteDesc.
		/// </summary>
		public abstract CompleteDescInfo GetCompleteDesc(QuestReference qr);

		// 0 - goto
		public virtual void SendCheckRequestGoto(int questIndex)
		{
		}

		public virtual void OnServerNotifyQuestGotoCompleted()
		{
		}

		// 1 - killmonster
		public virtual void OnServerNotifyQuestMonsterKilled(int questId, int typeId)
		{
		}

        //  - killmonsterLevelRange
        public virtual void OnServerNotifyQuestMonsterKilledLevelRange(int questId, int monsterLevel)
        {
        }

		// 2 - useitem
		public virtual void OnServerNotifyQuestItemUsed(int questId, int itemId)
		{
		}

		// 3 - triggermapobj
		public virtual void OnServerNotifyQuestMapobjTriggered(int questId, int mapObjRefId)
		{
		}

		// 5 - AICondition
		public virtual bool OnServerNotifyQuestAI(int questId, int count)
		{
			// A true result reports that this condition took the notification; the list ORs the
			// answers of all its conditions.
			return false;
		}

		// make it for the AI
		public virtual bool OnServerNotifyQuestAction(int questId, int actionId)
		{
			return false;
		}

		public virtual bool OnServerNotifyQuestAction(int questId, Proto.C2SQuest.Action action, int param1, int param2)
		{
			return false;
		}

        // finish dungeon
        public virtual void OnServerNotifyQuestDungeonFinished(int questId, int dungeonId)
        {
        }

        // join activity
        public virtual void OnServerNotifyJoinActivity(int quest, int act_type)
        {
        }

		/// <summary>
		/// onLogin lets a condition reset its tally before recounting. Collect returns true only
		/// when its count changed, and the list ORs these results.
		/// </summary>
		protected virtual bool OnBagItemChanged(int questId, bool onLogin)
		{
			return false;
		}

		protected virtual bool OnSkillChanged()
		{
			return false;
		}

		protected virtual bool OnMaxRageChanged()
		{
			return false;
		}

		protected virtual bool OnPlayerLevelChanged()
		{
			return false;
		}

		protected virtual bool OnPlayerCampChanged()
		{
			return false;
		}

		protected virtual bool OnPlayerGroupChanged()
		{
			return false;
		}

		/// <summary>
		/// Routes one property change to the matching hook. A value not listed in the switch
		/// returns false without calling any hook.
		/// </summary>
		public bool OnPlayerPropertyChanged(int questId, Quest.PlayerProperty pp, bool onLogin)
		{
			switch (pp)
			{
			case Quest.PlayerProperty.All:
				bool bRet = false;
				// The hook call is placed before the || so every hook runs even after an earlier
				// one returned true; writing bRet || Hook() would skip the later hooks.
				bRet = OnBagItemChanged(questId, onLogin) || bRet;
				bRet = OnSkillChanged() || bRet;
				bRet = OnMaxRageChanged() || bRet;
				bRet = OnPlayerLevelChanged() || bRet;
				bRet = OnPlayerCampChanged() || bRet;
				return bRet;
			case Quest.PlayerProperty.BagItem:
				return OnBagItemChanged(questId, onLogin);
			case Quest.PlayerProperty.Skill:
				return OnSkillChanged();
			case Quest.PlayerProperty.MaxRage:
				return OnMaxRageChanged();
			case Quest.PlayerProperty.Level:
				return OnPlayerLevelChanged();
			case Quest.PlayerProperty.Camp:
				return OnPlayerCampChanged();
			}
			return false;
		}

		// for item
		public virtual bool IsQuestNeedItem(int id)
		{
			return false;
		}

		public virtual bool IsItemQuestCompleteNeed(int itemId)
		{
			return false;
		}

		public virtual bool IsMapObjectCompleteNeed(int mapObjectId)
		{
			return false;
		}

		protected Base()
		{
		}
	}

	/// <summary>
	/// An ordered collection of one quest's conditions with a cached overall status. It forwards
	/// each event to every condition in list order and combines their answers.
	/// </summary>
	class List : System.Collections.Generic.ICollection<Base>
	{
		private readonly System.Collections.Generic.List<Base> list_ =
			new System.Collections.Generic.List<Base>();

		/// <summary>
		/// Holds the last CheckStatus result, or the status read from the protocol object. While it
		/// is Failed, CheckStatus does not ask the conditions again.
		/// </summary>
		private Quest.Status status_ = Quest.Status.Unknown;

		public List()
		{
		}

		public List(IntPtr obj, QuestReference qr)
		{
			Read(obj, qr);
		}

		/// <summary>
		/// Copies the status and replaces each condition with its Clone(). Because the public Add
		/// is used, a null clone is dropped and the copy can be shorter.
		/// </summary>
		public List(List other)
		{
			status_ = other.status_;

			list_.Clear();
			// The capacity is set ahead of time so the loop adds without growing the backing list.
			list_.Capacity = other.Count;

			foreach (Base b in other)
			{
				Add(b.Clone());
			}
		}

		/// <summary>
		/// Adding through the ICollection interface appends without the null check done by the
		/// public Add below.
		/// </summary>
		void System.Collections.Generic.ICollection<Base>.Add(Base item)
		{
			list_.Add(item);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return list_.GetEnumerator();
		}

		public Base this[int index]
		{
			get { return list_[index]; }
		}

		public int Count
		{
			get { return list_.Count; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public void Clear()
		{
			list_.Clear();
		}

		public bool Contains(Base item)
		{
			return list_.Contains(item);
		}

		public void CopyTo(Base[] array, int arrayIndex)
		{
			list_.CopyTo(array, arrayIndex);
		}

		public bool Remove(Base item)
		{
			return list_.Remove(item);
		}

		public System.Collections.Generic.IEnumerator<Base> GetEnumerator()
		{
			return list_.GetEnumerator();
		}

		public List Clone()
		{
			return new List(this);
		}

		/// <summary>
		/// Null is refused and reported with false. This is how Read and the copy constructor drop
		/// type ids that produce no condition.
		/// </summary>
		public bool Add(Base item)
		{
			if (item == null)
			{
				return false;
			}
			list_.Add(item);
			return true;
		}

		/// <summary>
		/// Maps a protocol type id to its condition class; only AICondition also receives the quest
		/// reference. Question yields null, and so does an unknown id after a log line; callers
		/// skip both.
		/// </summary>
		private static Base CreateFromTypeId(QuestCompleteConditionType typeId, IntPtr obj, QuestReference qr)
		{
			switch (typeId)
			{
			case QuestCompleteConditionType.KillMonster:
				return new KillMonster(obj);
			case QuestCompleteConditionType.Collect:
				return new Collect(obj);
			case QuestCompleteConditionType.CollectAnyOne:
				return new CollectAnyOne(obj);
			case QuestCompleteConditionType.Goto:
				return new Goto(obj);
			case QuestCompleteConditionType.HasSkill:
				return new HasSkill(obj);
			case QuestCompleteConditionType.UseItem:
				return new UseItem(obj);
			case QuestCompleteConditionType.NoItem:
				return new NoItem(obj);
			case QuestCompleteConditionType.KillMultiMonster:
				return new KillMultiMonster(obj);
			case QuestCompleteConditionType.TriggerMapObject:
				return new TriggerMapObject(obj);
			case QuestCompleteConditionType.UpgradeToLevel:
				return new UpgradeToLevel(obj);
			case QuestCompleteConditionType.KillMonsterLevelRange:
				return new KillMonsterLevelRange(obj);
			case QuestCompleteConditionType.UseItemRandom:
				return new UseItemRandom(obj);
			case QuestCompleteConditionType.AICondition:
				return new AICondition(obj, qr);
			case QuestCompleteConditionType.TriggerAction:
				return new TriggerAction(obj);
			case QuestCompleteConditionType.Question:
				return null;
			case QuestCompleteConditionType.FinishDungeon:
				return new FinishDungeon(obj);
			case QuestCompleteConditionType.ChooseCamp:
				return new ChooseCamp(obj);
			case QuestCompleteConditionType.FinishActDungeon:
				return new FinishActDungeon(obj);
			case QuestCompleteConditionType.JoinActivity:
				return new JoinActivity(obj);
			case QuestCompleteConditionType.JoinGroup:
				return new JoinGroup(obj);
			default:
				LOG.Output("ERROR on QuestCompleteCondition.List.CreateFromTypeId(): Unknown TypeId ({0})", (int)typeId);
				return null;
			}
		}

		/// <summary>
		/// Replaces the contents from a native protocol object. The stored status is read first,
		/// then each condition is fetched by index, and its type id chooses the class.
		/// </summary>
		public void Read(IntPtr obj, QuestReference qr)
		{
			status_ = (Quest.Status)Proto.Quest.get_condition_status(obj);

			// Clearing first means a second Read replaces the conditions instead of appending to
			// them.
			list_.Clear();
			int size = Proto.Quest.condition_size(obj);
			if (size > 0)
			{
				list_.Capacity = size;

				for (int i = 0; i < size; ++i)
				{
					IntPtr condObj = Proto.Quest.get_condition(obj, i);
					QuestCompleteConditionType typeId = (QuestCompleteConditionType)Proto.Quest.Condition.get_type(condObj);
					Base cond = CreateFromTypeId(typeId, condObj, qr);
					if (cond != null)
					{
						Add(cond);
					}
				}
			}
		}

		/// <summary>
		/// The first condition that reports Failed ends the loop and marks the list Failed. If
		/// every condition reports Completed, the list is Completed; any other answer gives
		/// Unknown. For example, the answers Completed, Unknown, Completed give Unknown, and an
		/// empty list gives Completed.
		/// </summary>
		public Quest.Status CheckStatus(MainPlayer player)
		{
			if (status_ != Quest.Status.Failed)
			{
				bool bAllCompleted = true;

				foreach (Base b in list_)
				{
					switch (b.CheckStatus(player))
					{
					case Quest.Status.Failed:
						{
							status_ = Quest.Status.Failed;
							return status_;
						}

					case Quest.Status.Completed:
						break;

					default:
						bAllCompleted = false;
						break;
					}
				}

				if (bAllCompleted)
				{
					status_ = Quest.Status.Completed;
				}
				else
				{
					status_ = Quest.Status.Unknown;
				}
			}

			return status_;
		}

		/// <summary>
		/// Builds a fresh record for each condition and drops those with null or empty text, so the
		/// result can hold fewer entries than Count.
		/// </summary>
		public System.Collections.Generic.List<Base.CompleteDescInfo> GetCompleteDesc(QuestReference qr)
		{
			var retVal = new System.Collections.Generic.List<Base.CompleteDescInfo>();
			foreach (Base b in list_)
			{
				Base.CompleteDescInfo cdi = b.GetCompleteDesc(qr);
				if (cdi.Text != null && cdi.Text.Length > 0)
				{
					retVal.Add(cdi);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Returns the first record not marked completed, in list order, rebuilt on each call. It
		/// returns Empty when every condition is complete or the list has none.
		/// </summary>
		public Base.CompleteDescInfo GetUnCompleteDesc(QuestReference qr)
		{
			foreach (Base b in list_)
			{
				Base.CompleteDescInfo cdi = b.GetCompleteDesc(qr);
				if (!cdi.Completed)
				{
					return cdi;
				}
			}
			return Base.CompleteDescInfo.Empty;
		}

		/// <summary>
		/// The forwarders below call every condition in order; each condition checks the quest id
		/// or type id against its own data to decide whether the event concerns it.
		/// </summary>
		public void SendCheckRequestGoto(int questIndex)
		{
			foreach (Base b in list_)
			{
				b.SendCheckRequestGoto(questIndex);
			}
		}

		public void OnServerNotifyQuestGotoCompleted()
		{
			foreach (Base b in list_)
			{
				b.OnServerNotifyQuestGotoCompleted();
			}
		}

		public void OnServerNotifyQuestMonsterKilled(int questId, int typeId)
		{
			foreach (Base b in list_)
			{
				b.OnServerNotifyQuestMonsterKilled(questId, typeId);
			}
		}

		public void OnServerNotifyQuestMonsterKilledLevelRange(int questId, int monsterLevel)
		{
			foreach (Base b in list_)
			{
				b.OnServerNotifyQuestMonsterKilledLevelRange(questId, monsterLevel);
			}
		}

		public void OnServerNotifyQuestItemUsed(int questId, int itemId)
		{
			foreach (Base b in list_)
			{
				b.OnServerNotifyQuestItemUsed(questId, itemId);
			}
		}

		public void OnServerNotifyQuestMapobjTriggered(int questId, int mapObjRefId)
		{
			foreach (Base b in list_)
			{
				b.OnServerNotifyQuestMapobjTriggered(questId, mapObjRefId);
			}
		}

		/// <summary>
		/// True if any condition answered true. The loop does not stop early, so every condition
		/// still sees the event.
		/// </summary>
		public bool OnServerNotifyQuestAI(int questId, int count)
		{
			bool ret = false;

			foreach (Base b in list_)
			{
				if (b.OnServerNotifyQuestAI(questId, count))
				{
					ret = true;
				}
			}

			return ret;
		}

		/// <summary>
		/// Same merge as the AI forwarder: every condition is called, and one true answer makes the
		/// result true.
		/// </summary>
		public bool OnServerNotifyQuestAction(int questId, int actionId)
		{
			bool ret = false;

			foreach (Base b in list_)
			{
				if (b.OnServerNotifyQuestAction(questId, actionId))
				{
					ret = true;
				}
			}

			return ret;
		}

		public bool OnServerNotifyQuestAction(int questId, Proto.C2SQuest.Action action, int param1, int param2)
		{
			bool ret = false;

			foreach (Base b in list_)
			{
				if (b.OnServerNotifyQuestAction(questId, action, param1, param2))
				{
					ret = true;
				}
			}

			return ret;
		}

		public void OnServerNotifyQuestDungeonFinished(int questId, int dungeonId)
		{
			foreach (Base b in list_)
			{
				b.OnServerNotifyQuestDungeonFinished(questId, dungeonId);
			}
		}

		public void OnServerNotifyJoinActivity(int questId, int act_type)
		{
			foreach (Base b in list_)
			{
				b.OnServerNotifyJoinActivity(questId, act_type);
			}
		}

		/// <summary>
		/// Every condition is called even after one reports a change, so each can update its own
		/// state from the same event.
		/// </summary>
		public bool OnPlayerPropertyChanged(int questId, Quest.PlayerProperty pp, bool onLogin)
		{
			bool ret = false;

			foreach (Base b in list_)
			{
				if (b.OnPlayerPropertyChanged(questId, pp, onLogin))
				{
					ret = true;
				}
			}

			return ret;
		}

		/// <summary>
		/// Stops at the first condition that answers true; the query methods below follow the same
		/// rule.
		/// </summary>
		public bool IsQuestNeedItem(int id)
		{
			foreach (Base b in list_)
			{
				if (b.IsQuestNeedItem(id))
				{
					return true;
				}
			}
			return false;
		}

		public bool IsItemQuestCompleteNeed(int itemId)
		{
			foreach (Base b in list_)
			{
				if (b.IsItemQuestCompleteNeed(itemId))
				{
					return true;
				}
			}
			return false;
		}

		public bool IsMapObjectCompleteNeed(int mapObjectId)
		{
			foreach (Base b in list_)
			{
				if (b.IsMapObjectCompleteNeed(mapObjectId))
				{
					return true;
				}
			}
			return false;
		}
	}
}
