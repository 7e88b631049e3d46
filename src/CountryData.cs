/*
 * Holds the client's copy of country data (officials, king candidates and paged voter lists) in a
 * lazily created shared instance and refreshes it from server messages. OnCountryData reads an
 * incoming message's sub-id and hands the pointer to one handler. That handler rebuilds or patches
 * the matching collection, then raises a static event carrying that same collection object rather
 * than a copy. The static helpers find official-position and attribute records in the loaded
 * country config by type, using a linear scan. The next vote end is derived by adding the
 * configured duration, in hours, to the next start time.
 */
using static Proto;
using System;
using System.Collections.Generic;

#region Data
/// <summary>
/// 官员信息
/// </summary>
public class OfficialInfo
{
    public int officialType;
    public string name;
    public int occupation;
    public int level;
    public int fightValue;

    public OfficialInfo(int officialType,string name, int occupation,  int level, int fightValue)
    {
        this.officialType = officialType;
        this.name = name;
        this.occupation = occupation;
        this.level = level;
        this.fightValue = fightValue;
    }
}

/// <summary>
/// 王候选人信息
/// </summary>
public class CandidateInfo
{
    public string name;
    public int occupation;
    public int holdPoint;
    public int fightValue;

    /// <summary>
    /// Takes fightValue before point, so the third and fourth arguments do not follow field order.
    /// Voter entries pass -1 for occupation.
    /// </summary>
    public CandidateInfo(string name, int occupation, int fightValue, int point)
    {
        this.name = name;
        this.occupation = occupation;
        this.fightValue = fightValue;
        this.holdPoint = point;
    }
}
#endregion

/// <summary>
/// 国家数据类
/// </summary>
public class CountryData
{
    #region Inner Detail
    private static CountryData instance_;

    public CountryData() { }
    #endregion

    /// <summary>
    /// 国家结构视图
    /// </summary>
    public List<OfficialInfo> countryOfficial = new List<OfficialInfo>();
    /// <summary>
    /// 王位候选人
    /// </summary>
    public List<CandidateInfo> kingCandidate = new List<CandidateInfo>();
    /// <summary>
    /// 民选 key:编号 value:数据
    /// </summary>
    public  Dictionary<int, CandidateInfo> voterData = new Dictionary<int, CandidateInfo>();
    /// <summary>
    /// 投票人总数
    /// </summary>
    public int voterMax;

    #region Event
    /// <summary>
    /// These events are static, so ClearAll does not detach their handlers.
    /// </summary>
    public static event Action<List<OfficialInfo>> CountryOfficialEvent;
    public static event Action<List<CandidateInfo>> KingVoteEvent;
    public static event Action<Dictionary<int, CandidateInfo>, int, int> VoterEvent;
    public static event Action<IntPtr> NoticeEvent;
    #endregion

    /// <summary>
    /// Created on first access. Only this getter assigns instance_, although the public constructor
    /// still allows separate instances.
    /// </summary>
    public static CountryData instance
    {
        get
        {
            if (instance_ == null)
            {
                instance_ = new CountryData();
            }
            return instance_;
        }
        private set{}
    }

    /// <summary>
    /// voterMax is not reset here, so a later voter page that carries no count still reports the
    /// old total.
    /// </summary>
    public void ClearAll()
    {
        countryOfficial.Clear();
        voterData.Clear();
        kingCandidate.Clear();
    }

    /// <summary>
    /// 国家职位类型转换职位名
    /// (type为0 , 则为非国家职位)
    /// </summary>
    /// <returns></returns>
    public static string OfficialType2Name(int officialType)
    {
        // Returns an empty string, not null, when no position config has this type.
        OfficialPositionConfig conf = OfficialType2Config(officialType);
        if (conf != null)
            return conf.name;

        return string.Empty;
    }

    /// <summary>
    /// 国家职位
    /// </summary>
    /// <param name="OfficialType"></param>
    /// <returns></returns>
    public OfficialInfo OfficialType2PlayerInfo(int OfficialType)
    {
        OfficialInfo info = null;
        // Returns the first official holding that post type, or null if there is none.
        info = countryOfficial.Find((it) => { return it.officialType == OfficialType; });
        return info;
    }

