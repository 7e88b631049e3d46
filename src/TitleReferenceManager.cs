/*
 * Loads the title table and, after every reload, turns each title's stat fields into named entries
 * in the collection returned by getAttr. The reload methods clear the table, read rows from a file
 * or a UTF-8 string through ResourceUtilReader, and store each row under its id. Only after that
 * do they call OnAfterReload, so every loaded title gets its entries.
 */
using UnityEngine;


class TitleReferenceManager : ReferenceManager<TitleReference>
{
    public TitleReferenceManager()
    {
    }

    protected void OnAfterReload()
    {
        // base.ForEach walks every title in the table and passes each one to addOneVisibleAttr.
        base.ForEach(addOneVisibleAttr);
    }

    // 解析属性值，方便使用
    private void addOneVisibleAttr(TitleReference title)
    {
        // Each positive stat is added under the name PropertyType2Name gives for its PropertyType,
        // and zero or negative values are skipped. For example, a title with only Max_hp 100 and
        // Fire_def 20 gets exactly two entries.
        var attr = title.getAttr();

        if (title.Max_hp > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_MAXHP), title.Max_hp);

        if (title.Normal_atk > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_PATK), title.Normal_atk);

        if (title.Normal_def > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_PDEF), title.Normal_def);

        // Hit_value maps to PT_ERR and Dodge_value maps to PT_LUCK, not to property types named
        // after those fields.
        if (title.Hit_value > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_ERR), title.Hit_value);

        if (title.Dodge_value > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_LUCK), title.Dodge_value);
            
        if (title.Crit_value > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_CRIT), title.Crit_value);

        if (title.Critavoid_value > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_AVOIDCRIT), title.Critavoid_value);

        if (title.Wind_atk > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_WINDATK), title.Wind_atk);
        
        if (title.Thunder_atk > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_THUNDERATK), title.Thunder_atk);

        if (title.Fire_atk > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_FIREATK), title.Fire_atk);


        if (title.Wind_def > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_WINDDEF), title.Wind_def);

        if (title.Thunder_def > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_THUNDERDEF), title.Thunder_def);

        if (title.Fire_def > 0)
            attr.Add(PropertyType2Name.Get((int)PropertyType.PT_FIREDEF), title.Fire_def);
    }


	/// <summary>
    /// 从文件读取资源对象填充表格
	/// </summary>
	public void ReloadDataFromFile(string path, int editionType, bool crypto)
	{
		// Clearing first drops titles from the previous load, so each id read below gets a newly
		// created TitleReference unless that id repeats within this load.
		container_.Clear();
		using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(TitleReference).Name.Replace("Reference", string.Empty), editionType, crypto))
		{
			while (resource_reader.GetNextLine())
			{
				if (!this.ReadOneReference(resource_reader))
				{
					break;
				}
			}
		}
		LOG.Debug("{0} loaded, total:{1} ", typeof(TitleReference).Name,this.Count);
        // Must come after the loop so every title has been read before its stats are converted.
        OnAfterReload();
	}

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(TitleReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(TitleReference).Name, this.Count);
        OnAfterReload();
    }


	bool ReadOneReference(ResourceUtilReader reader)
	{
		TitleReference reference = null;
		// A repeated id in the same data reloads the existing object in place, so the last row's
		// values are the ones kept.
		int id = reader.GetIntValueByCol("id");
		if (!container_.TryGetValue(id, out reference))
		{
			reference = new TitleReference();
		}
		reference.LoadReference(reader);
		container_[id] = reference;
   		return true;
	}
}
