/*
 * Defines quest completion conditions for triggered actions, normal dungeons, activity dungeons,
 * camp choice, activity participation and group joining. Each class has a static Create that scans
 * a config array and appends one instance to the given List for every entry whose FunId matches
 * that class. Server-notify or player-change overrides then advance or report progress.
 * GetCompleteDesc builds the progress text, using the quest's own CompleteDesc instead whenever it
 * is not empty, and can attach auto-move target data. The Counted subclasses keep a compare id, a
 * required count and an already count in their base, while ChooseCamp and JoinGroup read the main
 * player's state on every check.
 */
using System.Collections.Generic;
using Core = QuestCompleteCondition;

namespace QuestCompleteCondition
{
    // QCT: Quest_Action
    class TriggerAction : Core.Counted
    {
        public TriggerAction(System.IntPtr obj) : base(obj) { }
        public TriggerAction(TriggerAction other) : base(other) { }
        /// <summary>
        /// Private, so new instances built from a compare id and a count come only from Create. The
        /// public constructors copy another instance or take a pointer.
        /// </summary>
        TriggerAction(int compareId, int requireCount) : base(compareId, requireCount) { }

        public override Quest.Base Clone()
        {
            return new TriggerAction(this);
        }
        /// <summary>
        /// Handles only entries with FunId 4, parsed by GetParamsFromConfig with the action key.
        /// Entries it rejects are skipped, and the parsed description is dropped here. A null or
        /// empty array adds nothing.
        /// </summary>
        public static void Create(QuestConditionCfg[] cfgList, List list)
        {
            if (null != cfgList && cfgList.Length > 0)
            {
                foreach (QuestConditionCfg cfg in cfgList)
                {
                    int compareId, reqCount;
                    string strCompleteDesc;
                    if (cfg.FunId != 4)
                        continue;
                    if (GetParamsFromConfig(cfg, QuestConditionCfg.QCT_ACTION,
                            out compareId, out reqCount, out strCompleteDesc))
                    {
                        list.Add(new TriggerAction(compareId, reqCount));
                    }
                }
            }
        }

        /// <summary>
        /// Returns whatever IncAlreadCountIfNeed reports for the notified action id. The quest id
        /// is not consulted.
        /// </summary>
        public override bool OnServerNotifyQuestAction(int questId, int actionId)
        {
            return IncAlreadCountIfNeed(actionId);
        }

        // 获得完成状态描述
        public override Quest.Base.CompleteDescInfo GetCompleteDesc(QuestReference qr)
        {
            // The condition counts as finished once the already count reaches or passes the
            // required count, so 3 of 3 and 4 of 3 are both finished.
            bool finished = (AlreadyCount >= RequireCount);

            string strInfo;
                // Picks a built-in label by compare id. Ids 1 to 12 have labels, and any other id
                // gets a placeholder.
                switch (CompareId)
                {
                    case 4: strInfo = "装备升级"; break;
                    case 6: strInfo = "摇钱树"; break;
                    case 3: strInfo = "在线领奖"; break;
                    case 5: strInfo = "仓库存取"; break;
                    case 7: strInfo = "天书领悟"; break;
                    case 2: strInfo = "战魂殿祭魂"; break;
                    case 1: strInfo = "占星"; break;
                    case 8: strInfo = "装备锻造"; break;
                    case 10: strInfo = "装备洗练"; break;
                    case 9: strInfo = "装备进阶"; break;
                    case 11: strInfo = "战魂升级"; break;
                    case 12: strInfo = "战魂炼阵"; break;
                    default: strInfo = "？？"; break;
                }
                // A non-empty CompleteDesc on the quest replaces the label. The counts are always
                // appended, so with 1 of 3 done the text ends in (1/3).
                strInfo = string.Format("{0}({1}/{2})", qr.CompleteDesc.Length > 0 ? qr.CompleteDesc : strInfo, AlreadyCount, RequireCount);
               return new Quest.Base.CompleteDescInfo(this, finished, strInfo);
        }
    }


    // 客户端需要知道的内容（需要移动过去的地方）
    // QTC: Quest_FinishDungeon
    class FinishDungeon : Core.Counted
    {
        public FinishDungeon(int CompareId, int requireCount) : base(CompareId, requireCount) { }
        public FinishDungeon(FinishDungeon other) : base(other) { }
        public FinishDungeon(System.IntPtr obj) : base(obj) { }

