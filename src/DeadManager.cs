/*
 * Reacts to the player's death and revival. On death it closes fullscreen windows, turns the main
 * camera grayscale, picks a death type from the current map, and then shows a countdown or a
 * relive dialog to match. OnRelive removes the grayscale and the countdown. The chosen type is
 * kept on the lazily created instance.
 */
using static Proto;
using UnityEngine;

public enum DeadType
{
    DeadType_None,
    DeadType_Countdown,
    DeadType_OneOption,
    DeadType_TwoOptions,
}

class DeadManager
{
    static DeadManager Instance_;

    public static DeadManager Instance
    {
        get
        {
            if (Instance_ == null)
            {
                Instance_ = new DeadManager();
            }
            return Instance_;
        }
    }

    public DeadType deadType = DeadType.DeadType_None;

    public static void OnDead()
    {
        UIManager.CloseAllFullscreenWnd();

        Instance.DeadCamera();

        Instance.deadType = getDeadType();

        if (Instance.deadType == DeadType.DeadType_Countdown)
        {
            // For the countdown type, a zero or negative map countdown shows nothing.
            if (World.currentMap.ReliveCountDown > 0)
            {
                XYDeadCountController.CreateDeadCountCntroller(World.currentMap.ReliveCountDown);
            }
        }

        else if (Instance.deadType == DeadType.DeadType_OneOption || Instance.deadType == DeadType.DeadType_TwoOptions)
        {
            ReliveDialog.openReliveDialog(Instance.deadType);
        }
    }

    public static void OnRelive()
    {
        Instance.ReliveCamera();
        XYDeadCountController.DestroyDeadCountController();
    }

    void DeadCamera()
    {
        if (Camera.mainCamera)
        {
            // Each call adds a new grayscale component; ReliveCamera is where it gets removed.
            GrayscaleEffect effect = Camera.mainCamera.gameObject.AddComponent<GrayscaleEffect>();
            effect.shader = Shader.Find("Hidden/Grayscale Effect");
        }
    }

    void ReliveCamera()
    {
        if (Camera.mainCamera)
        {
            XYClientCommon.RemoveComponent<GrayscaleEffect>(Camera.mainCamera.gameObject);
        }
    }

    /// <summary>
    /// The riding-dungeon test runs first, so a map that also counts as a battlefield or offline
    /// arena still gets TwoOptions. Every other map gets the countdown.
    /// </summary>
    public static DeadType getDeadType()
    {
        // 玩家在骑乘地下城死亡，直接弹出原地复活框
        if (MiscDungeon.IsRidingDungeon(World.currentMap.ID))
        {
            return DeadType.DeadType_TwoOptions;
        }
        if (MiscDungeon.IsBattleField(World.currentMap.ID)||MiscDungeon.IsOfflineArena(World.currentMap.ID))//战场不死亡
        {
            return DeadType.DeadType_None;
        }
        return DeadType.DeadType_Countdown;
    }
}
