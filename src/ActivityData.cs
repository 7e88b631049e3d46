/*
 * Keeps the client's view of the timed activities in one shared instance. OnActivity reads the
 * subid of a C2SActivity reply and hands its part to a Read* method, which copies fields from the
 * native message through the generated Proto accessors into public fields, lists and dictionaries,
 * then raises a static event so open windows can refresh. Login data comes in through the public
 * Read* methods that take an ExtData pointer. The escort section also keeps the carts on the road
 * keyed by player sn, works out where each cart is drawn, and sends its requests as
 * EscortForageCarMsg packets. Clear swaps in a fresh instance, while the static events keep their
 * subscribers.
 */
using System;
using System.Collections.Generic;
using static Proto;

/// <summary>
/// State of the activities and their events. OnActivity takes every C2SActivity reply
/// (protocol 48), stores what it carries and raises the matching event; the Read* methods take the
/// activity parts of the login data (ExtData); the Req* methods send the escort requests.
/// </summary>
public class ActivityData
{
	/// <summary>
	/// Receives the maze position before the move and the step rolled; the new position is (oldPos
	/// + step) % MazeCells.
	/// </summary>
	public delegate void MazeFindGemDelegate(int oldPos, int step);

	/// <summary>
	/// Activity ids of the windows opened through ActivityUIOpener from here.
	/// </summary>
	public enum UIType
	{
		/// <summary>
		/// Holds the riding activity's type value, so casting this member to int gives that
		/// activity id.
		/// </summary>
		UIT_CHALLENGE_ALONE = (int)ActivityDefine.ActTypeEnum.ActType_Riding,
	}

	/// <summary>
	/// Created when the type is first used. Clear replaces it, so code that kept the old object
	/// keeps reading stale data.
	/// </summary>
	static ActivityData instance_ = new ActivityData();

	/// <summary>
	/// Reads instance_ on every call, so callers that fetch Instance after Clear get the new
	/// object.
	/// </summary>
	public static ActivityData Instance
	{
		get { return instance_; }
	}

	/// <summary>
	/// Drops every stored value (leaving the game); the subscriptions stay.
	/// </summary>
	public static void Clear()
	{
		// Events are static and not part of the instance, so handlers added before stay attached.
		instance_ = new ActivityData();
	}

	#region events
	/// <summary>
	/// Raised on whatever thread calls OnActivity or the Read* methods, during that call.
	/// </summary>
	public static event MazeFindGemDelegate OnMazeFindGemEvent;
	public static event Action<bool> OnMazeFindGemChangeEvent;
	public static event Action OnKingDefence;
	public static event Action OnKingRefenceWaveChange;
	public static event Action<int> OnKingDefenceShopItemCdStart;
	public static event Action<WorldBossData> OnWorldBoss;
	public static event Action OnWorldBossRank;
	public static event Action OnWarlordOpenResponed;
	public static event Action OnWarlordRankResponed;
	public static event Action OnWarlordScoreChanged;
	public static event Action OnWarlordComboCountChanged;
	public static event Action OnOfflineArenaInfoResult;
	public static event Action OnOfflineArenaRankResult;
	public static event Action OnRidingALoneUpdate;
	public static event Action<int> OnRidingAloneRank;
	public static event Action OnGroupDungeonDataChanged;
	public static event Action OnGroupTerritoryFlagInfo;
	public static event Action OnGroupTerritoryOccupy;
	public static event Action OnGroupTerritoryThreeRank;
	public static event Action OnEventRefreshSelectCar;
	public static event Action OnEventRefreshPlayer;
	public static event Action OnEventAddPlayer;
	public static event Action OnEventQueryPlayer;
	public static event Action OnEventProvenderComplete;
	public static event Action<int> OnEventRemoveProvender;
	public static event Action OnEventInterceptMsg;
	public static event Action OnEventOlineGiftCountChanged;
	public static event Action OnEventConsumeIngotAward;
	/// <summary>
	/// Guild fete and wish counts reset by the server (one receiver, the main player).
	/// </summary>
	public static Action<int, int> OnReceivedResetData;

	/// <summary>
	/// A field-like event with no handlers is null; this check avoids a NullReferenceException.
	/// Events with arguments are null-checked inline instead.
	/// </summary>
	static void Raise(Action e)
	{
		if (e != null)
			e();
	}
	#endregion

	#region dungeon result (World DungeonResult)
	public int mResultType;
	public int mDungeonExp;
	public int mDungeonMoney;
	public List<SItemAward> mItemAward = new List<SItemAward>();
	#endregion

	#region guild tree (filled by MainPlayer)
	public int group_tree_award_level;
	public int group_tree_water_times;
	/// <summary>
	/// Server time (seconds) the tree may be watered again.
	/// </summary>
	public uint group_tree_water_next_time;
	public int group_tree_level;
	public int group_tree_exp;
	#endregion

	/// <summary>
	/// Reply of protocol 48 (C2SActivity): one part, named by subid. DataHandler hands the parts
	/// the player keeps (soul temple, consumption awards, VIP level-up awards) to MainPlayer and
	/// every other one here.
	/// </summary>
	public void OnActivity(IntPtr msg)
	{
		ActivityData d = this;
		// Subids not listed below are ignored: nothing is stored and no event is raised.
		switch (C2SActivity.get_subid(msg))
		{
		case C2SActivity.king_defence:
			d.ReadKingDefence(C2SActivity.get_king_defence(msg));
			break;
		case C2SActivity.online_arena_match_result:
			d.ReadMatchResult(C2SActivity.get_online_arena_match_result(msg));
			break;
		case C2SActivity.offline_arena:
			d.ReadOfflineArenaMsg(C2SActivity.get_offline_arena(msg));
			break;
		case C2SActivity.mazefindgem:
			d.ReadMazeFindGem(C2SActivity.get_mazefindgem(msg));
			break;
		case C2SActivity.world_boss:
			d.ReadWorldBoss(C2SActivity.get_world_boss(msg));
			break;
		case C2SActivity.riding_alone:
			d.ReadRidingAloneMsg(C2SActivity.get_riding_alone(msg));
			break;
		case C2SActivity.warlords:
			d.ReadWarlords(C2SActivity.get_warlords(msg));
			break;
		case C2SActivity.provender:
			d.ReadProvender(C2SActivity.get_provender(msg));
			break;
		case C2SActivity.group_dungeon:
			d.ReadGroupDungeon(C2SActivity.get_group_dungeon(msg));
			break;
		case C2SActivity.tl_pay_amount:
			// Reuses the login flag reader, so these flags merge into the tiers already held.
			d.ReadConsumeIngotFlags(C2SActivity.TLPayAmount.get_flag_info(C2SActivity.get_tl_pay_amount(msg)));
			break;
		case C2SActivity.soul_temple:
			// MainPlayer gets the whole message, not just the soul-temple part.
			MainPlayer.Instance.OnHandleSoulTemple(msg);
			break;
		case C2SActivity.online_gift:
			// The server's count replaces the local one outright.
			d.onlineGiftCount_ = Proto.Index.get_index(C2SActivity.get_online_gift(msg));
			Raise(OnEventOlineGiftCountChanged);
			break;
		}
	}

