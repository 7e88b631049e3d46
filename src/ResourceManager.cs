/*
 * Schedules preloading and caches loaded resources for the client. Preload methods fill queues for
 * config files, roles, reference tables, equipment and text files, adding their weights to
 * preloadTotalCount_. DoPreload starts one coroutine per queued item through XYCoroutineEngine and
 * empties the queues, and finished items raise preloadCount_, so PreloadCount against
 * PreloadTotalCount gives progress. Role loads build an inactive template GameObject per ApprId
 * that LoadRoleObject clones. Add files incoming objects into role, action or bundle-backed
 * caches, which GetRoleConfig, GetActionConfig and Get read and Clear or ClearAll release.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using G9ZModel;
using LitJson;

/// <summary>
/// 客户端不是每次只从文件里读取数据，而是保留了一份在缓存中
/// </summary>
public static class ResourceManager
{
    /// <summary>
    /// Pairs a loaded object with the AssetBundle it came from, so Clear and ClearAll can unload
    /// that bundle.
    /// </summary>
    public class CacheValue
    {
        AssetBundle ab_;
        UnityEngine.Object obj_;

        public CacheValue(UnityEngine.Object value, AssetBundle ab)
        {
            obj_ = value;
            ab_ = ab;
        }

        public AssetBundle AB { get { return ab_; } }
        public UnityEngine.Object OBJ { get { return obj_; } }

        public bool dontRelease = false;
    }

    /// <summary>
    /// Compares paths with their last extension removed, so cache_ treats "ui/icon.png" and
    /// "ui/icon.prefab" as one key.
    /// </summary>
    class PathComparer : IEqualityComparer<string>
    {
        public PathComparer()
        {
        }

        public bool Equals(string x, string y)
        {
            return WithOutExtension(x) == WithOutExtension(y);
        }

        public int GetHashCode(string obj)
        {
            string name = WithOutExtension(obj);
            return name == null ? 0 : name.GetHashCode();
        }

        public static string WithOutExtension(string filename)
        {
            if (filename == null)
                return null;

            // The last dot anywhere counts, including one in a directory name: "a.b/c" becomes
            // "a".
            int dot = filename.LastIndexOf('.');
            if (dot < 0)
                return filename;

            return filename.Substring(0, dot);
        }
    }

    /// <summary>
    /// Progress weight for each reference table and each text file, against 1 for a config, role or
    /// equipment item.
    /// </summary>
    const int TxtpreloadRate = 10;

    public static AudioClip ButtonAudioClip;
    static readonly Dictionary<string, CacheValue> cache_ = new Dictionary<string, CacheValue>(new PathComparer()); //<路径,值>
    static readonly Dictionary<string, G9ZModel.Action.Action> actions_ = new Dictionary<string, G9ZModel.Action.Action>(); //<名字,Action内容>
    static readonly Dictionary<int, Role> role_ = new Dictionary<int, Role>(); //<id(=Role定义的ApprId),Role内容>
    /// <summary>
    /// Holds hidden template GameObjects per ApprId, filled by AddRoleObject and cloned by
    /// LoadRoleObject.
    /// </summary>
    static readonly Dictionary<int, GameObject> roleObjCache_ = new Dictionary<int, GameObject>();

    //主界面应该提前载入的模型id
    static readonly int[] SelectRoleIDs = new int[] { 10004, 10005, 10006 };
    static readonly int[] PlayerRoleIDs = new int[] { 10001, 10002, 10003 };

    //需要预加载的配置文件
    static readonly List<string> preloadCfg_ = new List<string>();
    //需要预加载的模型
    static readonly Dictionary<int, Role> preloadRole_ = new Dictionary<int, Role>();
    //预加载的引用
    static readonly Dictionary<string, ReferenceCallback> preloadReference_ = new Dictionary<string, ReferenceCallback>();
    static readonly List<string> preloadEquip_ = new List<string>();

    /// <summary>
    /// Maps a text file path to the parser run on its contents. Each parser adds its own progress.
    /// </summary>
    static readonly Dictionary<string, System.Action<string>> preloadTXT_ = new Dictionary<string, System.Action<string>>();

    /// <summary>
    /// The signature a reference manager's ReloadDataFromMem must match for PreloadSingleReference
    /// to bind it.
    /// </summary>
    public delegate void ReferenceCallback(string data, int iEditorType, bool bCrypto);

    #region 初始化 预Load资源
    /// <summary>
    /// 登陆完成之后的资源预load
    /// </summary>
    public static void Initialize()
    {
        // Queues text files and all reference tables, then starts one DoPreload pass for
        // everything queued so far, including items queued by earlier Preload calls.
        PreloadClientTXT();

        PreloadAllReference(1, false);

        DoPreload();
    }
    #endregion

    #region 预加载进度
    public static int PreloadTotalCount { get { return preloadTotalCount_; } }
    public static int PreloadCount { get { return preloadCount_; } }
	/// <summary>
	/// Counts reference tables still loading. LoadReference counts it down and calls
	/// GameDataHelper.OnReloadFinished when it reaches zero.
	/// </summary>
	static int preloadReferenceCount_ = 0;
    static int preloadTotalCount_ = 0;
    static int preloadCount_ = 0;

	//清空需要预加载的资源
    public static void ResetPreload()
	{
        // Clears counters and queues only. Cached objects and role templates stay.
        preloadReferenceCount_ = 0;
        preloadTotalCount_ = 0;
		preloadCount_ = 0;
		preloadCfg_.Clear();
		preloadRole_.Clear();
		preloadReference_.Clear();
		preloadEquip_.Clear();
		preloadTXT_.Clear();
	}
	#endregion

    #region 预加载资源路径列表
    //预加载资源路径列表中的配置文件
    public static IEnumerator PreloadRespath()
    {
        yield return null;
        AsyncLoadRequest ar = XYSingleAssetLoader.AsyncLoad("res/PreloadRespath.txt");
        while (!ar.isDone)
        {
            yield return null;
        }

        // A parse failure is logged and leaves preobj null, so nothing is queued.
        PreloadRespath preobj = null;
        try
        {
            preobj = JsonMapper.ToObject<PreloadRespath>(ar.text);
        }
        catch (Exception e)
        {
            if (e != null)
            {
                LOG.Trace(e.StackTrace);
            }
        }

        if(preobj != null)
        {
            for(int k = 0; k < preobj.Preloadpaths.Count;k++)
            {
                preloadCfg_.Add(preobj.Preloadpaths[k]);
            }
            // Each path counts 1 toward the total. The files are only loaded by a later DoPreload.
            preloadTotalCount_ += preobj.Preloadpaths.Count;
        }
    }
    #endregion

    #region 预加载游戏配置
    /// <summary>
    /// Queues the same way as PreloadRespath, then optionally starts DoPreload once the list is
    /// queued.
    /// </summary>
    static IEnumerator PreloadRoleConfig(bool execute = false)
    {
        yield return null;
        AsyncLoadRequest ar = XYSingleAssetLoader.AsyncLoad("res/PreloadRespath.txt");
        while (!ar.isDone)
        {
            yield return null;
        }

        PreloadRespath preobj = null;
        try
        {
            preobj = JsonMapper.ToObject<PreloadRespath>(ar.text);
        }
        catch (Exception e)
        {
            if (e != null)
            {
                LOG.Trace(e.StackTrace);
            }
        }

        if (preobj != null)
        {
            for (int k = 0; k < preobj.Preloadpaths.Count; k++)
            {
                preloadCfg_.Add(preobj.Preloadpaths[k]);
            }
            preloadTotalCount_ += preobj.Preloadpaths.Count;
        }

        if (execute) DoPreload();
    }
    #endregion

    #region 预加载主界面的角色
    public static void PreloadSelectRole(bool execute = false)
    {
        //预加载选人界面的角色
        for (int i = 0; i < SelectRoleIDs.Length; ++i)
        {
            // GetRoleConfig only finds roles already stored through Add, so ids not yet loaded are
            // skipped. Dictionary.Add throws if an ApprId is already queued.
            Role config = GetRoleConfig(SelectRoleIDs[i]);
            if (config == null)
            {
                continue;
            }
            preloadRole_.Add(config.ApprId, config);
        }
        for (int i = 0; i < PlayerRoleIDs.Length; ++i)
        {
            Role config = GetRoleConfig(PlayerRoleIDs[i]);
            if (config == null)
            {
                continue;
            }
            preloadRole_.Add(config.ApprId, config);
        }
        {
            //预加载选人界面的装备
            LoginRole[] roles = GameLogin.GetRoles();
            for (int i = 0; i < roles.Length; ++i)
            {
                if (roles[i] == null)
                {
                    continue;
                }
                foreach (ClientItem equip in roles[i].Equip)
                {
                    // Queues one path per equipped item that has a resource; a List keeps repeated
                    // paths.
                    if (equip != null && equip.reference != null && !string.IsNullOrEmpty(equip.reference.Resource))
                        preloadEquip_.Add(equip.reference.Resource);
                }
            }
        }
        preloadTotalCount_ += preloadRole_.Count;
        preloadTotalCount_ += preloadEquip_.Count;

        if (execute) DoPreload();
    }
    #endregion

    #region 登陆进去后预加载地图上用到的角色
   public static void PreloadLevelRole(MapReference mr, bool execute = false)
   {
        if (mr == null)
        {
            return;
        }
        for (int i = 0; i < PlayerRoleIDs.Length; ++i)
        {
            Role config = GetRoleConfig(PlayerRoleIDs[i]);
            if (config == null)
            {
                continue;
            }
            // Player roles are keyed by their list id with no duplicate check. The map NPCs,
            // dungeon NPCs and souls below skip ApprIds already queued.
            preloadRole_.Add(PlayerRoleIDs[i], config);
            ++preloadTotalCount_;
        }

        IEnumerable<NpcPosList.Entry> entryList = NpcPosList.Get(mr.ID);
        if (entryList != null)
        {
            foreach (NpcPosList.Entry e in entryList)
            {
                Role config = GetRoleConfig(e.Role.apprid);
                if (config == null)
                {
                    continue;
                }

                if (preloadRole_.ContainsKey(config.ApprId)) continue;

                preloadRole_.Add(config.ApprId, config);
                ++preloadTotalCount_;
            }
        }

        entryList = DungeonNpcTable.Get(mr.ID);
        if (entryList != null)
        {
            foreach (NpcPosList.Entry e in entryList)
            {
                Role config = GetRoleConfig(e.Role.apprid);
                if (config == null)
                {
                    continue;
                }

                if (preloadRole_.ContainsKey(config.ApprId)) continue;

                preloadRole_.Add(config.ApprId, config);
                ++preloadTotalCount_;
            }
        }
        if (MainPlayer.Instance != null)
        {
            // Checks soul slots 0 to 4 and skips empty ones.
            for (int i = 0; i < 5; ++i)
            {
                Soul soul = MainPlayer.Instance.GetSoul(i);
                if (soul == null)
                {
                    continue;
                }

                Role config = GetRoleConfig(soul.Prop.ApprId);
                if (config == null)
                {
                    continue;
                }

                if (preloadRole_.ContainsKey(config.ApprId)) continue;

                preloadRole_.Add(config.ApprId, config);
                ++preloadTotalCount_;
            }
        }

        if (MainPlayer.Instance != null)
        foreach (ClientItem equip in MainPlayer.Instance.Equip)
        {
            if (equip != null && equip.reference != null && !string.IsNullOrEmpty(equip.reference.Resource))
            {
                preloadEquip_.Add(equip.reference.Resource);
                ++preloadTotalCount_;
            }
        }

        if (execute) DoPreload();
   }
   #endregion

   #region 预加载借箭关卡用到的资源
   public static void PreloadBorrowArrow(bool execute = false)
   {
       // Each arrow resource is queued as a plain config load, weighted 1.
       if (MiscBorrowArrow.config.Arrow == null)
           return;

       for (int i = 0; i < MiscBorrowArrow.config.Arrow.Length; i++)
       {
           preloadCfg_.Add(MiscBorrowArrow.config.Arrow[i].Res);
       }
       preloadTotalCount_ += MiscBorrowArrow.config.Arrow.Length;

       if (execute) DoPreload();
   }
   #endregion

    #region 预加载点击按钮的音效
    public static void PreloadAudio()
    {
        // The clip is kept across scene loads so the click sound stays available.
        ButtonAudioClip = Resources.Load("Audio/TFCLICK") as AudioClip;
       UnityEngine.Object.DontDestroyOnLoad(ButtonAudioClip);
    }
    #endregion

    #region 预加载Reference表
    //获取所有reference里的内容 先记录下回调的函数
    public static void PreloadAllReference(int iEditionType, bool bCrypto, bool execute = false)
    {
        // Reset so the count matches exactly the 19 tables queued below. Each is weighted
        // TxtpreloadRate, so 19 × 10 = 190 is added to the total.
        preloadReferenceCount_ = 0;
        PreloadSingleReference<MapReference>(Global.mapr_mgr);
        PreloadSingleReference<RoleReference>(Global.role_mgr);
        PreloadSingleReference<ItemReference>(Global.item_mgr);
        PreloadSingleReference<SkillReference>(Global.sr_mgr);
        PreloadSingleReference<MiscReference>(Global.misc_mgr);
        PreloadSingleReference<QuestReference>(Global.quest_mgr);
        PreloadSingleReference<MapObjectReference>(Global.mapobj_r_mgr);
        PreloadSingleReference<MapObjectConfigReference>(Global.mapobj_config_mgr);
        PreloadSingleReference<BuffReference>(Global.buff_r_mgr);
        PreloadSingleReference<SoulReference>(Global.soul_mgr);
        PreloadSingleReference<StarReference>(Global.stars_mgr);
        PreloadSingleReference<ScheduledReference>(Global.schedule_mgr);
        PreloadSingleReference<ActivityReference>(Global.activity_mgr);
        PreloadSingleReference<TitleReference>(Global.title_mgr);
        PreloadSingleReference<SuitReference>(Global.suit_mgr);
        PreloadSingleReference<ProductReference>(Global.product_mgr);
        PreloadSingleReference<SoulDeployReference>(Global.deploy_mgr);
        PreloadSingleReference<SkyBookReference>(Global.skybook_mgr);
        PreloadSingleReference<QuestionReference>(Global.question_mgr);

        preloadTotalCount_ += preloadReferenceCount_ * TxtpreloadRate;

        if (execute) DoPreload();
    }

    //获取单个reference表里的内容，回调函数先不执行
    static void PreloadSingleReference<T>(ReferenceManager<T> RefMgr) where T : PropDefine
    {
        //预加载回调函数，执行时等于调用Reference的ReloadDataFromMem函数
        ReferenceCallback borrowFunc = Convert.ChangeType(Delegate.CreateDelegate(typeof(ReferenceCallback), RefMgr, "ReloadDataFromMem"), typeof(ReferenceCallback)) as ReferenceCallback;
        // The table name drops "Reference" from the type name, so MapReference reads
        // res/resource/Map.txt.
        string resFile = string.Format("{0}/{1}.txt", "res/resource", typeof(T).Name.Replace("Reference", string.Empty));
        // Keyed by file, so queuing the same table again before DoPreload clears the queue throws.
        preloadReference_.Add(resFile, borrowFunc);
        preloadReferenceCount_++;
    }
    #endregion

    #region 预加载客户端文字
    static void PreloadClientTXT(bool execute = false)
    {
        //姓名文件
        preloadTXT_.Add("res/TXT/name.txt", delegate (string content)
        {
            // Strips the U+FEFF byte order mark from each line before storing the name.
            ByteReader br = new ByteReader(content);
            string line;
            while ((line = br.ReadLine()) != null)
            {
                Global.Name.Add(line.Replace("\uFEFF", string.Empty));
            }
            preloadCount_ += TxtpreloadRate;
        });

        //男名文件
        preloadTXT_.Add("res/TXT/male.txt", delegate (string content)
        {
            ByteReader br = new ByteReader(content);
            string line;
            while ((line = br.ReadLine()) != null)
            {
                Global.Male.Add(line.Replace("\uFEFF", string.Empty));
            }
            preloadCount_ += TxtpreloadRate;
        });

        //女名文件
        preloadTXT_.Add("res/TXT/female.txt", delegate (string content)
        {
            ByteReader br = new ByteReader(content);
            string line;
            while ((line = br.ReadLine()) != null)
            {
                Global.Female.Add(line.Replace("\uFEFF", string.Empty));
            }
            preloadCount_ += TxtpreloadRate;
        });

        //敏感词文件
        preloadTXT_.Add("res/TXT/badword.txt", delegate (string content)
        {
            ByteReader br = new ByteReader(content);
            // Bad words are passed on as read, without the U+FEFF stripping used for names.
            List<string> badlst = new List<string>();
            string line;
            while ((line = br.ReadLine()) != null)
            {
                badlst.Add(line);
            }
            Global.chatBadWord_.AddBadWordList(badlst);
            preloadCount_ += TxtpreloadRate;
        });

        // Four files times TxtpreloadRate, matching what the four parsers add. LoadTXT itself adds
        // nothing.
        preloadTotalCount_ += 40; //目前4个txt
    }
    #endregion

    #region 获取数据 role资源文件
    public static Role GetRoleConfig(int apprId)
    {
        // Stale null entries are dropped on lookup. role_ is filled only by Add.
        if (role_.ContainsKey(apprId))
        {
            Role config = role_[apprId];
            if (config != null) return config;
            role_.Remove(apprId);
        }
        return null;
    }
    #endregion

    #region 获取数据 动作资源文件
    public static G9ZModel.Action.Action GetActionConfig(string actionName)
    {
        // Add stores actions under the resPath it receives, so a hit needs exactly this form. This
        // dictionary compares full strings, extension included.
        string key = string.Format("res/action/{0}.action", actionName);
        if (actions_.ContainsKey(key))
        {
            G9ZModel.Action.Action config = actions_[key];
            if (config != null) return config;
            actions_.Remove(key);
        }
        return null;
    }
    #endregion

    #region 一般资源——这个resPath可能是子目录.png这种
    public static UnityEngine.Object Get(string resPath)
    {
        // Unity's object check also catches a destroyed object, in which case the entry is removed
        // and null returned.
        if (cache_.ContainsKey(resPath))
        {
            CacheValue value = cache_[resPath];
            if (value != null && value.OBJ)
            {
                return value.OBJ;
            }
            cache_.Remove(resPath);
        }
        return null;
    }
    #endregion

    #region 添加角色信息 添加动作资源信息 添加一般的资源信息
    public static void Add(string resPath, UnityEngine.Object value, AssetBundle ab, bool preload)
    {
        // Roles and actions go to their own tables without the bundle. Everything else is cached
        // with it, and cache_.Add throws if a path equal apart from extension is already present.
        if (value == null || ab == null) return;

        if (value is Role)
        {
            Role config = value as Role;
            role_[config.ApprId] = config;
        }
        else if (value is G9ZModel.Action.Action)
        {
            G9ZModel.Action.Action action = value as G9ZModel.Action.Action;
            actions_[resPath] = action;
        }
        else
        {
            CacheValue cacheValue = new CacheValue(value, ab);
            // Objects added during preload are flagged dontRelease.
            cacheValue.dontRelease = preload;
            cache_.Add(resPath, cacheValue);
        }
    }
    #endregion

    #region 角色物件
    public static bool HasRoleObject(int apprId)
    {
        GameObject obj;
        // Returns true for a stored key even if its object has since been destroyed.
        if(roleObjCache_.TryGetValue(apprId, out obj)) return true;
        return false;
    }

    public static GameObject LoadRoleObject(int apprId)
    {
        GameObject obj;
        if (roleObjCache_.TryGetValue(apprId, out obj) && obj != null)
        {
            // Returns a new copy of the inactive template, and the copy also starts inactive.
            return GameObject.Instantiate(obj) as GameObject;
        }
        return null;
    }

    public static GameObject GetRoleObject(int apprId)
    {
        GameObject obj;
        roleObjCache_.TryGetValue(apprId, out obj);
        // Returns the template itself, or null when none is stored.
        return obj;
    }

    public static void AddRoleObject(int apprId, GameObject obj)
    {
        if (obj == null) return;

        // An existing template wins and the incoming object is destroyed.
        if (roleObjCache_.ContainsKey(apprId))
        {
            GameObject.Destroy(obj);
            obj = null;
            return;
        }

        // The template is deactivated, hidden from the hierarchy and kept across scenes, so only
        // clones made by LoadRoleObject show up in play.
        obj.SetActive(false);
        obj.hideFlags = HideFlags.HideInHierarchy;
        GameObject.DontDestroyOnLoad(obj);
        roleObjCache_.Add(apprId, obj);
    }
    #endregion

    #region 移除物件
    public static void ClearAll()
    {
        foreach (var obj in roleObjCache_.Values)
        {
            // Role templates are destroyed at once. Bundles are unloaded with true, which also
            // destroys objects loaded from them. role_ and actions_ are left as they are.
            GameObject.DestroyImmediate(obj);
        }
        roleObjCache_.Clear();

        foreach (var value in cache_.Values)
        {
            if (value.AB)
            {
                value.AB.Unload(true);
            }
        }
        cache_.Clear();
    }
    #endregion

    #region 清空缓存 只清空ab，不销毁对象实例
    public static void Clear(string resPath)
    {
        CacheValue value;
        if (cache_.TryGetValue(resPath, out value))
        {
            if (value.AB)
            {
                // Unload(false) frees the bundle but keeps objects already loaded from it alive.
                value.AB.Unload(false);
            }
            cache_.Remove(resPath);
        }
    }
    #endregion

    #region 清理内存，这个方法要慎用，非常耗时
    public static void UnloadUnusedAssets()
    {
        XYCoroutineEngine.Execute(AsyncUnloadUnusedAssets());
    }

    static IEnumerator AsyncUnloadUnusedAssets()
    {
        LOG.Debug("Start unload unused assets...");
        // Waits for Unity to unload unreferenced assets before forcing a managed collection.
        AsyncOperation operation = Resources.UnloadUnusedAssets();
        while (!operation.isDone)
        {
            yield return null;
        }
        GC.Collect();
        LOG.Debug("done unload unused assets");
    }
    #endregion

    #region 预加载资源
    // called after preload role
    public static void DoPreload()
    {
        XYCoroutineEngine.Execute(DoPreloadImpl());
    }

    static IEnumerator DoPreloadImpl()
    {
        // Each queue is started without waiting and then cleared, so items queued later need
        // another DoPreload. Completion shows only through preloadCount_.
        yield return null;


        //预加载Reference表，读取文件后执行对应的回调
        foreach (KeyValuePair<string, ReferenceCallback> pair in preloadReference_)
        {
            //执行LoadReference这个方法载入资源数据
            XYCoroutineEngine.Execute(LoadReference(pair.Key, pair.Value));
        }
        preloadReference_.Clear();

        //预加载配置文件
        for (int i = 0; i < preloadCfg_.Count; ++i)
        {
            XYCoroutineEngine.Execute(LoadConfig(preloadCfg_[i]));
        }
        preloadCfg_.Clear();

        //预加载角色配置
        foreach (Role role in preloadRole_.Values)
        {
            XYCoroutineEngine.Execute(LoadRole(role, OnFinishLoadRole));
        }
        preloadRole_.Clear();

        for (int i = 0; i < preloadEquip_.Count; ++i)
        {
            XYCoroutineEngine.Execute(LoadEquip(preloadEquip_[i]));
        }
        preloadEquip_.Clear();

        //预加载文件
        foreach (KeyValuePair<string, System.Action<string>> pair in preloadTXT_)
        {
            XYCoroutineEngine.Execute(LoadTXT(pair.Key, pair.Value));
        }
        preloadTXT_.Clear();
    }

    static void OnFinishLoadRole(Role config, GameObject role)
    {
        // Adds 1 to progress per role, whether it was built or an existing template was found.
        ++preloadCount_;
    }

    //加载配置文件，资源走的是XYSingleAssetLoader那套方案
    static IEnumerator LoadConfig(string cfg)
    {
        yield return null;

        //载入cfg请求 包括加载ab和获取最终的文本
        AsyncLoadRequest ar = XYSingleAssetLoader.AsyncLoad(cfg);
        while (!ar.isDone)
        {
            yield return null;
        }
        // Counts 1 whether or not the load produced anything.
        ++preloadCount_;
    }

    #region 角色部分
    //载入角色资源，callback不为空时在完成后执行
    public static IEnumerator LoadRole(Role config, System.Action<Role, GameObject> callback = null)
    {
        yield return null;

        AsyncLoadRequest request = null;

        GameObject bone = null;
        // With a bone path, the loaded bone is the base object. Without one, an empty GameObject
        // named by ApprId is used.
        if (!string.IsNullOrEmpty(config.Bone))
        {
            request = XYSingleAssetLoader.AsyncLoad(config.Bone, null, config);
            while (!request.isDone)
            {
                yield return null;
            }

            //如果已经缓存了这个角色，就不再重复load
            bone = request.asset as GameObject;
            if (bone)
            {
                // If a template already exists, the callback gets the freshly loaded bone and no
                // template is stored.
                if (HasRoleObject(config.ApprId))
                {
                    if (callback != null)
                        callback(config, bone);
                    yield break;
                }

                //添加动画组件，所有部位都需要添加动画组件
                Animation animation = bone.AddComponent<Animation>();
                animation.cullingType = AnimationCullingType.AlwaysAnimate;

                for (int i = 0; i < config.Animations.Length; ++i)
                {
                    //给模型载入相对应的动画
                    yield return XYCoroutineEngine.Execute(LoadAnimation(config.Animations[i], animation));
                }
            }
        }
        else
        {
            bone = new GameObject(config.ApprId.ToString());
        }

        // Each base look entry is loaded as an Equip config, and its models are then loaded.
        for (int i = 0; i < config.BaseLook.Length; ++i)
        {
            //跳过空资源表项
            if (string.IsNullOrEmpty(config.BaseLook[i]))
            {
                continue;
            }

            request = XYSingleAssetLoader.AsyncLoad(config.BaseLook[i]);
            while (!request.isDone)
            {
                yield return null;
            }
            Equip equip = request.asset as Equip;
            if (equip != null)
            {
                yield return XYCoroutineEngine.Execute(LoadEquip(equip));
            }
        }

        // If the bone failed to load, it is null here and AddRoleObject ignores it, while the
        // callback still runs with null.
        AddRoleObject(config.ApprId, bone);

        if (callback != null)
            callback(config, bone);
    }
    #endregion

    #region 载入配置表中的动画资源
    static IEnumerator LoadAnimation(AnimationConfig config, Animation animation = null)
    {
        yield return null;

        //动作预加载需要
        if (animation && !string.IsNullOrEmpty(config.ClipPath))
        {
            AsyncLoadRequest request = XYSingleAssetLoader.AsyncLoad(config.ClipPath, null, animation);
            while (!request.isDone)
            {
                yield return null;
            }

            AnimationClip ac = request.asset as AnimationClip;
            // Rechecked after the wait because the Animation may have been destroyed during the
            // load. The clip is registered under config.Name.
            if (animation && ac)
                animation.AddClip(ac, config.Name);
        }
    }
    #endregion

    #region 装备模型
    static IEnumerator LoadEquip(Equip config)
    {
        yield return null;
        // Models without a path are skipped, and each loaded Model then has its parts loaded.
        for (int i = 0; i < config.Models.Length; ++i)
        {
            if (string.IsNullOrEmpty(config.Models[i].ModelPath))
            {
                continue;
            }
            AsyncLoadRequest request = XYSingleAssetLoader.AsyncLoad(config.Models[i].ModelPath);
            while (!request.isDone)
            {
                yield return null;
            }
            Model model = request.asset as Model;
            if (model != null)
                yield return XYCoroutineEngine.Execute(LoadModel(model));
        }
    }

    static IEnumerator LoadModel(Model config)
    {
        yield return null;
        AsyncLoadRequest request = null;

        // Loads the bone, mesh, textures and effects in turn. This method does not keep the
        // returned assets; it only requests them through XYSingleAssetLoader.
        if (!string.IsNullOrEmpty(config.SkinnedMeshBonePath))
        {
            request = XYSingleAssetLoader.AsyncLoad(config.SkinnedMeshBonePath);
            while (!request.isDone)
            {
                yield return null;
            }
        }

        if (!string.IsNullOrEmpty(config.MeshPath))
        {
            request = XYSingleAssetLoader.AsyncLoad(config.MeshPath);
            while (!request.isDone)
            {
                yield return null;
            }
        }

        foreach (TextureConfig info in config.Textures)
        {
            if(string.IsNullOrEmpty(info.TexturePath))
            {
                continue;
            }
            request = XYSingleAssetLoader.AsyncLoad(info.TexturePath);
            while (!request.isDone)
            {
                yield return null;
            }
        }

        foreach (EffectConfig effectInfo in config.Effects)
        {
            if(string.IsNullOrEmpty(effectInfo.EffectAssetPath))
            {
                continue;
            }
            request = XYSingleAssetLoader.AsyncLoad(effectInfo.EffectAssetPath);
            while (!request.isDone)
            {
                yield return null;
            }
        }
    }
    #endregion

    #region 预加载回调函数 这里的file是reference引用表
    static IEnumerator LoadReference(string file, ReferenceCallback callback)
    {
        yield return null;
        AsyncLoadRequest ar = XYSingleAssetLoader.AsyncLoad(file);
        while (!ar.isDone)
        {
            yield return null;
        }

        //调用Reference类的ReloadDataFromMem
        if (callback != null)
        {
            try
            {
                // Always passes edition 1 and no crypto, whatever values PreloadAllReference
                // received.
                callback(ar.text, 1, false);
            }
            catch(Exception e)
            {
                // A failing table is logged and shown as a prompt, but progress and the countdown
                // below still advance, so OnReloadFinished fires once every table has been tried.
                UnityEngine.Debug.Log(e.StackTrace);
                GameMessgeUI.ShowPrompt(e.StackTrace, false, 0, 40, 1.5f);
            }
        }
        preloadCount_ += TxtpreloadRate;

        --preloadReferenceCount_;
        if (preloadReferenceCount_ == 0)
        {
            GameDataHelper.OnReloadFinished();
        }
    }
    #endregion

    #region 装备与文字
    static IEnumerator LoadEquip(string cfg)
    {
        yield return null;
        AsyncLoadRequest ar = XYSingleAssetLoader.AsyncLoad(cfg);
        while (!ar.isDone)
        {
            yield return null;
        }
        Equip equip = ar.asset as Equip;
        if (equip != null)
        {
            yield return XYCoroutineEngine.Execute(LoadEquip(equip));
        }
        // Counts 1 even when the asset is not an Equip.
        ++preloadCount_;
    }

    static IEnumerator LoadTXT(string cfg, System.Action<string> action)
    {
        yield return null;
        AsyncLoadRequest ar = XYSingleAssetLoader.AsyncLoad(cfg);
        while (!ar.isDone)
        {
            yield return null;
        }
        // Progress for text files is added inside the parser, not here.
        if(action != null)
        {
            action(ar.text);
        }
    }
    #endregion
    #endregion
}
