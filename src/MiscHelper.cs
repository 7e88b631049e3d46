using System;
using System.Collections.Generic;

/// <summary>
/// Hands a config object read from the Misc table to the proxy whose MiscProxyT&lt;T&gt; has T equal
/// to the object's type. Proxies are found once, by reflection over this assembly; a config with no
/// proxy is only kept in Global.config.
/// </summary>
public static class MiscHelper
{
    static Dictionary<Type, Type> proxies_;

    public static void Init(object cfg)
    {
        if (cfg == null)
            return;
        if (proxies_ == null)
        {
            proxies_ = new Dictionary<Type, Type>();
            foreach (Type t in typeof(MiscHelper).Assembly.GetTypes())
            {
                for (Type b = t.BaseType; b != null && !t.IsAbstract; b = b.BaseType)
                {
                    if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(MiscProxyT<>))
                    {
                        proxies_[b.GetGenericArguments()[0]] = t;
                        break;
                    }
                }
            }
        }
        Type proxy;
        if (proxies_.TryGetValue(cfg.GetType(), out proxy))
        {
            Type tp = typeof(MiscProxyT<>).MakeGenericType(cfg.GetType());
            tp.GetMethod("SetConfig").Invoke(Activator.CreateInstance(proxy), new object[] { cfg });
        }
    }
}
