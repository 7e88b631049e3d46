/*
 * Runs the appointment panel: a paged list of voters to pick from and one card for the office
 * currently chosen. Voter pages live in CountryData.instance.voterData, keyed by absolute list
 * index. InitItem draws a page when VoterEvent fires or when a page turn finds its data cached.
 * The card shows office type nowDegreeType, is stepped by LeftShift and RightShift, and is redrawn
 * on CountryOfficialEvent. OnOrder and OnDetach confirm through a message box before sending.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class CampVoterUI : MonoBehaviour
{
    /// <summary>
    /// 给每个官职定的顺序号
    /// </summary>
    public static int nowDegreeType = 1;
    /// <summary>
    /// 每个页面最大为X，此区域卡牌最大为8，
    /// </summary>
    public const int MAX_CARD = 8;
    /// <summary>
    /// 官职界面
    /// </summary>
    public CampOperateItem itemDegree;
    /// <summary>
    /// 输入玩家姓名的输入框
    /// </summary>
    public UIInput inputer;
    /// <summary>
    /// 选民信息的预制
    /// </summary>
    public GameObject itemTemplate;
    /// <summary>
    /// 玩家列表选项勾选后的选项
    /// </summary>
    String selectedPlayerName;
    /// <summary>
    /// 选民信息的网格
    /// </summary>
    public UIGrid grid;
    /// <summary>
    /// 选民信息列表
    /// </summary>
    List<CampVoterItem> itemList = new List<CampVoterItem>();
    /// <summary>
    /// 页数
    /// </summary>
    public UILabel lblPageInfo;
    /// <summary>
    /// 选民信息每页最大显示数量9
    /// </summary>
    public int maxItemsPerPage = 9;
    /// <summary>
    /// 当前页码,最大页码
    /// </summary>
    private int nowPage = 1;
    /// <summary>
    /// Both page values are 1-based and recomputed by InitItem. PageLast and PageNext read them to
    /// bound page turns.
    /// </summary>
    private int maxPage = 1;
    public GameObject btnPageUp;
    public GameObject btnPageDown;
    public GameObject lblPageIndex;

    void OnEnable()
    {
        //事件
        CountryData.VoterEvent += InitItem;
        CountryData.CountryOfficialEvent += UpdateCard;
        LOG.Trace("进入选民界面");
        //更新UI
        InitItem(CountryData.instance.voterData, 0, CountryData.instance.voterMax);
        CountryData.instance.voterData.Clear();

        //更新请求选民界面
        MainPlayer.Instance.CountryReqVoters(0, maxItemsPerPage);
        LOG.Trace("开始请求接收获取选民信息");
    }

    void OnDisable()
    {
        CountryData.VoterEvent -= InitItem;
        CountryData.CountryOfficialEvent -= UpdateCard;
    }
    /// <summary>
    /// 初始化选民信息
    /// </summary>
    public void InitItem(Dictionary<int, CandidateInfo> voterList, int offset, int MaxDataNum)
    {
        if (!itemTemplate || !grid)
        {
            return;
        }
        itemTemplate.SetActive(false);
        int i = 0;
        // Rows are filled from key offset upward and stop at the first missing key. Existing rows
        // are reused, and a new row is made only when the page needs more rows than have been made
        // so far.
        for (; i < maxItemsPerPage; i++)
        {
            CandidateInfo info;
            if (!voterList.TryGetValue(offset + i, out info))
            {
                break;
            }
            GameObject obj;
            CampVoterItem temp;
            if (i < itemList.Count)
            {
                obj = itemList[i].gameObject;
                temp = itemList[i];
            }
            else
            {
                obj = NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject);
                temp = obj.GetComponent<CampVoterItem>();
                itemList.Add(temp);
            }
            obj.name = i.ToString("000");
            obj.SetActive(true);
            temp.SetItem(info.name, info.fightValue, info.holdPoint, ItemVoterClick);
        }
        //关闭没用到的
        for (; i < itemList.Count; i++)
        {
            itemList[i].gameObject.SetActive(false);
        }
        grid.Reposition();

        //设置页码
        nowPage = offset / maxItemsPerPage + 1;
        maxPage = (MaxDataNum - 1) / maxItemsPerPage + 1;
        if (lblPageInfo)
        {
            lblPageInfo.text = nowPage + "/" + maxPage;
        }
        UpdateCard(null);
        //修改翻页按钮状态
        if (btnPageUp && btnPageDown && lblPageIndex)
        {
            // Paging controls appear only when there is more than one page: 10 entries at 9 per
            // page show them, while exactly 9 hides them.
            if (MaxDataNum > maxItemsPerPage)
            {
                btnPageUp.SetActive(true);
                btnPageDown.SetActive(true);
                lblPageIndex.SetActive(true);
            }
            else
            {
                btnPageUp.SetActive(false);
                btnPageDown.SetActive(false);
                lblPageIndex.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 修改官职卡牌界面
    /// </summary>
    public void UpdateCard(List<OfficialInfo> infos)
    {
        if (!itemDegree)
        {
            return;
        }

        // The card is first set with no holder and then overwritten with the holder's details if
        // the office is filled, so a vacant office shows only its name. UpdateCard ignores its
        // argument and reads CountryData directly.
        var degreeName = CountryData.OfficialType2Name(nowDegreeType);
        itemDegree.SetItem(nowDegreeType, degreeName, null);

        var info = CountryData.instance.OfficialType2PlayerInfo(nowDegreeType);
        if (info != null)
        {
            itemDegree.SetItem(nowDegreeType, degreeName, info.name, info.level, info.fightValue,ClientRole.HeadUIname(info.occupation), null);
        }
    }

    public void LeftShift()
    {
        // Steps back one office type, skipping the player's own official_position once, and wraps
        // below 0 to MAX_CARD - 1. Starting from 1 with position 0, the value goes to 0, then -1,
        // then 7.
        nowDegreeType--;
        if (MainPlayer.Instance.official_position == nowDegreeType)
        {
            nowDegreeType--;
        }
        if (nowDegreeType < 0)
        {
            nowDegreeType = MAX_CARD - 1;
        }
        UpdateCard(null);
    }

    public void RightShift()
    {
        // Steps forward modulo MAX_CARD, so 7 becomes 0. The player's own position is skipped once
        // in the same way.
        nowDegreeType = (nowDegreeType + 1) % MAX_CARD;
        if (MainPlayer.Instance.official_position == nowDegreeType)
        {
            nowDegreeType = (nowDegreeType + 1) % MAX_CARD;
        }
        UpdateCard(null);
    }

    public void PageLast()
    {
        if (nowPage <= 1)
        {
            return;
        }
        // The previous page starts at maxItemsPerPage * (nowPage - 2); from page 3 at 9 per page
        // that is key 9. A missing or null entry there sends a request and leaves the screen
        // unchanged until VoterEvent calls InitItem.
        int offsetLast = maxItemsPerPage * (nowPage - 2);
        if (!CountryData.instance.voterData.ContainsKey(offsetLast) || CountryData.instance.voterData[offsetLast] == null)
        {
            MainPlayer.Instance.CountryReqVoters(offsetLast, maxItemsPerPage);
        }
        else
        {
            InitItem(CountryData.instance.voterData, offsetLast, CountryData.instance.voterMax);
        }

    }

    public void PageNext()
    {
        if (nowPage >= maxPage)
        {
            return;
        }
        // The next page starts at maxItemsPerPage * nowPage, so from page 1 at 9 per page it is
        // key 9. A cached page is drawn at once; otherwise it is requested.
        int offsetNext = maxItemsPerPage * nowPage;
        if (!CountryData.instance.voterData.ContainsKey(offsetNext) || CountryData.instance.voterData[offsetNext] == null)
        {
            MainPlayer.Instance.CountryReqVoters(offsetNext, maxItemsPerPage);
        }
        else
        {
            InitItem(CountryData.instance.voterData, offsetNext, CountryData.instance.voterMax);
        }

    }
    /// <summary>
    /// 选中选民列表中的玩家
    /// </summary>
    /// <param name="name"></param>
    public void ItemVoterClick(string name)
    {
        selectedPlayerName = name;
    }
    /// <summary>
    /// 查找
    /// </summary>
    void OnSearch()
    {
        if (inputer == null)
        {
            return;
        }
        // The name is trimmed first, so surrounding spaces count neither toward the 10-character
        // limit nor as content. A name made only of spaces is reported as empty.
        string name = inputer.text.Trim();
        if (name.Length > 10)
        {
            GameMessgeUI.ShowPrompt("玩家名不能超过10个字符！");
            return;
        }
        else if (string.IsNullOrEmpty(name))
        {
            GameMessgeUI.ShowPrompt("玩家名不能为空！");
            return;
        }

        MainPlayer.Instance.CountryFindVoter(name);
        LOG.Trace("开始查找玩家姓名:{0}", name);
    }
    /// <summary>
    /// 任官
    /// </summary>
    void OnOrder()
    {
        var name = CountryData.OfficialType2Name(nowDegreeType);
        if (name == null || string.IsNullOrEmpty(selectedPlayerName))
        {
            return;
        }

        var info = CountryData.instance.OfficialType2PlayerInfo(nowDegreeType);
        if (info != null && string.Equals(info.name, selectedPlayerName))
        {
            GameMessgeUI.ShowPrompt(string.Format("{0}的官职已经是{1}", selectedPlayerName, name));
            return;
        }
        string msg = string.Empty;
        if (info == null)
        {
            msg = string.Format(ErrorCodes.GetText(ErrorCodes.CAMP_ORDER), selectedPlayerName, name);
        }
        else
        {
            msg = string.Format("确定让{0}替换{1}的官职", selectedPlayerName, info.name);
        }
        // The second button carries the OK text, so ClickType.Second is the confirmation. The
        // callback reads selectedPlayerName and nowDegreeType at click time, so a change made
        // while the box is open changes what is sent.
        CommonMsgBoxUI.CreateCommonMsgBox((CommonMsgBoxUI.CommonMsg cb) =>
        {
            if (cb.ct_ == CommonMsgBoxUI.ClickType.Second)
            {
                MainPlayer.Instance.CountrySetOfficial(selectedPlayerName,nowDegreeType);
            }
        }, string.Empty, msg, ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL), ErrorCodes.GetText(ErrorCodes.COMMON_OK), 0, UIWidget.Pivot.Center);
    }
    /// <summary>
    /// 革职
    /// </summary>
    void OnDetach()
    {
        OfficialInfo degree = CountryData.instance.OfficialType2PlayerInfo(nowDegreeType);
        if (degree == null)
        {
            return;
        }

        // degree is captured when the box opens, so the dismissal targets the holder shown at that
        // moment even if the card is moved afterwards.
        CommonMsgBoxUI.CreateCommonMsgBox((CommonMsgBoxUI.CommonMsg cb) =>
        {
            if (cb.ct_ == CommonMsgBoxUI.ClickType.Second)
            {
                MainPlayer.Instance.CountryDetachOfficial(degree.name);
            }
        }, string.Empty, string.Format(ErrorCodes.GetText(ErrorCodes.CAMP_DETATCH), degree.name),
        ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL), ErrorCodes.GetText(ErrorCodes.COMMON_OK), 0, UIWidget.Pivot.Center);
    }

    public void CloseUI()
    {
        gameObject.SetActive(false);
    }

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(WINDOW_TYPE.SEEKING_CORRELATION_WND, true, true, true);
    }
}