	#region king defence
	public KingDefenceData mKingDefeceData = new KingDefenceData();
	/// <summary>
	/// Shop item index -> GameTimer.mtime when its cooldown started.
	/// </summary>
	public Dictionary<int, int> mShopItemCdData = new Dictionary<int, int>();
	/// <summary>
	/// Shop item index -&gt; GameTimer.mtime at which its cooldown ends; kept apart from
	/// mShopItemCdData so that one holds only the start time. Both dictionaries gain and lose the
	/// same keys.
	/// </summary>
	readonly Dictionary<int, int> shopItemCdEnd_ = new Dictionary<int, int>();

	void ReadKingDefence(IntPtr ptr)
	{
		switch (C2SActivity.KingDefence.get_subid(ptr))
		{
		case C2SActivity.KingDefence.info:
			{
				IntPtr info = C2SActivity.KingDefence.get_info(ptr);
				int wave = C2SActivity.KingDefence.Info.get_wave_count(info);
				// Compared before the overwrite below; after it the two would always match.
				bool waveChanged = wave != mKingDefeceData.mWaveCount;
				mKingDefeceData.mWaveCount = wave;
				mKingDefeceData.mEnemyCount = C2SActivity.KingDefence.Info.get_enemy_count(info);
				mKingDefeceData.mKingHp = C2SActivity.KingDefence.Info.get_king_hp(info);
				mKingDefeceData.mKingMaxHp = C2SActivity.KingDefence.Info.get_king_maxhp(info);
				// OnKingDefence comes first, so wave-change handlers see the updated counts and
				// hp.
				Raise(OnKingDefence);
				if (waveChanged)
					Raise(OnKingRefenceWaveChange);
				break;
			}
		case C2SActivity.KingDefence.set_item_cd:
			{
				IntPtr cd = C2SActivity.KingDefence.get_set_item_cd(ptr);
				int index = C2SActivity.KingDefence.SetUseItemCD.get_index(cd);
				mShopItemCdData[index] = GameTimer.mtime;
				// The cd is added to mtime, so it is taken in mtime's units. Example: mtime 1000,
				// cd 30 gives an end of 1030.
				shopItemCdEnd_[index] = GameTimer.mtime + C2SActivity.KingDefence.SetUseItemCD.get_cd(cd);
				if (OnKingDefenceShopItemCdStart != null)
					OnKingDefenceShopItemCdStart(index);
				break;
			}
		}
	}

	/// <summary>
	/// Drops the cooldowns that have run out.
	/// </summary>
	public void RefreshShopItemCDData()
	{
		// Keys are gathered first because removing from a Dictionary during its foreach throws
		// InvalidOperationException.
		var ended = new List<int>();
		foreach (KeyValuePair<int, int> kv in shopItemCdEnd_)
		{
			// Uses <=, so a cooldown ending exactly now is dropped. With an end of 1030, a call at
			// mtime 1030 removes the index from both dictionaries.
			if (kv.Value <= GameTimer.mtime)
				ended.Add(kv.Key);
		}
		foreach (int index in ended)
		{
			shopItemCdEnd_.Remove(index);
			mShopItemCdData.Remove(index);
		}
	}
	#endregion

	#region world boss
	public WorldBossData mWorldBossData = new WorldBossData();
	/// <summary>
	/// The world boss's damage ranks, best first (the reply to query_rank).
	/// </summary>
	public List<WarlordRankData> WorldBossRanksData = new List<WarlordRankData>();

	/// <summary>
	/// The world-boss part: the reply to query_rank holds the damage ranks; any other one the time
	/// left, the boss's blood and the player's score.
	/// </summary>
	void ReadWorldBoss(IntPtr ptr)
	{
		// A rank reply replaces the list and returns early: time, hp and score are left alone and
		// OnWorldBoss is not raised.
		if (C2SActivity.WorldBoss.has_query_rank(ptr))
		{
			WorldBossRanksData.Clear();
			int n = C2SActivity.WorldBoss.rank_size(ptr);
			for (int i = 0; i < n; ++i)
			{
				IntPtr p = C2SActivity.WorldBoss.get_rank(ptr, i);
				WarlordRankData r = new WarlordRankData();
				r.Sn = C2SActivity.WorldBoss.RankInfo.get_player_sn(p);
				r.Name = C2SActivity.WorldBoss.RankInfo.get_player_name(p);
				// The rank is the entry's place in the reply, not a value sent by the server: the
				// third entry gets rank 3.
				r.Rank = i + 1;
				r.Score = C2SActivity.WorldBoss.RankInfo.get_score(p);
				WorldBossRanksData.Add(r);
			}
			Raise(OnWorldBossRank);
			return;
		}
		// Each field is written only when present; missing ones keep their earlier values.
		if (C2SActivity.WorldBoss.has_remain_time(ptr))
			mWorldBossData.mTimeLeft = C2SActivity.WorldBoss.RemainTime.get_time(C2SActivity.WorldBoss.get_remain_time(ptr));
		if (C2SActivity.WorldBoss.has_boss_hp(ptr))
		{
			mWorldBossData.mWorldBossHp = C2SActivity.WorldBoss.get_boss_hp(ptr);
			mWorldBossData.mWorldBossMaxHp = C2SActivity.WorldBoss.get_boss_maxhp(ptr);
		}
		if (C2SActivity.WorldBoss.has_my_score(ptr))
			mWorldBossData.mMyScore = C2SActivity.WorldBoss.get_my_score(ptr);
		// Raised for every non-rank reply, always passing the same WorldBossData object.
		if (OnWorldBoss != null)
			OnWorldBoss(mWorldBossData);
	}
	#endregion

	#region battlefield (online arena)
	public BattleFieldData mBattleFieldData = new BattleFieldData();
	/// <summary>
	/// Null until the first match result arrives.
	/// </summary>
	public BattleFieldMatchData mBattleFieldMatchData;

