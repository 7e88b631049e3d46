using System.Collections;
using UnityEngine;

/// <summary>
/// Loads one packaged asset bundle by its res/ path. The file is the updated copy in
/// persistentDataPath when the version list has a newer one, else the packaged one under
/// XYDirectory.Res (LocalAssetTable.GetAssetFullName). A bundle holds one main asset: text (.txt),
/// a prefab (.go), a texture (.tex), an audio clip (.audio) or a model config (role, equipment,
/// model, action). Everything but text goes to ResourceManager (Add), which keeps role and action
/// configs for GetRoleConfig/GetActionConfig and, when cache is true, the asset for later loads of
/// the same path. A bundle that cannot be read ends the request with a null asset and a null text.
/// </summary>
public static class XYSingleAssetLoader
{
    public static void Init()
    {
        XYCoroutineEngine.Load();
    }

    public static AsyncLoadRequest AsyncLoad(string path)
    {
        return AsyncLoad(path, null, null, true);
    }

    public static AsyncLoadRequest AsyncLoad(string path, AsyncLoadRequest.AsyncLoadCallBack callback, object context = null, bool cache = true)
    {
        AsyncLoadRequest request = new AsyncLoadRequest(path, callback, context);
        Object cached = string.IsNullOrEmpty(path) ? null : ResourceManager.Get(path);
        if (cached != null)
        {
            request.Finish(cached, null);
            return request;
        }
        XYCoroutineEngine.Execute(Load(request, cache));
        return request;
    }

    static IEnumerator Load(AsyncLoadRequest request, bool cache)
    {
        if (string.IsNullOrEmpty(request.path))
        {
            request.Finish(null, null);
            yield break;
        }
        WWW www = new WWW(Global.asset_table.GetAssetFullName(request.path));
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            LOG.Debug("load {0} failed: {1}", request.path, www.error);
            request.Finish(null, null);
            yield break;
        }
        AssetBundle ab = www.assetBundle;
        Object asset = ab != null ? ab.mainAsset : null;
        TextAsset ta = asset as TextAsset;
        if (ta != null)
        {
            string text = ta.text;
            ab.Unload(false);
            request.Finish(asset, text);
            yield break;
        }
        if (asset != null && ResourceManager.Get(request.path) == null
            && (cache || asset is G9ZModel.Role || asset is G9ZModel.Action.Action))
        {
            ResourceManager.Add(request.path, asset, ab, false);
        }
        request.Finish(asset, null);
    }
}
