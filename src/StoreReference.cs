/*
 * Describes a store row and the manager that loads the store table. StoreReference.LoadReference
 * fills the configured fields from one row, while begin_tick, end_tick, show_tick and
 * current_count are left to the manager's OnAfterReload, which runs once each reload has read
 * every row. That pass tracks the largest ID in max_id, resets each item's remaining count to its
 * limit, and turns valid time strings into seconds since 1971-01-01. CheckCount then reads
 * current_count to decide whether a purchase quantity fits.
 */
using System;
using System.Diagnostics;

public class StoreReference : PropDefine
{
    /// <summary>
    /// Holds seconds since 1971-01-01 00:00:00, set by OnAfterReload, and stays 0 when the row has
    /// no begin_time or its times fail validation.
    /// </summary>
    public uint begin_tick;//起始时间
    public uint end_tick;//终止时间
    public uint show_tick;//显示时间
    /// <summary>
    /// Reset to limited_count on every reload; CheckCount compares requests against it.
    /// </summary>
    public int current_count;//当前已购买数量

    [Editor("ID,40")]
    public int ID;
    [Editor("名称,40")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("道具,100", "Item")]
    public int Item;
    [Editor("数量,100")]
    public int Count;
    [Editor("推荐, 60")]
    public bool Hot;
    [Editor("VIP, 60")]
    public bool Vip;
    [Editor("分类,80", "StoreMainType")]
    public int MainType;
    [Editor("子类,80", "StoreSubType")]
    public int SubType;
    [Editor("消耗货币类型,80", "CurrencyType")]
    public int CostType;
    [Editor("价格,60")]
    public int Price;
    [Editor("会员价格,60")]
    public int VipPrice;
    [Editor("下架,50")]
    public bool Hide;
    [Editor("排序,50")]
    public int Sort;
    [Editor("限时(yyyy-MM-dd HH:mm:ss)|开始,80")]
    public string begin_time;//格式“2014-11-21 10:47:56”
    [Editor("限时(yyyy-MM-dd HH:mm:ss)|结束,80")]
    public string end_time;
    [Editor("限时(yyyy-MM-dd HH:mm:ss)|客户端显示时间,100")]
    public string show_time;
    [Editor("限量,50")]
    public int limited_count; //限量
    [Editor("介绍,180")]
    public string Comment;

    public StoreReference()
    {
        
    }

    //检查时间
    public bool CheckTime()
    {
        return true;
    }

    //检查限量
    public bool CheckCount(int need_count)
    {
        // A limit of 0 means the item is unlimited. Otherwise a request passes only if
        // current_count is nonzero and not below need_count; for example, with limited_count 5 and
        // current_count 3, a need of 3 passes and a need of 4 fails.
        if (limited_count == 0)
            return true;
        if (current_count == 0)
            return false;
        if (need_count > current_count)
            return false;

        return true;
    }

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        Int32.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        Int16.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
        Int32.TryParse(resource_reader.GetValueByCol("Item"), out Item);
        Int32.TryParse(resource_reader.GetValueByCol("Count"), out Count);
        // These flags are true only when the cell is exactly "1"; any other text, including
        // "true", gives false.
        Hot = resource_reader.GetValueByCol("Hot") == "1";
        Vip = resource_reader.GetValueByCol("Vip") == "1";
        Int32.TryParse(resource_reader.GetValueByCol("MainType"), out MainType);
        Int32.TryParse(resource_reader.GetValueByCol("SubType"), out SubType);
        Int32.TryParse(resource_reader.GetValueByCol("CostType"), out CostType);
        Int32.TryParse(resource_reader.GetValueByCol("Price"), out Price);
        Int32.TryParse(resource_reader.GetValueByCol("VipPrice"), out VipPrice);
        Hide = resource_reader.GetValueByCol("Hide") == "1";
        Int32.TryParse(resource_reader.GetValueByCol("Sort"), out Sort);
        // The times stay as text here and are parsed later by OnAfterReload.
        begin_time = resource_reader.GetValueByCol("begin_time");
        end_time = resource_reader.GetValueByCol("end_time");
        show_time = resource_reader.GetValueByCol("show_time");
        Int32.TryParse(resource_reader.GetValueByCol("limited_count"), out limited_count);
        Comment = resource_reader.GetValueByCol("Comment");
    }
}

