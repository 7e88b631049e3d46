/*
 * Shows the king-election candidates in five fixed rows and sends the player's vote. Awake builds
 * the rows once. Each enable refreshes the notice texts, subscribes UpdateInfo to
 * CountryData.KingVoteEvent and asks the server for the vote list. Each disable drops that
 * subscription, so a hidden panel no longer redraws. UpdateInfo fills the rows and hands each one
 * Voting as its callback, which forwards the chosen name and vote type to MainPlayer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class CampVoteUI : MonoBehaviour
{
    /// <summary>
    /// 选民界面每次最大请求个数
    /// </summary>
    private const int MAX_VOTE = 5;
    /// <summary>
    /// 选民信息的网格
    /// </summary>
    public UIGrid grid;
    /// <summary>
    /// 选民信息的预制
    /// </summary>
    public GameObject itemTemplate;
    /// <summary>
    /// 选民信息列表
    /// </summary>
    private List<CampVoteItem> itemList = new List<CampVoteItem>();
    /// <summary>
    /// 文本提示1
    /// </summary>
    public UILabel lblNotice1;
    /// <summary>
    /// 文本提示2
    /// </summary>
    public UILabel lblNotice2;

    void Awake()
    {
        InitItem();
    }

    void OnEnable()
    {
        //事件
        CountryData.KingVoteEvent += UpdateInfo;

        //更新提示文字
        if (lblNotice1 || lblNotice2)
        {
            lblNotice1.text = String.Format(ErrorCodes.GetText(ErrorCodes.CAMP_NOTICE1), 1);
            lblNotice2.text = String.Format(ErrorCodes.GetText(ErrorCodes.CAMP_NOTICE2), 2, CountryData.GetEndVoteTime());
        }
        //请求打开界面
        MainPlayer.Instance.CountryReqVote();
        LOG.Trace("开始请求选国王信息");
    }

    void OnDisable()
    {
        CountryData.KingVoteEvent -= UpdateInfo;
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitItem()
    {
        if (!grid || !itemTemplate)
        {
            return;
        }

        // Copies made from the template carry over its inactive state, so each one is switched on
        // explicitly after it is created.
        itemTemplate.SetActive(false);
        for (int i = 0; i < MAX_VOTE; i++)
        {
            GameObject obj = NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject);
            // Zero-padded names such as 000 to 004 keep name order equal to creation order, which
            // matters when the grid sorts its children by name.
            obj.name = i.ToString("000");
            obj.SetActive(true);
            CampVoteItem temp = obj.GetComponent<CampVoteItem>();
            itemList.Add(temp);
        }
        grid.Reposition();
    }
    /// <summary>
    /// 修改竞选投票面板
    /// </summary>
    private void UpdateInfo(List<CandidateInfo> infos)
    {
        if (infos == null || itemList == null)
        {
            return;
        }
        // The highest holdPoint becomes the full-bar mark. It starts at 0, so if every candidate
        // has 0 or fewer points, max stays 0.
        int max = 0;
        foreach (CandidateInfo info in infos)
        {
            if (info.holdPoint > max)
            {
                max = info.holdPoint;
            }
        }
        // Rows beyond infos.Count are hidden; the others are shown and refreshed.
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].gameObject.SetActive(i < infos.Count);
        }
        for (int i = 0; i < infos.Count && i < itemList.Count; i++)
        {
            double percent;
            // With max 0 the division is skipped and every bar is empty. Otherwise points scale
            // against the leader: 50 against a top score of 200 gives 0.25, and the leader gets 1.
            if (max == 0)
            {
                percent = 0;
            }
            else
            {
                percent = infos[i].holdPoint / (double)max;
            }

            // Both vote types are passed along with Voting as the click callback, so the row
            // decides which type a click sends.
            itemList[i].SetItem(infos[i].name, infos[i].fightValue, infos[i].holdPoint,ClientRole.HeadUIname(infos[i].occupation),
                Proto.C2SCountry.ClientVote.Type.common, Proto.C2SCountry.ClientVote.Type.amount,
                Voting, (float)percent);
        }
    }
    /// <summary>
    /// 发送投票
    /// </summary>
    private void Voting(string name, Proto.C2SCountry.ClientVote.Type type)
    {
        MainPlayer.Instance.CountryVoteKing(name, type);
    }
    /// <summary>
    /// 打开选国王列表
    /// </summary>
    public static void OpenUI()
    {
        // Only shows the not-open prompt; this call does not activate the panel.
        GameMessgeUI.ShowPrompt(ErrorCodes.CAMP_SYSTEM_NOT_OPEN);
    }

    public void CloseUI()
    {
        gameObject.SetActive(false);
    }

}
