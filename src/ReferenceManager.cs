/*
 * Loads keyed reference data and exposes lookups over it. ReferenceManager holds records by id and
 * offers lookup, iteration and search. MiscReferenceManager fills it from a file or an in-memory
 * string, one reader line per record, and then runs OnAfterReload. That step copies JSON-backed
 * misc entries into matching properties of Global.config and rebuilds the static
 * AssistConfigManager index from the assist misc entry, so those consumers see new data only after
 * a reload finishes. AssistConfig turns one misc row into a category, type, level, name, comment
 * and up to four outputs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LitJson;
using System.Reflection;

internal class ReferenceManager<T> : IEnumerable<KeyValuePair<int, T>> where T : PropDefine
{
    /// <summary>
    /// Keyed by record id. The reload methods clear it before reading, so no record from an earlier
    /// load survives.
    /// </summary>
    protected Dictionary<int, T> container_ = new Dictionary<int, T>();
    System.Collections.IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
    public IEnumerator<KeyValuePair<int, T>> GetEnumerator()
    {
        return container_.GetEnumerator();
    }
    /// <summary>
    /// Public fields of T. Because the field is static, they are gathered once per closed generic
    /// type.
    /// </summary>
    protected static FieldInfo[] Fields = typeof(T).GetFields();//获取字段信息列表

    /// <summary>
    /// 根据ＩＤ获取引用数据
    /// </summary>
    /// <param name="id">正常的id应该都大于0,所以非正数算非法参数,返回null</param>
    /// <returns></returns>
    public T GetReference(int id)
    {
        T temp;
        // The id > 0 test runs first, so zero and negative ids return null without a dictionary
        // lookup.
        if (id > 0 && container_.TryGetValue(id, out temp))
        {
            return temp;
        }
        return null;
    }

    public T this[int id]
    {
        get { return GetReference(id); }
    }

    /// <summary>
    /// Visits values in dictionary enumeration order. The action must not add or remove records
    /// while this runs, or the enumerator throws.
    /// </summary>
    public void ForEach(Action<T> action)
    {
        foreach (T value in container_.Values)
        {
            action(value);
        }
    }

    public void ForEach(Action<T> action, Predicate<T> predicate)
    {
        foreach (T value in container_.Values)
        {
            if (predicate(value))
            {
                action(value);
            }
        }
    }

    /// <summary>
    /// Returns the first match in enumeration order, or null when nothing matches or the container
    /// is empty.
    /// </summary>
    public T Find(Predicate<T> pred)
    {
        foreach (T value in container_.Values)
        {
            if (pred(value))
                return value;
        }
        return null;
    }

    public T[] ToArray()
    {
        // Copies the current values into a new array, so a later reload does not change it.
        T[] res = new T[container_.Count];
        container_.Values.CopyTo(res, 0);
        return res;
    }

    public int Count
    {
        get { return container_.Count; }
    }
}
internal class MiscReferenceManager : ReferenceManager<MiscReference>
{
    /// <summary>
    /// Scans every record and keeps the last one whose Type matches. With duplicate types the
    /// result depends on enumeration order, and it is null when nothing matches.
    /// </summary>
    public MiscReference GetMiscReference(int miscType)
    {
        MiscReference data = null;
        Global.misc_mgr.ForEach(mr =>
        {
            if (mr.Type == miscType)
            {
                data = mr;
            }
        });
        return data;
    }
    /// <summary>
    /// 客户端独有的配置项
    /// </summary>
    protected void OnAfterReload()
    {
        foreach (MiscReference data in container_.Values)
        {
            //检查是否有misc配置需要刷新，比如miscname=system_alias的需要将相应的部分给Global.GameConfig对象赋值
            if (data.misc_conf == null && !string.IsNullOrEmpty(data.Name) && !string.IsNullOrEmpty(data.object_json))
            {
                Type type = typeof(GameConfig);
                Type targetType = null;
                PropertyInfo target_property = null;
                // Compares the record Name with GameConfig property names exactly, case included,
                // and stops at the first match.
                foreach (PropertyInfo pi in type.GetProperties())
                {
                    if (pi.Name == data.Name)
                    {
                        target_property = pi;
                        targetType = pi.PropertyType;

                        break;
                    }
                }

                if (target_property == null)
                {
                    LOG.Debug("Error, field name {0} is invalid, while setting Global.GameConfig", data.Name);
                }
                else
                {
                    Object obj = null;
                    if (targetType == typeof(PayConfig)) //有特殊性
                    {
                        obj = JsonMapper.ToObjectIgnoreProperty(targetType, data.object_json);
                    }
                    else
                    {
                        obj = JsonMapper.ToObject(targetType, data.object_json);
                    }

                    if (obj == null)
                    {
                        LOG.Debug("Error, cant get {0}", data.Name);
                    }

                    // Assigns the object to Global.config through reflection, then passes the same
                    // object to MiscHelper.Init.
                    target_property.SetValue(Global.config, obj, null);
                    MiscHelper.Init(obj);
                }
            }
        }

        // The index is cleared before it is refilled, so repeated reloads do not append duplicate
        // assist entries.
        AssistConfigManager.Clear();
        MiscReference amr = GetMiscReference((int)MiscReferenceEnum.ASSIST_MISC);
        if (amr != null && amr.misc_conf != null)
        {
            for (int i = 0; i < amr.misc_conf.Length; i++)
            {
                MiscConfig mc = amr.misc_conf[i];
                AssistConfig ac = new AssistConfig(mc);
                AssistConfigManager.Add(ref ac);
            }
        }
    }

    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        container_.Clear();
        // The table name given to the reader is the type name with Reference removed, which is
        // Misc here.
        using (ResourceUtilReader reader = new ResourceUtilReader(path, typeof(MiscReference).Name.Replace("Reference", String.Empty), editionType, crypto))
        {
            while (reader.GetNextLine())
            {
                // ReadOneReference returns true every time, so the loop ends only when the reader
                // runs out of lines.
                if (!ReadOneReference(reader))
                {
                    break;
                }
            }
        }

        LOG.Debug("{0} loaded, total:{1} ", typeof(MiscReference).Name, Count);
        // Runs only after every line is read, because it scans the complete container.
        OnAfterReload();
    }

    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader reader = new ResourceUtilReader(Encoding.UTF8.GetBytes(data), typeof(MiscReference).Name.Replace("Reference", String.Empty), editionType, crypto))
        {
            while (reader.GetNextLine())
            {
                if (!ReadOneReference(reader))
                {
                    break;
                }
            }
        }

        LOG.Debug("{0} loaded, total:{1} ", typeof(MiscReference).Name, Count);
        OnAfterReload();
    }

    private bool ReadOneReference(ResourceUtilReader reader)
    {
        MiscReference cache = null;
        int refId = reader.GetIntValueByCol("id");
        // The container was just cleared, so an existing entry here can only come from an earlier
        // line with the same id. That line's object is loaded again and kept under the id.
        if (!container_.TryGetValue(refId, out cache))
        {
            cache = new MiscReference();
        }
        cache.LoadReference(reader);
        container_[refId] = cache;
        return true;
    }
}



/// <summary>
/// Built from one misc row: p1 category, p2 type, p3 level, p12 name and p13 comment, with up to
/// four outputs taken from the pairs p4/p5, p6/p7, p8/p9 and p10/p11.
/// </summary>
public struct AssistConfig
{
    public AssistConfig(MiscConfig cfg)
    {
        Categroy = cfg.p1;
        AType = cfg.p2;
        Level = cfg.p3;
        Name = cfg.p12;
        Comment = cfg.p13;
        outputs = new List<OutputInfo>();
        // A pair is added only when its item id is positive. With p4 0, p6 101 and p7 2, the list
        // holds the single output (101, 2).
        if (cfg.p4 > 0)
        {
            outputs.Add(new OutputInfo(cfg.p4, cfg.p5));
        }
        if (cfg.p6 > 0)
        {
            outputs.Add(new OutputInfo(cfg.p6, cfg.p7));
        }
        if (cfg.p8 > 0)
        {
            outputs.Add(new OutputInfo(cfg.p8, cfg.p9));
        }
        if (cfg.p10 > 0)
        {
            outputs.Add(new OutputInfo(cfg.p10, cfg.p11));
        }
    }

    public struct OutputInfo
    {
        public int ItemId;
        public int stars;
        public OutputInfo(int ItemId, int stars)
        {
            this.ItemId = ItemId;
            this.stars = stars;
        }
    }
    public Int32 Categroy;
    public Int32 AType;
    public Int32 Level;
    public String Name;
    public String Comment;
    public List<OutputInfo> outputs;
}

public class AssistConfigManager
{
    /// <summary>
    /// Maps each category to its configs in insertion order. It is static and shared, and Clear
    /// empties it at the start of each misc post-load pass.
    /// </summary>
    private static Dictionary<Int32, List<AssistConfig>> Cat2Conf_ = new Dictionary<Int32, List<AssistConfig>>();
    public static void Clear()
    {
        Cat2Conf_.Clear();
    }
    /// <summary>
    /// The struct is copied into the list, but the copy still shares the same outputs list as the
    /// caller's value.
    /// </summary>
    public static void Add(ref AssistConfig config)
    {
        List<AssistConfig> configs;
        if (Cat2Conf_.TryGetValue(config.Categroy, out configs))
        {
            configs.Add(config);
        }
        else
        {
            configs = new List<AssistConfig>();
            configs.Add(config);
            Cat2Conf_.Add(config.Categroy, configs);
        }
    }
    /// <summary>
    /// An unknown category calls nothing.
    /// </summary>
    public static void ForEachCategroy(Int32 categroy, Action<AssistConfig> action)
    {
        List<AssistConfig> configs;
        if (Cat2Conf_.TryGetValue(categroy, out configs))
        {
            for (int i = 0; i < configs.Count; i++)
            {
                action(configs[i]);
            }
        }
    }

    /// <summary>
    /// Passes each category key once, in dictionary order.
    /// </summary>
    public static void ForEachType(Action<Int32> action)
    {
        foreach (int value in Cat2Conf_.Keys)
        {
            action(value);
        }
    }
}