        /// <summary>
        /// Same scan as TriggerAction.Create, but for entries with FunId 6, parsed with the dungeon
        /// key.
        /// </summary>
        public static void Create(QuestConditionCfg[] cfgList, List list)
        {
            if (null == cfgList || cfgList.Length <= 0)
                return;
            foreach (QuestConditionCfg cfg in cfgList)
            {
                int compareId, reqCount;
                string strCompleteDesc;
                if (cfg.FunId != 6)
                    continue;
                if (GetParamsFromConfig(cfg, QuestConditionCfg.QCT_DUNGEON,
                        out compareId, out reqCount, out strCompleteDesc))
                {
                    list.Add(new FinishDungeon(compareId, reqCount));
                }
            }
        }

        public override Quest.Base Clone()
        {
            return new FinishDungeon(this);
        }
        public override void OnServerNotifyQuestDungeonFinished(int questId, int dungeonId)
        {
            if (IncAlreadCountIfNeed(dungeonId))
            {
            }
        }

        // 获得完成状态描述
        public override Quest.Base.CompleteDescInfo GetCompleteDesc(QuestReference qr)
        {
            bool finished = (AlreadyCount >= RequireCount);
            // A hidden condition shows only a generic placeholder with the counts, and skips both
            // the map lookup and auto-move.
            if (qr.HideCondition)
            {
                return new Quest.Base.CompleteDescInfo(this, finished, 
                    string.Format("未知副本({0}/{1})", AlreadyCount, RequireCount));
            }

            // The lookup runs before the name is chosen because the auto-move branch below needs
            // the reference even when CompleteDesc supplies the name.
            MapReference dungeonRef = Global.mapr_mgr.GetReference(CompareId);
            string dungeonName = string.Empty;
            if(qr.CompleteDesc.Length > 0)
            {
                dungeonName = qr.CompleteDesc;
            }
            else
            {
                // When the map id is unknown, the fallback name shows the raw compare id so it can
                // still be told apart.
                dungeonName = (null == dungeonRef) ? 
                string.Format("未知目标{0}", CompareId.ToString()) : dungeonRef.Name;
            }
            string strInfo = string.Format("{0}({1}/{2})", dungeonName,
                AlreadyCount.ToString(), RequireCount.ToString());
            if (qr.IsAutoMoveEnable_Condition && null != dungeonRef)
            {
                // Auto-move is offered only when the map id resolves; otherwise the text is shown
                // alone.
                MapPosConfig mapPos = dungeonRef.GetMapPos(2);
                // The dungeon id travels with the text as the move target, together with the x and
                // y of the position that GetMapPos(2) returns.
                return Quest.Base.CompleteDescInfo.CreateWithDungeon(this, finished, 
                    strInfo, CompareId, mapPos.x, mapPos.y);
            }
            else
                return new Quest.Base.CompleteDescInfo(this, finished, strInfo);
        }
    } // FinishDungeon


    // 选择阵营
    class ChooseCamp : Quest.Base
    {
         /// <summary>
         /// Both constructors are empty because the condition stores no state. The pointer argument
         /// is not read.
         /// </summary>
         public ChooseCamp() { }
         public ChooseCamp(System.IntPtr obj) { }

        /// <summary>
        /// Adds one instance for every entry with FunId 7 and reads no parameters, so duplicate
        /// entries produce duplicate conditions.
        /// </summary>
        public static void Create(QuestConditionCfg[] cfgList, List list)
        {
			if (null == cfgList || cfgList.Length <= 0)
				return;
			foreach (QuestConditionCfg cfg in cfgList)
			{
				if (cfg.FunId != 7)
					continue;
				list.Add(new ChooseCamp());
			}
        }

