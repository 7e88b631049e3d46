/*
 * Loads the question table from a file or from an in-memory string into the inherited container_,
 * keyed by each row's integer id column. Each reload clears the table, reads every row through
 * ResourceUtilReader, passes it to ReadOneReference and logs the final count. A repeated id reuses
 * the earlier object, so the last row with that id wins.
 */
using System;
using System.Text;

class QuestionReferenceManager : ReferenceManager<QuestionReference>
{
    public QuestionReferenceManager()
    {
    }

	/// <summary>
    /// 从文件读取资源对象填充表格
	/// </summary>
	public void ReloadDataFromFile(string path, int editionType, bool crypto)
	{
		container_.Clear();
		// The table name given to the reader is the type name without "Reference", so
		// "QuestionReference" becomes "Question".
		using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(QuestionReference).Name.Replace("Reference", string.Empty), editionType, crypto))
		{
			while (resource_reader.GetNextLine())
			{
				if (!this.ReadOneReference(resource_reader))
				{
					break;
				}
			}
		}
		LOG.Debug("{0} loaded, total:{1} ", typeof(QuestionReference).Name,this.Count);
	}

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(QuestionReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(QuestionReference).Name, this.Count);
    }

	bool ReadOneReference(ResourceUtilReader reader)
	{
		QuestionReference reference = null;
		int id = reader.GetIntValueByCol("id");
		if (!container_.TryGetValue(id, out reference))
		{
			reference = new QuestionReference();
		}
		reference.LoadReference(reader);
		container_[id] = reference;
   		// Returning true for every row means the callers' break is not taken, and reading stops
   		// only when GetNextLine reports no more rows.
   		return true;
	}
}
