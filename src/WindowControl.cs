/*
 * Tracks open UI windows by integer id and closes those that may not stay open beside a newly
 * shown one. The static constructor builds three tables once: ids never closed by others, ids that
 * close nothing when shown, and per-window lists of ids allowed to remain. The public show methods
 * fetch the object from UIManager by its GameUIDefine name, activate it, and pass it to
 * CheckWindowCoExist, which hides conflicting windows and records the new one in WindowsShow. The
 * query methods read WindowsShow together with each object's active state.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static partial class WindowControl
{
    /// <summary>
    /// Queue command that activates the stored object when Execute runs, skipping a null or
    /// destroyed object.
    /// </summary>
    private class ShowUIWindowCmd : XYCoroutineEngine.IQueueCmd
    {
        private GameObject go_;
        public ShowUIWindowCmd(GameObject go)
        {
            go_ = go;
        }

        public void Execute()
        {
            if( go_ != null )
            {
                go_.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Window id to the object last registered by CheckWindowCoExist; entries leave only when a
    /// conflicting window is shown or Clear is called.
    /// </summary>
    private static Dictionary<int, GameObject> WindowsShow = new Dictionary<int, GameObject>();

    /// <summary>
    /// Window id to the ids that may stay open when it is shown; several keys share one array
    /// instance.
    /// </summary>
    private static Dictionary<int, int[]> WindowCoExist = new Dictionary<int, int[]>();

    /// <summary>
    /// Ids that close nothing when shown; only the keys are read.
    /// </summary>
    private static Dictionary<int, bool> CoExist2All = new Dictionary<int, bool>();

    /// <summary>
    /// Ids never closed by another window and skipped by HasNormalWindowShow; only the keys are
    /// read.
    /// </summary>
    private static Dictionary<int, bool> All2CoExist = new Dictionary<int, bool>();
    /// <summary>
    /// Dictionary.Add throws on a repeated key, so an id may appear once per table, though one id
    /// may sit in several tables, as GAME_MESSAGE does.
    /// </summary>
    static WindowControl()
    {
        All2CoExist.Add(GameUIDefine.MAIN_FACE, true);
        All2CoExist.Add(GameUIDefine.FUNC_UI, true);
        All2CoExist.Add(GameUIDefine.NOVICEGUIDE_UI, true);
        All2CoExist.Add(GameUIDefine.GAME_MESSAGE, true);
        All2CoExist.Add(GameUIDefine.UICURSOR, true);
     
        // 这些叠加，不关闭其他界面
        CoExist2All.Add(GameUIDefine.COMMON_MSG_BOX, true);
        CoExist2All.Add(GameUIDefine.ITEM_TIP, true);
        CoExist2All.Add(GameUIDefine.EQUIP_TIP, true);
        CoExist2All.Add(GameUIDefine.COMPARE_EQUIP_TIP, true);
        CoExist2All.Add(GameUIDefine.SKILL_TIP, true);
        CoExist2All.Add(GameUIDefine.MODAL_DLG_1, true);
        CoExist2All.Add(GameUIDefine.MODAL_DLG_2, true);
        CoExist2All.Add(GameUIDefine.GAME_MESSAGE, true);
        CoExist2All.Add(GameUIDefine.NOVICEGUIDE_UI, true);
        CoExist2All.Add(GameUIDefine.UICURSOR, true);
        All2CoExist.Add(GameUIDefine.MAIN_FACE_CHAT, true);

        int[] listLibrary = new int[]{
                GameUIDefine.MAIN_FACE,
            };

        WindowCoExist.Add(GameUIDefine.FUNC_UI, listLibrary );

        int[] listBattle = new int[]{
                    GameUIDefine.ELIT_DUNGEON_RESULT,
                };

        WindowCoExist.Add(GameUIDefine.WORLD_BOSS_CHARTS_UI, listBattle);

        int[] listCityPage = new int[]{
                    GameUIDefine.GROUP_VIEW,
                };

        WindowCoExist.Add(GameUIDefine.GROUP_CONTRIOBUTION, listCityPage);
        WindowCoExist.Add(GameUIDefine.GROUP_OPERATE_MEMBER, listCityPage);
        WindowCoExist.Add(GameUIDefine.GROUP_TERRITORY_RULE_UI, listCityPage);

        int[] listShiLianZhi = new int[]{
                    GameUIDefine.CAMP_OPERATOR_UI,
                };

        WindowCoExist.Add(GameUIDefine.CAMP_INTRODUCE_UI, listShiLianZhi);
        WindowCoExist.Add(GameUIDefine.CAMP_VOTER_UI, listShiLianZhi);


        int[] listMarket = new int[]
        {
            GameUIDefine.HOT_ACTIVITY,
        };

        WindowCoExist.Add(GameUIDefine.HOT_TLGIFT_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLMUTIPLY_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLUPLEVEL40_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLUPLEVEL60_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLFIGHTVALUE_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLIBDISCOUNT_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLIBLIMITED_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLLEVELRANK_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLFOLLOWUS_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLFEEDBACK_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_DAILYAMOUNT_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLDISCUSS_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_TLNBGROUP_UI, listMarket);
        WindowCoExist.Add(GameUIDefine.HOT_SOUL_LEVELUP_UI, listMarket);

        int[] listRecharge = new int[]{
                    GameUIDefine.INTER_ACTIVE,
                };

        WindowCoExist.Add(GameUIDefine.LOOK_PLAYER_PROPERTY, listRecharge);

        // The login rewards window (32) stays beside the page of its tab.
        int[] listSign = new int[]{
                    GameUIDefine.ACTIVITYSIGN,
                };

        WindowCoExist.Add(GameUIDefine.ACTIVITY_SIGN_IN, listSign);
        WindowCoExist.Add(GameUIDefine.ACTIVITY_LEVEL_GIFT, listSign);
        WindowCoExist.Add(GameUIDefine.OFF_LINE_EXP, listSign);

    }

    /// <summary>
    /// Same lookup and activation as ShowWindowWithCheckCoExist but with no coexistence check, so
    /// the window is not recorded in WindowsShow and closes nothing.
    /// </summary>
    private static GameObject ShowWindow(int wind, bool fullscreen = true, bool candestroy = true, bool canclose = true)
    {
        string windName = GameUIDefine.GetUIName(wind);
        if (windName == string.Empty)
        {
            Debug.Log("Can't found ui " + wind.ToString());
            return null;
        }

        GameObject uiPrefab = UIManager.GetUIprefab(windName,  true, fullscreen, candestroy, canclose);
       
        if (uiPrefab != null)
        {
            if (!uiPrefab.activeInHierarchy)
            {
                uiPrefab.SetActive(true);
            }
        }
        return uiPrefab;
    }

    /// <summary>
    /// Returns null when the name comes back empty or UIManager gives no object; otherwise
    /// activates it if needed and runs the coexistence check.
    /// </summary>
    public static GameObject ShowWindowWithCheckCoExist(int wind, bool fullscreen = true, bool candestroy = true, bool canclose = true)
    {
        string windName = GameUIDefine.GetUIName(wind);

        if (windName == string.Empty)
        {
            Debug.Log("Can't found ui " + wind.ToString());
            return null;
        }

        GameObject go = UIManager.GetUIprefab(windName,  true, fullscreen, candestroy, canclose);

        if (go)
        {
            if (!go.activeInHierarchy)
            {
                go.SetActive(true);
            }

            CheckWindowCoExist(wind, go);
        }

        return go;
    }

    /// <summary>
    /// Only queues a ResourceLoader.CmdUILoader carrying the id and flags on XYCoroutineEngine;
    /// nothing is shown or checked within this call.
    /// </summary>
    public static void ShowWindowWithCheckCoExistDelay(int wind, bool fullscreen = true, bool candestroy = true, bool canclose = true)
    {
        ResourceLoader.CmdUILoader cmd = new ResourceLoader.CmdUILoader(wind, fullscreen, candestroy, canclose);
        XYCoroutineEngine.AddQueueCmd(cmd,true);
    }

    /// <summary>
    /// Hides windows that conflict with wind and registers go under it. Example: showing
    /// GROUP_CONTRIOBUTION keeps GROUP_VIEW and the All2CoExist windows, while any other recorded
    /// window is deactivated and dropped; showing ITEM_TIP, listed in CoExist2All, hides nothing
    /// and is only registered.
    /// </summary>
    public static void CheckWindowCoExist(int wind, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        int[] ruleWind;


        // A non-overlay window with no list keeps only itself and the All2CoExist windows.
        if (WindowCoExist.ContainsKey(wind))
        {
            ruleWind = WindowCoExist[wind];
        }
        else
        {
            ruleWind = null;
        }


        // 该窗口不是叠加窗口
        if (!CoExist2All.ContainsKey(wind))
        {
            // Keys are gathered and removed after the loop, because removing from a Dictionary
            // while enumerating it throws.
            List<int> keyRemove = new List<int>();

            foreach (var item in WindowsShow)
            {
                if (item.Key == wind)
                    continue;

                if ( All2CoExist.ContainsKey(item.Key))
                {
                    continue;
                }

                // 如果满足不能共存的规则，那么窗口B关闭

                if ( ruleWind == null || !CheckCoRule(ruleWind, item.Key))
                {
                    // Entries whose object is null or already inactive are still removed.
                    if (item.Value != null && item.Value.gameObject.activeInHierarchy)
                    {
                        item.Value.gameObject.SetActive(false);
                    }


                    // 移除队列集合
                    keyRemove.Add(item.Key);
                }
                
            }

            for(int i=0;i<keyRemove.Count;++i)
                WindowsShow.Remove(keyRemove[i]);

        }


        // Registers go when wind is absent or mapped to another object; re-showing the same object
        // leaves its entry and position unchanged.
        if (
            !WindowsShow.ContainsKey(wind)||(WindowsShow.ContainsKey(wind)&&!object.ReferenceEquals(WindowsShow[wind],go))
            )
        {
            WindowsShow[wind] = go;

            // Spreads windows along x by id, 200 units apart: id 3 goes to x = 600, id 4 to x =
            // 800.
            go.transform.position = new Vector3((wind * 200), 0, 0f);
        }


    }

    /// <summary>
    /// True only when wind is registered and its object exists and is active in the hierarchy;
    /// windows opened through ShowWindow are never registered, so they read false.
    /// </summary>
    public static bool CheckWindowShow(int wind)
    {
        GameObject value;

        if (WindowsShow.TryGetValue(wind, out value))
        {
            if (value != null && value.activeInHierarchy)
            {
                return true;
            }
        }

        return false;
    }

    //检测是否有窗口显示
    public static bool HasWindowShow()
        {
            if (WindowsShow.Count <= 0)
                return false;
            foreach (var pair in WindowsShow)
            {
                if (pair.Value != null && pair.Value.activeInHierarchy)
                  return true;
            }
            return false;
    }

    public static bool HasNormalWindowShow()
    {
        if (WindowsShow.Count <= 0)
            return false;
        foreach (var pair in WindowsShow)
        {
            if (All2CoExist.ContainsKey(pair.Key))
            {
                continue;
            }
            if (pair.Value != null && pair.Value.activeInHierarchy)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Deactivates every registered object but keeps the entries, so later checks see them as
    /// inactive rather than absent.
    /// </summary>
    public static void CloseAll()
    {
        foreach (var item in WindowsShow)
        {
            GameObject ui = item.Value;
            if (ui != null)
                ui.SetActive(false);
        }
    }

    /// <summary>
    /// Forgets all entries without deactivating their objects.
    /// </summary>
    public static void Clear()
    {
        WindowsShow.Clear();
    }

    #region 功能窗口共存规则

    /// <summary>
    /// Linear search: true when value occurs in rule, false for an empty array.
    /// </summary>
    private static bool CheckCoRule(int[] rule, int value)
    {
        for (int i = 0; i < rule.Length; ++i)
        {
            if (rule[i] == value)
            {
                return true;
            }
        }

        return false;
    }

    #endregion


}
