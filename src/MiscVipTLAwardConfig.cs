/*
 * Keeps the VIP furnace level-up award list and lets callers visit each entry in array order
 * through ForEachAward. ForEachAward does nothing when the config or its list is absent.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 与服务器同步 - vip天工炉升级
/// </summary>
public class MiscVipTLAwardConfig : MiscProxyT<TLVipLvUpArrayConfig>
{

    public static TLVipLvUpArrayConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (TLVipLvUpArrayConfig)obj;
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearConfig()
    {
        config = null;
    }

    public static void ForEachAward(Action<TLVipLvUpConfig> act)
    {
        TLVipLvUpConfig[] list = config != null ? config.config : null;
        if (list != null)
        {
            for (int i = 0; i < list.Length; ++i)
            {
                act(list[i]);
            }
        }
    }
}