	public void ReadBattleField(IntPtr extObj)
	{
		// Taken from the login data; only the three counts are copied.
		IntPtr ptr = ExtData.get_online_arena(extObj);
		mBattleFieldData.BattleFieldWinCount = OnlineArena.get_win_count(ptr);
		mBattleFieldData.BattleFieldFailCount = OnlineArena.get_fail_count(ptr);
		mBattleFieldData.BattleFieldDrawCount = OnlineArena.get_draw_count(ptr);
	}

	void ReadMatchResult(IntPtr ptr)
	{
		// A new object on each result, so holders of the old one keep the earlier opponent.
		BattleFieldMatchData m = new BattleFieldMatchData();
		m.Sn = C2SActivity.MatchResult.get_sn(ptr);
		m.Name = C2SActivity.MatchResult.get_name(ptr);
		m.Camp = C2SActivity.MatchResult.get_camp(ptr);
		m.Occupation = C2SActivity.MatchResult.get_occupation(ptr);
		m.Level = C2SActivity.MatchResult.get_level(ptr);
		m.FightValue = C2SActivity.MatchResult.get_fight_value(ptr);
		m.TotalCount = C2SActivity.MatchResult.get_total_count(ptr);
		m.WinCount = C2SActivity.MatchResult.get_win_count(ptr);
		mBattleFieldMatchData = m;
	}
	#endregion

	#region offline arena
	public OfflineArenaData mOfflineArenaData = new OfflineArenaData();
	public List<OfflineArenaPlayerData> mOfflineArenaMatchData = new List<OfflineArenaPlayerData>();
	/// <summary>
	/// Null until the first info reply; each reply swaps in a new list instead of clearing it.
	/// </summary>
	public List<OfflineArenaRecord> mOfflineArenaRecords;
	public List<OfflineArenaPlayerData> mOfflineArenaRankData = new List<OfflineArenaPlayerData>();

	public void ClearOfflineArenaRankData()
	{
		mOfflineArenaRankData.Clear();
	}

	void ReadOfflineArenaMsg(IntPtr ptr)
	{
		switch (C2SActivity.OfflineArenaMsg.get_subid(ptr))
		{
		case C2SActivity.OfflineArenaMsg.info:
			{
				IntPtr details = C2SActivity.OfflineArenaMsg.get_info(ptr);
				mOfflineArenaData.rank = C2SActivity.OfflineArenaMsg.Details.get_rank(details);
				// ReadRankList clears the target list first, so the matches are replaced, never
				// appended to.
				ReadRankList(details, mOfflineArenaMatchData);
				mOfflineArenaRecords = new List<OfflineArenaRecord>();
				int n = C2SActivity.OfflineArenaMsg.Details.records_size(details);
				for (int i = 0; i < n; ++i)
				{
					IntPtr r = C2SActivity.OfflineArenaMsg.Details.get_records(details, i);
					OfflineArenaRecord rec = new OfflineArenaRecord();
					rec.Name = Proto.OfflineArena.FightRecord.get_name(r);
					rec.Rank_change = Proto.OfflineArena.FightRecord.get_rank_change(r);
					rec.success = Proto.OfflineArena.FightRecord.get_win(r);
					rec.active = Proto.OfflineArena.FightRecord.get_active(r);
					mOfflineArenaRecords.Add(rec);
				}
				Raise(OnOfflineArenaInfoResult);
				break;
			}
		case C2SActivity.OfflineArenaMsg.top_rank:
			// The top-rank part is read with the Details accessors, the same way as the match
			// list.
			ReadRankList(C2SActivity.OfflineArenaMsg.get_top_rank(ptr), mOfflineArenaRankData);
			Raise(OnOfflineArenaRankResult);
			break;
		}
	}

	static void ReadRankList(IntPtr details, List<OfflineArenaPlayerData> list)
	{
		// The list object stays the same; only its contents change, so references held elsewhere
		// see the new ranks.
		list.Clear();
		int n = C2SActivity.OfflineArenaMsg.Details.rank_list_size(details);
		for (int i = 0; i < n; ++i)
		{
			IntPtr p = C2SActivity.OfflineArenaMsg.Details.get_rank_list(details, i);
			OfflineArenaPlayerData pd = new OfflineArenaPlayerData();
			pd.Sn = Proto.OfflineArena.RankInfo.get_sn(p);
			pd.rank = Proto.OfflineArena.RankInfo.get_rank(p);
			pd.Name = Proto.OfflineArena.RankInfo.get_name(p);
			pd.Occupation = Proto.OfflineArena.RankInfo.get_occupation(p);
			pd.Level = Proto.OfflineArena.RankInfo.get_level(p);
			pd.FightValue = Proto.OfflineArena.RankInfo.get_fight_value(p);
			list.Add(pd);
		}
	}
	#endregion

	#region maze
	/// <summary>
	/// Cells of the maze board.
	/// </summary>
	public const int MazeCells = 14;

	/// <summary>
	/// The server's roll: the marker moves step cells on from the player's maze position, and the
	/// events get the old position and the step.
	/// </summary>
	void ReadMazeFindGem(IntPtr ptr)
	{
		MainPlayer player = MainPlayer.Instance;
		// With no main player, or any subid other than info, nothing changes and no event is
		// raised.
		if (player == null || C2SActivity.MazeFindGem.get_subid(ptr) != C2SActivity.MazeFindGem.info)
			return;
		IntPtr info = C2SActivity.MazeFindGem.get_info(ptr);
		int step = C2SActivity.MazeFindGem.Info.get_step(info);
		int rewardCount = C2SActivity.MazeFindGem.Info.get_reward_count(info);
		int oldPos = player.MazePosIndex;
		// Wraps around the board: position 12 with a step of 5 gives 17 % 14 = 3.
		player.MazePosIndex = (oldPos + step) % MazeCells;
		// Compared before the overwrite below.
		bool rewardChanged = rewardCount != player.MazeRewardCount;
		player.MazeRewardCount = rewardCount;
		// The move event comes before the reward-change event.
		if (OnMazeFindGemEvent != null)
			OnMazeFindGemEvent(oldPos, step);
		if (OnMazeFindGemChangeEvent != null)
			OnMazeFindGemChangeEvent(rewardChanged);
	}
	#endregion

	#region riding alone
	/// <summary>
	/// Schema type (mode) -&gt; that mode's progress and rank.
	/// </summary>
	readonly Dictionary<int, RidingAloneChallengeData> ridingData_ = new Dictionary<int, RidingAloneChallengeData>();
	/// <summary>
	/// Null until the first rank-query reply, so GetRidingAloneRankList returns null before that.
	/// </summary>
	List<RidingAloneRankInfo> ridingRank_;

