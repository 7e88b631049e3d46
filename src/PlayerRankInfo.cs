/// <summary>
/// Carries one player's ranking entry and copies it to and from a native rank record. SyncRankInfo
/// writes the same eight fields that ReadRankInfo reads back, so a round trip preserves them.
/// Account, exp and last_levelup_time take no part in either direction.
/// </summary>
public class PlayerRankInfo : object
{
    public string account;
    public int sn;
    public string name;
    public int occupation;
    public string group;
    public int camp;
    public int level;
    public long money;
    public int fightValue;
    public int exp;
    public uint last_levelup_time;

    public PlayerRankInfo()
    {

    }
    public void SyncRankInfo(System.IntPtr obj)
    {
        Proto.PlayerRankInfo.set_name(obj, this.name);
        Proto.PlayerRankInfo.set_occupation(obj, this.occupation);
        Proto.PlayerRankInfo.set_camp(obj, this.camp);
        Proto.PlayerRankInfo.set_groupname(obj, this.group);
        Proto.PlayerRankInfo.set_level(obj, this.level);
        Proto.PlayerRankInfo.set_money(obj, this.money);
        Proto.PlayerRankInfo.set_fightvalue(obj, this.fightValue);
        Proto.PlayerRankInfo.set_sn(obj, this.sn);
    }

    /// <summary>
    /// Builds a fresh instance rather than filling an existing one. Fields not read here keep their
    /// defaults: account is null, and exp and last_levelup_time are 0.
    /// </summary>
    public static PlayerRankInfo ReadRankInfo(System.IntPtr obj)
    {
        return new PlayerRankInfo
        {
            name = Proto.PlayerRankInfo.get_name(obj),
            occupation = Proto.PlayerRankInfo.get_occupation(obj),
            camp = Proto.PlayerRankInfo.get_camp(obj),
            group = Proto.PlayerRankInfo.get_groupname(obj),
            level = Proto.PlayerRankInfo.get_level(obj),
            money = Proto.PlayerRankInfo.get_money(obj),
            fightValue = Proto.PlayerRankInfo.get_fightvalue(obj),
            sn = Proto.PlayerRankInfo.get_sn(obj)
        };
    }
}
