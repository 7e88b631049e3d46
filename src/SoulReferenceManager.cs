/*
 * Holds eight table managers for souls, skills, buffs, map object configs, stars, suits, products
 * and soul deploy positions, all built on ReferenceManager and its container_ keyed by each row's
 * integer id. In each manager, both reload methods clear the table, read rows from a file or a
 * UTF-8 encoded string through ResourceUtilReader, hand each row to ReadOneReference and log the
 * count. SoulManager and SoulDeployManager run an extra pass after the read loop, once every row
 * is in the table. ProductReferenceManager instead fills an item-to-row map as each row is read.
 */
using System;
using System.Collections.Generic;
using System.Text;


/// <summary>
/// Besides the id table, keeps preview_souls, the souls in preview order rebuilt after each reload;
/// the public ForEach walks this array.
/// </summary>
class SoulManager : ReferenceManager<SoulReference>
{
    private SoulReference[] preview_souls = null;
    public SoulManager()
    {
    }

    /// <summary>
    /// Runs after every reload. It first lets each soul process its item config through the base
    /// class's ForEach, which this class hides with the preview-only ForEach below, and then takes
    /// the souls as an array and sorts it.
    /// </summary>
    protected void OnAfterReload()
    {
        base.ForEach(soul => soul.ProcessItemConfig());
        preview_souls = ToArray();
        Array.Sort<SoulReference>(preview_souls,
            (x, y) =>
            {
                // Souls with a positive PreviewIndex come first, in ascending PreviewIndex, and
                // the rest follow in ascending Quality. For example, A (PreviewIndex 2), B
                // (PreviewIndex 1), C (0, Quality 3) and D (0, Quality 1) sort as B, A, D, C.
                // Array.Sort is not stable, so equal keys may come out in any order.
                if(x.PreviewIndex > 0 && y.PreviewIndex > 0)
                    return x.PreviewIndex > y.PreviewIndex ? 1 : (x.PreviewIndex == y.PreviewIndex ? 0 : -1);
                else if (x.PreviewIndex > 0)
                    return -1;
                else if (y.PreviewIndex > 0)
                    return 1;
                else
                    return x.Quality > y.Quality ? 1 : (x.Quality == y.Quality ? 0 : -1);
            }
        );
    }

    /// <summary>
    /// Visits only the souls with a positive PreviewIndex, in sorted order, so in the example above
    /// it visits B and then A. preview_souls is first set by OnAfterReload, so calling this before
    /// either reload method has run throws NullReferenceException.
    /// </summary>
    public void ForEach(Action<SoulReference> action)
    {        
        for (int i = 0; i < preview_souls.Length; i++)
        {
            if (preview_souls[i] != null && preview_souls[i].PreviewIndex > 0)
            {
                action(preview_souls[i]);
            }
        }
    }

	/// <summary>
    /// 从文件读取资源对象填充表格
	/// </summary>
	public void ReloadDataFromFile(string path, int editionType, bool crypto)
	{
		// Clearing first means rows from an earlier load disappear, and only ids present in this
		// source remain.
		container_.Clear();
		// The reader is given the type name without "Reference", here "Soul"; each manager in this
		// file does the same with its own type.
		using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(SoulReference).Name.Replace("Reference", string.Empty), editionType, crypto))
		{
			// GetNextLine moves to the next row and returns false at the end. ReadOneReference
			// always returns true, so the break never stops the loop early.
			while (resource_reader.GetNextLine())
			{
				if (!this.ReadOneReference(resource_reader))
				{
					break;
				}
			}
		}
		LOG.Debug("{0} loaded, total:{1} ", typeof(SoulReference).Name,this.Count);
        // Must follow the loop, because ProcessItemConfig and the sort need every row in the
        // table.
        OnAfterReload();
	}

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        // The string is turned into UTF-8 bytes so that the same reader used for files can parse
        // it.
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(SoulReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(SoulReference).Name, this.Count);
        OnAfterReload();
    }


	bool ReadOneReference(ResourceUtilReader reader)
	{
		SoulReference reference = null;
		// The id comes from the lowercase "id" column. After the Clear above, TryGetValue finds an
		// object only when the same id appeared earlier in this load; that object is reloaded in
		// place, so the last row wins.
		int id = reader.GetIntValueByCol("id");
		if (!container_.TryGetValue(id, out reference))
		{
			reference = new SoulReference();
		}
		reference.LoadReference(reader);
		container_[id] = reference;
   		return true;
	}
}

