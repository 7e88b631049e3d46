/*
 * Drives the button that turns the player into the main soul, and shows a timer sprite scaled on
 * y. The button is visible only outside the city, when the soul function is open and a main soul
 * exists. The sprite shows either the remaining soul time or the cooldown progress. Awake
 * subscribes to the player's soul events, records the sprite's full height and sets visibility.
 * OnClick sends the turn request and resets the local timer, which Update counts down each frame.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 战魂变身UI
/// </summary>
public class SoulControlUI : MonoBehaviour 
{
    public Transform soultimeSprite;
    float length;
    private float total_turn_time;
    private float turn_time;
    public GameObject effect;
    public GameObject effect1;
    public Camera camera_;
    void Awake()
    {
        MainPlayer.Instance.OnEnterSoul += OnEnterSoul;
        MainPlayer.OnSoulChanged += OnSoulPropertyChange;
        length = soultimeSprite.localScale.y;
        Vector3 euler = soultimeSprite.localScale;
        euler.y = length;
        soultimeSprite.localScale = euler;

        OnDetailUIAfterLoadLevel();
    }
    void OnDestroy()
    {
        MainPlayer.OnSoulChanged -= OnSoulPropertyChange;
        MainPlayer.Instance.OnEnterSoul -= OnEnterSoul;
    }
    void OnLevelWasLoaded() 
    {
        StartCoroutine( DoNoviceGuide() );
    }

    IEnumerator DoNoviceGuide()
    {
        // After a 0.3 second wait, guide step 10 starts only in this case: out of soul mode, off
        // cooldown, outside the city, with IsDoNoviceGuideOrFuncOpen false and guide flag 10
        // unset.
        yield return new WaitForSeconds( 0.3f );
        //新手指引 -- 战魂变身
        if (FuncOpenDefine.IsOpen( FuncOpenDefine.Func_Soul ) && MainPlayer.Instance.MainSoul != null && MainPlayer.Instance.IsSoulMode() == false && 
            MainPlayer.Instance.CDGetSoul().remain == 0 && World.IsCity() == false && NoviceGuideUI.IsDoNoviceGuideOrFuncOpen() == false && 
            MainPlayer.Instance.IsGuideFlagSet(10) == false)
        {
            NoviceGuideUI.SetNoviceAction(10);
            NoviceGuideUI.SetGuideUI_static(MianFaceUI.instance_.camera_, gameObject, "OnClick", gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, "单击战魂变身按钮,提升战斗力", true, null);
        }
    }
    void OnDetailUIAfterLoadLevel()
    {
        gameObject.SetActive( MainPlayer.Instance.MainSoul != null && World.IsCity() == false && FuncOpenDefine.IsOpen(FuncOpenDefine.Func_Soul) == true );
        if (gameObject.activeInHierarchy)
        {
            // Resets the local timer to the main soul's full turn_time whenever the button becomes
            // visible.
            OnEnterSoul( true );
        }
    }
    void OnSoulPropertyChange(int index ,int index2)
    {
        // Both indices are ignored, and any soul change just re-evaluates visibility.
        OnDetailUIAfterLoadLevel();
    }
    void OnEnterSoul(bool insoul)
    {
        if (insoul)
        {
            total_turn_time = MainPlayer.Instance.MainSoul.Prop.turn_time;
            turn_time = total_turn_time;
        }
    }
    void OnClick()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(10))
        {
            NoviceGuideUI.SetNoviceAction(-1);
        }

        // While the player is transformed or cooling down, a click only shows a prompt naming the
        // main soul.
        if (MainPlayer.Instance.IsSoulMode() || MainPlayer.Instance.CDGetSoul().remain > 0)
        {
            string str = string.Format(ErrorCodes.GetText(ErrorCodes.CHANGE_SOUL_CD), MainPlayer.Instance.MainSoul.Prop.Name);
            GameMessgeUI.ShowPrompt(str, false, 0, 40, 1.5f);
            return;
        }
        MainPlayer.Instance.SendTurnSoul();
        total_turn_time = MainPlayer.Instance.MainSoul.Prop.turn_time;
        turn_time = total_turn_time;
    }

    void Update()
    {
        if (MainPlayer.Instance.IsSoulMode())
        {
            effect.SetActive(false);
            effect1.SetActive(false);
            turn_time -= Time.deltaTime;
            Vector3 euler = soultimeSprite.localScale;
            // The bar shrinks with the remaining time: a total of 10 with 4 left gives 0.4 of the
            // full height. A non-positive result is replaced by 0.01 on the next line.
            euler.y = length * (turn_time / total_turn_time);
            euler.y = euler.y <= 0f ? 0.01f : euler.y;
            soultimeSprite.localScale = euler;
        }
        else
        {
            if (MainPlayer.Instance.CDGetSoul().remain > 0)
            {
                effect.SetActive(false);
                effect1.SetActive(false);
                SoulReference prop = MainPlayer.Instance.MainSoul.Prop;
                Vector3 euler = soultimeSprite.localScale;
                // The bar grows back as remain falls, over the span of prop.CD minus the soul time
                // times 1000. With CD 60000, turn_time 10 and remain 25000, the divisor is 50000
                // and the bar is at half height.
                euler.y = length * (1 - MainPlayer.Instance.CDGetSoul().remain / (prop.CD - total_turn_time * 1000f));

                euler.y = euler.y <= 0f ? 0.01f : euler.y;
                soultimeSprite.localScale = euler;
            }
            else
            {
                // The effects show only when the soul can be entered.
                effect.SetActive(true);
                effect1.SetActive(true);
            }
        }
    }
}