class StoreReferenceManager : ReferenceManager<StoreReference>
{        
    /// <summary>
    /// Raised to any larger row ID during OnAfterReload and then incremented once, so after loading
    /// IDs 3, 7 and 5 it holds 8. It is not reset between reloads.
    /// </summary>
    public int max_id = 0;

    public StoreReferenceManager() : base()
    {
    }

    protected void OnAfterReload()
    {           
        // All three ticks are whole seconds counted from this moment.
        DateTime min_time = DateTime.Parse("1971-01-01 00:00:00");

        foreach (var store_element in container_.Values)
        {
            if (store_element == null)
                continue;            

            if (store_element.ID > max_id)
            {
                this.max_id = store_element.ID;
            }
            // Runs before the time checks, so rows with no times or with invalid times still get
            // their limit restored.
            store_element.current_count = store_element.limited_count;
            
            // A row without begin_time is treated as having no time window and keeps ticks of 0.
            if (String.IsNullOrEmpty(store_element.begin_time))
                continue;

            #region 日期配置检查
            DateTime begin_time = new DateTime();
            if (DateTime.TryParse(store_element.begin_time, out begin_time) == false)
            {
                LOG.Debug("Warning: Store (id={0}) begin_time invalid!", store_element.ID.ToString());
                continue;
            }

            DateTime end_time = new DateTime();
            if (DateTime.TryParse(store_element.end_time, out end_time) == false)
            {
                LOG.Debug("Warning: Store (id={0}) end_time invalid!", store_element.ID.ToString());
                continue;
            }

            DateTime show_time = new DateTime();
            if (DateTime.TryParse(store_element.show_time, out show_time) == false)
            {
                LOG.Debug("Warning: Store (id={0}) show_time invalid!", store_element.ID.ToString());
                continue;
            }

            // A row is rejected when end_time is not after begin_time, or when show_time is later
            // than begin_time; rejected rows keep ticks of 0.
            if (end_time <= begin_time)
            {
                LOG.Debug("Warning: Store (id={0}) begin_time < end_time!", store_element.ID.ToString());
                continue;
            }

            if (show_time > begin_time)
            {
                LOG.Debug("Warning: Store (id={0}) show_time > begin_time!", store_element.ID.ToString());
                continue;
            }
            #endregion

            TimeSpan span;
            
            span = begin_time - min_time;
            // The cast drops the fractional part of TotalSeconds; for example, a begin_time of
            // 1971-01-02 00:00:30 gives 86430.
            store_element.begin_tick = (UInt32)span.TotalSeconds;

            span = end_time - min_time;
            store_element.end_tick = (UInt32)span.TotalSeconds;

            span = show_time - min_time;
            store_element.show_tick = (UInt32)span.TotalSeconds;
        }
        max_id++;
    }
 

	/// <summary>
    /// 从文件读取资源对象填充表格
	/// </summary>
	public void ReloadDataFromFile(string path, int editionType, bool crypto)
	{
		container_.Clear();
		using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(StoreReference).Name.Replace("Reference", string.Empty), editionType, crypto))
		{
			while (resource_reader.GetNextLine())
			{
				if (!this.ReadOneReference(resource_reader))
				{
					break;
				}
			}
		}
		LOG.Debug("{0} loaded, total:{1} ", typeof(StoreReference).Name,this.Count);
        // Runs after the loop because max_id and the ticks need every row.
        OnAfterReload();
	}

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(StoreReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(StoreReference).Name, this.Count);
        OnAfterReload();
    }


	bool ReadOneReference(ResourceUtilReader reader)
	{
		StoreReference reference = null;
		int id = reader.GetIntValueByCol("id");
		if (!container_.TryGetValue(id, out reference))
		{
			reference = new StoreReference();
		}
		reference.LoadReference(reader);
		container_[id] = reference;
   		return true;
	}
}
