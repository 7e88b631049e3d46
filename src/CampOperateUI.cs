/*
 * Runs the country officials panel. It creates nine office slots once, fills them from
 * CountryData, and refreshes them whenever CountryData raises CountryOfficialEvent. On each enable
 * it reads the player's own office, which sets the flags that gate ordering officials and
 * publishing notices, shows the vote times, draws cached data, and then asks the server for fresh
 * data. The button handlers check those flags or the player's office before sending requests
 * through MainPlayer.
 */
using System.Collections.Generic;
using UnityEngine;
using static Proto;
using System;

public class CampOperateUI : MonoBehaviour
{
    public UIGrid grid;
    public UILabel lblStartTime;
    public UILabel lblEndTime;
    public UICenterOnChild centerCtrl;
    public GameObject itemTemplate;

    public UIImageButton btnDegree;
    public UIImageButton btnPower;
    public UIImageButton btnOrder;
    public UIImageButton btnPublish;
    public UIImageButton btnAward;

    public GameObject InputDlg;
    public UIInput inputBoxs;

    /// <summary>
    /// Both flags are set only from the player's office config in SetOfficialPowers. They stay
    /// false when the player holds no office.
    /// </summary>
    bool publish;
    bool oderOfficial;
    /// <summary>
    /// Keyed 0 to 8, matching the pannel_index values of the configured offices.
    /// </summary>
    Dictionary<int, CampOperateItem> itemDic = new Dictionary<int, CampOperateItem>();

    public static GameObject OpenUI()
    {
        // Shows the "camp system not open" prompt and returns null without opening any window.
        GameMessgeUI.ShowPrompt(ErrorCodes.CAMP_SYSTEM_NOT_OPEN, false, 0, 40, 1.5f);
        return null;
    }

    public void CloseUI()
    {
        gameObject.SetActive(false);
    }

    void Awake()
    {
        InitItems();
        // 监听一些国家事件
        CountryData.CountryOfficialEvent += UpdateInfo;
    }

    void OnDestroy()
    {
        CountryData.CountryOfficialEvent -= UpdateInfo;
    }
    void OnEnable()
    {
        lblStartTime.text = CountryData.GetNextBeginVoteTime();
        lblEndTime.text = CountryData.GetNextEndVoteTime();
        // Permissions are read before data is drawn and requested, so the buttons check the
        // player's current office.
        SetOfficialPowers();
        // Draws cached data at once. The request on the next line leads, through the event, to a
        // second refresh when the reply comes in.
        UpdateInfo(CountryData.instance.countryOfficial);
        MainPlayer.Instance.CountryReqPowerOfficial();
        LOG.Trace("请求国家职位数据");
    }

    void InitItems()
    {
        if (!itemTemplate || !grid)
            return;
        itemTemplate.SetActive(false);
        // Nine slots are created. Every pannel_index in the office config must fall within 0 to 8,
        // or the dictionary lookup in UpdateInfo throws.
        for (int i = 0; i < 9; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject);
            // Zero-padded names keep the slots in creation order when names are compared as
            // strings.
            go.name = i.ToString("000");
            go.SetActive(true);

            var item = go.GetComponent<CampOperateItem>();
            itemDic.Add(i, item);
        }

        grid.Reposition();
        // Fills the new slots straight away, before any server reply.
        UpdateInfo();
    }
    // 国家界面回调事件
    void UpdateInfo(List<OfficialInfo> degreeInfo = null)
    {
        var arrayOP = Global.config.country.op;
        if (arrayOP == null)
            return;

        // 遍历所有职位显示
        CountryData.ForeachPowPosition(
                    (conf) =>
                    {
                        int idx = conf.pannel_index;
                        // Each office is shown in the slot given by its configured panel index,
                        // not in the order the offices are visited.
                        var item = itemDic[idx];
                        var info = CountryData.instance.OfficialType2PlayerInfo(conf.type);
                        // Offices with no holder get the vacant layout. Both layouts are given a
                        // null click action.
                        if (info != null)
                            item.SetItem(conf.type, conf.name, info.name, info.level, info.fightValue, ClientRole.HeadUIname(info.occupation), null);
                        else
                            item.SetItem(conf.type, conf.name, null);
                    }
                );
    }

    void SetOfficialPowers()
    {
        // 拥有部分 特殊权限 按钮监听 和 服务器验证
        int typeOfficial = MainPlayer.Instance.official_position;
        var conf = CountryData.OfficialType2Config(typeOfficial);
        if (null != conf)
        {
            LOG.Trace("职位号:" + typeOfficial + "主角自身职位是: " + conf.name);
            publish = conf.can_putout_notice;
            oderOfficial = conf.can_set_position;
        }
        else
        {
            LOG.Trace("当前主角无任何官职");
        }
    }

    void OnOrder()
    {
        if (!oderOfficial)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.CAMP_CANT_ORDER_OFFICAL, false, 0, 40, 1.5f);
            return;
        }

        // Tells the voter window which degree type to use before it opens. That window reads the
        // value from its static field.
        CampVoterUI.nowDegreeType = 1;
        CampVoterUI.OpenUI();
    }

    void OnOpenInputDlg()
    {
        if (!publish)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.CAMP_CANT_PUBLISH, false, 0, 40, 1.5f);
            return;
        }

        InputDlg.SetActive(true);
    }

    void OnCancelInput()
    {
        InputDlg.SetActive(false);
    }

    void OnSendNotice()
    {
        // 发宫廷传闻 ..
        string str = inputBoxs.text.Trim();
        // A notice longer than 30 characters after trimming is refused, and the text stays in the
        // box so it can be shortened.
        if (str.Length > 30)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_WORD_OVER_FLOW), false, 0, 40, 1.5f);
            return;
        }
        // Text that was only spaces trims to empty and is refused here.
        if (string.IsNullOrEmpty(str))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_NOT_ALL_BLANK), false, 0, 40, 1.5f);
        }
        else
        {
            MainPlayer.Instance.CountrySendNotice(str);
            // The box is cleared only after sending. The input dialog itself stays open.
            inputBoxs.text = string.Empty;
        }
    }

    void OnAward()
    {
        // 领取国家职位俸禄 ..
        if (MainPlayer.Instance.official_position <= 0)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.CAMP_CANT_RCVE_AWARD, false, 0, 40, 1.5f);
            return;
        }

        MainPlayer.Instance.CountryReqAward();
    }

    void OnIntroduce()
    {
        CampIntroduceUI.OnOpenUI();
    }
}
