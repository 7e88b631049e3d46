/*
 * Shows the soul temple entry icon only in the normal world with its function open. It lights the
 * icon's effect while any free extraction remains and opens the soul temple window on click. A
 * static instance lets the function-open callback, GetPos and FuncOpenEffect reach the live icon,
 * and each of them does nothing useful when there is no icon.
 */
using UnityEngine;

public class SoulTempleIcon : MonoBehaviour, IUIEntry
{
    public GameObject effect;
    public UIGrid grid;
    private static SoulTempleIcon instance_ = null;

    public Camera Camera_;
    public int GetDefineID()
    {
        return 0;
    }

    void Awake()
    {
        instance_ = this;
        // The arguments are ignored, and the call only sets the effect's starting state.
        SoulTempleEnterCount(0, 0);
        DetailUIAfterLoadLevel();
    }
    void OnDestroy()
    {
        instance_ = null;
    }
    void OnEnable()
    {
        MainPlayer.OnEvent_SoulTempleEnterCount += SoulTempleEnterCount;
    }

    public static void Initialize()
    {
        // Registers FuncOpen for the soul temple function id so the icon's visibility is checked
        // again when that event fires.
        FuncOpenDefine.RegBaseFuncOpenEvent(FuncOpen, new int[] { FuncOpenDefine.MianFace_SoulTemple });
    }

    void OnDisable()
    {
        MainPlayer.OnEvent_SoulTempleEnterCount -= SoulTempleEnterCount;
    }


    void DetailUIAfterLoadLevel()
    {
        gameObject.SetActive(World.IsNormal() && FuncOpenDefine.IsOpen(FuncOpenDefine.MianFace_SoulTemple));
        grid.Reposition();
    }

    static void FuncOpen(int id)
    {
        if (instance_)
            instance_.DetailUIAfterLoadLevel();
    }

    void SoulTempleEnterCount(int id = 0, int count = 0)
    {
        // Every count event re-checks all three buttons, whichever id changed.
        effect.SetActive(SoulFactoryUI.HaveCanFreeExtractSoul());
    }

    void OnClick()
    {
        SoulFactoryUI.OpenSoulFactoryUI();
    }

    public static Vector3 GetPos()
    {
        if (instance_)
            return instance_.Camera_.WorldToScreenPoint(instance_.transform.position);
        // Returns the zero vector when no icon exists.
        return Vector3.zero;
    }

    GameObject EffectObj;
    public static void FuncOpenEffect()
    {
        if (instance_)
            XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_019.go", instance_.EffectLoad, null, false);
    }

    void EffectLoad(object context, Object res)
    {
        if (!res)
            return;

        // A previous effect is destroyed first, so repeated calls keep only one effect on the
        // icon.
        if (EffectObj)
        {
            Destroy(EffectObj);
            EffectObj = null;
        }
        EffectObj = res as GameObject;
        EffectObj.transform.parent = transform;
        XYClientCommon.ChangeLayer(EffectObj, gameObject.layer, true);
        EffectObj.transform.localPosition = new Vector3(0, 0, -50);
        EffectObj.transform.localEulerAngles = Vector3.zero;
        EffectObj.transform.localScale = Vector3.one * 40;
    }
}
