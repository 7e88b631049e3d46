using System;
using System.Collections.Generic;
using System.Reflection;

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
        public ParseFunc serialize;
        public Action<IntPtr> clear;
        public Action<IntPtr> free;
        public Stack<IntPtr> cache = new Stack<IntPtr>();
    }

    private readonly int cacheCount_;
    private readonly Dictionary<int, Entry> entries_ = new Dictionary<int, Entry>();

    /// <summary>
    /// Protocol id to the path of its message class under Proto. The first ids are the ones the
    /// client's own code registers or sends; the ids from 60 on belong to messages whose handlers
    /// exist but whose ids the code does not name, so they are chosen here, clear of the others,
    /// and whoever registers those handlers uses them.
    /// </summary>
    static readonly Dictionary<int, string> classes_ = new Dictionary<int, string>
    {
        { 1, "Login" }, { 8, "World" }, { 10, "StoreHouse" }, { 12, "Store" }, { 14, "Team" },
        { 15, "Equip" }, { 16, "NPCChat" }, { 19, "GroupSync" }, { 21, "Misc" }, { 23, "C2SStars" },
        { 24, "Product" }, { 33, "C2SItem" }, { 34, "Relation" }, { 36, "Mail" }, { 41, "OfflineExp" },
        { 44, "C2SCountry" }, { 48, "C2SActivity" }, { 51, "Group" }, { 52, "SkyBook" }, { 54, "C2SHorse" },
        { 201, "DBPlayer" }, { 203, "DBPlayerList" },
        { 60, "PlayerChat" }, { 61, "TeamDungeon" }, { 62, "DungeonRoomList" }, { 63, "GameMessage" },
        { 64, "C2SQuest" }, { 65, "C2SSkill" }, { 66, "Vip" }, { 67, "TreasuryMessage" },
        { 68, "Move" }, { 69, "Dungeon" }, { 70, "Log" }, { 71, "Sync" }, { 72, "SyncEvent" },
    };

    public ProtoPool(int cacheCount)
    {
        cacheCount_ = cacheCount;
    }

    /// <summary>
    /// The bindings of pid's message class, looked up once; null when pid has no class or its
    /// binding file is not part of the build.
    /// </summary>
    Entry Find(int pid)
    {
        Entry e;
        if (entries_.TryGetValue(pid, out e))
        {
            return e;
        }
        string path;
        Type t = classes_.TryGetValue(pid, out path) ? typeof(Proto).Assembly.GetType("Proto+" + path.Replace('.', '+')) : null;
        if (t != null)
        {
            e = new Entry();
            e.create = (Func<IntPtr>)Bind(typeof(Func<IntPtr>), t, "Create");
            e.parse = (ParseFunc)Bind(typeof(ParseFunc), t, "Parse");
            e.clear = (Action<IntPtr>)Bind(typeof(Action<IntPtr>), t, "Clear");
            e.free = (Action<IntPtr>)Bind(typeof(Action<IntPtr>), t, "Free");
            e.serialize = (ParseFunc)Bind(typeof(ParseFunc), t, "Serialize");
            if (e.create == null || e.parse == null || e.clear == null || e.free == null)
            {
                e = null;
            }
        }
        entries_[pid] = e;
        return e;
    }

    static Delegate Bind(Type type, Type cls, string name)
    {
        MethodInfo m = cls.GetMethod(name, BindingFlags.Public | BindingFlags.Static);
        return m == null ? null : Delegate.CreateDelegate(type, m, false);
    }

    /// <summary>
    /// An empty message for pid, or IntPtr.Zero when pid has no message class.
    /// </summary>
    public IntPtr Alloc(int pid)
    {
        Entry e = Find(pid);
        if (e == null)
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
        if (Find(pid).parse(obj, buf, size) != 1)
        {
            Free(pid, obj);
            return IntPtr.Zero;
        }
        return obj;
    }

    /// <summary>
    /// obj, a message of pid's class, serialized into the size bytes at buf: the encoded size
    /// (written only when it fits), or -1 when pid has no message class.
    /// </summary>
    public int Serialize(int pid, IntPtr obj, IntPtr buf, int size)
    {
        Entry e = Find(pid);
        return e == null || e.serialize == null ? -1 : e.serialize(obj, buf, size);
    }

    public void Free(int pid, IntPtr obj)
    {
        Entry e = Find(pid);
        if (obj == IntPtr.Zero || e == null)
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
