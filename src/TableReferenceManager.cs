using System;
using System.Text;

/// <summary>
/// Loading shared by the table managers that have no code of their own beyond lookups: the same
/// steps as the hand-written managers (clear, read row by row keyed by the "id" column, a repeated
/// id loads into the same row, then OnAfterReload).
/// </summary>
internal class TableReferenceManager<T> : ReferenceManager<T> where T : PropDefine, new()
{
    protected virtual void OnAfterReload()
    {
    }

    public void ReloadDataFromFile(string path, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader reader = new ResourceUtilReader(path, typeof(T).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (reader.GetNextLine())
                ReadOneReference(reader);
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(T).Name, Count);
        OnAfterReload();
    }

    public void ReloadDataFromMem(string data, int editionType, bool crypto)
    {
        container_.Clear();
        using (ResourceUtilReader reader = new ResourceUtilReader(Encoding.UTF8.GetBytes(data), typeof(T).Name.Replace("Reference", string.Empty), editionType, crypto))
        {
            while (reader.GetNextLine())
                ReadOneReference(reader);
        }
        LOG.Debug("{0} loaded, total:{1} ", typeof(T).Name, Count);
        OnAfterReload();
    }

    void ReadOneReference(ResourceUtilReader reader)
    {
        T reference;
        int id = reader.GetIntValueByCol("id");
        if (!container_.TryGetValue(id, out reference))
            reference = new T();
        reference.LoadReference(reader);
        container_[id] = reference;
    }
}

class MapReferenceManager : TableReferenceManager<MapReference> { }

class RoleReferenceManager : TableReferenceManager<RoleReference> { }

class ItemReferenceManager : TableReferenceManager<ItemReference> { }

class MapObjectReferenceManager : TableReferenceManager<MapObjectReference> { }