        public override Quest.Status CheckStatus(MainPlayer player)
        {
			// Completed as soon as the player's camp is anything other than 100. Otherwise the
			// result is Unknown, not a not-done status.
			return (player.Camp != 100) ? Quest.Status.Completed : Quest.Status.Unknown;
        }
        public override Quest.Base Clone()
        {
            return new ChooseCamp();
        }
        public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
        {
			const string KEY_DESC = "选择效力国家";

			// The finished flag comes from the MainPlayer singleton at call time, not from any
			// stored count.
			bool isFinished = (CheckStatus(MainPlayer.Instance) == Quest.Status.Completed);
            string infoText = KEY_DESC;
            if (qr.CompleteDesc.Length > 0)
                infoText = qr.CompleteDesc;

            int npcId;
            MapAndPos mapPos;
            // Auto-move needs both the quest's flag and a hit for entry 2 in ChatNpcPosTable. The
            // position's X and Z are passed as the two map coordinates, together with the NPC id.
            if (qr.IsAutoMoveEnable_Condition && ChatNpcPosTable.Get(2, out npcId, out mapPos))
            {
                return CompleteDescInfo.CreateWithTalkNpc(this, isFinished, infoText,
                    mapPos.MapId, mapPos.Position.X, mapPos.Position.Z, npcId);
            }
            else
                return new CompleteDescInfo(this, isFinished, infoText);
        }

        /// <summary>
        /// Returns true for every camp change, without looking at the new camp.
        /// </summary>
        protected override bool OnPlayerCampChanged()
        {
            return true;
        }
    } // ChooseCamp

    // QTC: Quest_FinishActDungeon
    class FinishActDungeon : Core.Counted
    {
        public FinishActDungeon(int compareId, int requireCount) : base(compareId, requireCount) { }
        public FinishActDungeon(FinishActDungeon other) : base(other) { }
        public FinishActDungeon(System.IntPtr obj) : base(obj) { }

        /// <summary>
        /// Unlike the two Creates above, this reads the parameters directly instead of calling
        /// GetParamsFromConfig. param2 is the required count, and entries with a count of zero or
        /// less are dropped. param1 becomes the compare id.
        /// </summary>
        public static void Create(QuestConditionCfg[] cfgList, List list)
        {
            if (null == cfgList || cfgList.Length <= 0)
                return;
            foreach (QuestConditionCfg cfg in cfgList)
            {
                if (cfg.FunId != 8)
                    continue;
                int reqCount = System.Convert.ToInt32(cfg.param2);
                if (reqCount <= 0) continue;
                int compareId = System.Convert.ToInt32(cfg.param1);
                list.Add(new FinishActDungeon(compareId, reqCount));
            }
        }

        public override Quest.Base Clone()
        {
            return new FinishActDungeon(this);
        }
        /// <summary>
        /// Progress here is counted by activity dungeon type rather than by dungeon id. MiscDungeon
        /// maps the finished dungeon to its type, and dungeons that are not activity dungeons are
        /// ignored.
        /// </summary>
        public override void OnServerNotifyQuestDungeonFinished(int questId, int dungeonId)
        {
            int dungeonType;
            if (MiscDungeon.IsActivityDungeon(dungeonId, out dungeonType))
                IncAlreadCountIfNeed(dungeonType);
        }

        // 获得完成状态描述
        public override Quest.Base.CompleteDescInfo GetCompleteDesc(QuestReference qr)
        {
            bool finished = (AlreadyCount >= RequireCount);
            if (qr.HideCondition)
            {
                return new Quest.Base.CompleteDescInfo(this, finished,
                    string.Format("未知副本({0}/{1})", AlreadyCount, RequireCount));
            }

            // The compare id is looked up among activities, not maps, because it holds a dungeon
            // type.
            ActivityReference ar = Global.activity_mgr.GetReference(CompareId);
            string dungeonName = string.Empty;
            if(qr.CompleteDesc.Length > 0)
            {
                dungeonName = qr.CompleteDesc;
            }
            else
            {
                dungeonName = (null == ar) ? "未知副本" : ar.Name;
            }
            string strInfo = string.Format("{0}({1}/{2})", dungeonName,
                AlreadyCount.ToString(), RequireCount.ToString());
            // Unlike FinishDungeon, auto-move is offered even when the activity lookup fails, with
            // the compare id passed as the dungeon type.
            if (qr.IsAutoMoveEnable_Condition)
            {
                return Quest.Base.CompleteDescInfo.CreateWithDungeonType(this, finished, 
                    strInfo, CompareId);
            }
            else
                return new Quest.Base.CompleteDescInfo(this, finished, strInfo);
        }
    } // FinishActDungeon

