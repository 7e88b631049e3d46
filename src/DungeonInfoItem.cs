/*
 * Shows the details of one dungeon map: its name, recommended level, the player's current
 * military-order count, a prompt with the wipe cost, and a grid of drop-item icons built from a
 * template. setDungeonInfo stores the map id and rebuilds everything. refresh and the
 * military-orders property handler both reuse that stored id. The handler is registered in
 * OnEnable and removed in OnDisable, so the label only tracks changes while the panel is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class DungeonInfoItem : MonoBehaviour 
{
	public UITexture ChapterBackGround;
	public UILabel DungeonName;
	public UILabel RecommendedLevel;
    public GameObject PayPromptContainter; //购买奖励容器
    public UILabel CurMilitaryLabel;
	public UILabel Prompt;
    public GameObject HighLevelPrompt;

    public GameObject DungeonDropItemTemplate;
    /// <summary>
    /// Holds the drop icons spawned by the last setDungeonInfo call, so the next call can destroy
    /// them.
    /// </summary>
    private List<GameObject> DropItemObjects;

    private int dungeonId;

    void Awake()
    {
        // Must exist before setDungeonInfo runs, because that method clears and fills this list.
        DropItemObjects = new List<GameObject>();
    }

    void OnEnable()
    {
        MainPlayer.Instance.RegBasePropertyHandler(OnMilitaryChanged, (int)PropName.MILITARY_ORDERS);
    }

    void OnDisable()
    {
        MainPlayer.Instance.UnregBasePropertyHandler(OnMilitaryChanged, (int)PropName.MILITARY_ORDERS);
    }

    /// <summary>
    /// Uses the dungeonId stored by the last setDungeonInfo call. If the order lookup fails, the
    /// label keeps its previous text.
    /// </summary>
    public void OnMilitaryChanged(ClientRole cr, int type, object oldValue)
    {
        if (type == (int)PropName.MILITARY_ORDERS)
        {
            int reflushTimes = 0;
            int currentTimes = 0;
            if (!MainPlayer.Instance.GetDungonMilitrayOrders(dungeonId, out reflushTimes, out currentTimes))
            {
                return;
            }
            // Shown as current/maximum, with the maximum taken from the global military-order
            // config rather than from the lookup.
            CurMilitaryLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.CUR_MILITARY_ORDER) + ":{0}/{1}", currentTimes, Global.config.military_order_config.MaxOrders);
        }
    }

	public void setDraggableCamera(UIDraggableCamera camera)
	{
		if (camera == null)
		{
			return ;
		}
		
		UIDragCamera drag = this.gameObject.GetComponent<UIDragCamera>();
		if (drag)
		{
			drag.draggableCamera = camera;
		}
	}
	
	public void setChapterBg(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return ;
		}

        ChapterBackGround.gameObject.SetActive(false);
        XYSingleAssetLoader.AsyncLoad(string.Format("res/gui/{0}.tex", name), OnBgLoaded);
	}

    /// <summary>
    /// Unlike the chapter panel, this only needs the story window instance and a loaded object; it
    /// does not check whether any view is active.
    /// </summary>
    public void OnBgLoaded(object context, Object res)
    {
        if (StoryDumplicate.Instance != null && res)
        {
            ChapterBackGround.mainTexture = res as Texture;
            ChapterBackGround.gameObject.SetActive(true);
        }
    }

    public void refresh()
    {
        // Rebuilds the whole panel, including the drop icons, for the stored id.
        setDungeonInfo(dungeonId); 
    }

	public void setDungeonInfo(int mapId)
	{
        // Stored before the reference check, so refresh and the property handler use this id even
        // when the map is not found.
        dungeonId = mapId;
		MapReference mapRef = Global.mapr_mgr.GetReference(mapId);
		if (mapRef == null)
		{
			return ;
		}

		DungeonName.text = mapRef.Name;
		RecommendedLevel.text = string.Format(ErrorCodes.GetText(ErrorCodes.LEVEL), mapRef.RecommendLevel);

        HighLevelPrompt.SetActive(false);

        int maxReflushtime = 0;
        int curReflushtime = 0;
        // On failure this only logs a trace, and the label below is still written.
        if (!MainPlayer.Instance.GetDungonMilitrayOrders(mapId, out maxReflushtime, out curReflushtime))
        {
            LOG.Trace("剧情副本军令配置有误");
        }
        CurMilitaryLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.CUR_MILITARY_ORDER) + ":{0}/{1}", curReflushtime, Global.config.military_order_config.MaxOrders);

        int wipe_cost = MiscStoryProxy.GetWipeCost(dungeonId);
        Prompt.text = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_VIP_MORE_REWARD), wipe_cost);        

		// Old drop icons are destroyed on every call, so calling this repeatedly does not stack
		// duplicates.
		for (int i = 0; i < DropItemObjects.Count; i++)
		{
			NGUITools.Destroy(DropItemObjects[i]);
		}
		DropItemObjects.Clear();

		DropTableConfig[] allItems = mapRef.DropItem;
		// A map with no drop table ends up with an empty grid.
		if (allItems == null || allItems.Length <= 0)
		{
			return ;
		}

        int CellWidth = 87;

        int row = 0;
        int column = 0;
        for (int i = 0; i < allItems.Length; i++)
		{
            GameObject dummyGo = NGUITools.AddChild(this.gameObject, DungeonDropItemTemplate);
            dummyGo.transform.parent = this.gameObject.transform;

            // Lays icons out five per line: i % 5 sets the x offset and i / 5 sets the y offset.
            // For example, i = 7 gives x = -355 + 2·87 = -181 and y = -30 - 1·90 = -120.
            column = i / 5;
            row = i % 5;

            Vector3 newPos = new Vector3(-355, -30, -1);
            newPos.x += row * CellWidth;
            newPos.y -= column * (CellWidth + 3);

            dummyGo.transform.localPosition = newPos;

            DungeonGoodsItem item = dummyGo.GetComponent<DungeonGoodsItem>();
			if (item)
			{
				// Drop icons are created with no count, so their number label stays empty.
				item.setIcon(allItems[i].item_ref);
			}

			DropItemObjects.Add(dummyGo);
		}
	}

    //金钱购买军令
    private void OnSupplyMilitrayOrders()
    {
        // Only activates the story window's military object.
        StoryDumplicate.Instance.military.SetActive(true);
    }
}
