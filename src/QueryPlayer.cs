/*
 * Keeps one shared copy of the last player-inspection answer and tells listeners when it changes.
 * SendQuery asks by player serial number. When the answer's PlayerInfo handle reaches
 * OnQueryResult, Read copies every field out of the native object into the single instance,
 * replacing all earlier values, and only then raises QueryResult. The handle is not kept, so
 * listeners read the copied fields and the soul helpers. Because the instance is reused, the next
 * answer overwrites what earlier listeners were given.
 */
using System;

/// <summary>
/// What the server answered the last "view player" query with (Misc query_player_info, a
/// PlayerInfo): name, level, camp, properties, worn equipment, souls and their deploys.
/// QueryResult fires when an answer has been read.
/// </summary>
public class QueryPlayer
{
    /// <summary>
    /// GetInstance and the event argument are always this same object.
    /// </summary>
    static QueryPlayer instance_ = new QueryPlayer();

    public static event Action<QueryPlayer> QueryResult;

    public string name_ = string.Empty;
    public int level_;
    public int camp_;
    public int fightvalue;
    public int title;
    public int honor;
    public string groupName_ = string.Empty;
    public int hp_;
    public int maxHp_;
    public int attack_;
    public int def_;
    public int hit_;
    public int dodge_;
    public int crit_;
    public int critvoid_;
    public int windattack_;
    public int winddef_;
    public int fireattack_;
    public int firedef_;
    public int thuderattack_;
    public int thuderdef_;
    public ClientItem[] Equip;

    /// <summary>
    /// Slot 0 is the main soul; souls the server sends with an index outside 0 to 4 are dropped.
    /// </summary>
    Soul[] soul_ = new Soul[5];
    /// <summary>
    /// Indexed by deploy position; a position outside this range is dropped while reading.
    /// </summary>
    SoulDeploy[] deploy_ = new SoulDeploy[(int)SoulDeploy.DeployType.EnumSoulDeployPos_DeployMax];

    public static QueryPlayer GetInstance()
    {
        return instance_;
    }

    /// <summary>
    /// Asks the server for player sn; the answer arrives through OnQueryResult.
    /// </summary>
    public static void SendQuery(int sn)
    {
        // The packet is disposed right after Send, so it must not be kept past this block.
        using (MsgPacket.QueryPlayerInfo packet = new MsgPacket.QueryPlayerInfo())
        {
            packet.setSn(sn);
            packet.Send();
        }
    }

    public static void OnQueryResult(IntPtr info)
    {
        // Read runs before the event, so handlers see the new answer.
        instance_.Read(info);
        if (QueryResult != null)
        {
            QueryResult(instance_);
        }
    }

    void Read(IntPtr info)
    {
        name_ = Proto.PlayerInfo.get_name(info);
        level_ = Proto.PlayerInfo.get_level(info);
        camp_ = Proto.PlayerInfo.get_camp(info);
        fightvalue = Proto.PlayerInfo.get_fightvalue(info);
        title = Proto.PlayerInfo.get_title(info);
        honor = Proto.PlayerInfo.get_honor(info);
        groupName_ = Proto.PlayerInfo.get_group_name(info);
        hp_ = Proto.PlayerInfo.get_hp(info);
        maxHp_ = Proto.PlayerInfo.get_maxhp(info);
        attack_ = Proto.PlayerInfo.get_normalattack(info);
        def_ = Proto.PlayerInfo.get_normaldef(info);
        hit_ = Proto.PlayerInfo.get_normalhit(info);
        dodge_ = Proto.PlayerInfo.get_normaldodge(info);
        crit_ = Proto.PlayerInfo.get_normalcrit(info);
        critvoid_ = Proto.PlayerInfo.get_normalcritvoid(info);
        windattack_ = Proto.PlayerInfo.get_windattack(info);
        winddef_ = Proto.PlayerInfo.get_winddef(info);
        fireattack_ = Proto.PlayerInfo.get_fireattack(info);
        firedef_ = Proto.PlayerInfo.get_firedef(info);
        thuderattack_ = Proto.PlayerInfo.get_thuderattack(info);
        thuderdef_ = Proto.PlayerInfo.get_thuderdef(info);

        // Worn equipment, indexed by equip position like the player's own.
        Equip = new ClientItem[MainPlayer.Instance != null ? MainPlayer.Instance.Equip.Length : 16];
        // The per-item callback is empty; only the filled array is used.
        ClientItem.ReadItemArray(Proto.PlayerInfo.get_equip(info), Equip, (index, item) => { });

        // Souls by slot; slot 0 is the main soul.
        Array.Clear(soul_, 0, soul_.Length);
        IntPtr souls = Proto.PlayerInfo.get_soul(info);
        for (int i = 0; i < Proto.SoulArray.index_size(souls); ++i)
        {
            int index = Proto.SoulArray.get_index(souls, i);
            IntPtr soulObj = Proto.SoulArray.get_soul(souls, i);
            // A soul whose refid Soul.Create cannot build is skipped and leaves its slot null.
            Soul soul = Soul.Create(Proto.Soul.get_refid(soulObj));
            if (soul != null && index >= 0 && index < soul_.Length)
            {
                soul.ReadFromProto(soulObj);
                soul_[index] = soul;
            }
        }

        // Cleared so deploys missing from this answer do not linger from an earlier query.
        Array.Clear(deploy_, 0, deploy_.Length);
        IntPtr deploys = Proto.PlayerInfo.get_deloy(info);
        for (int i = 0; i < Proto.DeployArray.deploys_size(deploys); ++i)
        {
            SoulDeploy sd = SoulDeploy.ReadFromProto(Proto.DeployArray.get_deploys(deploys, i));
            if (sd != null && sd.pos >= 0 && sd.pos < deploy_.Length)
            {
                deploy_[sd.pos] = sd;
            }
        }
    }

    public Soul MainSoul
    {
        // Null when the answer had no soul in slot 0.
        get { return soul_[0]; }
    }

    public bool hasSoul()
    {
        return MainSoul != null;
    }

    public Soul GetSoul(int index)
    {
        if (index >= 0 && index < soul_.Length)
            return soul_[index];
        return null;
    }

    /// <summary>
    /// The same sum as the player's own: the main soul in full, each support soul at its deploy's
    /// rate (5% without a deploy).
    /// </summary>
    public int GetTotalSoulFightValue()
    {
        int fightValue = 0;
        for (int i = 0; i < soul_.Length; ++i)
        {
            Soul soul = soul_[i];
            if (soul == null)
                continue;
            if (i == 0)
            {
                fightValue += soul.FightValue;
            }
            else
            {
                // Example: a support soul with FightValue 1000 on a deploy with PropAddRate 20
                // adds 200; with no valid deploy it adds 1000 × 5% = 50. The int cast truncates,
                // so 999 at 5% adds 49, not 49.95.
                int rate = 5;
                int pos = soul.BindDeploy;
                if (pos >= 0 && pos < deploy_.Length && deploy_[pos] != null)
                    rate = deploy_[pos].PropAddRate;
                fightValue += (int)(soul.FightValue * (rate / 100.0f));
            }
        }
        return fightValue;
    }
}