    /// <summary>
    /// Returns the first entry whose type matches, or null when the table is missing or nothing
    /// matches.
    /// </summary>
    public static OfficialPositionConfig OfficialType2Config(int officialType)
    {
        OfficialPositionConfig[] officialConfArr = Global.config.country.op;
        if (officialConfArr == null)
            return null;

        for (int i = 0, iMax = officialConfArr.Length; i < iMax; ++i)
        {
            if (officialConfArr[i].type == officialType)
                return officialConfArr[i];
        }
        return null;
    }

    /// <summary>
    /// 根据官员职位获取Buffer
    /// </summary>
    /// <param name="officialType"></param>
    /// <returns></returns> 
    public static OfficialPositionAttr OfficialType2Buffer(int officialType)
    {
        // Matches on op_type, the position type each attribute record is tied to. Returns null
        // when the table is missing or nothing matches.
        OfficialPositionAttr[] posAttrArr = Global.config.country.op_attr;
        if (posAttrArr == null)
            return null;

        for (int i = 0, iMax = posAttrArr.Length; i < iMax; ++i)
        {
            if (posAttrArr[i].op_type == officialType)
                return posAttrArr[i];
        }

        return null;
    }

    #region 投票时间相关 分享同一数据
    /// <summary>
    /// 是否是投票时间
    /// </summary>
    /// <returns></returns>
    public static bool IsVotingTime()
    {
        return false;
    }

    /// <summary>
    /// 获取下一次投票的结束时间
    /// </summary>
    /// <returns></returns>
    public static string GetEndVoteTime()
    {
        return null;
    }

    /// <summary>
    /// 下次投票开始时间
    /// </summary>
    /// <returns></returns>
    public static string GetNextBeginVoteTime()
    {
        return null;
    }

    /// <summary>
    /// 下次投票结束时间
    /// </summary>
    /// <returns></returns>
    public static string GetNextEndVoteTime()
    {
        // The duration is applied as whole hours, so a start of 10:00 with a duration of 2 yields
        // 12:00.
        int duration = Global.config.country.vote_duration;

        string nextBegin = GetNextBeginVoteTime();
        // With no start time there is no end time, so null passes straight through.
        if (nextBegin == null)
            return null;
        
        DateTime nextBeginTime;
        // A start string that cannot be parsed falls through to an empty string. This differs from
        // the null returned when there is no start time at all.
        if (DateTime.TryParse(nextBegin, out nextBeginTime))
        {
            DateTime nextEndTime = nextBeginTime + new TimeSpan(duration, 0, 0);
            return XYTime.StandardFullString(nextEndTime);
        }
        // else 不考虑，如果这里出现非法时间字符串，配置文件就要改了
        return string.Empty;
    }
    #endregion


    /// <summary>
    /// 针所有有效国家权限定义做一次迭代,iterator可以为null
    /// </summary>
    public static void ForeachPowPosition(Action<OfficialPositionConfig> act)
    {
        OfficialPositionConfig[] refArr = Global.config.country.op;

        // Returns before touching the array when it is missing or empty. A null callback leaves
        // the loop doing nothing.
        if (refArr == null || refArr.Length <= 0)
            return;

        for (int i = 0; i < 9; ++i)
        {
            if (act != null)
            {
                act(refArr[i]);
            }
        }
    }
    #region 服务器数据响应

    public void OnCountryData(IntPtr ptr)
    {
        // Sub-ids not listed below are ignored and raise no event.
        int subid = Proto.C2SCountry.get_subid(ptr);
        switch (subid)
        {
            case Proto.C2SCountry.vote_resp:
                OnVoteList(ptr);
                break;
            case Proto.C2SCountry.player_vote_resp:
                OnVoteSingle(ptr);
                break;
            case Proto.C2SCountry.get_ops_resp:
                OnCountryOfficialData(ptr);
                break;
            case Proto.C2SCountry.voters_resp:
                OnVoterData(ptr);
                break;
            case Proto.C2SCountry.get_all_ops_resp:
                OnAllOfficials(ptr);
                break;
            case Proto.C2SCountry.set_op_resp:
                OnOrderOfficial(ptr);
                break;
            case Proto.C2SCountry.remove_op_resp:
                OnRemoveOfficial(ptr);
                break;
            case Proto.C2SCountry.king_find_voter_resp:
                OnFindedVoter(ptr);
                break;
            case Proto.C2SCountry.set_notice_resp:
                OnCountryNotice(ptr);
                break;
        }
    }
    #region 具体协议响应
    /// <summary>
    /// Replaces the whole candidate list with the server's list, in the server's order.
    /// KingVoteEvent is raised even when the new list is empty.
    /// </summary>
    private void OnVoteList(IntPtr ptr)
    {
        LOG.Trace("收到候选人列表");
        kingCandidate.Clear();
        IntPtr vtr = Proto.C2SCountry.get_vote_resp(ptr);
        int Count = Proto.C2SCountry.CandidateLst.cands_size(vtr);
        LOG.Trace("当前有"+Count+"条记录");

        for (int i = 0; i < Count; i++)
        {
            IntPtr actor = Proto.C2SCountry.CandidateLst.get_cands(vtr, i);
            String name = Proto.C2SCountry.Actor.get_name(actor);
            int occ = Proto.C2SCountry.Actor.get_occupation(actor);
            int fightVal = Proto.C2SCountry.Actor.get_fightval(actor);
            int score = Proto.C2SCountry.Actor.get_score(actor);
            // The score becomes holdPoint through the constructor's fourth argument.
            kingCandidate.Add(new CandidateInfo(name, occ, fightVal, score));
            LOG.Trace(name + ',' + fightVal + ',' + score);
        }

        if (KingVoteEvent != null)
        {
            KingVoteEvent(kingCandidate);
            LOG.Trace("处理显示候选人列表");
        }
    }

