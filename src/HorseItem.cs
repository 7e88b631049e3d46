/*
 * One entry of the car selection list: at Start it turns its inspector index into a provender id
 * and fills the name, duration, experience and money labels from ActivityData's config and award
 * data. Selected toggles the yellow border.
 */
using UnityEngine;

public class HorseItem : MonoBehaviour
{
    // 边框黄色图片
    public UISprite border;
    public int index;
    public UILabel nameLabel;
    public UILabel timeLabel;
    public UILabel expLabel;
    public UILabel moneyLabel;

    /// <summary>
    /// Stays 0 until Start has run, so ID reads made earlier see 0.
    /// </summary>
    private int _id;

    private bool _selected;

    //ID
    public int ID
    {
        get
        { 
            return _id;
        }
    }

    public bool Selected
    {
        get 
        {
            return _selected;
        }
        set 
        {
            _selected = value;
            border.gameObject.SetActive(_selected);
        }
    }

    void Start()
    {
        _id = ActivityData.Instance.IndexToProvID(index);
        ProvenderInfoConfig provInfo = ActivityData.Instance.GetProvenderInfoConfig(_id);
        if (provInfo != null)
        {
            // Integer minutes, e.g. a CompleteTime of 150 gives 2.
            int minutes = provInfo.CompleteTime / 60;
            int exp = 0;
            int money = 0;
            int extra = 0;
            ActivityData.Instance.GetProvenderAward(_id, ref money, ref exp, ref extra);
            nameLabel.text = ItemReference.GetColorStrByQulity(provInfo.Quality) + provInfo.Name;
            timeLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_COMPLETE_TIME), minutes);
            expLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_COMPLETE_EXP), exp);
            moneyLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_COMPLETE_MONEY), money);
        }
        
        // Re-applies the stored flag so the border matches it once Start has run.
        Selected = _selected;
    }
}