	public void ReadRidingAlone(IntPtr extObj)
	{
		// Login data replaces all modes, including ranks set by self_result.
		ridingData_.Clear();
		IntPtr ptr = ExtData.get_riding_alone_data(extObj);
		int n = RidingAloneData.datas_size(ptr);
		for (int i = 0; i < n; ++i)
		{
			IntPtr s = RidingAloneData.get_datas(ptr, i);
			// A schema type that repeats in the list overwrites the earlier values.
			RidingAloneChallengeData d = GetOrAddRiding(RidingAloneData.SchemaData.get_schema_type(s));
			d.finish_level = RidingAloneData.SchemaData.get_finish_level(s);
			d.use_time = RidingAloneData.SchemaData.get_use_time(s);
		}
	}

	/// <summary>
	/// On a miss it stores a new entry, so any lookup, even from GetRidingAloneChallengeData, adds
	/// that mode to the dictionary.
	/// </summary>
	RidingAloneChallengeData GetOrAddRiding(int mode)
	{
		RidingAloneChallengeData d;
		if (!ridingData_.TryGetValue(mode, out d))
		{
			d = new RidingAloneChallengeData();
			ridingData_[mode] = d;
		}
		return d;
	}

	public RidingAloneChallengeData GetRidingAloneChallengeData(int mode)
	{
		return GetOrAddRiding(mode);
	}

	/// <summary>
	/// The first mode is always open; a harder one once the one before has been passed.
	/// </summary>
	public bool CanEnterDungeon(int mode)
	{
		// Every mode at or below zero counts as the first one.
		if (mode <= 0)
			return true;
		RidingAloneChallengeData prev;
		// Example: mode 2 opens only when mode 1 has an entry with finish_level above zero; with
		// no entry for mode 1 it stays shut.
		return ridingData_.TryGetValue(mode - 1, out prev) && prev.finish_level > 0;
	}

	public List<RidingAloneRankInfo> GetRidingAloneRankList()
	{
		return ridingRank_;
	}

	void ReadRidingAloneMsg(IntPtr ptr)
	{
		switch (C2SActivity.RidingAlone.get_subid(ptr))
		{
		case C2SActivity.RidingAlone.query_result:
			{
				IntPtr r = C2SActivity.RidingAlone.get_query_result(ptr);
				int type = C2SActivity.RidingAlone.QueryRankInfoResult.get_type(r);
				// A new list on each reply; lists handed out earlier keep the older ranks.
				ridingRank_ = new List<RidingAloneRankInfo>();
				int n = C2SActivity.RidingAlone.QueryRankInfoResult.rank_info_size(r);
				for (int i = 0; i < n; ++i)
				{
					IntPtr p = C2SActivity.RidingAlone.QueryRankInfoResult.get_rank_info(r, i);
					RidingAloneRankInfo info = new RidingAloneRankInfo();
					info.sn = RidingRankInfo.get_sn(p);
					info.name = RidingRankInfo.get_name(p);
					info.level = RidingRankInfo.get_level(p);
					info.fight_value = RidingRankInfo.get_fight_value(p);
					info.finish_level = RidingRankInfo.get_finish_level(p);
					info.use_time = RidingRankInfo.get_use_time(p);
					ridingRank_.Add(info);
				}
				if (OnRidingAloneRank != null)
					OnRidingAloneRank(type);
				break;
			}
		case C2SActivity.RidingAlone.self_result:
			{
				IntPtr r = C2SActivity.RidingAlone.get_self_result(ptr);
				// Sets only the rank of that mode's entry, creating the entry if needed.
				GetOrAddRiding(C2SActivity.RidingAlone.SelfRankInfoResult.get_type(r)).rank =
					C2SActivity.RidingAlone.SelfRankInfoResult.get_rank(r);
				Raise(OnRidingALoneUpdate);
				break;
			}
		case C2SActivity.RidingAlone.update_data:
			{
				IntPtr s = C2SActivity.RidingAlone.get_update_data(ptr);
				// Same SchemaData accessors as the login read, but updates only the one mode.
				RidingAloneChallengeData d = GetOrAddRiding(RidingAloneData.SchemaData.get_schema_type(s));
				d.finish_level = RidingAloneData.SchemaData.get_finish_level(s);
				d.use_time = RidingAloneData.SchemaData.get_use_time(s);
				Raise(OnRidingALoneUpdate);
				break;
			}
		}
	}
	#endregion

	#region warlords
	/// <summary>
	/// -1 until an enter reply gives the camp.
	/// </summary>
	public int WarlordCamp = -1;
	/// <summary>
	/// Only set to true in this class; Clear produces a fresh false.
	/// </summary>
	public bool IsNeedPromptWarlordCamp;
	public int ScroeOfDongZhuo;
	public int ScoreOfZhuHou;
	public int ScoreOfMine;
	public int WarlordRank;
	public int WarlordComboCount;
	/// <summary>
	/// Players per battlefield, two entries (Dongzhuo, lords) for each.
	/// </summary>
	public int[] WarlordPlayerCount = new int[8];
	public List<WarlordRankData> WarlordRanksData = new List<WarlordRankData>();

