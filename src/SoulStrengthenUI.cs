/*
 * Holds the hotkey slot widget and the soul carousel item. Each Dragitem shows a 3D model of the
 * soul at index_ in a SoulBaseUI, links to its neighbours through front and back, and on move
 * tweens to a neighbour's position and scale. The item whose rounded x scale ends at 150 becomes
 * Current and gets the single shared quality effect, which is loaded asynchronously. SetChild must
 * run before an item shows anything, and RemoveChild drops the model and restores the default
 * links.
 */
using UnityEngine;
using System;

public class hotKeyItem : MonoBehaviour
{
    public GameObject UIboard;
    public UISprite Icon;
    /// <summary>
    /// SkillHotKeywindow.SetData matches this value against slot positions.
    /// </summary>
    public int Pos;

}

public class Dragitem : MonoBehaviour
{
    public static Dragitem Current { get; private set; }
    public float duration = 0.5f;//移动速度
    public bool isFinished = true;
    private int index_ = -1;
    private TweenPosition tp_;
    private RoleObject ro_;
    /// <summary>
    /// front and back are the live links. SetChild and RemoveChild reset them to oldfront and
    /// oldback.
    /// </summary>
    public Dragitem front;
    public Dragitem back;
    public Dragitem oldfront;
    public Dragitem oldback;
    private int Scale;
    private SoulBaseUI SoulBaseUI_;
    /// <summary>
    /// Static, so all items share one effect. Its name holds the quality it was loaded for.
    /// </summary>
    private static GameObject MainSouleffect;

    private bool HaveSoul;

    void OnEnable()
    {
        UpdateSoulRoleboject();
    }

    public void UpdateSoulRoleboject()
    {
        // An empty item only clears its model.
        if (!HaveSoul || index_ == -1)
        {
            RemoveChild();
            return;
        }

        Soul mesoul = GetSoul();
        if (mesoul == null || mesoul.Prop == null)
            return;
        CreateSoulRoleboject(mesoul.Prop, Current == this);
    }

    private void CreateSoulRoleboject(SoulReference soulref, bool addeffect)
    {
        if (soulref == null)
            return;
        // Rebuilds the model when there is none, when its GameObject is gone, or when its
        // appearance id differs from the soul's. Otherwise the existing model is reused.
        if (  !ro_ 
           || !ro_.RoleGameObject
           || (ro_ && ro_.cr != null && ro_.cr.Apprid != soulref.ApprId)
           )
        {
            if (ro_)
            {
                ro_.Dispose();
                ro_ = null;
            }
            ClientRole cr = new ClientRole(0);
            cr.Apprid = soulref.ApprId;
            ro_ = RoleObject.CreateGameObject(cr, -1, true);
            ro_.Setlayer(11);
            ro_.Transform.parent = transform;
            ro_.Transform.localScale = Vector3.one;
            ro_.Transform.localEulerAngles = Vector3.zero;
            ro_.Transform.localPosition = Vector3.zero;
        }
        if (addeffect)
        {
            // Reloads only when there is no effect or its name differs from this quality's string.
            if (!MainSouleffect || MainSouleffect.name != soulref.Quality.ToString())
            {
                XYSingleAssetLoader.AsyncLoad(SoulUI.GetSoulEffectByQuality(soulref.Quality), OnEffectLoad, soulref.Quality.ToString());
            }
        }

    }

    /// <summary>
    /// context is the quality string given to AsyncLoad; it becomes the effect's name so later
    /// checks can skip a reload. Any previous effect is destroyed first, even when res is null.
    /// </summary>
    private void OnEffectLoad(object context, UnityEngine.Object res)
    {
        if (MainSouleffect)
        {
            Destroy(MainSouleffect);
            MainSouleffect = null;
        }

        if (res)
        {
            MainSouleffect = res as GameObject;
            if (context != null)
            {
                MainSouleffect.name = context as string;
            }
            MainSouleffect.transform.parent = SoulBaseUI_.soulfacecolorback.transform;
            MainSouleffect.transform.localPosition = Vector3.zero;
            MainSouleffect.transform.localRotation = Quaternion.identity;
            MainSouleffect.transform.localScale = Vector3.one;
            XYClientCommon.ChangeLayer(MainSouleffect, 11,true);
        }
    }

