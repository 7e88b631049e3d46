using System;
using System.Collections.Generic;

/// <summary>
/// Maps a protocol id to the message class of its body and hands out native message objects for
/// it: Alloc creates (or reuses) one, Alloc with a buffer also parses the body into it, Free gives
/// it back. Up to cacheCount freed objects are kept per id, cleared, for the next Alloc of that id;
/// the rest are freed at once. An id not in the table has no message class: Alloc returns
/// IntPtr.Zero for it.
/// </summary>
public class ProtoPool
{
    delegate int ParseFunc(IntPtr obj, IntPtr buf, int size);

    class Entry
    {
        public Func<IntPtr> create;
        public ParseFunc parse;
        public Action<IntPtr> clear;
        public Action<IntPtr> free;
        public Stack<IntPtr> cache = new Stack<IntPtr>();
    }

    private readonly int cacheCount_;
    private readonly Dictionary<int, Entry> entries_ = new Dictionary<int, Entry>();

    public ProtoPool(int cacheCount)
    {
        cacheCount_ = cacheCount;

        // Ids the client's own code registers or sends.
        Add(1, Proto.Login.Create, Proto.Login.Parse, Proto.Login.Clear, Proto.Login.Free);
        Add(8, Proto.World.Create, Proto.World.Parse, Proto.World.Clear, Proto.World.Free);
        Add(10, Proto.StoreHouse.Create, Proto.StoreHouse.Parse, Proto.StoreHouse.Clear, Proto.StoreHouse.Free);
        Add(12, Proto.Store.Create, Proto.Store.Parse, Proto.Store.Clear, Proto.Store.Free);
        Add(14, Proto.Team.Create, Proto.Team.Parse, Proto.Team.Clear, Proto.Team.Free);
        Add(15, Proto.Equip.Create, Proto.Equip.Parse, Proto.Equip.Clear, Proto.Equip.Free);
        Add(16, Proto.NPCChat.Create, Proto.NPCChat.Parse, Proto.NPCChat.Clear, Proto.NPCChat.Free);
        Add(19, Proto.GroupSync.Create, Proto.GroupSync.Parse, Proto.GroupSync.Clear, Proto.GroupSync.Free);
        Add(21, Proto.Misc.Create, Proto.Misc.Parse, Proto.Misc.Clear, Proto.Misc.Free);
        Add(23, Proto.C2SStars.Create, Proto.C2SStars.Parse, Proto.C2SStars.Clear, Proto.C2SStars.Free);
        Add(24, Proto.Product.Create, Proto.Product.Parse, Proto.Product.Clear, Proto.Product.Free);
        Add(33, Proto.C2SItem.Create, Proto.C2SItem.Parse, Proto.C2SItem.Clear, Proto.C2SItem.Free);
        Add(34, Proto.Relation.Create, Proto.Relation.Parse, Proto.Relation.Clear, Proto.Relation.Free);
        Add(36, Proto.Mail.Create, Proto.Mail.Parse, Proto.Mail.Clear, Proto.Mail.Free);
        Add(41, Proto.OfflineExp.Create, Proto.OfflineExp.Parse, Proto.OfflineExp.Clear, Proto.OfflineExp.Free);
        Add(44, Proto.C2SCountry.Create, Proto.C2SCountry.Parse, Proto.C2SCountry.Clear, Proto.C2SCountry.Free);
        Add(48, Proto.C2SActivity.Create, Proto.C2SActivity.Parse, Proto.C2SActivity.Clear, Proto.C2SActivity.Free);
        Add(51, Proto.Group.Create, Proto.Group.Parse, Proto.Group.Clear, Proto.Group.Free);
        Add(52, Proto.SkyBook.Create, Proto.SkyBook.Parse, Proto.SkyBook.Clear, Proto.SkyBook.Free);
        Add(54, Proto.C2SHorse.Create, Proto.C2SHorse.Parse, Proto.C2SHorse.Clear, Proto.C2SHorse.Free);
        Add(201, Proto.DBPlayer.Create, Proto.DBPlayer.Parse, Proto.DBPlayer.Clear, Proto.DBPlayer.Free);
        Add(203, Proto.DBPlayerList.Create, Proto.DBPlayerList.Parse, Proto.DBPlayerList.Clear, Proto.DBPlayerList.Free);

        // Messages whose handlers exist but whose ids the code does not name; the ids are chosen
        // here, clear of the ones above, and whoever registers those handlers uses them.
        Add(60, Proto.PlayerChat.Create, Proto.PlayerChat.Parse, Proto.PlayerChat.Clear, Proto.PlayerChat.Free);
        Add(61, Proto.TeamDungeon.Create, Proto.TeamDungeon.Parse, Proto.TeamDungeon.Clear, Proto.TeamDungeon.Free);
        Add(62, Proto.DungeonRoomList.Create, Proto.DungeonRoomList.Parse, Proto.DungeonRoomList.Clear, Proto.DungeonRoomList.Free);
        Add(63, Proto.GameMessage.Create, Proto.GameMessage.Parse, Proto.GameMessage.Clear, Proto.GameMessage.Free);
        Add(64, Proto.C2SQuest.Create, Proto.C2SQuest.Parse, Proto.C2SQuest.Clear, Proto.C2SQuest.Free);
        Add(65, Proto.C2SSkill.Create, Proto.C2SSkill.Parse, Proto.C2SSkill.Clear, Proto.C2SSkill.Free);
        Add(66, Proto.Vip.Create, Proto.Vip.Parse, Proto.Vip.Clear, Proto.Vip.Free);
        Add(67, Proto.TreasuryMessage.Create, Proto.TreasuryMessage.Parse, Proto.TreasuryMessage.Clear, Proto.TreasuryMessage.Free);
    }

    void Add(int pid, Func<IntPtr> create, ParseFunc parse, Action<IntPtr> clear, Action<IntPtr> free)
    {
        Entry e = new Entry();
        e.create = create;
        e.parse = parse;
        e.clear = clear;
        e.free = free;
        entries_[pid] = e;
    }

    /// <summary>
    /// An empty message for pid, or IntPtr.Zero when pid has no message class.
    /// </summary>
    public IntPtr Alloc(int pid)
    {
        Entry e;
        if (!entries_.TryGetValue(pid, out e))
        {
            return IntPtr.Zero;
        }
        return e.cache.Count > 0 ? e.cache.Pop() : e.create();
    }

    /// <summary>
    /// The body of size bytes at buf parsed into a message for pid; IntPtr.Zero when pid has no
    /// message class or the body does not parse.
    /// </summary>
    public IntPtr Alloc(int pid, IntPtr buf, int size)
    {
        IntPtr obj = Alloc(pid);
        if (obj == IntPtr.Zero)
        {
            return IntPtr.Zero;
        }
        if (entries_[pid].parse(obj, buf, size) != 1)
        {
            Free(pid, obj);
            return IntPtr.Zero;
        }
        return obj;
    }

    public void Free(int pid, IntPtr obj)
    {
        Entry e;
        if (obj == IntPtr.Zero || !entries_.TryGetValue(pid, out e))
        {
            return;
        }
        if (e.cache.Count < cacheCount_)
        {
            e.clear(obj);
            e.cache.Push(obj);
        }
        else
        {
            e.free(obj);
        }
    }
}
