/*
 * Maps activity type numbers to opener delegates and runs the matching one when the player chooses
 * to go to an activity. The static constructor fills the shared dictionary with eight openers
 * before any other member is used. GotoActivityByID checks the entry condition first and only then
 * dispatches through Open. Each opener here starts its activity through a player request, a
 * network packet or an auto-walk to an NPC, and returns null rather than a window object.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActivityUIOpener
{	
    public delegate GameObject Opener();
    /// <summary>
    /// Keyed by activity type number and shared by every caller; filled by the static constructor
    /// and by any later RegOpener calls.
    /// </summary>
    private static Dictionary<int, Opener> opener_dic = new Dictionary<int, Opener>();

    static ActivityUIOpener()
    {
        RegOpener((int)ActitvityTpye.WorldBoss, new Opener(GoToWorldBoss));
        RegOpener((int)ActitvityTpye.PlaceTreasure, new Opener(GoToPlaceTreasure));
        RegOpener((int)ActitvityTpye.OnlineHook, new Opener(GotoOnlineHook));
        RegOpener((int)ActitvityTpye.GroupDungeon, new Opener(GotoGroupDungeon));
        RegOpener((int)ActitvityTpye.WarLords, new Opener(GotoWarlords));
        RegOpener((int)ActitvityTpye.BloodyBattle, new Opener(GotoBloodyBattle));
        RegOpener((int)ActitvityTpye.BorrowchangjianSystem, new Opener(GotoBorrowArrow));
        RegOpener((int)ActitvityTpye.GroupTerritory, new Opener(GotoGroupTerritory));
    }

    public static void RegOpener(int act_type, Opener opener)
    {
        // Dictionary.Add throws on a duplicate key, so registering a type that already has an
        // opener, including any of the eight built-in ones, fails instead of replacing it.
        opener_dic.Add(act_type, opener);
    }

    public static GameObject Open(int act_type)
    {
        Opener opener;
        // An unregistered type or a null delegate yields null without any prompt.
        if (opener_dic.TryGetValue(act_type, out opener) && opener != null)
            return opener();
        return null;
    }

    public static void GotoActivityByID(int ID)
    {
        int condition = ActivityManager.CheckEnterCondition(ID);
        // A failing condition stops the call with a prompt, except that the no-count error is let
        // through for IDs 29, 2, 6 and 3. For example, ID 2 with OFFLINE_ARENA_NO_COUNT still
        // opens, while ID 5 with the same error shows the prompt.
        if (!ErrorCodes.IsOK(condition)
            && !(ErrorCodes.OFFLINE_ARENA_NO_COUNT == condition
            && (ID == 29
            || ID == 2
            || ID == 6
            || ID == 3)))
        {
            GameMessgeUI.ShowPrompt(condition);
            return;
        }
        // The activity ID is used directly as the opener key, and the returned object is
        // discarded.
        Open(ID);
    }

    private static GameObject GoToWorldBoss()
    {
        MainPlayer.Instance.EnterWorldBoss();
        return null;
    }

    private static GameObject GoToPlaceTreasure()
    {
        MainPlayer.Instance.RequestPalaceTreasure();
        return null;
    }

    private static GameObject GotoOnlineHook()
    {
        GotoChatNpc((int)NPCChatType.OnlineHook);
        return null;
    }

    /// <summary>
    /// Walks to the NPC that offers the function (NPCChatType) and closes the activity window.
    /// </summary>
    public static void GotoChatNpc(int chat)
    {
        int npcImage = -1;
        MapAndPos portPos;
        // When the table has no entry for this chat type, nothing moves and the activity window
        // stays open.
        if (ChatNpcPosTable.Get(chat, out npcImage, out portPos))
        {
            AutoMove.GotoNpc(portPos.Position.X, portPos.Position.Z, portPos.MapId, npcImage, 0, false);
            ActivitysUI.CloseTheWnd();
        }
    }

    public static GameObject GotoWarlords()
    {
        MainPlayer.Instance.RequestWarlordData();
        return null;
    }

    private static GameObject GotoGroupDungeon()
    {
        MainPlayer.Instance.EnterGroupDungeon();
        return null;
    }

    public static GameObject GotoBloodyBattle()
    {
        using(MsgPacket.BloodyBattle requestSignup = new MsgPacket.BloodyBattle())
        {
            requestSignup.Send();
        }
        return null;
    }

    public static GameObject GotoBorrowArrow()
    {
        ActivityReference actRef = Global.activity_mgr.GetReference(
            (int)ActitvityTpye.BorrowchangjianSystem);
        int freeCnt = actRef.FreeEnterCount;
        int payCnt = actRef.PayEnterCount;
        int usedCount = MainPlayer.Instance.GetActEnterCount((int)ActitvityTpye.BorrowchangjianSystem);
        // Entry is allowed while uses stay below free plus paid entries. For example, 3 free and 2
        // paid allow entry at 4 uses and refuse it at 5.
        if (usedCount < (freeCnt+payCnt))
        {
            MainPlayer.Instance.EnterBorrowArrow();
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.OFFLINE_ARENA_NO_COUNT, false, 0, 40);
        }
        return null;
    }

    public static GameObject GotoGroupTerritory()
    {
        MainPlayer.Instance.RequestGroupTerritoryInfo();
        return null;
    }
}
