/*
 * Keeps one table of asset descriptions by name, merging a packaged version list with a cached
 * version list, and turns a resource path into a load URL. AddPackage runs first, then AddCached,
 * where a cached entry replaces a packaged one only with a higher revision. Update records newly
 * fetched assets in the cached list, FlushCachedVersion writes that list to disk, and FinishUpdate
 * drops the links back into the lists.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

using LitJson;

using UnityEngine;


public class LocalAssetTable
{
	enum Locate
	{
		Package,
		Cached
	}

	/// <summary>
	/// Records where the current winning entry for one asset name comes from, and the slot in its
	/// source list that Update writes back to.
	/// </summary>
	class AssetLocate
	{
		public Locate locate;
		public AssetInfo asset;
		public CVIndex index;
	}

	/// <summary>
	/// Points at one element of a ClientVersion's assetlist, so an entry's serialized line can be
	/// rewritten in place.
	/// </summary>
	class CVIndex
	{
		public ClientVersion cv;
		public int index;

		public CVIndex(ClientVersion cv, int index)
		{
			this.cv = cv;
			this.index = index;
		}

		public void Update(string value)
		{
			cv.assetlist[index] = value;
		}
	}

	Dictionary<string, AssetLocate> asset_dic = new Dictionary<string,AssetLocate>();
	ClientVersion cached_version = new ClientVersion();

	public LocalAssetTable()
	{
	}

	public void AddPackage(ClientVersion cv)
	{
		for (int i=0;i<cv.assetlist.Count;++i)
		{
			AssetInfo asset = new AssetInfo();
			asset.FromString(cv.assetlist[i]);

			AssetLocate locate = new AssetLocate();
			locate.locate = Locate.Package;
			locate.asset = asset;	
			locate.index = new CVIndex(cv, i);

			// Entries are keyed by asset.name, so a later package line with the same name replaces
			// an earlier one.
			asset_dic[asset.name] = locate;	
		}
	}

	public void AddCached(ClientVersion cv)
	{
		// Kept so that Update can append assets that have no cached slot yet.
		cached_version = cv;

		for (int i = 0; i < cv.assetlist.Count; ++i)
		{
			AssetInfo asset = new AssetInfo();
			asset.FromString(cv.assetlist[i]);

			AssetLocate locate;		
			if(asset_dic.TryGetValue(asset.name, out locate))
			{
				// Only a strictly higher revision wins: package at revision 3 and cache at 5
				// selects the cached entry, while equal revisions keep the package one.
				if(locate.asset.revision < asset.revision)
				{
					locate.locate = Locate.Cached;
					locate.asset = asset;	
					locate.index = new CVIndex(cv, i);
				}
			}
			else
			{
				locate = new AssetLocate();
				locate.locate = Locate.Cached;
				locate.asset = asset;
				locate.index = new CVIndex(cv, i);
				asset_dic[asset.name] = locate;
			}
		}
	}
	
	public void Update(AssetInfo asset)
	{
		AssetLocate locate;		
		if(asset_dic.TryGetValue(asset.name, out locate))
		{
			locate.asset = asset;
			// A packaged asset can't be edited in its package list, so it gets a new slot at the
			// end of the cached list. An already cached entry is overwritten in its own slot.
			if(locate.locate == Locate.Package)			
			{
				locate.locate = Locate.Cached;
				locate.index = new CVIndex(cached_version, cached_version.assetlist.Count);
				cached_version.assetlist.Add(asset.ToString());
			}
			else
			{
				locate.index.Update(asset.ToString());
			}
		}
		else
		{
			locate = new AssetLocate();
			locate.locate = Locate.Cached;
			locate.asset = asset;
			locate.index = new CVIndex(cached_version, cached_version.assetlist.Count);
			cached_version.assetlist.Add(asset.ToString());

			asset_dic[asset.name] = locate;
		}
	}

	public AssetInfo GetFromName(string name)
	{
		AssetLocate locate;
		if(asset_dic.TryGetValue(name, out locate))
			return locate.asset;
		return null;
	}

    //更新版本号并写入缓存的版本文件
    public void FlushCachedVersion(string version = null)
	{
		if (!string.IsNullOrEmpty(version))
			cached_version.version = version;

		StreamWriter sw = File.CreateText(Application.persistentDataPath + "/version.txt");
		sw.AutoFlush = true;
		JsonWriter jw = new JsonWriter(sw);
		jw.IndentValue = 2;
		jw.PrettyPrint = true;
		JsonMapper.ToJson(cached_version, jw);
		sw.Close();
	}

	/// <summary>
	/// Update and FlushCachedVersion use cached_version, so they belong before this call. Lookups
	/// by name keep working after it.
	/// </summary>
	public void FinishUpdate()
	{
		cached_version = null;
		foreach(AssetLocate locate in asset_dic.Values)
			locate.index = null;
	}

	public string GetAssetFullName(string path_name)
	{
		StringBuilder sbPath = new StringBuilder();

		// Lookup uses the file name without directory or extension, so "ui/main.png" looks up
		// "main".
		string asset_name = Path.GetFileNameWithoutExtension(path_name);
		AssetLocate locate;
		if(asset_dic.TryGetValue(asset_name, out locate) && locate.locate == Locate.Cached)
		{
			// Cached files resolve under persistentDataPath using the entry's source. The scheme
			// prefix differs by platform, and Android gets a bare path.
			if(Application.platform == RuntimePlatform.OSXEditor ||
                Application.platform == RuntimePlatform.IPhonePlayer)
				sbPath.AppendFormat("file://{0}/{1}", Application.persistentDataPath, locate.asset.source);
			else if(Application.platform != RuntimePlatform.Android)
				sbPath.AppendFormat("file:///{0}/{1}", Application.persistentDataPath, locate.asset.source);
            else
                sbPath.AppendFormat("{0}/{1}", Application.persistentDataPath, locate.asset.source);
            
            return sbPath.ToString();
        }

        //本地缓存中没有，从包内资源目录读取
        if(Application.platform == RuntimePlatform.OSXEditor ||
            Application.platform == RuntimePlatform.IPhonePlayer)
			sbPath.AppendFormat("file://{0}{1}", XYDirectory.Res, path_name);
		else if (Application.platform != RuntimePlatform.Android)
			sbPath.AppendFormat("file:///{0}{1}", XYDirectory.Res, path_name);
        else
            sbPath.AppendFormat("{0}{1}", XYDirectory.Res, path_name);
        // Files that aren't cached append path_name straight to XYDirectory.Res with no separator
        // added, under the same per-platform scheme.
        return sbPath.ToString();
	}
}