	void ReadWarlords(IntPtr ptr)
	{
		switch (C2SActivity.Warlords.get_subid(ptr))
		{
		case C2SActivity.Warlords.open_act_resp:
			// This reply carries nothing stored here; it only raises the event.
			Raise(OnWarlordOpenResponed);
			break;
		case C2SActivity.Warlords.enter_resp:
			// No event is raised here; the prompt flag below marks the change.
			WarlordCamp = C2SActivity.Warlords.BattleCamp.get_camp(C2SActivity.Warlords.get_enter_resp(ptr));
			IsNeedPromptWarlordCamp = true;
			break;
		case C2SActivity.Warlords.total_score:
			{
				IntPtr s = C2SActivity.Warlords.get_total_score(ptr);
				ScroeOfDongZhuo = C2SActivity.Warlords.CampTotalScore.get_dongzhuojun(s);
				ScoreOfZhuHou = C2SActivity.Warlords.CampTotalScore.get_zhuhoujun(s);
				Raise(OnWarlordScoreChanged);
				break;
			}
		case C2SActivity.Warlords.myscore:
			ScoreOfMine = C2SActivity.Warlords.MyScore.get_score(C2SActivity.Warlords.get_myscore(ptr));
			Raise(OnWarlordScoreChanged);
			break;
		case C2SActivity.Warlords.player_rank:
			// Stored without raising an event.
			WarlordRank = C2SActivity.Warlords.PlayerRank.get_rank(C2SActivity.Warlords.get_player_rank(ptr));
			break;
		case C2SActivity.Warlords.combo_count:
			WarlordComboCount = C2SActivity.Warlords.Combo.get_count(C2SActivity.Warlords.get_combo_count(ptr));
			Raise(OnWarlordComboCountChanged);
			break;
		case C2SActivity.Warlords.query_rank_resp:
			{
				IntPtr list = C2SActivity.Warlords.get_query_rank_resp(ptr);
				// The list is cleared and refilled in place, keeping the same object.
				WarlordRanksData.Clear();
				int n = C2SActivity.Warlords.Ranklist.info_size(list);
				for (int i = 0; i < n; ++i)
				{
					IntPtr p = C2SActivity.Warlords.Ranklist.get_info(list, i);
					WarlordRankData r = new WarlordRankData();
					r.Sn = C2SActivity.Warlords.RankInfo.get_player_sn(p);
					r.Name = C2SActivity.Warlords.RankInfo.get_player_name(p);
					// Unlike the world-boss ranks, the rank comes from the message rather than the
					// position.
					r.Rank = C2SActivity.Warlords.RankInfo.get_rank(p);
					r.Score = C2SActivity.Warlords.RankInfo.get_score(p);
					r.Camp = C2SActivity.Warlords.RankInfo.get_camp(p);
					r.Field = C2SActivity.Warlords.RankInfo.get_battlefield(p);
					WarlordRanksData.Add(r);
				}
				Raise(OnWarlordRankResponed);
				break;
			}
		}
	}
	#endregion

	#region guild dungeon and territory
	/// <summary>
	/// Gathered count for each gather goal, in goal order.
	/// </summary>
	public List<int> mGroupDungeonData = new List<int>();
	public int mGroupDungeonMonsterCount;
	public int TerritoryFlagHp;
	public int TerritoryFlagMaxHp;
	public string CurrentTerritoryOccupyName = string.Empty;
	public string[] TerritoryThreeName = new string[3];
	public int TerritoryRank;
	public string OccupyGroupName = string.Empty;
	public string OccupyGroupLeaderName = string.Empty;
	public bool TerritoryAwardGot;

	void ReadGroupDungeon(IntPtr ptr)
	{
		switch (C2SActivity.GroupDungeon.get_subid(ptr))
		{
		case C2SActivity.GroupDungeon.gathe_info:
			{
				IntPtr g = C2SActivity.GroupDungeon.get_gathe_info(ptr);
				// The gather list is rebuilt on each gather reply, in goal order.
				mGroupDungeonData.Clear();
				int n = C2SActivity.GroupDungeon.GatheInfo.gathe_count_size(g);
				for (int i = 0; i < n; ++i)
					mGroupDungeonData.Add(C2SActivity.GroupDungeon.GatheInfo.get_gathe_count(g, i));
				Raise(OnGroupDungeonDataChanged);
				break;
			}
		case C2SActivity.GroupDungeon.kill_count:
			// The kill count arrives as an Index; it shares the change event with the gather
			// counts.
			mGroupDungeonMonsterCount = Proto.Index.get_index(C2SActivity.GroupDungeon.get_kill_count(ptr));
			Raise(OnGroupDungeonDataChanged);
			break;
		}
	}

	/// <summary>
	/// Territory state at login: whether today's award was taken.
	/// </summary>
	public void ReadGroupTerritoryExtData(IntPtr extObj)
	{
		// Only the award flag is read from the territory part.
		TerritoryAwardGot = GroupTerritoryData.get_got_award_flag(ExtData.get_group_territory(extObj));
	}

	#endregion

	#region escort (provender)
	/// <summary>
	/// Carts that fit on the escort road at once.
	/// </summary>
	public int MaxHorseNum
	{
		// Caps how many carts ReadProvInfoArray keeps, and sets how many places
		// ReqAppendEoragePlayer asks to fill.
		get { return 10; }
	}
	/// <summary>
	/// Seconds a cart takes along the whole road, mapped onto RoadLength.
	/// </summary>
	const float RoadLength = 20f;
	/// <summary>
	/// Carts are spread over this many lanes by their arrival count.
	/// </summary>
	const int Runways = 3;

	/// <summary>
	/// Config id of the player's cart; -1 when none is chosen. IsSelectedHorse needs it above zero.
	/// </summary>
	public int ProvId = -1;
	public int ProvIndex = -1;
	/// <summary>
	/// Seconds timestamp when the player's own escort arrives; 0 when none is running.
	/// </summary>
	public int CompleteTime;
	public int ProvenderCDTime;
	/// <summary>
	/// Sn of the cart picked on the road; -1 when none.
	/// </summary>
	public int escortSelectedSn = -1;
	/// <summary>
	/// True from ReqStartEscort until the escort reply arrives.
	/// </summary>
	public bool IsReqEscortFirst;
	/// <summary>
	/// Replaced by each query reply; ReqHeadOffPlayer robs the sn it holds.
	/// </summary>
	public ProvInfo QueryProvInfo = new ProvInfo();

	/// <summary>
	/// Carts on the road keyed by player sn, so one player has at most one entry.
	/// </summary>
	readonly Dictionary<int, ProvInfo> provs_ = new Dictionary<int, ProvInfo>();
	/// <summary>
	/// Carts added since GetAddEnumerator last emptied this list.
	/// </summary>
	readonly List<ProvInfo> added_ = new List<ProvInfo>();
	readonly List<string> interceptMsgs_ = new List<string>();

	/// <summary>
	/// Leaves the robbery messages, the selected sn and QueryProvInfo as they are.
	/// </summary>
	public void ResetProvender()
	{
		ProvId = -1;
		ProvIndex = -1;
		CompleteTime = 0;
		ProvenderCDTime = 0;
		IsReqEscortFirst = false;
		provs_.Clear();
		added_.Clear();
	}

	public bool IsEscorting
	{
		// Having a cart chosen is not enough; the escort must also have been started.
		get { return ProvId > 0 && CompleteTime > 0; }
	}

	public bool IsSelectedHorse
	{
		get { return ProvId > 0; }
	}

	public bool IsSelectedMe
	{
		get { return MainPlayer.Instance != null && escortSelectedSn == MainPlayer.Instance.Sn; }
	}

	public int MaxFreeRefreshCount
	{
		get { return Global.config.provender.FreeRefreshCount; }
	}

	public int CurrentFreeRefreshCount
	{
		// Never below zero: a free count of 3 with 5 used gives 0.
		get { return Math.Max(0, MaxFreeRefreshCount - MainPlayer.Instance.GetProvenderEnterCount((int)ProvenderAward.ID_FREE_COUNT)); }
	}