/// <summary>
/// A plain id table for skills with no post-processing; a repeated id overwrites the earlier row's
/// fields in the same object.
/// </summary>
class SkillReferenceManager : ReferenceManager<SkillReference>
{
    public SkillReferenceManager()
    {
    }
    /// <summary>
    /// 从文件读取资源对象填充表格
    /// </summary>
    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        container_.Clear();
        // Opens the "Skill" table. The using block disposes the reader even if LoadReference
        // throws partway through the table.
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(SkillReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(SkillReference).Name, this.Count);
    }

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(SkillReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(SkillReference).Name, this.Count);
    }


    bool ReadOneReference(ResourceUtilReader reader)
    {
        SkillReference reference = null;
        int id = reader.GetIntValueByCol("id");
        if (!container_.TryGetValue(id, out reference))
        {
            reference = new SkillReference();
        }
        reference.LoadReference(reader);
        container_[id] = reference;
        return true;
    }
}

/// <summary>
/// A plain id table for buffs, loaded the same way as the skill table.
/// </summary>
class BuffReferenceManager : ReferenceManager<BuffReference>
{
    public BuffReferenceManager()
    {
    }
    /// <summary>
    /// 从文件读取资源对象填充表格
    /// </summary>
    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(BuffReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(BuffReference).Name, this.Count);
    }

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(BuffReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(BuffReference).Name, this.Count);
    }

    bool ReadOneReference(ResourceUtilReader reader)
    {
        BuffReference reference = null;
        int id = reader.GetIntValueByCol("id");
        if (!container_.TryGetValue(id, out reference))
        {
            reference = new BuffReference();
        }
        reference.LoadReference(reader);
        container_[id] = reference;
        return true;
    }
}

/// <summary>
/// A plain id table for map object configs, with no step after the read loop.
/// </summary>
class MapObjectConfigReferenceManager : ReferenceManager<MapObjectConfigReference>
{
    public MapObjectConfigReferenceManager()
    {
    }
    /// <summary>
    /// 从文件读取资源对象填充表格
    /// </summary>
    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(MapObjectConfigReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(MapObjectConfigReference).Name,this.Count);
    }

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(MapObjectConfigReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(MapObjectConfigReference).Name, this.Count);
    }

    bool ReadOneReference(ResourceUtilReader reader)
	{
		MapObjectConfigReference reference = null;
		int id = reader.GetIntValueByCol("id");
		if (!container_.TryGetValue(id, out reference))
		{
			reference = new MapObjectConfigReference();
		}
		reference.LoadReference(reader);
		container_[id] = reference;
   		return true;
	}
}

/// <summary>
/// A plain id table for stars, read from the "Star" table.
/// </summary>
class StarReferenceManager : ReferenceManager<StarReference>
{
    public StarReferenceManager()
    {
    }

    /// <summary>
    /// 从文件读取资源对象填充表格
    /// </summary>
    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(StarReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(StarReference).Name, this.Count);
    }

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(StarReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(StarReference).Name, this.Count);
    }

    bool ReadOneReference(ResourceUtilReader reader)
    {
        StarReference reference = null;
        int id = reader.GetIntValueByCol("id");
        if (!container_.TryGetValue(id, out reference))
        {
            reference = new StarReference();
        }
        reference.LoadReference(reader);
        container_[id] = reference;
        return true;
    }
}

/// <summary>
/// A plain id table for suits, built the same way as the tables above.
/// </summary>
class SuitReferenceManager : ReferenceManager<SuitReference>
{
    public SuitReferenceManager()
    {
    }

    /// <summary>
    /// 从文件读取资源对象填充表格
    /// </summary>
    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(SuitReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(SuitReference).Name, this.Count);
    }

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(SuitReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(SuitReference).Name, this.Count);
    }

    bool ReadOneReference(ResourceUtilReader reader)
    {
        SuitReference reference = null;
        int id = reader.GetIntValueByCol("id");
        if (!container_.TryGetValue(id, out reference))
        {
            reference = new SuitReference();
        }
        reference.LoadReference(reader);
        container_[id] = reference;
        return true;
    }
}

