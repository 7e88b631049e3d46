/*
 * Shows up to five souls on a drag carousel, with the total soul fight value and the stats of the
 * soul in the focused slot. OpenSoulBaseUI activates the panel and has Init record each slot's
 * layout once and hook input on the slots' parent. UpdateDragSoulData then restores that layout
 * and hands the souls to the slots, and after that the labels are refilled from Dragitem.Current.
 * A drag only records a direction, and the release turns every slot at once. Disabling, destroying
 * or a level load calls RemoveChild on every slot.
 */
using UnityEngine;

/// <summary>
/// 战魂UI基类
/// </summary>
public class SoulBaseUI : MonoBehaviour 
{
    public UILabel soulfacemainsoulFight;
    public UISprite[] soulstars;
    public UILabel selectsoulname;
    public UILabel selectsoultype;
    public UILabel selectlevel;
    public UILabel selectCD;
    public UILabel selecthp;
    public UILabel selectatt;
    public UILabel selectdef;
    public UILabel selecthit;
    public UILabel selectcri;
    public UILabel selectAvo;
    public UILabel selectAvoCri;
    public GameObject soulfacecolorback;
    /// <summary>
    /// Init, UpdateDragSoulData, Clear and OnDestroy index 0 to 4 directly, so this array must hold
    /// five slots that share one parent.
    /// </summary>
    public Dragitem[] Dragmodels = new Dragitem[5];

    /// <summary>
    /// Holds the direction of the last drag. OnDragSoulFacemodel sets it, and OnSoulFacemodelPress
    /// uses it and resets it on release. At most one of the two flags is true.
    /// </summary>
    protected bool IsOnDragLeft;
    protected bool IsOnDragRight;

    protected Vector3[] dragitempos = new Vector3[5];
    protected Vector3[] dragitemscale = new Vector3[5];
    private bool layoutCaptured;

    /// <summary>
    /// Captures each slot's layout position and scale on the first open, so UpdateDragSoulData can
    /// restore them after drags have moved the slots.
    /// </summary>
    protected virtual void Init() 
    {
        // Without this guard, a second open would record positions the carousel had already moved.
        if (layoutCaptured) return;
        layoutCaptured = true;
        for (int i = 0; i < 5; i++) 
        {
            dragitempos[i] = Dragmodels[i].transform.localPosition;
            dragitemscale[i] = Dragmodels[i].transform.localScale;
        }
        // The slots' parent takes the touches: its drags and presses turn the carousel.
        UIEventListener models = UIEventListener.Get(Dragmodels[0].transform.parent.gameObject);
        models.onDrag = delegate(GameObject go, Vector2 delta) { OnDragSoulFacemodel(delta); };
        models.onPress = delegate(GameObject go, bool down) { OnSoulFacemodelPress(down); };
    }
	public void OpenSoulBaseUI()
	{
		gameObject.SetActive(true);
		Init();
		UpdateDragSoulData();
        UpdateAllSoulFaceDates();
	}

    protected virtual void UpdateAllSoulFaceDates() 
    {
        UpdateMainSoulDate();
        UpdateSoulFaceDate();
    }

    /// <summary>
    /// 拖动相关的数据
    /// </summary>
	protected void UpdateDragSoulData() 
    {
        int aaa = 0;
        for (int i = 0; i < 5; i++) 
        {
            Dragmodels[i].transform.localPosition = dragitempos[i];
            Dragmodels[i].transform.localScale = dragitemscale[i];
            Soul soul = GetSoul(i);
            if (soul != null)
            {
                // aaa counts the filled slots, so souls are packed into the first slots in index
                // order. Souls at 0, 2 and 3 go to slots 0, 1 and 2, and slots 3 and 4 get no
                // SetChild call.
                Dragmodels[aaa].SetChild(i, this);
                aaa++;
            }
        }
        for (int i = 0; i < 5; i++) 
        {
            Dragmodels[i].SetfrontAndBack();
        }
    }

    protected virtual void UpdateMainSoulDate() 
    {
        float fightvalue = MainPlayer.Instance.GetTotalSoulFightValue();
        // A zero total leaves the label empty. Any other value is truncated, so 1234.7 shows as
        // 1234.
        soulfacemainsoulFight.text = fightvalue != 0f ? ((int)fightvalue).ToString() : string.Empty;
    }