	public int ReSelectCostGold
	{
		get { return Global.config.provender.RefreshGold; }
	}

	public int ImmeediateCost
	{
		get { return Global.config.provender.ImmediatelyGold; }
	}

	public int MaxInterceptCount
	{
		get { return Global.config.provender.MaxInterceptCount; }
	}

	/// <summary>
	/// Carts this player may still rob today.
	/// </summary>
	public int InterceptCount
	{
		// Like the free refreshes, clamped at zero when more were used than the day allows.
		get { return Math.Max(0, Global.config.provender.DayInterceptCount - MainPlayer.Instance.GetProvenderEnterCount((int)ProvenderAward.ID_INTERCEPT_COUNT)); }
	}

	/// <summary>
	/// Escorts left today: the activity's free entries less those used.
	/// </summary>
	public int RemainTimes
	{
		get
		{
			ActivityReference ar = Global.activity_mgr.GetReference(DungeonType.eProvenderResultCopy);
			// With no reference for the activity, no free entries are counted.
			int free = ar == null ? 0 : ar.FreeEnterCount;
			return Math.Max(0, free - MainPlayer.Instance.GetActEnterCount(DungeonType.eProvenderResultCopy));
		}
	}

	/// <summary>
	/// The best cart is the last one of the list.
	/// </summary>
	public bool IsMaxQualitySelected
	{
		// ProvIndex is the place in the configured list; false when the list is missing.
		get { return Global.config.provender.info != null && ProvIndex == Global.config.provender.info.Length - 1; }
	}

	/// <summary>
	/// Id of the cart at this place of the configured list.
	/// </summary>
	public int IndexToProvID(int index)
	{
		ProvenderInfoConfig[] infos = Global.config.provender.info;
		// A missing list or an out-of-range place both give -1, the same value as no cart.
		if (infos == null || index < 0 || index >= infos.Length)
			return -1;
		return infos[index].ID;
	}

	/// <summary>
	/// Linear search; the first match wins if ids repeat, and -1 when absent.
	/// </summary>
	static int ProvIDToIndex(int provId)
	{
		ProvenderInfoConfig[] infos = Global.config.provender.info;
		if (infos != null)
		{
			for (int i = 0; i < infos.Length; ++i)
			{
				if (infos[i].ID == provId)
					return i;
			}
		}
		return -1;
	}

	public ProvenderInfoConfig GetProvenderInfoConfig(int provId)
	{
		int index = ProvIDToIndex(provId);
		return index < 0 ? null : Global.config.provender.info[index];
	}

	/// <summary>
	/// Full award of a cart that arrives unrobbed.
	/// </summary>
	public void GetProvenderAward(int provId, ref int money, ref int exp, ref int extra)
	{
		// For an unknown id the ref values are left exactly as the caller passed them.
		ProvenderInfoConfig cfg = GetProvenderInfoConfig(provId);
		if (cfg == null)
			return;
		money = cfg.Money;
		exp = cfg.Exp;
		extra = cfg.BindMoney;
	}

	/// <summary>
	/// Each robbery takes InterceptPercent of the award from the owner.
	/// </summary>
	public void GetMyProvenderCompleteAward(int provId, int interceptCount, ref int money, ref int exp, ref int bindMoney)
	{
		GetProvenderAward(provId, ref money, ref exp, ref bindMoney);
		// Example: InterceptPercent 20 and two robberies keep 60, so 1000 money becomes 600. Six
		// robberies would give 100 - 120, clamped to 0. Integer division truncates: 999 becomes
		// 599.
		int keep = Math.Max(0, 100 - Global.config.provender.InterceptPercent * interceptCount);
		money = money * keep / 100;
		exp = exp * keep / 100;
		bindMoney = bindMoney * keep / 100;
	}

	/// <summary>
	/// What a robber gains: InterceptPercent of the award, nothing from carts of players more than
	/// MaxLevelDiff levels below.
	/// </summary>
	public void GetInterceptAwarded(int provId, int providerLevel, int levelDiff, ref int money, ref int exp, ref int bindMoney)
	{
		// Zeroed first, so a too-large level gap or an unknown cart yields zeros, unlike
		// GetProvenderAward.
		money = exp = bindMoney = 0;
		if (levelDiff > Global.config.provender.MaxLevelDiff)
			return;
		GetProvenderAward(provId, ref money, ref exp, ref bindMoney);
		// Example: 20 percent of 1000 money is 200, truncated like the owner's share.
		money = money * Global.config.provender.InterceptPercent / 100;
		exp = exp * Global.config.provender.InterceptPercent / 100;
		bindMoney = bindMoney * Global.config.provender.InterceptPercent / 100;
	}

	public int GetProvCount()
	{
		return provs_.Count;
	}

	public ProvInfo GetProvInfoBySn(int sn)
	{
		ProvInfo info;
		// A missing sn leaves info at null, which is what gets returned.
		provs_.TryGetValue(sn, out info);
		return info;
	}

	public ProvInfo GetSelectProvInfo()
	{
		return GetProvInfoBySn(escortSelectedSn);
	}

	public void RemoveProv(int sn)
	{
		// The event is raised even when no cart had that sn.
		provs_.Remove(sn);
		if (OnEventRemoveProvender != null)
			OnEventRemoveProvender(sn);
	}

	/// <summary>
	/// Every cart on the road.
	/// </summary>
	public IEnumerable<ProvInfo> GetEnumerator()
	{
		// A copy, so callers can iterate while carts are added or removed.
		return new List<ProvInfo>(provs_.Values);
	}

	/// <summary>
	/// The carts added since the last call, then forgotten.
	/// </summary>
	public IEnumerable<ProvInfo> GetAddEnumerator()
	{
		// Copied before clearing; a second call returns nothing until more carts arrive.
		List<ProvInfo> list = new List<ProvInfo>(added_);
		added_.Clear();
		return list;
	}

	/// <summary>
	/// Counts down every cart's time from when it was read and moves it along the road.
	/// </summary>
	public void UpdateCLAllPlayerCD()
	{
		long now = GlobalFun.GetSecondTimestamp();
		// At least 1 so a CDTime of 0 cannot divide by zero below.
		int total = Math.Max(1, Global.config.provender.CDTime);
		foreach (ProvInfo p in provs_.Values)
		{
			// Subtracts only the time since the last update, then moves the timestamp up, so
			// repeated calls do not count the same seconds twice. Example: cdtime 100 after 30
			// seconds becomes 70.
			int left = p.cdtime - (int)(now - p.secondTimestamp);
			p.secondTimestamp = now;
			p.cdtime = Math.Max(0, left);
			if (p.provYZ == null)
				p.provYZ = new ProvYZ();
			// Maps the share of time gone onto the road, centred on zero: x runs from -10 at
			// cdtime = total to +10 at cdtime 0. With total 600 and cdtime 300 it is 0, the
			// middle.
			p.provYZ.x = RoadLength * (1f - (float)p.cdtime / total) - RoadLength / 2;
		}
	}