/// <summary>
/// Next to the id table, adds a second index from item id to row id, filled row by row in
/// ReadOneReference.
/// </summary>
class ProductReferenceManager : ReferenceManager<ProductReference>
{
    // 存每个ItemID的ReferenceID
    System.Collections.Generic.Dictionary<int, int> product_dict_ = new System.Collections.Generic.Dictionary<int, int>();


    public ProductReferenceManager()
    {
    }

    // 根据ItemID找到ReferenceId
    public int GetProductReferenceIdByItemID(int itemID)
    {
        // Returns the row id of the product whose itemID matches, or -1 when no loaded row has
        // that itemID.
        int referenceID = 0;

        if (product_dict_.TryGetValue(itemID, out referenceID))
        {
            return referenceID;
        }

        return -1;
    }

    /// <summary>
    /// 从文件读取资源对象填充表格
    /// </summary>
    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        // product_dict_ is cleared together with the table, so a second reload with the same items
        // starts from an empty map.
        container_.Clear();
        product_dict_.Clear();
        // The reader is disposed when the loop ends and also when the Add in ReadOneReference
        // throws.
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(ProductReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(ProductReference).Name, this.Count);
    }

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        // Without this Clear, the next load's Add would throw on the first item id kept from the
        // previous load.
        product_dict_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(ProductReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(ProductReference).Name, this.Count);
    }

    bool ReadOneReference(ResourceUtilReader reader)
    {
        ProductReference reference = null;
        int id = reader.GetIntValueByCol("id");
        if (!container_.TryGetValue(id, out reference))
        {
            reference = new ProductReference();
        }
        reference.LoadReference(reader);
        container_[id] = reference;

        if (null != reference)
        {
            // Dictionary.Add throws ArgumentException if an earlier row in this load already used
            // this itemID, and the exception ends the load. For example, rows (id 10, itemID 500)
            // and (id 11, itemID 500) fail on the second row; two rows that share both id and
            // itemID hit the same case.
            product_dict_.Add(reference.itemID, id);
        }


        return true;
    }
}

/// <summary>
/// Loads soul deploy rows and, after each reload, places every row into the shared two-dimensional
/// Global.deploy_property by deploy position and level.
/// </summary>
class SoulDeployManager : ReferenceManager<SoulDeployReference>
{
    public SoulDeployManager()
    {
    }

    protected void OnAfterReload()
    {
        ForEach(sdr =>
        {
            // Each row goes to the cell [DeployPos, Level], and when two rows share that pair,
            // whichever ForEach visits last is kept. A DeployPos or Level outside the array's
            // bounds throws IndexOutOfRangeException, and this pass does not clear cells filled by
            // an earlier load.
            Global.deploy_property[sdr.DeployPos, (int)sdr.Level] = sdr;
        });
    }

	/// <summary>
    /// 从文件读取资源对象填充表格
	/// </summary>
	public void ReloadDataFromFile(string path, int editionType, bool crypto)
	{
		container_.Clear();
		using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(SoulDeployReference).Name.Replace("Reference", string.Empty), editionType, crypto))
		{
			while (resource_reader.GetNextLine())
			{
				if (!this.ReadOneReference(resource_reader))
				{
					break;
				}
			}
		}
		LOG.Debug("{0} loaded, total:{1} ", typeof(SoulDeployReference).Name,this.Count);
        // Runs after the loop so the array reflects the complete new table.
        OnAfterReload();
	}

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(SoulDeployReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(SoulDeployReference).Name, this.Count);
        OnAfterReload();
    }


	bool ReadOneReference(ResourceUtilReader reader)
	{
		SoulDeployReference reference = null;
		int id = reader.GetIntValueByCol("id");
		if (!container_.TryGetValue(id, out reference))
		{
			reference = new SoulDeployReference();
		}
		reference.LoadReference(reader);
		container_[id] = reference;
   		return true;
	}
}
