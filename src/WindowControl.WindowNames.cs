/// <summary>
/// Window ids under the names the main face uses.
/// </summary>
public static partial class WindowControl
{
    public static class WindowName
    {
        public const int MianFace = GameUIDefine.MAIN_FACE;
        public const int ItemTip = GameUIDefine.ITEM_TIP;
        public const int EquipTip = GameUIDefine.EQUIP_TIP;
        public const int Compare_EquipTip = GameUIDefine.COMPARE_EQUIP_TIP;
        public const int VIPCenter = GameUIDefine.VIP_UI;
        /// <summary>
        /// The lottery windows have no GameUIDefine entry: these ids never open and never show.
        /// </summary>
        public const int LotteryNewFrame = -1;
        public const int LotteryUseItem = -2;
    }

    public static class WindowId
    {
        public const int WID_SOULFORM = GameUIDefine.SOUL;
    }
}