	ProvInfo ReadProvInfo(IntPtr p)
	{
		ProvInfo info = new ProvInfo();
		info.player_sn = C2SActivity.Provender.Info.get_player_sn(p);
		info.level = C2SActivity.Provender.Info.get_level(p);
		info.player_name = C2SActivity.Provender.Info.get_player_name(p);
		info.group_name = C2SActivity.Provender.Info.get_group_name(p);
		info.camp = C2SActivity.Provender.Info.get_camp(p);
		info.provender_id = C2SActivity.Provender.Info.get_provender_id(p);
		info.intercept_count = C2SActivity.Provender.Info.get_prov_intercept(p);
		info.inter_sn = C2SActivity.Provender.Info.get_inter_sn(p);
		info.inter_name = C2SActivity.Provender.Info.get_inter_name(p);
		info.cdtime = C2SActivity.Provender.Info.get_cd_time(p);
		// The countdown starts from when the reply is read, not when the server sent it.
		info.secondTimestamp = GlobalFun.GetSecondTimestamp();
		info.provYZ = new ProvYZ();
		// The lane comes from how many carts are held at read time: with 4 held it is lane 1. In a
		// replacing read both collections were just emptied, so only the carts kept so far count.
		info.provYZ.runway = (provs_.Count + added_.Count) % Runways;
		info.provYZ.z = info.provYZ.runway;
		return info;
	}

	void ReadProvInfoArray(IntPtr arr, bool replace)
	{
		if (replace)
		{
			// Also drops carts not yet handed out, so a full refresh never reaches
			// GetAddEnumerator.
			provs_.Clear();
			added_.Clear();
		}
		int n = C2SActivity.Provender.InfoArray.info_size(arr);
		// Stops once 10 carts are held; later entries in the reply are ignored.
		for (int i = 0; i < n && provs_.Count < MaxHorseNum; ++i)
		{
			ProvInfo info = ReadProvInfo(C2SActivity.Provender.InfoArray.get_info(arr, i));
			// A player already on the road keeps the old entry.
			if (provs_.ContainsKey(info.player_sn))
				continue;
			provs_[info.player_sn] = info;
			// Only appended carts are queued for GetAddEnumerator.
			if (!replace)
				added_.Add(info);
		}
		// Updates every cart, old and new, so all positions share one clock.
		UpdateCLAllPlayerCD();
	}

	void ReadProvender(IntPtr ptr)
	{
		switch (C2SActivity.Provender.get_subid(ptr))
		{
		case C2SActivity.Provender.choose_resp:
		case C2SActivity.Provender.refresh_resp:
			{
				// The subid is read again to pick the getter; both replies carry the cart id as an
				// Index.
				IntPtr r = C2SActivity.Provender.get_subid(ptr) == C2SActivity.Provender.choose_resp
					? C2SActivity.Provender.get_choose_resp(ptr) : C2SActivity.Provender.get_refresh_resp(ptr);
				ProvId = Proto.Index.get_index(r);
				// -1 when the id is not in the configured list.
				ProvIndex = ProvIDToIndex(ProvId);
				Raise(OnEventRefreshSelectCar);
				break;
			}
		case C2SActivity.Provender.escort_resp:
			{
				IntPtr r = C2SActivity.Provender.get_escort_resp(ptr);
				// The player's own cart is read like any other and added past the MaxHorseNum cap,
				// replacing any entry with the same sn.
				ProvInfo me = ReadProvInfo(r);
				IsReqEscortFirst = false;
				ProvId = me.provender_id;
				// Read time plus the countdown: a timestamp of 1000000 and a cd of 600 give
				// 1000600.
				CompleteTime = (int)me.secondTimestamp + me.cdtime;
				provs_[me.player_sn] = me;
				added_.Add(me);
				Raise(OnEventAddPlayer);
				break;
			}
		case C2SActivity.Provender.intercept_resp:
			ReadProvInfoArray(C2SActivity.Provender.get_intercept_resp(ptr), true);
			Raise(OnEventRefreshPlayer);
			break;
		case C2SActivity.Provender.append_resp:
			ReadProvInfoArray(C2SActivity.Provender.get_append_resp(ptr), false);
			Raise(OnEventAddPlayer);
			break;
		case C2SActivity.Provender.query_resp:
			{
				IntPtr q = C2SActivity.Provender.get_query_resp(ptr);
				// 0 is a plain query; any other type is reported as a robbery.
				int type = (int)C2SActivity.Provender.QueryResult.get_type(q);
				QueryProvInfo = ReadProvInfo(C2SActivity.Provender.QueryResult.get_info(q));
				if (type != 0)
				{
					// A robbery result: who robbed whom, shown in the message list.
					interceptMsgs_.Add(string.Format("{0}({1})", QueryProvInfo.inter_name, QueryProvInfo.player_name));
					Raise(OnEventInterceptMsg);
				}
				// Raised for both kinds, after the robbery event.
				Raise(OnEventQueryPlayer);
				break;
			}
		case C2SActivity.Provender.prov_complete:
			{
				IntPtr c = C2SActivity.Provender.get_prov_complete(ptr);
				int provId = C2SActivity.Provender.ProvComplete.get_prov_id(c);
				int interCount = C2SActivity.Provender.ProvComplete.get_inter_count(c);
				int money = 0, exp = 0, bind = 0;
				GetMyProvenderCompleteAward(provId, interCount, ref money, ref exp, ref bind);
				if (MainPlayer.Instance != null)
					provs_.Remove(MainPlayer.Instance.Sn);
				// Clearing ProvId means the next ReqRefreshSelectCar sends a choose request again.
				ProvId = -1;
				ProvIndex = -1;
				CompleteTime = 0;
				Raise(OnEventProvenderComplete);
				break;
			}
		}
	}

	public void ReqRefreshSelectCar()
	{
		using (MsgPacket.EscortForageCarMsg msg = new MsgPacket.EscortForageCarMsg())
		{
			// With no cart chosen yet the first pick is a choose request; later ones are
			// refreshes.
			if (ProvId == -1)
				msg.get_choose_req();
			else
				msg.get_refresh_req();
			msg.Send();
		}
	}

