/*
 * Drives one extraction button of the soul temple window, chosen by index. It shows how many free
 * uses remain, switches to showing the cost when they run out, and swaps in the item icon with a
 * tween when that button's result arrives. Start subscribes SoulTempleEnterCount and
 * SoulTempleResult to MainPlayer events, and OnDestroy removes them. FreeCount is computed once in
 * Start, while Usecount follows the latest count event. OnClick relies on the cost display that
 * SoulTempleEnterCount sets.
 */
using UnityEngine;

public class SoulFactoryUIItem : MonoBehaviour {

    public UISprite icon;
    public UILabel price;
    public UILabel freetext;
    public GameObject money;

    public GameObject icon_common;

    public GameObject BtnLabel;

    public Transform Effectparent;
    private GameObject Effectobj;
    public Color effectcolor = new Color32(255, 255, 255, 255);

    public bool free;
    public int index;//0--1--2

    public TweenRotation tr_;
    public TweenScale tw_;
    private Vector3 rotate_;
    private Vector3 scale_;

    public DisAbleButton ableBtn;

    private int FreeCount;
    private int Usecount;
    public Camera Camera_;
    public GameObject closeBtn;
    public GameObject CountParent;
    void Start()
    {
        // The tweens' configured end rotation and start scale are cached so EffectFinished can
        // restore them after each play.
        rotate_ = tr_.to;
        scale_ = tw_.from;
        price.text = Global.config.soul_temple.Btn[index].CostAmount.ToString();
        // Total free uses is config plus extra times, fixed here. Later counts are compared
        // against this value.
        FreeCount = Global.config.soul_temple.Btn[index].FreeCount + MainPlayer.Instance.GetSoulTempleExtTimes(index);
        // Applied directly once so the labels are right before any event arrives.
        SoulTempleEnterCount(index, MainPlayer.Instance.GetSoulTempleCount(index));
        MainPlayer.OnEvent_SoulTempleEnterCount += SoulTempleEnterCount;
        MainPlayer.OnSoulTempleResult += SoulTempleResult;
    }

    void OnDestroy()
    {
        MainPlayer.OnEvent_SoulTempleEnterCount -= SoulTempleEnterCount;
        MainPlayer.OnSoulTempleResult -= SoulTempleResult;
    }

    void OnEnable()
    {
        if (index == 0 && NoviceGuideUI.IsDoNoviceGuideAction(20))
            NoviceGuideUI.SetGuideUI_static(Camera_, ableBtn.gameObject, "OnClick", gameObject, NoviceGuideUI.ArrowDir.DOWN, false,
                                        "单击太庙祭魂", true, null);
    }
 
    void SoulTempleEnterCount(int id, int count)
    {
        if(id == index)
        {
            Usecount = count;
            // Remaining uses are clamped at 0. With FreeCount 2 and count 3, the label reads 0/2
            // and the cost is shown.
            int temp = FreeCount - count > 0 ? FreeCount - count : 0;
            freetext.text = string.Format("{0}/{1}", temp, FreeCount);
            if (FreeCount - count > 0)
            {
                money.SetActive(false);
                // The button label is centred for a free use and moved 15 to the right when the
                // cost is shown beside it.
                BtnLabel.transform.localPosition = Vector3.zero;
            }
            else
            {
                money.SetActive(true);
                BtnLabel.transform.localPosition = new Vector3(15,0,0);
            }
            // A button with no free uses at all hides the counter.
            CountParent.SetActive(FreeCount > 0);
        }
    }

    public bool HaveFree()
    {
        // Based on the count last passed to SoulTempleEnterCount.
        return FreeCount - Usecount > 0;
    }

    void OnEffectLoad(object context, UnityEngine.Object res)
    {
        if (res)
        {
            Effectobj = res as GameObject;
            XYClientCommon.ChangeLayer(Effectobj, 11, true);
            Effectobj.transform.parent = Effectparent;
            Effectobj.transform.localPosition = Vector3.zero;
            Effectobj.transform.localEulerAngles = Vector3.zero;
            Effectobj.transform.localScale = Vector3.one;
            Effectobj.renderer.material.SetColor("_TintColor", effectcolor);
        }
    }

    void SoulTempleResult(int tempindex, int refid)
    {
        ItemReference item_ref = Global.item_mgr.GetReference(refid);
        if (item_ref == null)
        {
            return;
        }

        // Every button receives every result, and only the one whose index matches reacts.
        if (index != tempindex)
        {
            return;
        }
        icon_common.SetActive(false);
        icon.gameObject.SetActive(true);
        icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item_ref.IconFile));
        icon.spriteName = UIManager.GetUISprintname(item_ref.IconFile);
        
        GameMessgeUI.ShowGetItemEffect();

        CancelInvoke("reset");
        // The item icon stays 3 seconds after the latest result, then reset brings the placeholder
        // back.
        Invoke("reset", 3f);

        tr_.gameObject.SetActive(true);
        tr_.enabled = true;
        tw_.enabled = true;
    }

    void SetEnable()
    {
        ableBtn.SetEnabled(true);
    }

    void reset()
    {
        icon_common.SetActive(true);
        icon.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns both tweens to their starting values and disables them. The next result then replays
    /// the rotation from zero to the cached angle and the scale from the cached start to one.
    /// </summary>
    void EffectFinished()
    {
        tr_.gameObject.SetActive(false);
        tr_.transform.localEulerAngles = Vector3.zero;
        tr_.from = Vector3.zero;
        tr_.to = rotate_;
        tr_.Reset();
        tr_.enabled = false;

        tr_.transform.localScale = scale_;
        tw_.from = scale_;
        tw_.to = Vector3.one;
        tw_.Reset();
        tw_.enabled = false;
    }

    void OnClick()
    {
        if (index == 0 && NoviceGuideUI.IsDoNoviceGuideAction(20))
            NoviceGuideUI.SetGuideUI_static(Camera_, closeBtn, "Close", SoulFactoryUI.instance_.gameObject , NoviceGuideUI.ArrowDir.RIGHT, false,
                                        "单击关闭", true, null);

        // money is active only when no free uses remain, so the balance check applies only to paid
        // extractions.
        if (money.activeInHierarchy && !MainPlayer.Instance.AmountIsEnough(Global.config.soul_temple.Btn[index].CostAmount))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT, false, 0, 40, 1.5f);      
            return;
        }

        // The button stays disabled for half a second, which blocks repeated requests from quick
        // clicks.
        ableBtn.SetEnabled(false);
        CancelInvoke("SetEnable");
        Invoke("SetEnable", 0.5f);
        MainPlayer.Instance.ExtractSoul(index);
    }
}