    /// <summary>
    /// 普通属性更新
    /// </summary>
    public virtual void UpdateSoulFaceDate() 
    {
        // Nothing is refreshed when no slot is focused or the focused slot holds no soul, so the
        // labels keep their previous text.
        if (Dragitem.Current == null || Dragitem.Current.GetSoul() == null) 
        {
            return;
        }
        SoulPropertyConfig level = Dragitem.Current.GetSoul().property;
        //星级
        for (int i = 0; i < soulstars.Length; i++)
        {
            // Lights as many stars as the soul's Star value. With five sprites and Star 3, sprites
            // 0 to 2 take color_1, and sprites 3 and 4 turn gray.
            soulstars[i].color = i < Dragitem.Current.GetSoul().Prop.Star ? UIManager.color_1 : (Color32)Color.gray;
        }
        //名称
        selectsoulname.text = Dragitem.Current.GetSoul().Prop.Name;
        selectsoulname.color = ItemReference.GetColorByQuality(Dragitem.Current.GetSoul().Prop.Quality);
        selectsoulname.effectColor = selectsoulname.color;
        //类型、主副将
        selectsoultype.text = Dragitem.Current.GetSoul() == GetMainSoul() ? ErrorCodes.GetText(ErrorCodes.SOUL_MAIN_SOUL) : ErrorCodes.GetText(ErrorCodes.SOUL_VICE_SOUL);
        //cd
        selectCD.text = string.Format("{0}" + ErrorCodes.GetText(ErrorCodes.COMMON_SECOND), level.turn_time);
        //等阶
        selectlevel.text = string.Format("{0}" + ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL), Dragitem.Current.GetSoul().Level);

        //通用属性
        selecthp.text = level.max_hp.ToString();
        selectatt.text = level.normal_atk.ToString();
        selectdef.text = level.normal_def.ToString();
        selecthit.text = level.hit_value.ToString();
        selectcri.text = level.crit_value.ToString();
        selectAvo.text = level.dodge_value.ToString();
        selectAvoCri.text = level.critavoid_value.ToString();
    }

    public virtual int GetSoulCount() 
    {
        // Counts straight from QueryPlayer rather than through the GetSoul override. Drag handling
        // uses this count to ignore drags when there are fewer than two souls.
        int soulCount = 0;
        for (int i = 0; i < 5; i++) 
        {
            Soul m_soul = QueryPlayer.GetInstance().GetSoul(i);
            if (m_soul != null) 
            {
                soulCount++;
            }
        }
        return soulCount;
    }

	protected void OnDragSoulFacemodel(Vector2 delta)
    {
        if (GetSoulCount() <= 1) return;
        // A zero horizontal delta falls into the else branch and counts as a rightward drag.
        if (delta.x < 0f) 
        {
            IsOnDragLeft = true;
            IsOnDragRight = false;
        }
        else
        {
            IsOnDragLeft = false;
            IsOnDragRight = true;
        }
    }

    protected void OnSoulFacemodelPress(bool down) 
    {
        if (down) return;
        if (IsOnDragLeft || IsOnDragRight) 
        {
            // Despite its name, this stays true only when every slot reports isFinished, so a new
            // turn starts only after all slots have ended their previous move.
            bool nocompleted = true;
            for (int i = 0; i < Dragmodels.Length; i++ ) 
            {
                if (!Dragmodels[i].isFinished) 
                {
                    nocompleted = false;
                    break;
                }
            }
            if (nocompleted) 
            {
                for (int i = 0; i < Dragmodels.Length; i++) 
                {
                    Dragmodels[i].move(IsOnDragLeft);
                }
            }
        }
        // The flags are cleared on every release, so a release without a new drag never turns the
        // carousel.
        IsOnDragRight = false;
        IsOnDragLeft = false;
    }

    public virtual Soul GetSoul(int i) 
    {
        return QueryPlayer.GetInstance().GetSoul(i);
    }

    protected virtual Soul GetMainSoul()
    {
        return QueryPlayer.GetInstance().MainSoul;
    }

    void  OnDestroy()
    {
        for (int i = 0; i < 5; i++) 
        {
            Dragmodels[i].RemoveChild();
        }
    }
    
    void OnLevelWasLoaded() 
    {
        Clear();
    }

    void OnDisable() 
    {
        Clear();
    }

    /// <summary>
    /// 退出战魂界面
    /// </summary>
    public virtual void Close() 
    {
        gameObject.SetActive(false);
    }

    public virtual void Clear() 
    {
        for (int i = 0; i < 5; i++) 
        {
            Dragmodels[i].RemoveChild();
        }
    }
}
