using UnityEngine;

public class DragDropItemInfo
{
    public DragDropItemType drapItemType; //拖拽的物体类型 背包 队伍 仓库
    public int drapItemIndex;  //拖拽的物体序号
    public DragDropItemType dropItemType;  //拖拽的目的地类型 背包 队伍 仓库排序吞噬用到了
    public int dropItemIndex; //拖拽的目的地序号

    private static DragDropItemInfo _dragDropItemInfo;
    public DragDropItemInfo()
    { }

    /// <summary>
    /// One shared instance is reused for every drop. Each drop overwrites its fields, so any
    /// reference kept to it sees later values.
    /// </summary>
    public static DragDropItemInfo GetInstance()
    {
        if (null == _dragDropItemInfo)
            _dragDropItemInfo = new DragDropItemInfo();
        return _dragDropItemInfo;
    }
}