    public void SetChild(int index, SoulBaseUI souluibase)
    {
        Soul mesoul = souluibase.GetSoul(index);
        if (mesoul == null)
            return;
        HaveSoul = true;
        SoulBaseUI_ = souluibase;
        index_ = index;
        front = oldfront;
        back = oldback;
        // A rounded x scale of 150 makes this item Current. For example, 149.6 rounds to 150 and
        // counts, but 149.4 does not.
        Scale = Mathf.RoundToInt(transform.localScale.x);
        if(Scale==150)
            Current = this;
        UpdateSoulRoleboject();
    }


    public Soul GetSoul()
    {
        if (SoulBaseUI_ == null)
            return null;
        return SoulBaseUI_.GetSoul(index_);
    }

    public int Getindex()
    {
        return index_;
    }

    public void SetfrontAndBack()
    {
        if (!HaveSoul)
            return;
        Setfront(front);
        SetBack(back);
    }

    /// <summary>
    /// Follows the front chain, skipping empty items, until it reaches this item or a filled one.
    /// Example: in A (filled) → B (empty) → C (filled), A's front becomes C. A null link along the
    /// way throws.
    /// </summary>
    private void Setfront(Dragitem item)
    {
        if (item == this || item.HaveSoul)
        {
            front = item;
            return;
        }
        Setfront(item.front);
    }


    private void SetBack(Dragitem item)
    {
        if (item == this || item.HaveSoul)
        {
            back = item;
            return;
        }
        SetBack(item.back);
    }




    public void move(bool isfront)
    {
        // Ignored while a tween is running, for an empty item, and when the component is disabled.
        if (!HaveSoul || !isFinished || !enabled)
            return;
        isFinished = false;
        Dragitem item = isfront ? front : back;
        TweenScale.Begin(gameObject, duration, item.transform.localScale);
        tp_ = TweenPosition.Begin(gameObject, duration, item.transform.localPosition);
        tp_.method = UITweener.Method.EaseOut;
        // The tween calls Finished by name on this object, which sets isFinished back to true.
        tp_.callWhenFinished = "Finished";
        tp_.eventReceiver = gameObject;
    }

    public void RemoveChild()
    {
        if (ro_)
        {
            ro_.Dispose();
            ro_ = null;
        }

        // Only the Current item destroys the shared effect.
        if (MainSouleffect && Current == this)
        {
            Destroy(MainSouleffect);
            MainSouleffect = null;
        }
        index_ = -1;
        HaveSoul = false;
        front = oldfront;
        back = oldback;
        SoulBaseUI_ = null;

    }

    void OnDestroy()
    {
        RemoveChild();
    }

    /// <summary>
    /// Only an item that lands at scale 150 becomes Current, refreshes the face data, and makes
    /// sure the effect matches its soul's quality.
    /// </summary>
    private void Finished()
    {
        if (!HaveSoul)
            return;
        isFinished = true;
        Scale = Mathf.RoundToInt(transform.localScale.x);
        if (Scale == 150)
        {
            Current = this;
            if (SoulBaseUI_)
            {
                SoulBaseUI_.UpdateSoulFaceDate();
            }

            SoulReference reference = Current.GetSoul().Prop;
            if (MainSouleffect == null || MainSouleffect.name != reference.Quality.ToString())
                XYSingleAssetLoader.AsyncLoad(SoulUI.GetSoulEffectByQuality(reference.Quality), OnEffectLoad, reference.Quality.ToString());
        }
    }

    public void UpdateAnimation()
    {
        // Turning enabled off and on restarts the Animation component before the crossfade.
        // Nothing happens without a stand1 clip.
        if (ro_ && ro_.Animation && ro_.Animation["stand1"])
        {
            ro_.Animation.enabled = false;
            ro_.Animation.enabled = true;
            ro_.Animation.CrossFade("stand1");
        }
    }

}
