/*
 * Two groups of tests. The first builds a quest's conditions, round-trips them, wraps them in
 * QuestCompleteCondition.List and feeds it kill, item, map object and level-range events, checking
 * status, remaining needs and a clone's separate progress. The second builds activity replies
 * (C2SActivity, id 48) and sends them through serialization and ProtoPool into
 * ActivityData.Instance.OnActivity, counting the static events raised. ActivityData.Clear runs
 * first in each activity test, and each handler added to a static event is removed in finally, so
 * no state carries over to other tests.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

// Quests: the conditions of a quest as the server sends them advance on the events that drive
// them. Activities: an activity's replies (protocol 48) arrive through the wire, ActivityData
// keeps what they carry and raises its events.
public class QuestTests
{
    /// <summary>
    /// Same measure-then-write pattern as a wire send; the second serialize result is not checked.
    /// Returns the pool's object or Zero, and the caller frees it with pool.Free under the same id.
    /// </summary>
    static IntPtr ThroughTheWire(Func<IntPtr, IntPtr, int, int> serialize, IntPtr obj, int pid, ProtoPool pool)
    {
        int size = serialize(obj, IntPtr.Zero, 0);
        byte[] body = new byte[size];
        GCHandle h = GCHandle.Alloc(body, GCHandleType.Pinned);
        try
        {
            serialize(obj, h.AddrOfPinnedObject(), size);
            return pool.Alloc(pid, h.AddrOfPinnedObject(), size);
        }
        finally { h.Free(); }
    }

    /// <summary>
    /// Appends one condition with its type stored as an int, and adds the data values in the order
    /// given.
    /// </summary>
    static void AddCondition(IntPtr quest, QuestCompleteConditionType type, params int[] data)
    {
        IntPtr c = Proto.Quest.add_condition(quest);
        Proto.Quest.Condition.set_type(c, (int)type);
        foreach (int d in data)
            Proto.Quest.Condition.add_data(c, d);
    }

    [Fact]
    public void A_quests_conditions_advance_on_their_events_and_complete_it()
    {
        IntPtr q = Proto.Quest.Create();
        // Kill 3 of monsters 1001 or 1002, use item 3001 once, trigger map object 501 twice,
        // kill one monster of level 10-20.
        AddCondition(q, QuestCompleteConditionType.KillMultiMonster, 1001, 3, 0, 1002);
        AddCondition(q, QuestCompleteConditionType.UseItem, 3001, 1, 0);
        AddCondition(q, QuestCompleteConditionType.TriggerMapObject, 501, 2, 1);
        AddCondition(q, QuestCompleteConditionType.KillMonsterLevelRange, 10, 20, 1, 0);
        // Sent and parsed back as the current quest inside the player data would be.
        int size = Proto.Quest.Serialize(q, IntPtr.Zero, 0);
        byte[] body = new byte[size];
        IntPtr got = Proto.Quest.Create();
        GCHandle h = GCHandle.Alloc(body, GCHandleType.Pinned);
        try
        {
            Proto.Quest.Serialize(q, h.AddrOfPinnedObject(), size);
            Proto.Quest.Parse(got, h.AddrOfPinnedObject(), size);
        }
        finally { h.Free(); }
        Proto.Quest.Free(q);

        // The list is built from the parsed copy, after the source was freed.
        var list = new QuestCompleteCondition.List(got, null);
        Assert.Equal(4, list.Count);
        // Status stays Unknown while any of the four conditions is unfinished.
        Assert.Equal(Quest.Status.Unknown, list.CheckStatus(null));
        Assert.True(list.IsMapObjectCompleteNeed(501));
        Assert.True(list.IsQuestNeedItem(3001));

        // The first argument is 7 in every call; 1999 matches no target and changes nothing.
        list.OnServerNotifyQuestMonsterKilled(7, 1999);          // not a target
        list.OnServerNotifyQuestMonsterKilled(7, 1001);
        list.OnServerNotifyQuestMonsterKilled(7, 1002);
        // Taken after one kill of 1001 and one of 1002, which both count toward the same 3, so the
        // clone holds 2.
        var copy = list.Clone();                                  // progress so far, kept apart
        list.OnServerNotifyQuestMonsterKilled(7, 1001);
        // The earlier kill made 3 of 3.
        list.OnServerNotifyQuestMonsterKilled(7, 1001);          // past the count: no effect
        list.OnServerNotifyQuestItemUsed(7, 3001);
        list.OnServerNotifyQuestMapobjTriggered(7, 501);
        list.OnServerNotifyQuestMonsterKilledLevelRange(7, 35);  // out of the range
        // The 35 kill is outside 10-20, so the level-range condition is still open.
        Assert.Equal(Quest.Status.Unknown, list.CheckStatus(null));
        // 12 lies in 10-20, which finishes the last open condition.
        list.OnServerNotifyQuestMonsterKilledLevelRange(7, 12);

        Assert.Equal(Quest.Status.Completed, list.CheckStatus(null));
        // A finished condition no longer asks for its map object or item.
        Assert.False(list.IsMapObjectCompleteNeed(501));
        Assert.False(list.IsQuestNeedItem(3001));
        // The clone kept its own count of 2 and saw none of the later events.
        Assert.Equal(2, ((QuestCompleteCondition.Counted)copy[0]).AlreadyCount);
        Assert.Equal(Quest.Status.Unknown, copy.CheckStatus(null));
    }

    /// <summary>
    /// getPart returns the sub-message for the activity, and setPartSubid picks which of its
    /// branches is meant. The caller owns msg, and Deliver frees it.
    /// </summary>
    static IntPtr NewActivity(int subid, out IntPtr part, Func<IntPtr, IntPtr> getPart, int partSubid, Action<IntPtr, int> setPartSubid)
    {
        IntPtr msg = Proto.C2SActivity.Create();
        Proto.C2SActivity.set_subid(msg, subid);
        part = getPart(msg);
        setPartSubid(part, partSubid);
        return msg;
    }

    /// <summary>
    /// The source message is freed before OnActivity, so the handler sees only the parsed object.
    /// That object goes back to the pool after the handler returns, so the handler must not keep
    /// the pointer.
    /// </summary>
    static void Deliver(IntPtr msg, ProtoPool pool)
    {
        IntPtr got = ThroughTheWire(Proto.C2SActivity.Serialize, msg, 48, pool);
        Proto.C2SActivity.Free(msg);
        Assert.NotEqual(IntPtr.Zero, got);
        ActivityData.Instance.OnActivity(got);
        pool.Free(48, got);
    }

    [Fact]
    public void King_defence_waves_enemies_and_item_cooldowns_follow_the_servers_messages()
    {
        ActivityData.Clear();
        var pool = new ProtoPool(2);
        int defence = 0, waves = 0, cdIndex = -1;
        Action onDefence = () => ++defence;
        Action onWave = () => ++waves;
        Action<int> onCd = i => cdIndex = i;
        ActivityData.OnKingDefence += onDefence;
        ActivityData.OnKingRefenceWaveChange += onWave;
        ActivityData.OnKingDefenceShopItemCdStart += onCd;
        try
        {
            // Pairs of wave and enemy count: 0/12, 0/5, 1/20, with the king's hp the same in all
            // three.
            foreach (int[] state in new[] { new[] { 0, 12 }, new[] { 0, 5 }, new[] { 1, 20 } })
            {
                IntPtr part;
                IntPtr msg = NewActivity(Proto.C2SActivity.king_defence, out part, Proto.C2SActivity.get_king_defence,
                    Proto.C2SActivity.KingDefence.info, Proto.C2SActivity.KingDefence.set_subid);
                IntPtr info = Proto.C2SActivity.KingDefence.get_info(part);
                Proto.C2SActivity.KingDefence.Info.set_wave_count(info, state[0]);
                Proto.C2SActivity.KingDefence.Info.set_enemy_count(info, state[1]);
                Proto.C2SActivity.KingDefence.Info.set_king_hp(info, 900);
                Proto.C2SActivity.KingDefence.Info.set_king_maxhp(info, 1000);
                Deliver(msg, pool);
            }
            KingDefenceData data = ActivityData.Instance.mKingDefeceData;
            // The defence event fires once per message, three in all.
            Assert.Equal(3, defence);
            Assert.Equal(1, waves);                       // only the change from wave 0 to 1
            // Values from the last message are the ones kept.
            Assert.Equal(1, data.mWaveCount);
            Assert.Equal(20, data.mEnemyCount);
            Assert.Equal(1000, data.mKingMaxHp);

            IntPtr p;
            IntPtr cdMsg = NewActivity(Proto.C2SActivity.king_defence, out p, Proto.C2SActivity.get_king_defence,
                Proto.C2SActivity.KingDefence.set_item_cd, Proto.C2SActivity.KingDefence.set_subid);
            IntPtr cd = Proto.C2SActivity.KingDefence.get_set_item_cd(p);
            Proto.C2SActivity.KingDefence.SetUseItemCD.set_index(cd, 3);
            // A cooldown of 0 is recorded on arrival and the start event carries index 3.
            Proto.C2SActivity.KingDefence.SetUseItemCD.set_cd(cd, 0);
            Deliver(cdMsg, pool);
            Assert.Equal(3, cdIndex);
            Assert.True(ActivityData.Instance.mShopItemCdData.ContainsKey(3));
            ActivityData.Instance.RefreshShopItemCDData();     // a cooldown of 0 has run out
            Assert.False(ActivityData.Instance.mShopItemCdData.ContainsKey(3));
        }
        finally
        {
            ActivityData.OnKingDefence -= onDefence;
            ActivityData.OnKingRefenceWaveChange -= onWave;
            ActivityData.OnKingDefenceShopItemCdStart -= onCd;
        }
    }

    [Fact]
    public void Warlords_opens_counts_scores_and_closes_with_its_ranking()
    {
        ActivityData.Clear();
        var pool = new ProtoPool(2);
        var seen = new List<string>();
        Action opened = () => seen.Add("open");
        Action score = () => seen.Add("score");
        Action combo = () => seen.Add("combo");
        Action ranked = () => seen.Add("rank");
        ActivityData.OnWarlordOpenResponed += opened;
        ActivityData.OnWarlordScoreChanged += score;
        ActivityData.OnWarlordComboCountChanged += combo;
        ActivityData.OnWarlordRankResponed += ranked;
        try
        {
            IntPtr w;
            IntPtr msg = NewActivity(Proto.C2SActivity.warlords, out w, Proto.C2SActivity.get_warlords,
                Proto.C2SActivity.Warlords.open_act_resp, Proto.C2SActivity.Warlords.set_subid);
            // Only creates the empty response part; the subid set in NewActivity selects the
            // branch.
            Proto.C2SActivity.Warlords.get_open_act_resp(w);
            Deliver(msg, pool);

            msg = NewActivity(Proto.C2SActivity.warlords, out w, Proto.C2SActivity.get_warlords,
                Proto.C2SActivity.Warlords.total_score, Proto.C2SActivity.Warlords.set_subid);
            IntPtr total = Proto.C2SActivity.Warlords.get_total_score(w);
            Proto.C2SActivity.Warlords.CampTotalScore.set_dongzhuojun(total, 120);
            Proto.C2SActivity.Warlords.CampTotalScore.set_zhuhoujun(total, 80);
            Deliver(msg, pool);

            for (int i = 1; i <= 2; i++)
            {
                msg = NewActivity(Proto.C2SActivity.warlords, out w, Proto.C2SActivity.get_warlords,
                    Proto.C2SActivity.Warlords.combo_count, Proto.C2SActivity.Warlords.set_subid);
                // Counts of 5, then 10: the event fires twice, and the last value is kept.
                Proto.C2SActivity.Warlords.Combo.set_count(Proto.C2SActivity.Warlords.get_combo_count(w), i * 5);
                Deliver(msg, pool);
            }

            msg = NewActivity(Proto.C2SActivity.warlords, out w, Proto.C2SActivity.get_warlords,
                Proto.C2SActivity.Warlords.query_rank_resp, Proto.C2SActivity.Warlords.set_subid);
            IntPtr ranks = Proto.C2SActivity.Warlords.get_query_rank_resp(w);
            for (int i = 1; i <= 3; i++)
            {
                IntPtr r = Proto.C2SActivity.Warlords.Ranklist.add_info(ranks);
                Proto.C2SActivity.Warlords.RankInfo.set_player_sn(r, 100 + i);
                Proto.C2SActivity.Warlords.RankInfo.set_player_name(r, "关羽" + i);
                Proto.C2SActivity.Warlords.RankInfo.set_rank(r, i);
                // Scores are 99, 98, 97 for ranks 1-3, so entry [1] is rank 2.
                Proto.C2SActivity.Warlords.RankInfo.set_score(r, 100 - i);
            }
            Deliver(msg, pool);

            ActivityData d = ActivityData.Instance;
            // Events come in delivery order, because each one is raised inside its own Deliver
            // call.
            Assert.Equal(new[] { "open", "score", "combo", "combo", "rank" }, seen.ToArray());
            Assert.Equal(120, d.ScroeOfDongZhuo);
            Assert.Equal(80, d.ScoreOfZhuHou);
            Assert.Equal(10, d.WarlordComboCount);
            Assert.Equal(3, d.WarlordRanksData.Count);
            // The list keeps the order the entries were sent in.
            Assert.Equal("关羽2", d.WarlordRanksData[1].Name);
            Assert.Equal(98, d.WarlordRanksData[1].Score);
        }
        finally
        {
            ActivityData.OnWarlordOpenResponed -= opened;
            ActivityData.OnWarlordScoreChanged -= score;
            ActivityData.OnWarlordComboCountChanged -= combo;
            ActivityData.OnWarlordRankResponed -= ranked;
        }
    }
}
