/*
 * Runs game startup and scene changes as a chain of loading stages, each a coroutine started
 * through Execute that reports its place on one shared progress bar. Each stage covers the span
 * from offset to offset + proportion, sets IsDone when its work is finished, and names the stage
 * that follows through Next. Startup first checks the SDK, then resource versions. If the server
 * has a newer version, it builds an update list and downloads the files, then runs game
 * initialisation and finally loads the target scene. The stages share data through Global and
 * through ResourceManager's preload counters, which every constructor resets.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using LitJson;

public abstract class AsyncDataLoader {
	/// <summary>
	/// Progress values are offset plus a fraction of proportion, so a stage fills the bar from
	/// offset to offset + proportion.
	/// </summary>
	protected float offset;				// 起始位置, [0, 1]
	protected float proportion;			// 所占比例
	/// <summary>
	/// Subclasses count their work in steps. Those whose IsDone tests step == total_step need every
	/// increment to land exactly on the total.
	/// </summary>
	protected int total_step;
	protected int step;
	protected string tips;
		
	public AsyncDataLoader(float offset, float proportion)
	{
		this.offset = offset;
		this.proportion = proportion;
		// Runs for every construction, including each object created inside a Next getter, so a
		// new stage always starts with fresh preload counters.
		ResourceManager.ResetPreload();
	}
	
	public abstract IEnumerator Execute();
	
	public abstract float Progress {get;}
	
	/// <summary>
	/// Returning null marks the last stage of a chain.
	/// </summary>
	public virtual AsyncDataLoader Next {
		get {return null;}
	}
	
	public virtual bool IsDone {set; get;}
	
	public string Tips {get {return tips;}}
}

// 游戏初始化
public class GameInitLoader : AsyncDataLoader {
	private bool is_start;
	
	public GameInitLoader (float offset, float proportion) : base(offset, proportion) {
		Debug.Log("***** GameInitLoader");
	}
	
	public override IEnumerator Execute () {
		tips = "正在初始化游戏资源";
		yield return null;
		
		yield return XYCoroutineEngine.Execute(ResourceManager.PreloadRespath());
		
		GameManager.CreateBaseComponets();
		
		// Set only after preloading and component creation finish, so Progress stays at offset and
		// IsDone stays false until then.
		is_start = true;
	}
	
	public override float Progress {
		get {
			if (is_start) {
				// For example, with offset 0.1, proportion 0.9 and 30 of 60 items preloaded, this
				// gives 0.1 + 0.5 * 0.9 = 0.55.
				return offset + ((float)ResourceManager.PreloadCount / (float)(ResourceManager.PreloadTotalCount))*proportion;
			} else {
				return offset;
			}
		}
	}
	
	public override bool IsDone {
		get {
			if (is_start) {
				return (ResourceManager.PreloadCount >= ResourceManager.PreloadTotalCount);
			} else {
				return false;
			}
		}
	}
	
	public override AsyncDataLoader Next {
		get {
			// The scene load takes whatever is left of the bar, from offset + proportion up to 1.
			return new TargetLevelLoader(offset + proportion, 1f - offset - proportion);
		}
	}
}

// 检查平台SDK版本
public class CheckSDKVersionLoader : AsyncDataLoader {
	private bool sdk_setup_done;
	
	public CheckSDKVersionLoader () : base(0f, 0.1f) {
		UnityEngine.Debug.Log("***** CheckSDKVersionLoader");
	}
	
	/// <summary>
	/// On failure the flag stays false, so IsDone never becomes true while the quit request is
	/// made.
	/// </summary>
	private void OnSDKSetupDone(bool success){
		sdk_setup_done = success;
		if(!success)
		{
			GameManager.OnQuit(ErrorCodes.GetText(ErrorCodes.SIGN_CHECK_SDK_FAILED));
		}
	}
	
	public override IEnumerator Execute() {
		tips = "正在检查版本信息";
		yield return null;
		
		// Execute ends as soon as the callback is registered; the stage can only complete through
		// OnSDKSetupDone.
		GamePL.OnInit(OnSDKSetupDone);
	}
	
	public override float Progress{get{return 0f;}}
	
	public override bool IsDone {
		get {
			return sdk_setup_done;
		}
	}
	
	public override AsyncDataLoader Next {
		get {
			return new CheckVersionLoader();
		}
	}
}

// 检查资源版本
public class CheckVersionLoader : AsyncDataLoader {
	private bool need_update;
	private bool sdk_setup_done;
	private WWW www;
	
	public CheckVersionLoader () : base(0f, 0.1f) {
		UnityEngine.Debug.Log("***** CheckVersionLoader");
		// This equals the increments made in Execute: 1+2+2+5+5+2+5 = 22. Each download phase
		// counts as 5 steps.
		total_step = 1+2+2+5+5+2+5;
	}
	
	private void OnSDKSetupDone(bool success){
		sdk_setup_done = success;
	}
	
	public override IEnumerator Execute() {
		tips = "正在检查资源更新";
		yield return null;

		Object textobj = Resources.Load("url_config");
		string url = string.Empty;
		TextAsset text = null;
		if (textobj) {
			text = textobj as TextAsset;
			Global.url_config = JsonMapper.ToObject<UrlConfig>(text.text);
			// If url_config is not found, url stays empty and the requests below go to paths with
			// no host.
			url = Global.url_config.GetUpdateUrl();
			Resources.UnloadAsset(textobj);
			textobj = null;
		}
		
		yield return null;
		step ++;
		
		textobj = Resources.Load("version");
		if (textobj) {
			text = textobj as TextAsset;
			Global.client_version = JsonMapper.ToObject<ClientVersion>(text.text);

			// The bundled version is registered as a package. A version file saved under
			// persistentDataPath then replaces client_version and is registered as cached, so the
			// comparison below uses the saved version when one exists.
			Global.asset_table.AddPackage(Global.client_version);
		
			Resources.UnloadAsset(textobj);
			textobj = null;
		}
		yield return null;
		step += 2;
		
		UnityEngine.Debug.Log(Application.persistentDataPath + "/version.txt");
		if(File.Exists(Application.persistentDataPath+"/version.txt"))
		{
			StreamReader stream = File.OpenText(Application.persistentDataPath+"/version.txt");
			Global.client_version = JsonMapper.ToObject<ClientVersion>(new JsonReader(stream));
			stream.Close();
			Global.asset_table.AddCached(Global.client_version);
		}
		yield return null;
		step += 2;
		
		// Progress reads www while the download runs and uses the step count alone once www is
		// null again.
		using (www = new WWW(url + "/version.txt")) {
			yield return www;
			if (!string.IsNullOrEmpty(www.error)) {
				www = null;
				tips = null;
				GameManager.OnQuit(ErrorCodes.GetText(ErrorCodes.SIGN_DOWNLOAD_VERSION_FAILED));
				yield return null;
				// After a failed download step never reaches 22, so IsDone stays false after the
				// quit request.
				yield break;
			}
			Global.server_version = JsonMapper.ToObject<ClientVersion>(www.text);
			// need_update decides in Next whether the update stages run before game
			// initialisation.
			if (Global.server_version.ToValue() > Global.client_version.ToValue()) {
				need_update = true;
			}
			
			www = null;
			}
		step += 5;
		
		using (www = new WWW(url + "/serverlist.txt")) {
			yield return www;
			if (!string.IsNullOrEmpty(www.error)) {		
				www = null;
				tips = null;
				GameManager.OnQuit(ErrorCodes.GetText(ErrorCodes.SIGN_DOWNLOAD_SERVERLIST_FAILED));
				yield return null;
				yield break;
			}
			Global.server_list = JsonMapper.ToObject<ServerList>(www.text);
			www = null;
		}
		step += 5;
		
		if(File.Exists(Application.persistentDataPath + "/announced.txt"))
		{
			StreamReader stream = File.OpenText(Application.persistentDataPath + "/announced.txt");
			Global.client_announced = JsonMapper.ToObject<Announced>(new JsonReader(stream));
			stream.Close();
		}
		
		yield return null;
		step += 2;
		
		string announcedUrl = url + "/announced.txt";
		using (www = new WWW(announcedUrl)) {
			yield return www;
			if (!string.IsNullOrEmpty(www.error)) {
				www = null;
				tips = null;
				GameManager.OnQuit(ErrorCodes.GetText(ErrorCodes.SIGN_DOWNLOAD_ANNOUNCE_FAILED));
				yield return null;
				yield break;
			}
			Global.server_announced = JsonMapper.ToObject<Announced>(www.text);
			GameLoginUI.NeedDisplayAnnounced = Global.server_announced.ToValue() > Global.client_announced.ToValue();
			www = null;
		}
		step += 5;
		yield return null;
	}
	
	public override float Progress {
		get {
			if (www != null) {
				// The current download adds up to 5 partial steps. For example, step 5 with a
				// download half done gives 7.5 / 22 of the 0.1 share, about 0.034.
				float single = step + 5f * www.progress;
				return offset + ((float)single / (float)total_step)*proportion;
			} else {
				return offset + ((float)step / (float)total_step)*proportion;
			}
		}
	}
	
	public override bool IsDone {
		get {
			return step == total_step;
		}
	}
	
	public override AsyncDataLoader Next {
		get {
			if (need_update) {
				return new PrepareUpdateLoader (offset + proportion, 0.1f);
			} else {
				return new GameInitLoader (offset + proportion, 0.9f);
			}
		}
	}
}

// 比对版本, 生成需要更新的资源列表
public class PrepareUpdateLoader : AsyncDataLoader {
	
	public PrepareUpdateLoader (float offset, float proportion) : base(offset, proportion) {
		// One step per server asset entry, so IsDone is reached when the whole list has been
		// compared.
		total_step = Global.server_version.assetlist.Count;
	}
	
	public override IEnumerator Execute () {
		tips = "正在准备更新资源";
		yield return null;
		
		for (int i = 0; i < Global.server_version.assetlist.Count; ++i) {
			AssetInfo asset = new AssetInfo();
			asset.FromString(Global.server_version.assetlist[i]);
			AssetInfo local_asset = Global.asset_table.GetFromName(asset.name);
			
			// An asset is queued when it is unknown locally or the local revision is lower; equal
			// or higher revisions are skipped.
			if (local_asset != null) {
				if (local_asset.revision < asset.revision) {		
					Global.update_list.Add(asset);
				}
			} else {
				Global.update_list.Add(asset);
			}
			
			// Yields once every 50 entries to spread the comparison over frames; 120 entries yield
			// after the 50th and the 100th.
			if (++step % 50 == 0) {
				yield return null;
			}
		}
	}

	public override float Progress {
		get {
			return offset + ((float)step / (float)total_step)*proportion;
		}
	}
	
	public override bool IsDone {
		get {
			return step == total_step;
		}
	}

	public override AsyncDataLoader Next {
		get {
			return new UpdatingLoader(offset + proportion, 0.7f);
		}
	}
}

// 登录检查版本时下载全新的游戏资源
public class UpdatingLoader : AsyncDataLoader {
	
	private WWW www;
	private float single_proportion;
	
	public UpdatingLoader (float offset, float proportion) : base(offset, proportion) {
		total_step = Global.update_list.Count;
		// This is the bar share of each file; proportion 0.7 over 14 files gives 0.05 per file.
		single_proportion = proportion / total_step;
	}
	
	public override IEnumerator Execute () {
		tips = "正在更新资源";
		yield return null;
		
		for (int i = 0; i < Global.update_list.Count; ++i) {
			using (www = new WWW(Global.url_config.GetUpdateUrl() + "/" + Global.update_list[i].source)) {
				yield return www;
				if (!string.IsNullOrEmpty (www.error)) {
					LOG.Debug(www.error);
					tips = null;
					www = null;
					GameManager.OnQuit(ErrorCodes.GetText(ErrorCodes.SIGN_UPDATE_ASSET_FAILED));
					break;
				} else {
					
					string write_path = Application.persistentDataPath + "/" + Global.update_list[i].source;
					
					// Rejects any source path that resolves outside persistentDataPath, such as
					// one climbing out with "..", before anything is written.
					if (!IsInsideFolder(Application.persistentDataPath, write_path)) {
						LOG.Debug(Global.update_list[i].source);
						tips = null;
						www = null;
						GameManager.OnQuit(ErrorCodes.GetText(ErrorCodes.SIGN_UPDATE_ASSET_FAILED));
						break;
					}
					
					string parent = Directory.GetParent(write_path).ToString ();					
					if(!File.Exists(parent))
					{
						// The parent directory is created so that WriteAllBytes can create files
						// in subfolders.
						Directory.CreateDirectory(parent);
					}
					
					File.WriteAllBytes(write_path, www.bytes);
					
					LOG.TraceRed("Update {0}", Global.update_list[i].source);
					
					// The asset table is updated file by file. Only the last file passes the
					// server version to FlushCachedVersion, and earlier files pass null.
					Global.asset_table.Update(Global.update_list[i]);
					
					// 最后一个刷新version
					if (i == Global.update_list.Count - 1) {
						Global.asset_table.FlushCachedVersion(Global.server_version.version);
					} else {
						Global.asset_table.FlushCachedVersion(null);
					}
					
					yield return null;
					
					www = null;
					// The step counts only after a file is written and www is cleared, so a failed
					// file never advances the bar or IsDone.
					step ++;
				}
				
			}
		}
		
		// Reached both after the loop finishes and after a break, and clears the version and
		// update state kept in Global.
		Global.client_version.assetlist = null;
		Global.server_version = null;
		Global.update_list.Clear();
		Global.asset_table.FinishUpdate();
	}
	
	private static bool IsInsideFolder(string baseDir, string path) {
		// The trailing separator stops a sibling folder from passing the prefix test; with base
		// "data", "data2/x" does not match "data/".
		string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
			.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
		string full = Path.GetFullPath(path);
		return full.StartsWith(root, System.StringComparison.Ordinal);
	}
	
	public override float Progress {
		get {
			// For example, 3 files done at 0.05 each plus a download 40% through gives 0.15 + 0.02
			// = 0.17 above offset.
			float single = (float)step * single_proportion;
			if (www != null) {
				single += www.progress * single_proportion;
			}
			return offset + single;
		}
	}
	
	public override bool IsDone {
		get {
			return step == total_step;
		}
	}

	public override AsyncDataLoader Next {
		get {
			return new GameInitLoader (offset + proportion, 0.1f);
		}
	}
}

// 载入正式场景
public class TargetLevelLoader : AsyncDataLoader {
	private AsyncOperation loadAsync;
	
	public TargetLevelLoader (float offset, float proportion) : base(offset, proportion) {
		loadAsync = null;
		// Each read of Progress adds one step, so the bar moves by reads rather than by the real
		// load progress.
		total_step = 30;
	}
	  
	public override IEnumerator Execute() {
		if(AsyncLevelLoader.IsEnteringGame)
		{
			tips = "正在进入游戏";
		}
		else if(AsyncLevelLoader.IsEnteringRoleList)
		{
			tips = string.Empty;
		}
		else if(AsyncLevelLoader.IsExitingGame)
		{
			tips = string.Empty;
		}
		else
		{
			tips = "正在进入场景";
		}
		yield return null;
		loadAsync = Application.LoadLevelAsync(AsyncLevelLoader.TargetLevel);
		// This holds the loaded scene back from activating until Progress turns activation on.
		loadAsync.allowSceneActivation = false;		
	}
	
	public override float Progress {
		get {
			if (loadAsync != null) {
				step ++;
				// After more than 30 reads, step is clamped and activation is allowed. Only then
				// can loadAsync.isDone, and so IsDone, become true.
				if (step > total_step) {
					step = total_step;
					if (!loadAsync.allowSceneActivation) {
						loadAsync.allowSceneActivation = true;
					}
				}
				return offset + ((float)step / (float)total_step)*proportion;
			} else {
				return offset;
			}
		}
	}
	
	public override bool IsDone {
		get {
			if (loadAsync != null) {
				return loadAsync.isDone;
			} else {
				return false;
			}
		}
	}
}

public class LevelDataLoader : AsyncDataLoader {
	private bool isStart;
	
	/// <summary>
	/// Takes 0.8 of the bar, and Next gives the remaining 0.2 to the scene load.
	/// </summary>
	public LevelDataLoader () : base(0f, 0.8f) {
		isStart = false;
		Debug.Log("***********LevelDataLoader");
		total_step = 10;
	}
	
	public override IEnumerator Execute () {
		// Windows are destroyed before anything is preloaded for the next scene.
		UIManager.DestroyAllWnd();
		
		if(!AsyncLevelLoader.IsEnteringRoleList && !AsyncLevelLoader.IsExitingGame){
			tips = "正在加载场景资源";
		}
		yield return null;

		// RoleSelection preloads role-selection assets, Login preloads nothing, and any other
		// level preloads either the borrow-arrow set or the full common set.
		if (AsyncLevelLoader.TargetLevel == "RoleSelection")
		{
			ResourceManager.PreloadSelectRole(true);
		}
		else if (AsyncLevelLoader.TargetLevel != "Login")
		{
			if(MiscDungeon.IsBorrowArrow(World.currentMapRefid)){
				ResourceManager.PreloadBorrowArrow(true);
			}
			else
			{
				try
				{
					LOG.TraceRed("****** PreloadHeadUI");
					HeadUI.PreloadHeadUI();
					LOG.TraceRed("****** PreloadDamageUI");
					DamageController.PreloadDamageUI();
					LOG.TraceRed("****** PreloadCommonUI");
					UIManager.PreloadCommonUI();
					LOG.TraceRed("****** PreloadLevelRole");
					LOG.TraceRed("****** CreateAudio");
					GameManager.CreateAudio();
					ResourceManager.PreloadLevelRole(World.currentMap, true);
				}
				catch(System.Exception e)
				{
					LOG.TraceRed(e.StackTrace);
				}
			}
		}
		
		isStart = true;
	}
	
	public override float Progress {
		get {
			if (isStart) {
				// The zero check covers levels that preload nothing, such as Login, which report
				// their full share at once instead of dividing by zero.
				if (ResourceManager.PreloadTotalCount == 0)
				{
					return offset + proportion;
				}
				else
				{
					return offset + ((float)ResourceManager.PreloadCount / (float)(ResourceManager.PreloadTotalCount))*proportion;
				}
			}
			else
			{
				return offset;
			}
		}
	}
	
	public override bool IsDone {
		get {
			if (isStart) {
				return (ResourceManager.PreloadCount >= ResourceManager.PreloadTotalCount);
			} else {
				return false;
			}
		}
	}
	
	public override AsyncDataLoader Next {
		get {
			return new TargetLevelLoader(offset + proportion, 1f - offset - proportion);
		}
	}
}
