/*
 * Keeps a static registry of help-tip overlays. A static constructor reads tip definitions from
 * the children of a Main XML root into a table keyed by index. _AddOneTip binds an instance to one
 * entry, turns its text into markup through SetTextData, and registers it by window handle in
 * dicContainer_ and by index in dicHwnd. Tips are removed through RemoveOneTipByIndex,
 * RemoveOneTip, RemoveAll, or a button-up callback that raises OnHelpTipsClick first. Update walks
 * the registered tips each frame, and the Get* lookups read the parsed table, giving zero, empty
 * or null defaults for a missing index.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;

public class HelpTips : IDisposable
{
    /// <summary>
    /// Handle of the tip's window and its key in dicContainer_; zero means no window, and
    /// _AddOneTip then refuses to register the tip.
    /// </summary>
    private int hTipsWnd_;          
    /// <summary>
    /// Handle of the parent window the tip hangs on; On_Parent_Destroy resets it to zero when that
    /// window is destroyed.
    /// </summary>
    private int hCurrWnd_;    
    /// <summary>
    /// Manual offsets set through SetOffsetManually; SetPosAutomatically adds them on top of the
    /// configured offsets.
    /// </summary>
    private int nOffsetXManually_;
    private int nOffsetYManually_;

    public readonly TipsType nType_;
    private readonly ClientRole crTarget_;

    /// <summary>
    /// Configured offsets copied from the TipInfo entry by SetTextData.
    /// </summary>
    private short offsetX_;
    private short offsetY_;

    /// <summary>
    /// Live tips keyed by window handle; _AddOneTip adds them, RemoveOneTip removes and disposes
    /// one, RemoveAll disposes all and clears the table.
    /// </summary>
    private static Dictionary<int, HelpTips> dicContainer_ = new Dictionary<int, HelpTips>();
    /// <summary>
    /// Configuration keyed by the Index attribute; filled once by the static constructor and only
    /// read afterwards.
    /// </summary>
    private static Dictionary<int, TipInfo> dicHelpTipsContent_ = new Dictionary<int, TipInfo>();
    /// <summary>
    /// Maps a configuration index to the handle of the last tip registered for it; a later
    /// registration for the same index overwrites the earlier handle.
    /// </summary>
    private static Dictionary<int, int> dicHwnd = new Dictionary<int, int>();
    /// <summary>
    /// Raised with (configuration index, window handle) when a tip is clicked, before the tip is
    /// removed.
    /// </summary>
    public static event System.Action<int, int> OnHelpTipsClick;

    /// <summary>
    /// Runs once, before the class is first used. Any exception (no root, a missing required
    /// attribute, a bad or duplicate Index) is logged and stops parsing, so nodes read before the
    /// failing one stay in the table and later nodes are skipped.
    /// </summary>
    static HelpTips()
    {
        try
        {
            XmlDocument xml = new XmlDocument();
            XmlNode rootNode = xml.SelectSingleNode("Main");

            if (rootNode == null)
            {
                throw new Exception("根结点不存在或名字无效");
            }

            // Every element must carry all seven of these attributes; TipsContent and Offset2 are
            // read separately below.
            string[] line = { "Index", "KeyWord", "TargetKeyWord", "TipPos", "Font", "Color", "Offset" };
            foreach (XmlNode item in rootNode.ChildNodes)
            {
                // Comments, text and other non-element nodes are skipped rather than treated as
                // errors.
                if (item.NodeType != XmlNodeType.Element) continue;

                if (item.Attributes == null)
                {
                    throw new Exception(string.Format("节点<{0}>不包含任务属性", item.Name));
                }

                foreach (var str in line)
                {
                    if (item.Attributes[str] == null)
                    {
                        throw new Exception(string.Format("节点<{0}>的属性'{1}'不存在", item.Name, str));
                    }
                }

                int index = 0;
                if (!int.TryParse(item.Attributes["Index"].Value, out index))
                {
                    throw new Exception(string.Format("节点<{0}>的索引值无效", item.Name));
                }

                // A repeated index throws and ends the load instead of overwriting the earlier
                // entry.
                if (dicHelpTipsContent_.ContainsKey(index))
                {
                    throw new Exception(string.Format("节点<{0}>的索引值重复({1})", item.Name, index));
                }
                
                TipInfo t = new TipInfo();
                t.keyword = item.Attributes["KeyWord"].Value;
                t.targetkeyword = item.Attributes["TargetKeyWord"].Value;
                // An unparsable TipPos or offset component falls back to zero rather than failing
                // the node.
                if (!byte.TryParse(item.Attributes["TipPos"].Value, out t.pos)) t.pos = 0;

                // Offset is "x,y"; for example "12,-4" gives offsetX 12 and offsetY -4. A value
                // without a comma makes offset[1] throw, which ends the load through the catch.
                string[] offset = item.Attributes["Offset"].Value.Split(',');
                if (!short.TryParse(offset[0], out t.offsetX)) t.offsetX = 0;
                if (!short.TryParse(offset[1], out t.offsetY)) t.offsetY = 0;

                // Content, font and color are parallel '#'-separated lists; SetTextData pairs the
                // i-th text with the i-th font and color.
                t.content = item.Attributes["TipsContent"].Value.Split('#');
                t.font = item.Attributes["Font"].Value.Split('#');
                t.color = item.Attributes["Color"].Value.Split('#');

                // Offset2 is optional; when it is absent, offsetX2 and offsetY2 keep their default
                // values.
                if (item.Attributes["Offset2"] != null)
                {
                    string[] offset2 = item.Attributes["Offset2"].Value.Split(',');
                    if (!int.TryParse(offset2[0], out t.offsetX2)) t.offsetX2 = 0;
                    if (!int.TryParse(offset2[1], out t.offsetY2)) t.offsetY2 = 0;
                }
                dicHelpTipsContent_.Add(index, t);
            }
        }
        catch (Exception e)
        {
            LOG.Debug("错误，处理HelpTipsContent.xml时出现问题。\r\n{0}", e.Message);
        }
    }

    /// <summary>
    /// Dispose calls GC.SuppressFinalize, so this log only runs for tips that were never disposed.
    /// </summary>
    ~HelpTips()
    {
        UnityEngine.Debug.Log("ERROR of ~HelpTips() ...");
    }

    void RaiseHelpTipsClickEvent(int nIndex, int hWnd)
    {
        // The null check avoids invoking the event when nothing is subscribed.
        if (OnHelpTipsClick != null)
            OnHelpTipsClick(nIndex, hWnd);
    }

    private HelpTips(ClientRole cr)
    {
               
    }

    private int no_;

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool isDisposing)
    {     

    }

    /// <summary>
    /// 动态调整图文说明的偏移量，使用该函数后，GameObject界面一经调整，该提示文件自动调整
    /// </summary>
    public static void SetOffsetManually(int nTipsWnd, int nOffsetX, int nOffsetY)
    {
        HelpTips tips;
        // An unknown handle is ignored.
        if (!dicContainer_.TryGetValue(nTipsWnd, out tips)) return;

        tips.nOffsetXManually_ = nOffsetX;
        tips.nOffsetYManually_ = nOffsetY;
    }

    /// <summary>
    /// 在角色身上挂载一张图文说明
    /// </summary>
    private static int _AddOneTip(HelpTips tips, int no, byte byType)
    {
        // Uses an empty parent control name and a zero anchor window.
        return _AddOneTip(tips, no, byType, string.Empty, 0);
    }

    /// <summary>
    /// 在角色身上挂载一张图文说明(指定挂载父结点)
    /// </summary>
    /// <param name="childName">父结点控件名</param>
    private static int _AddOneTip(HelpTips tips, int no, byte byType, string childName, int anchorWnd)
    {
        // A null tip returns 0 without calling Dispose.
        if (tips == null) return 0;

        // The tip is registered only when it has a window and its index exists in the
        // configuration; otherwise it is disposed and 0 is returned, so callers read 0 as failure.
        if (tips.hTipsWnd_ != 0)
        {
            TipInfo t;
            if (dicHelpTipsContent_.TryGetValue(no, out t))
            {
                tips.no_ = no;
                tips.SetTextData(t.content, t.font, t.color, t.pos, t.offsetX, t.offsetY);
                tips.SetType(byType);

                // The indexer overwrites any existing entry for the same handle or index, where
                // Add would throw.
                dicContainer_[tips.hTipsWnd_] = tips;
                dicHwnd[no] = tips.hTipsWnd_;
                return tips.hTipsWnd_;
            }
            else
            {
                LOG.Debug("HelpTips配置文件出错，请联系程序员");
            }
        }

        tips.Dispose();
        return 0;
    }

    /// <summary>
    /// 根据索引去掉一张图文说明
    /// </summary>
    public static void RemoveOneTipByIndex(int nIndex)
    {
        int nTipsWnd = 0;
        // Only positive handles are removed, and the index mapping is dropped afterwards.
        if (dicHwnd.TryGetValue(nIndex, out nTipsWnd) && nTipsWnd > 0)
        {
            RemoveOneTip(nTipsWnd);
            dicHwnd.Remove(nIndex);
        }
    }

    /// <summary>
    /// 去掉指定的一个图文说明
    /// </summary>
    public static void RemoveOneTip(int hTipsWnd)
    {
        HelpTips tips;
        if (dicContainer_.TryGetValue(hTipsWnd, out tips))
        {
            // The tip leaves the registry before Dispose runs on it.
            dicContainer_.Remove(hTipsWnd);
            tips.Dispose();
        }
    }

    private void CreateTipsWnd(int parent)
    {

    }

    /// <summary>
    /// 图文说明挂载的父界面被销毁的处理
    /// </summary>
    private static int On_Parent_Destroy(int hWnd, int unused, int x, int y, int userdata)
    {
        // Only the first tip whose parent is the destroyed window has its parent handle cleared,
        // because the loop breaks after the match. The callback always returns 1.
        foreach (KeyValuePair<int, HelpTips> kv in dicContainer_)
        {
            if (kv.Value.hCurrWnd_ == hWnd)
            {
                HelpTips tips;
                if (dicContainer_.TryGetValue(kv.Key, out tips))
                {
                    tips.hCurrWnd_ = 0;
                    dicContainer_[kv.Key] = tips;
                }

                break;
            }
        }

        return 1;
    }

    /// <summary>
    /// 图文说明的图形句柄
    /// </summary>
    public int GetHTipsWnd()
    {
        return hTipsWnd_;
    }

    /// <summary>
    /// 设置图文说明
    /// </summary>
    /// <param name="xml">描述图文的xml串</param>
    public void SetXmlData(string xml, int align)
    {

    }

    /// <summary>
    /// 设置图文显示的自动位置
    /// </summary>
    public void SetPosAutomatically(int x, int y)
    {
        // Manual offset first, then configured offset; for example x=100, manual 5 and configured
        // 12 give 117.
        x += nOffsetXManually_;
        x += offsetX_;

        y += nOffsetYManually_;
        y += offsetY_;
    }

    /// <summary>
    /// 设置浮动图文的位置
    /// </summary>
    public void SetPos(int x, int y)
    {
    }

    /// <summary>
    /// 设置文本的数据
    /// </summary>
    public void SetTextData(string[] text, string[] font, string[] color, int align, short offsetX, short offsetY)
    {
        // The configured offsets are stored for later positioning by SetPosAutomatically.
        offsetX_ = offsetX;
        offsetY_ = offsetY;

        // Wraps one GuiText element per text entry in a QuGui root; for example texts {"A","B"}
        // with one font and no colors give two elements, and the second uses the default font and
        // default color.
        string keyword = string.Empty;
        string str = "<QuGui>";
        for (int i = 0; i < text.Length; ++i)
        {
            keyword += text[i];

            // These defaults apply wherever the font or color list is shorter than the text list.
            string f = "wqymh14";
            string c = "0xffffffff";
            if (i >= 0 && i < font.Length) f = font[i];
            if (i >= 0 && i < color.Length) c = color[i];

            string _str = string.Format("<GuiText Text='{0}' Font='{1}' Color='{2}'/>", text[i], f, c);
            str += _str;
        }
        str += "</QuGui>";
        SetXmlData(str, align);
    }

    /// <summary>
    /// 使图文说明可见
    /// </summary>
    public void Show()
    {
    }

    /// <summary>
    /// 点击时的Callback
    /// </summary>
    private static int OnButtonUp(int hWnd, int u, int x, int y, int userdata)
    {
        HelpTips tips;
        // A click on an unregistered handle is ignored; otherwise the event fires while the tip is
        // still registered, and only then is the tip removed.
        if (!dicContainer_.TryGetValue(hWnd, out tips)) return 0;
        tips.RaiseHelpTipsClickEvent(tips.no_, hWnd);

        RemoveOneTip(hWnd);
        return 0;
    }

    private static int OnClick(int hWnd, int u, int x, int y, int userdata)
    {
        return 0;
    }

    /// <summary>
    /// 使得图文说明隐藏
    /// </summary>
    public void Hide()
    {
    }

    /// <summary>
    /// 每帧要处理的东西
    /// </summary>
    private void DoUpdate(out bool bModified)
    {        
        // This is always set to true, so Update stops after the first non-null tip each frame.
        bModified = true;
    }

    /// <summary>
    /// 每帧更新所有图文说明
    /// </summary>
    public static void Update()
    {
        // Returns as soon as a tip reports a change, leaving the rest for later frames.
        bool bModified = false;
        foreach (HelpTips tips in dicContainer_.Values)
        {
            if (tips == null) continue;

            tips.DoUpdate(out bModified);
            if (bModified) return;
        }
    }

    /// <summary>
    /// 从配置文件读取提示文本
    /// </summary>
    /// <param name="index">提示类型</param>
    public static string[] GetTipContent(int index)
    {
        TipInfo t;
        if (dicHelpTipsContent_.TryGetValue(index, out t))
        {
            return t.content;
        }

        // A missing index logs and returns null here, whereas the keyword getters return an empty
        // string.
        LOG.Debug("取不到keyword[{0}]，策划配置有误", index);
        return null;
    }

    public static string GetKeyWorld(int index)
    {
        TipInfo t;
        if (dicHelpTipsContent_.TryGetValue(index, out t))
        {
            return t.keyword;
        }

        LOG.Debug("取不到keyword[{0}]，策划配置有误", index);
        return string.Empty;
    }

    public static void GetOffset(int index, out int nOffsetX, out int nOffsetY)
    {
        // Outputs are zeroed first, so a missing index yields (0,0).
        nOffsetX = 0;
        nOffsetY = 0;

        TipInfo t;
        if (dicHelpTipsContent_.TryGetValue(index, out t))
        {
            nOffsetX = t.offsetX;
            nOffsetY = t.offsetY;
        }
    }

    public static void GetOffset2(int index, out int nOffsetX2, out int nOffsetY2)
    {
        nOffsetX2 = 0;
        nOffsetY2 = 0;

        TipInfo t;
        if (dicHelpTipsContent_.TryGetValue(index, out t))
        {
            nOffsetX2 = t.offsetX2;
            nOffsetY2 = t.offsetY2;
        }
    }

    public static string GetTargetKeyWorld(int index)
    {
        TipInfo t;
        if (dicHelpTipsContent_.TryGetValue(index, out t))
        {
            return t.targetkeyword;
        }
        LOG.Debug("index[{0}]取不到targetkeyword，策划配置有误", index);
        return string.Empty;
    }

    /// <summary>
    /// 是否有图文在显示标志
    /// </summary>
    public static bool AnyTipsVisible()
    {
        // Returns true as soon as any non-null tip is registered; no per-tip visibility is
        // checked.
        foreach (HelpTips tips in dicContainer_.Values)
        {
            if (tips == null) continue;
            return true;
        }

        return false;
    }

    /// <summary>
    /// 移除所有说明
    /// </summary>
    public static void RemoveAll()
    {
        // Only dicContainer_ is cleared; dicHwnd entries remain, and a later RemoveOneTipByIndex
        // on one finds no tip and just drops the mapping.
        foreach (HelpTips tips in dicContainer_.Values)
        {
            if (tips == null) continue;

            tips.Dispose();
        }

        dicContainer_.Clear();
    }

    /// <summary>
    /// 设置类型
    /// </summary>
    public void SetType(byte byType)
    {
    }
}
