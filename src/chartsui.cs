/*
 * Drives a paged leaderboard window with three ranking types (level, equipment fight value, money)
 * that can be filtered by camp and occupation. Each type's server result is cached in a
 * RankInfoWrap. LoadRankInfoIfNeeded either re-renders from that cache or queries MainPlayer,
 * whose reply arrives through OnUpdateRankEvent in OnLoadRankInfo. OnLoadRankInfo filters the list
 * into rank_list, and UpdatechartsType shows one page of Maxcharts rows. A day change empties all
 * caches, so the next view queries again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static Proto;

public class chartsUI : MonoBehaviour
{
    /// <summary>
    /// Rows per page; it also sets the length of items, so the scene must supply this many row
    /// objects.
    /// </summary>
    public const int Maxcharts = 7;
    public Transform selectCampTF; 
    public Transform selectOccTF;
    public UILabel type;
    public UILabel occ;
    public UILabel chart;
    public UISprite camp;
    public UILabel campall;
    public UILabel occall;
    private Proto.RankInfo.Type chartstype;
    public chartsUIItem[] items = new chartsUIItem[Maxcharts];
    /// <summary>
    /// The value 100 means no filter: every camp or occupation passes, and the "all" labels are
    /// shown.
    /// </summary>
    private int camptype = 100;
    private int occtype = 100;
    /// <summary>
    /// The filtered entries for the current type and filters; page indexes into this list, not into
    /// the raw server array.
    /// </summary>
    private List<PlayerRankInfo> rank_list = new List<PlayerRankInfo>();
    private RankInfoWrap level_rank = new RankInfoWrap();
    private RankInfoWrap money_rank = new RankInfoWrap();
    private RankInfoWrap equip_rank = new RankInfoWrap();

    public UIImageButton UppageBtn;
    public UIImageButton DownpageBtn;

    public UICheckbox DefualtTab;           //排行榜默认显示右上角选项卡
    public UICheckbox DefualtcampTab;       //默认显示的种族
    public UICheckbox DefualtoccTab;        //默认显示的职业

    class RankInfoWrap
    {
        public PlayerRankInfo[] rank_list;
        /// <summary>
        /// Zero-based position of the local player in the unfiltered server list.
        /// </summary>
        public int self_rank = -1; //(-1代表不在排行榜中)
    }

    private void Awake()
    {
        selectCampTF.gameObject.SetActive(false);
        selectOccTF.gameObject.SetActive(false);
        occ.text = RoleOccupation.ToString(occtype); //职业类型
        occ.enabled = occtype != 100;
        camp.spriteName = ClientRole.CampUIname(camptype); //种族类型
        campall.enabled = camptype == 100;
        occall.enabled = occtype == 100;

        for (int i = 0; i < items.Length; ++i)
        {
            items[i].gameObject.SetActive(false);
        }

        UppageBtn.isEnabled = false;
        DownpageBtn.isEnabled = false;

        // Subscribed for the object's lifetime, unlike the rank event, so caches are cleared even
        // while the window is hidden.
        MainPlayer.OnDayChangeEvent += OnDayChanged;
    }

    private void OnDestroy()
    {
        MainPlayer.OnDayChangeEvent -= OnDayChanged;
    }

    private void OnEnable()
    {           
        DefualtTab.isChecked = true;
        DefualtcampTab.isChecked = true;
        DefualtoccTab.isChecked = true;
        // Rank replies only reach this window while it is enabled; a reply that comes while it is
        // disabled is neither cached nor shown.
        MainPlayer.OnUpdateRankEvent += OnLoadRankInfo;
	}

    private void OnDisable()
    {
        MainPlayer.OnUpdateRankEvent -= OnLoadRankInfo;
    }

    public static void OpenchartsUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)UIMan.WinId.charts, true, true, true);
    }

    private void CloseLoading()
    {
        CancelInvoke("CloseLoading");
    }

    //查看排行榜信息
    private void LoadRankInfoIfNeeded()
    {
        RankInfoWrap info = GetRankInfoByType(chartstype);
        if (info == null)
        {
            return;
        }
        
        // A cached list is re-rendered through the same path as a fresh reply, so a filter change
        // reapplies the filters without a new query.
        if (info.rank_list != null)
        {
            OnLoadRankInfo(chartstype, info.rank_list, info.self_rank);
        }
        else
        {
            MainPlayer.Instance.QueryRankInfo(chartstype);
        }
    }

    private void OnDayChanged()
    {
        level_rank.rank_list = null;
        level_rank.self_rank = -1;

        money_rank.rank_list = null;
        money_rank.self_rank = -1;

        equip_rank.rank_list = null;
        equip_rank.self_rank = -1;
    }

    /// <summary>
    /// Returns null for any type other than the three handled here, and callers then do nothing.
    /// </summary>
    private RankInfoWrap GetRankInfoByType(Proto.RankInfo.Type type)
    {
        RankInfoWrap info_wrap = null;
        switch (type)
        {
            case Proto.RankInfo.Type.Level:
                info_wrap = level_rank;
                break;
            case Proto.RankInfo.Type.Money:
                info_wrap = money_rank;
                break;
            case Proto.RankInfo.Type.Equip:
                info_wrap = equip_rank;
                break;
        }
        return info_wrap;
    }

    private void OnLoadRankInfo(Proto.RankInfo.Type type, PlayerRankInfo[] rank_arr, int self_rank)
    {
        RankInfoWrap info_wrap = GetRankInfoByType(type);
        if (info_wrap == null)
        {
            return;
        }
        // The reply is cached even when it belongs to a type that is not on screen, so switching
        // to that type later needs no query.
        info_wrap.rank_list = rank_arr;
        info_wrap.self_rank = self_rank;
        if (type != chartstype)
        {
            return;
        }

        occ.text = RoleOccupation.ToString(occtype); //职业类型
        occ.enabled = occtype != 100;
        camp.spriteName = ClientRole.CampUIname(camptype); //种族类型
        campall.enabled = camptype == 100;
        occall.enabled = occtype == 100; //种族职业
        // Starts as the "not on board" text and is replaced below only when self_rank is not -1.
        // For example, self_rank 0 is shown as 1.
        chart.text = ErrorCodes.GetText(ErrorCodes.CHARTS_NO_PASTE_TO_BOARD);//没有上榜
        UpdateRankInfoList(rank_arr);
        UpdatechartsType();
        if (self_rank != -1)
        {
            chart.text = (self_rank + 1).ToString();
        }
    }

    public void UpdateRankInfoList(PlayerRankInfo[] rank)
    {
        rank_list.Clear();
        if (rank == null)
        {
            return;
        }

        for (int i = 0; i < rank.Length; ++i)
        {
            //过滤掉种族，职业
            if (rank[i].camp == camptype || camptype == 100)
            {
                if (rank[i].occupation == occtype || occtype == 100)
                {
                    rank_list.Add(rank[i]);
                }
            }
        }
    }

    private int page=0;
    private void UpdatechartsType()
    {
        // "Up" means next page. It is enabled while entries remain past this page. With 20
        // entries, page 1 gives 14 < 20, so it is enabled; page 2 gives 21 < 20, so it is
        // disabled, and that page shows indices 14 to 19.
        UppageBtn.isEnabled = ((page + 1) * Maxcharts) < (rank_list.Count);
        DownpageBtn.isEnabled = page > 0;

        // Each row's active_ flag is cleared first and set only for rows that get data, then
        // applied in one pass, so rows past the end of the list are hidden.
        for (int i = 0; i < items.Length; ++i)
        {
            items[i].active_ = false;
        }
        for (int i = 0; i < Maxcharts; ++i)
        {
            int index = page * Maxcharts + i; //page代表页数
            if (index >= rank_list.Count)
                break;
            items[i].active_ = true;
            // Passes the position in the filtered list, so the rank number shown is relative to
            // the current filters.
            items[i].SetChart(rank_list[index], index, (int)chartstype);
        }
        for (int i = 0; i < items.Length; ++i)
        {
            items[i].gameObject.SetActive(items[i].active_);
        }
    }
       
    private void CampClick()
    {
        selectCampTF.gameObject.SetActive(true);
        selectOccTF.gameObject.SetActive(false);
    }

    private void OccClick()
    {
        selectCampTF.gameObject.SetActive(false);
        selectOccTF.gameObject.SetActive(true);
    }

    private void LevelClick(bool active)
    {
        // Re-selecting the type already shown does nothing, which keeps the current page.
        if (active && chartstype != Proto.RankInfo.Type.Level)
        {
            page = 0;
            chartstype = Proto.RankInfo.Type.Level;
            type.text = ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL1);
            LoadRankInfoIfNeeded();
        }
    }

    private void AttClick(bool active)
    {
        if (active && chartstype != Proto.RankInfo.Type.Equip)
        {
            page = 0;
            chartstype = Proto.RankInfo.Type.Equip;
            type.text = ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE);
            LoadRankInfoIfNeeded();
        }
    }

    private void MoneyClick(bool active)
    {
        if (active && chartstype != Proto.RankInfo.Type.Money)
        {
            page = 0;
            chartstype = Proto.RankInfo.Type.Money;
            type.text = ErrorCodes.GetText(ErrorCodes.COMMON_MONEY);
            LoadRankInfoIfNeeded();
        }
    }

    //全部
    private void AllCampClick(bool active)
    {
        if (active) 
        {
            // Each camp and occupation handler returns early when its value is already selected;
            // otherwise it resets to page 0, closes its picker and reloads.
            if (camptype == 100)
                return;

            page = 0;
            selectCampTF.gameObject.SetActive(false);
            camptype = 100;
            LoadRankInfoIfNeeded();
        }
    }

    private void Camp1Click(bool active)
    {
        if (active)
        {
            if (camptype == 0)
                return;

            page = 0;
            selectCampTF.gameObject.SetActive(false);
            camptype = 0;
            LoadRankInfoIfNeeded();
        }
    }

    private void Camp2Click(bool active)
    {
        if (active)
        {
            if (camptype == 1)
                return;

            page = 0;
            selectCampTF.gameObject.SetActive(false);
            camptype = 1;
            LoadRankInfoIfNeeded();
        }
    }

    private void Camp3Click(bool active) 
    {
        if (active)
        {
            if (camptype == 2)
                return;

            page = 0;
            selectCampTF.gameObject.SetActive(false);
            camptype = 2;
            LoadRankInfoIfNeeded();
        }
    }
    //所有全部
    private void AllOccClick(bool active)
    {
        if (active)
        {
            if (occtype == 100)
                return;

            page = 0;
            selectOccTF.gameObject.SetActive(false);
            occtype = 100;
            LoadRankInfoIfNeeded();
        }
    }

    private void WarriorClick(bool active)
    {
        if (active)
        {
            if (occtype == (int)Proto.OccupationClass.Fighter)
                return;

            page = 0;
            selectOccTF.gameObject.SetActive(false);
            occtype = (int)Proto.OccupationClass.Fighter;
            LoadRankInfoIfNeeded();
        }
    }

    private void MageClick(bool active)
    {
        if (active)
        {
            if (occtype == (int)Proto.OccupationClass.Wizard)
                return;

            page=0;
            selectOccTF.gameObject.SetActive(false);
            occtype = (int)Proto.OccupationClass.Wizard;
            LoadRankInfoIfNeeded();
        }
    }

    private void WarlockClick(bool active)
    {
        if (active)
        {
            if (occtype == (int)Proto.OccupationClass.Witcher)
                return;

            page = 0;
            selectOccTF.gameObject.SetActive(false);
            occtype = (int)Proto.OccupationClass.Witcher;
            LoadRankInfoIfNeeded();
        }
    }

    private void CloseCamp()
    {
        selectCampTF.gameObject.SetActive(false);
    }

    private void CloseOcc()
    {
        selectOccTF.gameObject.SetActive(false);
    }

    /// <summary>
    /// After hiding, the window resets to the first page, but the cached lists and filters are
    /// kept.
    /// </summary>
    private void Close()
    { 
        gameObject.SetActive(false);
        GotoFirstPage();
    }

    private void UpPage()
    {
        page++;
        UpdatechartsType();
    }

    private void DownPage()
    {
        page--;
        UpdatechartsType();
    }

    private void GotoFirstPage()
    {
        // Skips the redraw when already on the first page.
        if (page == 0)
            return;
        page = 0;
        UpdatechartsType();
    }
}
