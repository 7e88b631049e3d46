/*
 * Describes one sky book row and the manager that loads the whole sky book table. The manager
 * calls LoadReference and then LoadConfig for each row, so the Conf array parsed from XML is
 * indexed by level into EffectDictConfig before the row is stored under its id. The two reload
 * methods both clear the table first and differ only in whether they read a file or a UTF-8
 * encoded string.
 */
using System;
using System.Collections.Generic;

public class SkyBookReference : PropDefine {
    [Editor("ID, 40")]
    public short ID;
    [Editor("名称,70")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("品质,40")]
    public short Quality;
    [Editor("等级上限,40")]
    public short MaxLevel;
    [Editor("出售价格,40")]
    public int Price;
    [Editor("融合时的保底经验,40")]
    public int Exp;
    [Editor("配置信息,200")]
    public SkyBookEffectConfig[] Conf;
    [Editor("图标|图标ID,70")]
    public string Icon;
    [Editor("图标|图标路径,70")]
    public string IconPath;
    [Editor("描述,100")]
    public string Descriptions;

    /// <summary>
    /// Filled by LoadConfig from Conf and keyed by each entry's level cast to int. LoadConfig does
    /// not empty it, so it keeps the levels from every LoadConfig call made on this object.
    /// </summary>
    public Dictionary<int, SkyBookEffectConfig> EffectDictConfig = new Dictionary<int, SkyBookEffectConfig>();

    public override bool LoadConfig()
    {
        // A row with no Conf leaves the dictionary empty and still counts as success.
        if(null == Conf)
            return true;

        for (int i = 0; i < Conf.Length; i++)
        {
            // On a repeated level the method logs and returns false at once, and entries added
            // before the duplicate stay in the dictionary; for example, levels 1, 2, 1 leave keys
            // 1 and 2 and return false.
            if(EffectDictConfig.ContainsKey((int)Conf[i].level))
            {
                LOG.Debug("SKYBOOK config 有重复的level");
                return false;
            }
            EffectDictConfig.Add((int)Conf[i].level,Conf[i]);
        }

        return true;
    }
    
    public override void LoadReference(ResourceUtilReader resource_reader)
    { 
        // Each TryParse leaves its field at 0 when the cell is empty or not a number, without
        // raising an error.
        Int16.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");        
        Int16.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
        Int16.TryParse(resource_reader.GetValueByCol("Quality"), out Quality);
        Int16.TryParse(resource_reader.GetValueByCol("MaxLevel"), out MaxLevel);
        Int32.TryParse(resource_reader.GetValueByCol("Price"), out Price);
        Int32.TryParse(resource_reader.GetValueByCol("Exp"), out Exp);
        try
        {
            Type structListType = StructListToXML.GetStructListType("SkyBookEffectConfig[]");
            string xmlValue = resource_reader.GetValueByCol("Conf");
            Array arr = StructListToXML.XMLToArray(xmlValue, structListType);
            Conf = (SkyBookEffectConfig[])arr;
        }
        catch (Exception ex)
        {
            // Any failure while turning the Conf XML into SkyBookEffectConfig[] is rethrown with
            // the row's ID, which was parsed above, in front of the original exception text.
            throw new Exception(String.Format("ID:{0} {1} ", ID, ex.ToString()));
        }
        Icon = resource_reader.GetValueByCol("Icon");
        IconPath = resource_reader.GetValueByCol("IconPath");
        Descriptions = resource_reader.GetValueByCol("Descriptions");
    }
  
}

class SkyBookReferenceManager : ReferenceManager<SkyBookReference>
{
    public SkyBookReferenceManager()
    {
    }

    /// <summary>
    /// 从文件读取资源对象填充表格
    /// </summary>
    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(path, typeof(SkyBookReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(SkyBookReference).Name, this.Count);
    }

    /// <summary>
    /// 从字符串内容填充表格
    /// </summary>
    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader resource_reader = new ResourceUtilReader(System.Text.Encoding.UTF8.GetBytes(data), typeof(SkyBookReference).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (resource_reader.GetNextLine())
            {
                if (!this.ReadOneReference(resource_reader))
                {
                    break;
                }
            }
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(SkyBookReference).Name, this.Count);
    }

    bool ReadOneReference(ResourceUtilReader reader)
    {
        SkyBookReference reference = null;
        int id = reader.GetIntValueByCol("id");
        if (!container_.TryGetValue(id, out reference))
        {
            reference = new SkyBookReference();
        }

        reference.LoadReference(reader);
        // The result of LoadConfig is not checked here, so a repeated level is only logged and the
        // row is still stored.
        reference.LoadConfig();

        container_[id] = reference;
        return true;
    }
}
