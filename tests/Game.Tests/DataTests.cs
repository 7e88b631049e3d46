using System.IO;
using UnityEngine;
using Xunit;

// The reference tables as the start loads them (GameManager.Initialize -> ResourceManager.Initialize): every
// table file is read through XYSingleAssetLoader from assets/res/resource, parsed by ResourceUtilReader and indexed
// by its manager; the loading progress reaches its total.
public class DataTests
{
    static string RepoAssets()
    {
        for (var d = new DirectoryInfo(Directory.GetCurrentDirectory()); d != null; d = d.Parent)
        {
            string a = Path.Combine(d.FullName, "assets");
            if (Directory.Exists(Path.Combine(a, "res", "resource")))
                return a;
        }
        throw new DirectoryNotFoundException("assets/res/resource");
    }

    static bool LoadTables(string assetsRoot)
    {
        Player.Reset();
        Player.AssetsRoot = assetsRoot;
        XYDirectory.Init();
        XYCoroutineEngine.Load();
        XYSingleAssetLoader.Init();
        ResourceManager.ResetPreload();
        ResourceManager.Initialize();
        return Player.RunUntil(() => ResourceManager.PreloadTotalCount > 0 && ResourceManager.PreloadCount >= ResourceManager.PreloadTotalCount, 600);
    }

    [Fact]
    public void Tables_load_through_ResourceManager_and_rows_are_found_by_id()
    {
        Assert.True(LoadTables(RepoAssets()));

        // The managers key rows by the "id" column; the rows read "ID": one column serves both.
        MapReference city = Global.mapr_mgr.GetReference(101);
        Assert.NotNull(city);
        Assert.Equal("city01", city.FileName);
        Assert.Equal(2, city.GetMapPos(2).type);
        Assert.Equal("新手长刀", Global.item_mgr.GetReference(1001).Name);
        Assert.Null(Global.item_mgr.GetReference(0));
        // XML cells become struct arrays.
        Assert.Equal(4, Global.sr_mgr.GetReference(101).level_effect.Length);
        Assert.Equal(5001, Global.role_mgr.GetReference(3001).drop_item[0].item_ref);
        Assert.Equal(400, RoleReference.GetRole(1, 2).nextlevelexp);
        Assert.Equal(2, Global.quest_mgr.GetReference(2).ID);
        // Misc: JSON rows fill Global.config, typed rows are found by Type.
        Assert.Equal("{0}获得了{1}！", Global.config.client_strings.ObtainSpecialItem);
        Assert.Equal(10, Global.misc_mgr.GetMiscReference(7).misc_conf.Length);
        Assert.Same(Global.deploy_property[0, 1], Global.deploy_mgr.GetReference(1));
        // Once every table is in, the placements are joined (GameDataHelper.OnReloadFinished).
        int npcs = 0;
        foreach (NpcPosList.Entry e in NpcPosList.Get(101)) npcs++;
        Assert.Equal(2, npcs);
        Assert.True(MapRolePositionTable.GetPosition(102, 3001).IsValid);
        // The word lists.
        Assert.Contains("诸葛", Global.Name);
        Assert.True(Global.chatBadWord_.Match("我是gm"));
    }

    [Fact]
    public void A_missing_or_malformed_table_is_left_empty_and_loading_still_completes()
    {
        string src = RepoAssets();
        string root = Path.Combine(Path.GetTempPath(), "data_tests_" + Path.GetRandomFileName());
        foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(root, Path.GetRelativePath(src, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        File.Delete(Path.Combine(root, "res", "resource", "Skill.txt"));
        string map = Path.Combine(root, "res", "resource", "Map.txt");
        string[] lines = File.ReadAllLines(map);
        File.WriteAllLines(map, new[] { lines[0], "101\tbroken row" });
        try
        {
            // The failing table's callback throws inside LoadReference, which shows the error and still
            // counts the table, so the start goes on with the table empty.
            Assert.True(LoadTables(root));
            Assert.Equal(0, Global.mapr_mgr.Count);
            Assert.Null(Global.mapr_mgr.GetReference(101));
            Assert.Equal(0, Global.sr_mgr.Count);
            Assert.NotNull(Global.item_mgr.GetReference(1001));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}