    /// <summary>
    /// Updates holdPoint on every candidate with that name, not just the first. The event is raised
    /// only if at least one candidate matched, so an unknown name changes nothing.
    /// </summary>
    private void OnVoteSingle(IntPtr ptr)
    {
        IntPtr vtr = Proto.C2SCountry.get_player_vote_resp(ptr);
        String name = Proto.C2SCountry.CandidateScore.get_name(vtr);
        int score = Proto.C2SCountry.CandidateScore.get_score(vtr);

        bool hasOne = false;
        for (int i = 0; i < kingCandidate.Count; i++)
        {
            if (String.Equals(kingCandidate[i].name, name))
            {
                kingCandidate[i].holdPoint = score;
                hasOne = true;
            }
        }
        if (hasOne && KingVoteEvent != null)
        {
            KingVoteEvent(kingCandidate);
        }
    }

    /// <summary>
    /// Rebuilds countryOfficial from scratch, so any official missing from this message is dropped.
    /// </summary>
    private void OnCountryOfficialData(IntPtr ptr)
    {
        int type = 0;
        int fightVal = 0;
        int level = 0;
        String name; ;

        IntPtr vtr = Proto.C2SCountry.get_get_ops_resp(ptr);
        int opCount = Proto.C2SCountry.OPLst.oplst_size(vtr);
        LOG.Trace("收到" + opCount + "条国家职位数据");
        countryOfficial.Clear();
        int playerOCC = 0;
        for (int i = 0; i < opCount; i++)
        {
            IntPtr actor = Proto.C2SCountry.OPLst.get_oplst(vtr, i);
            name = Proto.C2SCountry.Actor.get_name(actor);
            type = Proto.C2SCountry.Actor.get_type(actor);
            fightVal = Proto.C2SCountry.Actor.get_fightval(actor);
            level = Proto.C2SCountry.Actor.get_level(actor);
            playerOCC = Proto.C2SCountry.Actor.get_occupation(actor);
            countryOfficial.Add(new OfficialInfo(type, name, playerOCC, level, fightVal));
            LOG.Trace("姓名:{0},等级:{1},职位type:{2},职位:{3}", name, level, type, OfficialType2Name(type));
        }

        if (CountryOfficialEvent != null)
        {
            CountryOfficialEvent(countryOfficial);
        }
    }

