/*
 * Fills one chapter panel: a chapter background texture that is loaded asynchronously and up to
 * four dungeon slots taken from a DungeonSection. setChapterInfo starts the background load and
 * pushes each dungeon entry into its slot, and OnBgLoaded later shows the texture.
 */
using UnityEngine;

public class ChapterInfoItem : MonoBehaviour 
{
    public DungeonItem		DungeonItemTemplate;
	public UITexture		ChapterBackGround;

	public DungeonItem[]	DungeonItems = new DungeonItem[4];

    /// <summary>
    /// A null camera is ignored, and nothing changes unless this object carries a UIDragCamera.
    /// </summary>
    public void setDraggableCamera(UIDraggableCamera camera)
    {
        if (camera == null)
        {
            return;
        }

        UIDragCamera drag = this.gameObject.GetComponent<UIDragCamera>();
        if (drag)
        {
            drag.draggableCamera = camera;
        }
    }

	private void setChapterBg(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return ;
		}
        // Hides the old background so it is not shown while the new texture loads.
        ChapterBackGround.gameObject.SetActive(false);
        
        XYSingleAssetLoader.AsyncLoad(string.Format("res/gui/{0}.tex",name), OnBgLoaded);
	}

    public void OnBgLoaded(object context, Object res)
    {
        // Applies the texture only if the story window still exists, its chapter view is still
        // active, and the load returned an object; otherwise the background stays hidden.
        if (StoryDumplicate.Instance != null && StoryDumplicate.Instance.ChapterView.activeInHierarchy && res)
        {
            ChapterBackGround.mainTexture = res as Texture;
            ChapterBackGround.gameObject.SetActive(true);
        }
    }

	public void setChapterInfo(DungeonSection sectionInfo)
	{
		if (sectionInfo == null)
		{
			return ;
		}
		
		// Passing sectionInfo.res as null or empty skips the background load.
		setChapterBg(sectionInfo.res);

		//根据副本的数据，设置副本
		for (int i = 0; i < sectionInfo.dungeons.Length && i < DungeonItems.Length; i++)
		{
			// Fills min(dungeons.Length, DungeonItems.Length) slots, at most four. Slots past the
			// section's dungeon count keep whatever they showed before.
			DungeonItems[i].setItemInfo(sectionInfo.dungeons[i]);
		}
	}
}
