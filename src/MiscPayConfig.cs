/*
 * Stores the recharge configuration, walks its tiers and awards through callbacks, and builds the
 * Apple product id list. The static helpers read config without a null check, so SetConfig must
 * have run before they are called.
 */
using System;
using LitJson;

/// <summary>
/// 与服务器同步 - 充值配置
/// </summary>
public class MiscPayConfig : MiscProxyT<PayConfig>
{
    public static PayConfig config
    {
        get;
        private set;
    }

    public override void SetConfig(System.Object obj)
    {
        config = (PayConfig)obj;
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearConfig()
    {
        config = null;
    }

    /// <summary>
    /// Each tier is passed as RMB, amount and product_id in array order. If neither list is present
    /// the action is never called.
    /// </summary>
    public static void ForEachCharge(Action<Int32, Int32,String> action)
    {
        PayAmountConfig[] list = null;
        list = config.mzw;
        if (list == null)       //这一项和上面的一行效果等同，如果同时存在的话，上一行的优先级高
            list = config.a360;
        if (list != null)
        {
            for (int i = 0; i < list.Length; ++i)
            {
                action(list[i].RMB, list[i].amount,list[i].product_id);
            }
        }
    }

    public static void ForEachAward(Action<PayAwardConfig> act)
    {
        PayAwardConfig[] list = config.award;
        if (list != null)
        {
            for (int i = 0; i < list.Length; ++i)
            {
                act(list[i]);
            }
        }
    }


    /// <summary>
    /// 获得苹果商品id列表
    /// </summary>
    /// <returns></returns>
    public static string[] GetAppleProductIdArray()
    {
        // The result has one entry per config.app element, in the same order.
        string[] productIds = new string[config.app.Length];
        for (int i = 0; i < productIds.Length; ++i )
        {
            productIds[i] = config.app[i].product_id;
        }
        return productIds;
    }
}
