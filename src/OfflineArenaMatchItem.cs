/*
 * One opponent slot in the offline arena. SetDisplayInfo stores the opponent, and releasing a
 * press checks the remaining entries before asking for confirmation; confirming with the first
 * button starts the fight against that opponent's Sn and rank.
 */
using UnityEngine;

public class OfflineArenaMatchItem : MonoBehaviour
{
    public UILabel LabelName;
    public UILabel LabelLevel;
    public UILabel LabelRank;
    public UISprite SpriteHead;

    private OfflineArenaPlayerData TargetInfo;

    void OnPress(bool isDown)
    {
        if (!isDown)
        {
            ActivityReference Ref = Global.activity_mgr.GetReference((int)ActivityMenuID.ARENA_OFFLINE);
            if (Ref == null)
                return;
            int freeEnterCount = Ref.FreeEnterCount;
			int extGetCount = MainPlayer.Instance.getVipOfflineArenaExtEnter();
            // A fight is allowed while the used entries are below free plus VIP extra; with 5
            // free, 2 extra and 7 used, the no-count prompt shows instead.
            if (MainPlayer.Instance.GetActEnterCount((int)ActivityMenuID.ARENA_OFFLINE) < freeEnterCount + extGetCount)
                CommonMsgBoxUI.CreateCommonMsgBox(OnFightConfirmWindow, null, string.Format(ErrorCodes.GetText(ErrorCodes.OFFLINEARENA_CONFIRM_FIGHT), TargetInfo.Name), ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
            else
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.OFFLINE_ARENA_NO_COUNT));
        }
    }

    private void OnFightConfirmWindow(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            MainPlayer.Instance.StartOfflineArenaFight(TargetInfo.Sn, TargetInfo.rank);
        }
    }

    public  void SetDisplayInfo(OfflineArenaPlayerData data)
    {
        // A null entry leaves the previous opponent and labels in place.
        if (data == null)
            return;

        TargetInfo = data;

        LabelName.text = data.Name;
        LabelLevel.text = string.Format("Lv{0}", data.Level);
        LabelRank.text = string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_RANK), data.rank);
        SpriteHead.spriteName = ClientRole.HeadUIname(data.Occupation);
    }
}
