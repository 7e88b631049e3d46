/*
 * Runs the story dungeon window: a paged chapter view and a per-dungeon detail view with enter and
 * single-wipe buttons. OpenStoryDumplicate shows the window and, through the static instance,
 * picks the starting chapter from the player's progress and level. It then fills a fixed pool of
 * chapter items placed 960 units apart. As pages change, OnChapterIndexChange moves items from one
 * end of the pool to the other, so only a window of chapters is filled. SetDungeonInfo stores
 * MapID, which OnEnter and OnRaids use.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryDumplicate :MonoBehaviour
{
    //单例模式
    static StoryDumplicate instance_;
    public int NpcID;

    bool IsOpenBefore = false;

    int MapID = 0;

    /// <summary>
    /// Page index last handled by OnChapterIndexChange; a repeated index is ignored.
    /// </summary>
    int currentSection;
    public UILabel ChapterName;

    //可以提供一个目前所在的关卡
    public static int CurrentDungeon;

    public GameObject military;

    public List<ChapterInfoItem> ChapterItems = new List<ChapterInfoItem>();

    public static StoryDumplicate Instance
    {
        get { return instance_; }
    }

    void Awake()
    {
        instance_ = this;
    }

    void OnEnable()
    {
        // Subscribes to page changes, moves the container back to page 0's position and hides the
        // order-shortage panel.
        UIPageScrollPanel scrolView = ChapterContainer.GetComponent<UIPageScrollPanel>();
        scrolView.OnPageIndexChange += OnChapterIndexChange;

        ChapterContainer.transform.localPosition = Vector3.zero;
        military.SetActive(false);
    }

    void OnDestroy()
    {
        instance_ = null;
    }


    public static GameObject OpenStoryDumplicate(int npcId, int currentdungeon = -1)
    {
        // Returns null without opening while IsDoNoviceGuideOrFuncOpen reports true.
        if (NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
            return null;
        WindowControl.ShowWindowWithCheckCoExist((int)(UIWindowType.ASSISTANT), true, true);
        // instance_ is set by Awake; if it is still null after the window is shown, nothing is
        // filled and null is returned.
        if (instance_ != null)
        {
            instance_.NpcID = npcId;
            instance_.UpDateStoryDumplicate(currentdungeon);
            return instance_.gameObject;
        }
        return null;
    }

    public void OnClose()
    {
        this.gameObject.SetActive(false);
        ChapterContainer.transform.localPosition = Vector3.zero;
    }


    public void OnDisable()
    {
        UIPageScrollPanel scrolView = ChapterContainer.GetComponent<UIPageScrollPanel>();
        scrolView.OnPageIndexChange -= OnChapterIndexChange;
        // Disabling also resets the container position, so the next opening starts from page 0.
        OnClose();
    }

    void OnChapterIndexChange(int index)
    {
        if (currentSection == index)
            return;

        StoryDungeonConfig config = Global.config.story_dungeon;
        if (config.story == null)
            return;
        ChapterName.text = config.story[index].name;

        // 数量不足的情况下不进行向两侧刷新
        if (ChapterCount < ChapterItems.Count)
        {
            // With fewer chapters than pooled items every chapter is already placed, so only the
            // section is recorded.
            currentSection = index;
            return;
        }
        
        // The start moves one step toward the new page only once that page is past half the pool
        // from the edge; with 3 items, moving right from page 1 to 2 shifts it because 2 > 1.
        int currentStartIndex = ChapterStartIndex;
        if (index < currentSection && index < MaxSetion - ChapterItems.Count / 2)
            ChapterStartIndex--;
        else if (index > currentSection && index > ChapterItems.Count / 2)
            ChapterStartIndex++;

        // 修正
        if (ChapterStartIndex < 0)
            ChapterStartIndex = 0;
        else if (ChapterStartIndex > MaxSetion - (ChapterItems.Count - 1))
            ChapterStartIndex = MaxSetion - (ChapterItems.Count - 1);

        // Moving left takes the last pooled item to the front, loads chapter ChapterStartIndex
        // into it and places it 960 left of the old first item; moving right mirrors this with
        // chapter start + pool size - 1.
        if (ChapterStartIndex < currentStartIndex)
        {
            //往左移动
            ChapterItems.Insert(0, ChapterItems[ChapterItems.Count - 1]);
            ChapterItems.RemoveAt(ChapterItems.Count - 1);
            ChapterItems[0].setChapterInfo(config.story[ChapterStartIndex]);
            ChapterItems[0].transform.localPosition = ChapterItems[1].transform.localPosition - new Vector3(960, 0, 0);

        }
        else if (ChapterStartIndex > currentStartIndex)
        {
            //往右移动
            ChapterItems.Add(ChapterItems[0]);
            ChapterItems.RemoveAt(0);
            ChapterItems[ChapterItems.Count - 1].setChapterInfo(config.story[ChapterStartIndex + ChapterItems.Count - 1]);
            ChapterItems[ChapterItems.Count - 1].transform.localPosition = ChapterItems[ChapterItems.Count - 2].transform.localPosition + new Vector3(960, 0, 0);
        }

        currentSection = index;
    }

    public GameObject ChapterView;
    public GameObject ChapterContainer;
    int ChapterStartIndex = 0;
    int ChapterCount = 0;
    int MaxSetion = 0;
    /// <summary>
    /// Opens on the chapter after the last finished story index. It steps back to the previous
    /// dungeon's chapter when the map needs a higher level, and is capped at the given dungeon's
    /// chapter. MaxSetion comes from GetNextDungeonByIndex and keeps its existing value when no
    /// story is finished.
    /// </summary>
    private void UpDateStoryDumplicate(int currentdungeon)
    {
        //设置全部关卡信息
        DungeonInfoView.gameObject.SetActive(false);
        OperateButtons.SetActive(false);
        ChapterView.SetActive(true);

        CurrentDungeon = currentdungeon;

        int tempMapID = -1;
        int currentIndex;

        if (MainPlayer.Instance.FinishedStoryIndex != -1)
        {          
            tempMapID = MiscStoryProxy.GetNextDungeonByIndex(MainPlayer.Instance.FinishedStoryIndex, out MaxSetion, out currentIndex);      
        }
        else
        {
            tempMapID = MiscStoryProxy.GetDungeon(0, 0);
        }

        MapReference map = Global.mapr_mgr.GetReference(tempMapID);
        if (map == null)
        {
            Debug.Log(ErrorCodes.GetText(ErrorCodes.DUNGEON_NOT_FIND_SPECIAL_IT) + tempMapID);
        }
        int tempMaxSection = MaxSetion;
        if (map != null && map.NeedLevelMin > MainPlayer.Instance.Level)
        {
            MiscStoryProxy.GetPrevDungeon(tempMapID, out tempMaxSection, out currentIndex);
        }

        if (currentdungeon != -1)
        {
            tempMaxSection = Mathf.Min(MiscStoryProxy.GetDungeonSection(currentdungeon, out currentIndex), tempMaxSection);
        }

        // Pool items used = min(pool size, MaxSetion + 1), and the start is one chapter before the
        // target, clamped to the end; pool 3, MaxSetion 5, target 5 gives start 4 clamped to 3, so
        // chapters 3 to 5 are shown.
        ChapterCount = Mathf.Min(ChapterItems.Count, MaxSetion + 1);
        ChapterStartIndex = tempMaxSection - 1;
        if (ChapterStartIndex < 0)
            ChapterStartIndex = 0;
        else if (ChapterCount > ChapterItems.Count - 1 && ChapterStartIndex > MaxSetion - (ChapterItems.Count - 1))
            ChapterStartIndex = MaxSetion - (ChapterItems.Count - 1);

        UIPageScrollPanel scrolView = ChapterContainer.GetComponent<UIPageScrollPanel>();
        // One page per chapter, 0 through MaxSetion.
        scrolView.PageCount = MaxSetion + 1;
        StoryDungeonConfig config = Global.config.story_dungeon;
        if (config.story == null)
            return;
        for (int i = 0; i < ChapterItems.Count; i++)
        {
            if (i < ChapterCount)
            {
                ChapterItems[i].gameObject.SetActive(true);
                DungeonSection section = config.story[ChapterStartIndex + i];
                ChapterItems[i].setChapterInfo(section);
                // Each item sits at 960 times its chapter index, matching the page it represents.
                ChapterItems[i].transform.localPosition = new Vector3((960 * (ChapterStartIndex + i)), 0, 0);
            }
            else
            {
                ChapterItems[i].gameObject.SetActive(false);
            }
        }

        DungeonSection section2 = config.story[tempMaxSection];
        ChapterName.text = section2.name;

        // Jumps straight to the target chapter's page.
        scrolView.SetPageDirect(tempMaxSection);
    }

    public static void OpenDungeonInfoView(int mapID)
    {   
        instance_.SetDungeonInfo(mapID);
    }

    public DungeonInfoItem DungeonInfoView;
    public GameObject OperateButtons;

    public void SetDungeonInfo(int mapID)
    {
        MapID = mapID;
        DungeonInfoView.gameObject.SetActive(true);
        OperateButtons.SetActive(true);
        ChapterView.SetActive(false);

        StoryDungeonConfig config = Global.config.story_dungeon;
        if (config.story == null)
            return;
        int index;
        // Finds the chapter holding mapID for the background; -1 means not found and leaves the
        // view unfilled.
        int StoryDungeonIndex = MiscStoryProxy.GetDungeonSection(mapID, out index);
        if (StoryDungeonIndex == -1)
            return;
        DungeonSection section = config.story[StoryDungeonIndex];
        if (section == null)
            return;
        DungeonInfoView.setChapterBg(section.res);

        DungeonInfoView.setDungeonInfo(mapID);

        int nextSection;
        int completedDungeon = MiscStoryProxy.GetNextDungeonByIndex(MainPlayer.Instance.FinishedStoryIndex, out nextSection, out index);
        RaidsOne.SetActive(false);
     
        // The wipe button shows unless mapID is the dungeon returned by GetNextDungeonByIndex for
        // the finished index; if that dungeon is the last one, it still shows.
        if (completedDungeon != mapID ||
            (completedDungeon == MapID && MiscStoryProxy.IsLastDungeon(mapID)))
        {
            RaidsOne.SetActive(true);

            //扫荡消耗
            int militrayCost = MiscStoryProxy.GetWipeCost(mapID);

            RaidsMilitrary.text = string.Format("{0}", militrayCost);
        }
        int needMilitrayOrders;
        int haveMilitrayOrders;
        // If the entry cost cannot be read, the cost label and the guide step are skipped.
        if (!MainPlayer.Instance.GetDungonMilitrayOrders(mapID, out needMilitrayOrders, out haveMilitrayOrders))
            return;
        EnterCostMilitrary.text = string.Format("{0}", needMilitrayOrders);

        // Guide step 3 starts only when no guide is running and its flag is not set.
        if (!NoviceGuideUI.IsDoNoviceGuideOrFuncOpen() && !MainPlayer.Instance.IsGuideFlagSet(3))
        {
            NoviceGuideUI.SetNoviceAction(3);
            NoviceGuideUI.SetGuideUI_static(OwnerCamera, Enterbtn, "OnEnter", this.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击进入关卡按钮,进入副本");
        }

    }


    public GameObject Enterbtn;
    public Camera OwnerCamera;

    int RaidsLeftCount = 0;
    //进入副本
    public void OnEnter()
    {
       
        // Clears guide step 3 when it is the active action, before entering.
        if (NoviceGuideUI.IsDoNoviceGuideAction(3))
        {
            NoviceGuideUI.SetNoviceAction(-1);
        }

        //判断军令不足
        if(!MainPlayer.Instance.CheckDungonMilitrayOrders(MapID))
        {
            // Shows the shortage panel and stays in the window instead of entering.
            Instance.military.SetActive(true);
            return;
        }
        MainPlayer.Instance.EnterDungeon(MapID, NpcID);
        OnClose();
    }

    //扫荡
    public void OnRaids(int count)
    {
        //计算扫荡总消耗军令
        int militrayBase = MiscStoryProxy.GetWipeCost(MapID);
        int militrayCost = Formula.WipeDungeonCost(militrayBase, 1);

        // The cost is checked before the detail view is left, so a shortage keeps it open and
        // shows a prompt.
        if(MainPlayer.Instance.military_orders < militrayCost)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.MILITARY_ORDER_NOT_ENOUGH), false, 0, 40, 1.5f);
            return;
        }

        OnButtonBack();
        MainPlayer.Instance.WipeDungeon(MapID, count);
    }

    public GameObject RaidsOne;
    public UILabel RaidsMilitrary;
    public UILabel EnterCostMilitrary;

    public void OnRaidsOne()
    {
        OnRaids(1);
    }
   
    public void OnButtonBack()
    {
        DungeonInfoView.gameObject.SetActive(false);
        OperateButtons.SetActive(false);
        ChapterView.SetActive(true);
    }

    /// <summary>
    /// Maps a global dungeon index to chapter and position by adding up chapter sizes; with sizes 3
    /// and 4, index 5 gives chapter 1, position 2. Past the total it returns -1.
    /// </summary>
    static int getStoryDungeonByIndex(int index)
    {
        StoryDungeonConfig config = Global.config.story_dungeon;
        if (config.story == null)
            return -1;
        int tempSection = 0;
        int tempDungeon = 0;
        bool tempMax = false;
        for (int i = 0; i < config.story.Length; i++)
        {
            tempSection = i;
            if (tempDungeon + config.story[i].dungeons.Length > index)
            {
                tempDungeon = index - tempDungeon;
                tempMax = true;
                break;
            }
            tempDungeon += config.story[i].dungeons.Length;
        }
        if (tempMax)
            return MiscStoryProxy.GetDungeon(tempSection, tempDungeon);
        return -1;
        
    }
}
