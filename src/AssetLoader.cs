/*
 * Preloads the assets a role needs through a chain of Unity coroutines. LoadAsset starts LoadRole,
 * which fetches the bone asset when needed, gathers equipment paths and passes them to
 * AsyncUpdateEquip. AsyncUpdateEquip loads each equipment config for LoadEquip, and LoadEquip
 * loads each model config for AsyncLoadModel. Each load is awaited by polling isDone once per
 * frame, and child coroutines are awaited with yield return StartCoroutine, so assets load
 * strictly one after another. UpdateEquip enters the same chain for an equipment change alone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 资源模型加载器，负责加载配置表中映射的外观和制定的装备
/// </summary>
public class AssetLoader : MonoBehaviour
{
    /// <summary>
    /// 加载
    /// </summary>
    public void LoadAsset(G9ZModel.Role roleConfig, System.Action callback, System.Action callback2, ClientItem[] Equip = null)
    {   
        // A null config ends the call without invoking either callback.
        if (roleConfig == null)
            return; 
        
        // The coroutine runs on this MonoBehaviour, so deactivating or destroying its GameObject
        // stops the loading part way.
        StartCoroutine(LoadRole(roleConfig, callback, callback2, Equip));
    }

    /// <summary>
    /// 加载Role的资源
    /// </summary>
    private IEnumerator LoadRole(G9ZModel.Role roleConfig, System.Action callback, System.Action callback2, ClientItem[] Equip)
    {
        // Waits one frame, so no loading happens inside the LoadAsset call itself.
        yield return null;
        if (roleConfig != null)
        {
            AsyncLoadRequest req = null;
            GameObject bone = ResourceManager.GetRoleObject(roleConfig.ApprId);
            // The bone is requested only when ResourceManager has no object for ApprId and a Bone
            // path is set; Unity's object-to-bool check treats a destroyed object as missing.
            if (!bone && !string.IsNullOrEmpty(roleConfig.Bone))
            {
                req = XYSingleAssetLoader.AsyncLoad(roleConfig.Bone, null, null, false);
                while (!req.isDone)
                    yield return null;
            }
            
            // callback fires after the bone stage, even when that stage was skipped, and before
            // any equipment loads.
            if (callback != null)
                callback();

            List<string> EquipPath = new List<string>();
            for (int i = 0; i < roleConfig.BaseLook.Length; i++)
            {
                // Skips empty and repeated paths; BaseLook {"a", "", "a", "b"} yields {"a", "b"}.
                if (string.IsNullOrEmpty(roleConfig.BaseLook[i]) || EquipPath.Contains(roleConfig.BaseLook[i]))
                    continue;

                EquipPath.Add(roleConfig.BaseLook[i]);
            }

            if (Equip != null)
            {
                for (int i = 0; i < Equip.Length; i++)
                {
                    ClientItem ci = Equip[i];
                    // Equipment resources are filtered the same way after the base look, so a
                    // Resource of "b" adds nothing to {"a", "b"} while "c" gives {"a", "b", "c"}.
                    if (ci == null || ci.reference == null || string.IsNullOrEmpty(ci.reference.Resource) || EquipPath.Contains(ci.reference.Resource))
                        continue;

                    EquipPath.Add(ci.reference.Resource);
                }
            }

            // With no collected paths the coroutine ends here and callback2 is not invoked.
            if (EquipPath.Count > 0)
                yield return StartCoroutine(AsyncUpdateEquip(EquipPath, callback2));   
        }
    }

    public void UpdateEquip(ClientItem[] Equip, System.Action callback)
    {
        // A null array triggers the callback at once, and execution still goes on to
        // GetAssetEquip.
        if(Equip == null && callback != null)
            callback();

        List<string> list = RoleObject.GetAssetEquip(Equip);
        // When the list is null or empty no load starts, so the callback runs only through the
        // check above.
        if (list != null && list.Count > 0)
            StartCoroutine(AsyncUpdateEquip(list, callback));
    }

    private IEnumerator AsyncUpdateEquip(List<string> EquipPaths, System.Action callback)
    {
        yield return null;
        for (int i = 0; i < EquipPaths.Count; i++)
        {
            AsyncLoadRequest req = XYSingleAssetLoader.AsyncLoad(EquipPaths[i], null, null, false);
            while (!req.isDone)
                yield return null;

            // The as cast turns an asset that is not an Equip into null, which LoadEquip ignores.
            if(req.asset)
                yield return StartCoroutine(LoadEquip(req.asset as G9ZModel.Equip));
        }

        // Empties the caller's list, so a list passed in is empty afterwards.
        EquipPaths.Clear();
        EquipPaths = null;
        if(callback != null)
            callback();
    }

    private IEnumerator LoadEquip(G9ZModel.Equip config)
    {
        yield return null;
        if (config != null)
        {
            for (int i = 0; i < config.Models.Length; i++)
            {
                if (string.IsNullOrEmpty(config.Models[i].ModelPath))
                    continue;

                AsyncLoadRequest req = XYSingleAssetLoader.AsyncLoad(config.Models[i].ModelPath, null, null, false);
                while (!req.isDone)
                    yield return null;

                if (req.asset)
                    yield return StartCoroutine(AsyncLoadModel(req.asset as G9ZModel.Model));
            }
        }
    }

    private IEnumerator AsyncLoadModel(G9ZModel.Model mi)
    {       
        yield return null;
        if (mi != null)
        {
            AsyncLoadRequest request;
            // Loads in a fixed order: skinned-mesh bone, mesh, textures, then effects, skipping
            // any empty path.
            if (!string.IsNullOrEmpty(mi.SkinnedMeshBonePath))
            {
                request = XYSingleAssetLoader.AsyncLoad(mi.SkinnedMeshBonePath, null, null, false);
                while (!request.isDone)
                    yield return null;
            }
            if (!string.IsNullOrEmpty(mi.MeshPath))
            {
                request = XYSingleAssetLoader.AsyncLoad(mi.MeshPath, null, null, false);
                while (!request.isDone)
                    yield return null;
            }

            foreach (G9ZModel.TextureConfig info in mi.Textures)
            {
                if (info == null || string.IsNullOrEmpty(info.TexturePath))
                    continue;

                request = XYSingleAssetLoader.AsyncLoad(info.TexturePath, null, null, false);
                while (!request.isDone)
                    yield return null;
            }

            foreach (G9ZModel.EffectConfig effectInfo in mi.Effects)
            {
                // Only effects flagged Active are loaded.
                if (effectInfo == null || string.IsNullOrEmpty(effectInfo.EffectAssetPath) || !effectInfo.Active)
                    continue;

                request = XYSingleAssetLoader.AsyncLoad(effectInfo.EffectAssetPath, null, null, false);
                while (!request.isDone)
                    yield return null;
            }
        }
    }
}