    /// <summary>
    /// Handles one page of voters. Each entry is stored at its absolute position beginPos + i, so
    /// pages may arrive in any order and a page overwrites only its own positions. With a begin
    /// index of 20 and 10 voters, the keys are 20 to 29 and the log shows 21~30.
    /// </summary>
    private void OnVoterData(IntPtr ptr)
    {
        int beginPos = 0;
        int voterCount = 0;
        string name;
        int score;
        int fightValue;

        IntPtr vtr = Proto.C2SCountry.get_voters_resp(ptr);
        beginPos = Proto.C2SCountry.VoterLst.get_begin_index(vtr);
        voterCount = Proto.C2SCountry.VoterLst.voters_size(vtr);
        LOG.Trace("收到第{0}~{1}的选民数据", beginPos+1, beginPos+voterCount);

        for (int i = 0; i < voterCount; i++)
        {
            IntPtr actor = Proto.C2SCountry.VoterLst.get_voters(vtr, i);
            name = Proto.C2SCountry.Actor.get_name(actor);
            fightValue = Proto.C2SCountry.Actor.get_fightval(actor);
            score = Proto.C2SCountry.Actor.get_score(actor);
            LOG.Trace("姓名:{0},战力:{1}", name, fightValue);
            voterData[beginPos + i] = new CandidateInfo(name, -1, fightValue, score);
        }

        // The total changes only when the message carries a count; otherwise the last known total
        // is passed to the event.
        if (Proto.C2SCountry.VoterLst.has_count(vtr))
        {
            voterMax = Proto.C2SCountry.VoterLst.get_count(vtr);
        }
        if (VoterEvent != null)
        {
            VoterEvent(voterData, beginPos, voterMax);
        }
    }

    private void OnAllOfficials(IntPtr ptr)
    {
    }

    /// <summary>
    /// Handles an appointment. It drops the first entry that either holds the same post or has the
    /// same name, then appends the new holder, so a person changing posts or a post changing hands
    /// ends with one entry. Only one entry is removed: if the old post holder and the named person
    /// are separate entries, the one found later stays.
    /// </summary>
    private void OnOrderOfficial(IntPtr ptr)
    {
        String name;
        int fightVal = 0;
        int playerOCC = 0;
        int type;
        int level;
        IntPtr vtr = Proto.C2SCountry.get_set_op_resp(ptr);
        name = Proto.C2SCountry.Actor.get_name(vtr);
        fightVal = Proto.C2SCountry.Actor.get_fightval(vtr);
        playerOCC = Proto.C2SCountry.Actor.get_occupation(vtr);
        type = Proto.C2SCountry.Actor.get_type(vtr);
        level = Proto.C2SCountry.Actor.get_level(vtr);
        OfficialInfo theInfo = new OfficialInfo(type, name, playerOCC, level, fightVal);

        for (int i = 0; i < countryOfficial.Count; i++)
        {
            if (countryOfficial[i].officialType == type || String.Equals(countryOfficial[i].name, name))
            {
                countryOfficial.RemoveAt(i);
                break;
            }
        }
        // Because the new holder is appended, the list is no longer in server order after an
        // appointment.
        countryOfficial.Add(theInfo);

        if (CountryOfficialEvent != null)
        {
            CountryOfficialEvent(countryOfficial);
        }
    }

    /// <summary>
    /// Removes the first official with the given name. The event fires even when no name matched.
    /// </summary>
    private void OnRemoveOfficial(IntPtr ptr)
    {
        String name;

        IntPtr vtr = Proto.C2SCountry.get_remove_op_resp(ptr);
        // The name is read through the Proto.Name accessor, not the Actor accessors the other
        // handlers use.
        name = Proto.Name.get_name(vtr);

        for (int i = 0; i < countryOfficial.Count; i++)
        {
            if (String.Equals(countryOfficial[i].name, name))
            {
                countryOfficial.RemoveAt(i);
                break;
            }
        }
        if (CountryOfficialEvent != null)
        {
            CountryOfficialEvent(countryOfficial);
        }
    }

    /// <summary>
    /// A search result replaces every loaded voter page with a single entry at key 0. The event
    /// then reports begin 0 and total 1, while voterMax keeps its paged value.
    /// </summary>
    private void OnFindedVoter(IntPtr ptr)
    {
        String name;
        int fightValue = 0;
        int score;
        IntPtr voter = Proto.C2SCountry.get_king_find_voter_resp(ptr);
        name = Proto.C2SCountry.Actor.get_name(voter);
        fightValue = Proto.C2SCountry.Actor.get_fightval(voter);
        score = Proto.C2SCountry.Actor.get_score(voter);
        CandidateInfo theInfo = new CandidateInfo(name, -1, fightValue, score);
        voterData.Clear();
        voterData.Add(0, theInfo);

        if (VoterEvent != null)
        {
            VoterEvent(voterData, 0, 1);
        }
    }

    /// <summary>
    /// Forwards the raw message pointer without storing anything, so subscribers read the notice
    /// themselves.
    /// </summary>
    private void OnCountryNotice(IntPtr ptr)
    {
        if (NoticeEvent != null)
        {
            NoticeEvent(ptr);
        }
    }
    #endregion
    #endregion
}
