/*
 * Runs the player panel window, which has three tabs (bag, property, title), each showing and
 * hiding its own lists of child windows. The static defaultUI picks which tab opens. OpenBagUI,
 * OpenPropertyUI and OpenTitleUI set it before showing the window. Start applies it on the first
 * activation, OnEnable applies it on later ones, and OnDisable resets it to the bag tab. Tab
 * checkboxes under radioButtonRoot report changes through onTabPreStateChange, which chooses the
 * window lists to toggle. The static instance_ exposes the live panel to outside callers.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainPlayerUI : MonoBehaviour
{
    /// <summary>
    /// These strings must equal the GameObject names of the tab checkboxes, because ChangedTab and
    /// onTabPreStateChange match tabs by name.
    /// </summary>
    public const string BAG_UI = "BagUI";  
    public const string PROPERTY_UI = "PropertyUI";
    public const string TITLE_UI = "TitleUI";
    /// <summary>
    /// This is static so it outlives the panel; Start and OnEnable read it to pick the tab.
    /// </summary>
    public static string defaultUI = BAG_UI;
    public static MainPlayerUI instance_;
    public UICamera GuiCamera;
    public UITabCheckbox equipCheckBox;
    public GameObject CloseBtn;//关闭Btn
    public GameObject radioButtonRoot;
    private bool mStarted = false;
    public GameObject StarsBtn;//新功能Btn
    public GameObject ERSkyBookBtn;//天书榜Btn
    public List<GameObject> PlayerWnd;//角色面板需要开启的窗口
    public List<GameObject> PlayerCloseWnd;//角色面板需要关闭的窗口
    public List<GameObject> PropertyWnd;//属性面板需要开启的窗口
    public List<GameObject> PropertyCloseWnd;//属性面板需要关闭的窗口
    public List<GameObject> MedalWnd;//称谓面板需要开启的窗口
    public List<GameObject> MedalCloseWnd;//称谓面板需要关闭的窗口
    static Dictionary<string, int> ml = null;

    void Awake()
    {
        instance_ = this;
        // Replaces any camera set in the inspector with the first UICamera found among the
        // children.
        GuiCamera = gameObject.GetComponentInChildren<UICamera>();
    }
    // Use this for initialization
    void Start()
    {
        //给UITabCheckbox[]添加上Tab切换后引动的事件
        UITabCheckbox[] tabs = radioButtonRoot.GetComponentsInChildren<UITabCheckbox>(true);
        // The tabs include inactive ones, so every tab, shown or hidden, reports its changes to
        // this panel.
        for (int i = 0; i < tabs.Length; i++)
        {
            if (tabs[i])
            {
                tabs[i].onPreStateChange = onTabPreStateChange;
            }
        }
        ChangedTab(defaultUI);
        // On the first activation OnEnable runs before Start. This flag stops OnEnable from
        // selecting a tab before the handlers above are attached.
        mStarted = true;        		
    }
     void OnDestroy()
    {
        instance_ = null;
    }

    private void OnEquipChanged(int index, ClientItem equip)
    {
        // An equip change sets up the guide UI on the close button only while the equip-button
        // guide step is running and the player is in a city.
        if(NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.NOVICE_ACTION_EQUIP_BTN)
            && World.IsCity()) //判断是否匹配放在此处，而非GuideManager中，主要是性能问题
            NoviceGuideUI.SetGuideUI_static(GuiCamera.camera,CloseBtn,"Close",this.gameObject
            ,NoviceGuideUI.ArrowDir.RIGHT, false, "单击关闭");
    }
    void OnEnable()
    {
        MainPlayer.EquipPropertyChanged += OnEquipChanged;
        if (mStarted)
            this.ChangedTab(defaultUI);
    }
    void OnDisable()
    {
        MainPlayer.EquipPropertyChanged -= OnEquipChanged;
        // Because of this reset, the next open that doesn't set a tab shows the bag tab.
        defaultUI = BAG_UI;
    }

    //外部调用接口
    /// <summary>
    /// 从外部获取实例，所以不能在OnDestroy中destroy
    /// </summary>
    public static MainPlayerUI GetInstance()
    {
        return instance_;
    }
    //关闭人物面板
    public void Close()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.NOVICE_ACTION_EQUIP_BTN))
        {
            // Closing the panel during the equip guide step resets the guide action before the
            // panel hides.
            NoviceGuideUI.SetNoviceAction(-1);
        }
        gameObject.SetActive(false);
    }
    public static void CloseWnd()
    {
        // Does nothing when no panel exists or the panel is already hidden.
        if (instance_ != null && instance_.gameObject.activeInHierarchy)
        { 
            instance_.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 角色面板状态
    /// </summary>
    void OnPlayer()
    {
        SetListShow(true, PlayerWnd);
        SetListShow(false, PlayerCloseWnd);      
    }
    /// <summary>
    /// 属性面板状态
    /// </summary>
    void OnProperty()
    {
        SetListShow(true, PropertyWnd);
        SetListShow(false, PropertyCloseWnd);
    }
    /// <summary>
    /// 称谓面板状态
    /// </summary>
    void OnMedal()
    {
        SetListShow(true, MedalWnd);
        SetListShow(false, MedalCloseWnd);
    }

    void SetListShow(bool show,List<GameObject> list)
    {
        // Null entries are skipped, and SetActive is called only when the state differs.
        for (short i = 0; i < list.Count; i++)
        {
            GameObject go = list[i];
            if (null != go)
            {
                if (go.activeSelf != show)
                    go.SetActive(show);
            }
        }
    }
    /// <summary>
    /// 点击切换标签
    /// </summary>
    /// <param name="tabName"></param>
    public void ChangedTab(string tabName = BAG_UI)
    {
        List<UITabCheckbox> UitabCheckBoxList = new List<UITabCheckbox>(radioButtonRoot.GetComponentsInChildren<UITabCheckbox>(true));
        foreach (var item in UitabCheckBoxList)
        {
            // Tabs are matched by GameObject name. With no match nothing is checked; with several
            // matches every one is checked.
            if (item.name == tabName)
            {
                item.startsChecked = true;
                item.isChecked = true;
            }
        }
    }


    bool onTabPreStateChange(string checkName)
    {       
        switch (checkName)
        { 
            case BAG_UI:
                this.OnPlayer();
             break;
            case PROPERTY_UI:
                this.OnProperty();
             break;
            case TITLE_UI:
                this.OnMedal();
             break;
        }
        // Returns true for every name; names with no case toggle nothing.
        return true;
    }    

    #region 外部调用
    public static GameObject OpenBagUI()
    {
        // Set before showing the window so the panel's Start or OnEnable opens on this tab.
        defaultUI = BAG_UI;
        return WindowControl.ShowWindowWithCheckCoExist((int)WND_TYPE.PLAYER_INFO,true,true);        
    }

    public static GameObject OpenPropertyUI()
    {
        defaultUI = PROPERTY_UI;
        return WindowControl.ShowWindowWithCheckCoExist((int)WND_TYPE.PLAYER_INFO, true, true);        
    }

    public static GameObject OpenTitleUI()
    {
        defaultUI = TITLE_UI;
        return WindowControl.ShowWindowWithCheckCoExist((int)WND_TYPE.PLAYER_INFO, true, true);
    }
    #endregion
}