	public void ReqStartEscort()
	{
		// Set before sending, so the flag is already up when the reply arrives.
		IsReqEscortFirst = true;
		using (MsgPacket.EscortForageCarMsg msg = new MsgPacket.EscortForageCarMsg())
		{
			msg.get_escort_req();
			msg.Send();
		}
	}

	/// <summary>
	/// Asks for a new set of carts on the road.
	/// </summary>
	public void ReqRefreshEoragePlayer()
	{
		using (MsgPacket.EscortForageCarMsg msg = new MsgPacket.EscortForageCarMsg())
		{
			// Sends the player's own sn; the reply is an intercept_resp, which replaces the whole
			// road.
			msg.get_intercept_req(MainPlayer.Instance.Sn);
			msg.Send();
		}
	}

	/// <summary>
	/// Asks for carts to fill the places left free on the road.
	/// </summary>
	public void ReqAppendEoragePlayer()
	{
		using (MsgPacket.EscortForageCarMsg msg = new MsgPacket.EscortForageCarMsg())
		{
			// Asks only for the free places: with 7 carts held it asks for 3.
			msg.get_append_req(MainPlayer.Instance.Sn, MaxHorseNum - provs_.Count);
			msg.Send();
		}
	}

	public void ReqQuerySelectPlayer()
	{
		using (MsgPacket.EscortForageCarMsg msg = new MsgPacket.EscortForageCarMsg())
		{
			// Sends -1 when no cart is selected.
			msg.get_query_player(escortSelectedSn);
			msg.Send();
		}
	}

	/// <summary>
	/// Robs the cart last queried.
	/// </summary>
	public void ReqHeadOffPlayer()
	{
		using (MsgPacket.EscortForageCarMsg msg = new MsgPacket.EscortForageCarMsg())
		{
			// Uses the sn from the last query reply, not escortSelectedSn.
			msg.get_intercept_req(QueryProvInfo.player_sn);
			msg.Send();
		}
	}

	public void ReqImmediatelyComplete()
	{
		using (MsgPacket.EscortForageCarMsg msg = new MsgPacket.EscortForageCarMsg())
		{
			msg.get_immediately_req();
			msg.Send();
		}
	}

	public int InterceptMsgCount
	{
		get { return interceptMsgs_.Count; }
	}

	public IEnumerable<string> GetInterceptMsgEnumerator()
	{
		// Returns the live list; adding a message while a caller iterates makes that iteration
		// throw.
		return interceptMsgs_;
	}

	public void RemoveAllInterceptMsg()
	{
		interceptMsgs_.Clear();
		// Raised so the message view can empty itself.
		Raise(OnEventInterceptMsg);
	}
	#endregion

	#region gifts and rebates
	int onlineGiftCount_;
	int levelUpGiftFlag_;
	int soulLevelUpFlag_;
	/// <summary>
	/// Rebate tiers reached, with whether their award was taken.
	/// </summary>
	readonly Dictionary<int, bool> consumeIngotFlags_ = new Dictionary<int, bool>();
	/// <summary>
	/// Set only from the login data.
	/// </summary>
	int lastPayTime_;

	/// <summary>
	/// Online gifts received so far (ExtData online_gift_data, an Index).
	/// </summary>
	public void ReadOnlineGift(IntPtr extObj)
	{
		onlineGiftCount_ = Proto.Index.get_index(ExtData.get_online_gift_data(extObj));
	}

	public int OnlineGiftCount
	{
		get { return onlineGiftCount_; }
	}

	/// <summary>
	/// All the online gifts of the activity have been received, or it has closed.
	/// </summary>
	public bool IsEndOnlineGift()
	{
		// Looks up the reference under ActivityDefine.Type_Maze; a closed activity ends the gifts
		// at once.
		ActivityReference ar = Global.activity_mgr.GetReference(ActivityDefine.Type_Maze);
		if (ar != null && ar.Close)
			return true;
		// With no reference or no free entries it is false; with 5 entries and 5 gifts received it
		// is true.
		return ar != null && ar.FreeEnterCount > 0 && onlineGiftCount_ >= ar.FreeEnterCount;
	}

	public void ReadLevelUpGift(IntPtr extObj)
	{
		levelUpGiftFlag_ = Proto.Index.get_index(ExtData.get_limit_time_levelup(extObj));
	}

	public void ReadSoulLevelUp(IntPtr extObj)
	{
		soulLevelUpFlag_ = Proto.Index.get_index(ExtData.get_soul_levelup_data(extObj));
	}

	/// <summary>
	/// Recharge rebate at login: the last payment time and the award flags.
	/// </summary>
	public void ReadConsumeIngot(IntPtr extObj)
	{
		IntPtr ptr = ExtData.get_tl_pay_amount_data(extObj);
		lastPayTime_ = TLPayAmountData.get_last_pay_time(ptr);
		// Merged into the flags without clearing, so tiers already held stay.
		ReadConsumeIngotFlags(TLPayAmountData.get_tl_pay_amount_data(ptr));
	}

	void ReadConsumeIngotFlags(IntPtr flagInfo)
	{
		int n = C2SActivity.CostAmount.FlagInfo.flag_size(flagInfo);
		for (int i = 0; i < n; ++i)
		{
			// An index that repeats in the list takes its last flag.
			consumeIngotFlags_[C2SActivity.CostAmount.FlagInfo.get_index(flagInfo, i)] =
				C2SActivity.CostAmount.FlagInfo.get_flag(flagInfo, i);
		}
		// Also raised for the login read.
		Raise(OnEventConsumeIngotAward);
	}

	/// <summary>
	/// The rebate tiers reached (by index), each with whether its award was taken.
	/// </summary>
	public IEnumerable<KeyValuePair<int, bool>> ConsumeIngotFlags
	{
		// The live dictionary, seen only through IEnumerable.
		get { return consumeIngotFlags_; }
	}

	/// <summary>
	/// Something was paid during the rebate activity.
	/// </summary>
	public bool HasConsumeIngot()
	{
		// True as soon as either the login payment time or any tier is present.
		return lastPayTime_ > 0 || consumeIngotFlags_.Count > 0;
	}

	/// <summary>
	/// A tier reached whose award was not taken yet.
	/// </summary>
	public bool HasConsumeIngotAward()
	{
		// Empty gives false; any tier with its award not yet taken gives true.
		foreach (bool received in consumeIngotFlags_.Values)
		{
			if (!received)
				return true;
		}
		return false;
	}
	#endregion
}