    // QTC: Quest_Jonit_Activity
    class JoinActivity : Core.Counted
    {
        public JoinActivity(int compareId, int requiredCount)
            : base(compareId, requiredCount) { }
        public JoinActivity(JoinActivity other) : base(other) { }
        public JoinActivity(System.IntPtr obj) : base(obj) { }

        /// <summary>
        /// Same parsing as FinishActDungeon.Create, but for entries with FunId 9.
        /// </summary>
        public static void Create(QuestConditionCfg[] cfgList, List list)
        {
            if (null == cfgList || cfgList.Length <= 0)
                return;
            foreach (QuestConditionCfg cfg in cfgList)
            {
                if (cfg.FunId != 9)
                    continue;
                int reqCount = System.Convert.ToInt32(cfg.param2);
                if (reqCount <= 0) continue;
                int compareId = System.Convert.ToInt32(cfg.param1);
                list.Add(new JoinActivity(compareId, reqCount));
            }
        }

        public override Quest.Base Clone()
        {
            return new JoinActivity(this);
        }
        /// <summary>
        /// Passes the notified activity type to the base counter. The quest id is ignored.
        /// </summary>
        public override void OnServerNotifyJoinActivity(int questId, int act_type)
        {
            IncAlreadCountIfNeed(act_type);
        }

        // 获得完成状态描述
        public override Quest.Base.CompleteDescInfo GetCompleteDesc(QuestReference qr)
        {
            bool finished = (AlreadyCount >= RequireCount);
            if (qr.HideCondition)
            {
                return new Quest.Base.CompleteDescInfo(this, finished,
                    string.Format("未知活动({0}/{1})", AlreadyCount, RequireCount));
            }

            ActivityReference ar = Global.activity_mgr.GetReference(CompareId);
            string actName = string.Empty;
            if (qr.CompleteDesc.Length > 0)
            {
                actName = qr.CompleteDesc;
            }
            else
            {
                actName = (null == ar) ? "未知活动" : ar.Name;
            }
            string strInfo = string.Format("{0}({1}/{2})", actName,
                AlreadyCount.ToString(), RequireCount.ToString());
            // Auto-move needs a known activity whose IsDaily flag is set. Any other activity gets
            // text only.
            if (qr.IsAutoMoveEnable_Condition && null != ar && ar.IsDaily)
            {
                return Quest.Base.CompleteDescInfo.CreateWithActivity(this, finished,
                    strInfo, ar.ID);
            }
            else
                return new Quest.Base.CompleteDescInfo(this, finished, strInfo);
        }
    } // JoinActivity

    
    // QTC: Quest_JoinGroup
    class JoinGroup : Quest.Base
    {
        public JoinGroup() { }
        public JoinGroup(System.IntPtr obj) { }

        /// <summary>
        /// Adds one parameterless instance for every entry with FunId 10.
        /// </summary>
        public static void Create(QuestConditionCfg[] cfgList, List list)
        {
            if (null == cfgList || cfgList.Length <= 0)
                return;
            foreach (QuestConditionCfg cfg in cfgList)
            {
                if (cfg.FunId != 10)
                    continue;
                list.Add(new JoinGroup());
            }
        }

        public override Quest.Status CheckStatus(MainPlayer player)
        {
            // Completed whenever the player's GroupSn differs from -1. Otherwise the result is
            // Unknown.
            return (player.GroupSn != -1) ? Quest.Status.Completed : Quest.Status.Unknown;
        }
        public override Quest.Base Clone()
        {
            return new JoinGroup();
        }

        public override CompleteDescInfo GetCompleteDesc(QuestReference qr)
        {
			bool isFinished = (CheckStatus(MainPlayer.Instance) == Quest.Status.Completed);
            string infoText = "加入任意帮会";
            if (qr.CompleteDesc.Length > 0)
                infoText = qr.CompleteDesc;
            // Always returns the group form of the description, without checking
            // IsAutoMoveEnable_Condition as the other conditions do.
            return CompleteDescInfo.CreateWithGroup(this, isFinished, infoText);
        }

        /// <summary>
        /// Returns true for every group change, whatever the new group is.
        /// </summary>
        protected override bool OnPlayerGroupChanged()
        {
            return true;
        }
    } // JoinGroup
} // QuestCompleteCondition
