/*
 * Runs a timed bottle mini-game window: after an opening delay comes a slide phase with the player
 * collider on, then, if any items dropped, a select phase, and finally a result panel that closes
 * itself. Update moves player_ to the touch or mouse point every frame and then advances the state
 * machine in UpdateProgressData. The guide coroutines hand control back through EndGuideStep,
 * which starts each countdown. Other code reaches the single live instance through the static
 * members, which need Awake to have run, and adds rewards for the result lists through
 * AddRewardItem.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlideBottleUI : MonoBehaviour
{
    /// <summary>
    /// 引导类型
    /// </summary>
    private enum GuideType
    {
        None,
        Slide,
        Select,
    }
    /// <summary>
    /// 状态类型
    /// </summary>
    private enum StateType
    {
        None,
        SlideGuide,
        SlideAct,
        SelectGuide,
        SelectAct,
        EndGame
    }
    /// <summary>
    /// 较瓶结果
    /// </summary>
    public struct SelectData
    {
        public ItemReference itemRef;
        public int Index;
        public int count;
    }

    /// <summary>
    /// Exposed to other code through the static PlayerState property.
    /// </summary>
    public bool isPlayerEnable_ = true;

    /// <summary>
    /// Filled by AddRewardItem during play, then sorted and shown by SetResultContent. OnDisable
    /// clears it, so one round's rewards do not carry into the next result.
    /// </summary>
    public List<SelectData> Reward_ItemList = new List<SelectData>();

    /// <summary>
    /// 滑瓶子CD时间
    /// </summary>
    private float SlideCd;
    /// <summary>
    /// 开瓶子CD时间
    /// </summary>
    private float SelectCd;
    /// <summary>
    /// 当前CD时间
    /// </summary>
    private float CurTimeCd;

    private const float START_CD = 2.0f;
    /// <summary>
    /// Seconds each guide hint stays up before its phase starts. GuideGame also uses it as the
    /// opening delay.
    /// </summary>
    private const float GUIDE_CD = 3.0f;

    /// <summary>
    /// 单例
    /// </summary>
    private static SlideBottleUI instance_ = null;
    /// <summary>
    /// 私有变量
    /// </summary>
    private GuideType guideType_ = GuideType.Slide;
    /// <summary>
    /// Holds a one-shot request while a guide is pending. UpdateProgressData resets it to None
    /// after starting a guide coroutine, so that coroutine starts only once, and the coroutine
    /// later sets the next state.
    /// </summary>
    private StateType StateIndex = StateType.SlideGuide;
    
    /// <summary>
    /// 滑瓶子的引导手势
    /// </summary>
    public GameObject slideGuide_ = null;
    /// <summary>
    /// 开瓶子的引导手势
    /// </summary>
    public GameObject selectGuide_ = null;
    /// <summary>
    /// 滑动文字
    /// </summary>
    public UILabel slideText_;
    /// <summary>
    /// 人物
    /// </summary>
    public GameObject player_ = null;
    /// <summary>
    /// 星星特效
    /// </summary>
    private GameObject StartEffect_;
    /// <summary>
    /// 主相机
    /// </summary>
    public Camera camera_ = null;
    /// <summary>
    /// 屏幕坐标
    /// </summary>
    private Vector3 screen_ = new Vector3( 0.0f, 0.0f, 0.0f );
    /// <summary>
    /// 进度条
    /// </summary>
    public UISlider ProgressBar_ = null;
    /// <summary>
    /// 倒计时文本
    /// </summary>
    public UILabel cdText_ = null;


    /// <summary>
    /// 计时开始时间
    /// </summary>
    private float start_time_;
    /// <summary>
    /// 剩余时间
    /// </summary>
    private float leftTime_;
    /// <summary>
    /// 滑瓶倒计时
    /// </summary>
    private bool isSlideCd;
    /// <summary>
    /// 选瓶倒计时
    /// </summary>
    private bool isSelectCd;

	/// <summary>
	/// 结算界面
	/// </summary>
	public GameObject ResultObj_;
    /// <summary>
    /// 结算文本
    /// </summary>
    public UILabel result_left_Text_,result_right_Text_, result_Empty_Text_;
    /// <summary>
    /// 结算背景
    /// </summary>
    public UISprite resultBg_;
	/// <summary>
	/// 游戏界面
	/// </summary>
	public GameObject GameObj_;
    /// <summary>
    /// 初始化数据
    /// </summary>
    void Awake()
	{
		instance_ = this;
        // Both CD lengths are read from config once, here, so they stay fixed for the life of the
        // component.
        SlideCd = Global.config.palace_treasure_config.SlideCD;
        SelectCd = Global.config.palace_treasure_config.SelectCD;
    }

    void OnEnable()
    {
        // A fresh TweenScale is added on every enable and removed again by OnFinished. Each time
        // the window opens, the game panel grows from 0.2 to full scale over 2 seconds.
        ResetBottleTween();
        OpenResultUI(false);
        PlaySlideAnim();
		// StartCoroutine runs GuideGame only up to its first yield here. Init below then sets
		// StateIndex to None, and the SlideGuide request arrives GUIDE_CD seconds later.
		StartCoroutine("GuideGame");

        Init();
    }

    void OnDisable()
    {
        instance_.Reward_ItemList.Clear();
    }

    private void Init()
    {
        StateIndex = StateType.None;
        ProgressBar_.sliderValue = 1;
        // Shows the full slide duration before the countdown begins.
        cdText_.text = XYTime.GetCountDownMinuteStr((uint)SlideCd);
        slideText_.text = ErrorCodes.GetText(ErrorCodes.SLIDE_BOTTLE_TEXT);
        // SetResultContent may have turned the empty-result label on in the previous round.
        if (result_Empty_Text_.gameObject.activeInHierarchy)
            result_Empty_Text_.gameObject.SetActive(false);
    }

    private IEnumerator GuideGame()
    {
        // Resetting guideType_ makes the first StartGuide end the slide guide rather than the
        // select guide.
        guideType_ = GuideType.Slide;
        yield return new WaitForSeconds( GUIDE_CD );
        StateIndex = StateType.SlideGuide; 
    }

    void PlaySlideAnim()
    {
        // Loads the star effect only while none is held, so reopening the window reuses the loaded
        // one.
        if (StartEffect_ == null)
        {
            XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_016.go", new AsyncLoadRequest.AsyncLoadCallBack(OnSlideEffectLoad), null, false);
        }
    }

    private void OnSlideEffectLoad(object context, Object res)
    {
        // A failed load or a non-GameObject result leaves StartEffect_ null, so the next OnEnable
        // requests it again.
        StartEffect_ = res as GameObject;
        if (StartEffect_ != null)
        {
            StartEffect_.transform.parent = player_.transform.parent;
            StartEffect_.transform.localPosition = new Vector3(0, 0, -500);
            StartEffect_.transform.localRotation = Quaternion.identity;
            StartEffect_.transform.localScale = Vector3.one * 300.0f;
            // Random.Range with int bounds excludes the upper bound, so the tilt is a whole number
            // of degrees from -90 to 89.
            StartEffect_.transform.localEulerAngles = new Vector3(0, 0, Random.Range(-90,90));
            XYClientCommon.ChangeLayer(StartEffect_, 11, true);
        }
    }

	/// <summary>
	/// 等待引导结束
	/// </summary>
	/// <returns></returns>
	private IEnumerator StartGuide()
	{
		yield return new WaitForSeconds(GUIDE_CD);
		// guideType_ is read when the wait ends, so this ends whichever guide UpdateProgressData
		// set up last.
		EndGuideStep(guideType_);
	}

    /// <summary>
    /// 滑动提示
    /// </summary>
    /// <param name="state"></param>
	private void SlideGuide( bool state )
	{
		slideGuide_.gameObject.SetActive( state );
	}

    /// <summary>
    /// 点击提示
    /// </summary>
    /// <param name="state"></param>
	private void SelectGuide( bool state )
	{
		selectGuide_.gameObject.SetActive( state );
	}

	/// <summary>
	/// 结束提示
	/// </summary>
	/// <param name="type"></param>
	private void EndGuideStep( GuideType type )
	{
		switch ( type )
		{
			case GuideType.Slide:
				SlideGuide( false );
				isSlideCd = true;
				StateIndex = StateType.SlideAct;
				CurTimeCd = SlideCd;
                // The player's collider is on only during the slide phase, and the select case
                // below turns it off.
                player_.GetComponent<BoxCollider>().enabled = true;
				break;
			case GuideType.Select:
				SelectGuide( false );
				isSelectCd = true;
				StateIndex = StateType.SelectAct;
				CurTimeCd = SelectCd;
				player_.GetComponent<BoxCollider>().enabled = false;
				break;
		}

		// Stamping start_time_ here makes each countdown start at its full CD instead of counting
		// the guide delay.
		start_time_ = Time.time;
		leftTime_ = 0;
	}
    /// <summary>
    /// 获取CD
    /// </summary>
    /// <returns></returns>
	public static bool GetSlideCd()
	{
		// True from the end of the slide guide until the select guide is set up.
		return instance_.isSlideCd;
	}

	public static bool GetSelectCd()
	{
		// True from the end of the select guide until EndGame runs.
		return instance_.isSelectCd;
	}

	/// <summary>
	/// 进度条过程
	/// </summary>
	public void ProgressBarProcess( float value )
	{
		ProgressBar_.sliderValue = value;
	}

    public static void SetSelectGuidePos(float x, float y)
    {

        // Places the select hint at the given local point, shifted 30 right and 50 down.
        instance_.selectGuide_.transform.localPosition = new Vector3(x + 30, y - 50, 0);
    }

    /// <summary>
    /// 更新进度条
    /// </summary>
    private void UpdateProgressData()
    {
        switch ( StateIndex )
        {
            case StateType.SlideGuide:
                SlideGuide(true);
                StartCoroutine( StartGuide() );
                StateIndex = StateType.None;
                break;

            case StateType.SlideAct:
                // Example: with SlideCd 10 and 4 seconds since start_time_, leftTime_ is 6 and the
                // bar shows 0.6. Once 10 seconds have passed, the next frame switches to
                // SelectGuide.
                leftTime_ = CurTimeCd - ( Time.time - start_time_ );
                ProgressBarProcess( ( float )leftTime_ / CurTimeCd );
                cdText_.text = XYTime.GetCountDownMinuteStr( (uint)leftTime_ );
                if ( ( float )leftTime_ <= 0 )
                {
                    StateIndex = StateType.SelectGuide;
                }
                break;

            case StateType.SelectGuide:
                // If nothing dropped during sliding, the select phase is skipped and the result
                // screen opens directly.
                if (SlideBottleOper.GetDropItemCount() <= 0)
                {
                    StateIndex = StateType.EndGame;
                    return;
                }

                ProgressBar_.sliderValue = 1.0f;
                cdText_.text = XYTime.GetCountDownMinuteStr((uint)SelectCd);
                isSlideCd = false;
				slideText_.text = ErrorCodes.GetText(ErrorCodes.SLIDE_BOTTLE_ITEM);
				guideType_ = GuideType.Select;
				SelectGuide(true);
				SlideBottleOper.ChangeBottleState();

				StartCoroutine(StartGuide());
				// StartGuide moves to SelectAct after GUIDE_CD seconds.
				StateIndex = StateType.None;
				break;

			case StateType.SelectAct:
				leftTime_ = CurTimeCd - ( Time.time - start_time_ );
				ProgressBarProcess( ( float )leftTime_ / CurTimeCd );
				cdText_.text = XYTime.GetCountDownMinuteStr( (uint)leftTime_ );
				if ( ( float )leftTime_ <= 0 )
				{
					StateIndex = StateType.EndGame;

				}
				break;

			case StateType.EndGame:
                isSelectCd = false;
                SetResultContent();
                OpenResultUI(true);
                // CloseUI deactivates the window after 4 seconds, which runs OnDisable and clears
                // the reward list.
                StartCoroutine("CloseUI");
				StateIndex = StateType.None;
                break;
        }
    }

	void OpenResultUI( bool enable )
	{
		// The game panel and the result panel are set opposite to each other: one shown, the other
		// hidden.
		GameObj_.gameObject.SetActive( !enable );
		ResultObj_.gameObject.SetActive( enable );
	}

    void SetResultContent()
    {
        string session_left_Text = string.Empty;
        string session_right_Text = string.Empty;
        int Index = 0;

        // Sorting first puts the highest-quality items at the top of the left column.
        Reward_ItemList.Sort(ResultSort);
        int rem;
        // div is the left column's length, the count halved and rounded up. With 5 items div is 3,
        // so items 1 to 3 go left and items 4 and 5 go right.
        int div = System.Math.DivRem(Reward_ItemList.Count, 2, out rem);
        if (rem > 0)
            div++;
        foreach (var data in Reward_ItemList)
        {
            Index++;
            // In both branches, [-] closes the NGUI colour tag that the quality colour prefix
            // opens.
            if (Index > div)
            {
                session_right_Text += string.Format("{0}{1}[-] x {2}\n", ItemReference.GetColorStrByQulity(data.itemRef.Quality), data.itemRef.Name, data.count);
            }
            else
            {
                session_left_Text += string.Format("{0}{1}[-] x {2}\n", ItemReference.GetColorStrByQulity(data.itemRef.Quality), data.itemRef.Name, data.count);
            }
        }
        result_left_Text_.text = session_left_Text;
        result_right_Text_.text = session_right_Text;
        // From 8 left rows up, the background's y scale becomes 20 per row plus one extra row, so
        // div 8 gives 180.
        if(div >= 8)
            resultBg_.transform.localScale = new Vector3(resultBg_.transform.localScale.x, (div+1) * 20, resultBg_.transform.localScale.z);
        // div is 0 only when the reward list is empty.
        if(div == 0)
            result_Empty_Text_.gameObject.SetActive(true);
    }

    private static int ResultSort(  SelectData one,  SelectData other)
    {
        // Higher Quality sorts first. Within one quality, shorter names sort before longer ones,
        // and equal lengths compare as equal.
        if (one.itemRef.Quality != other.itemRef.Quality)
        {
            return one.itemRef.Quality > other.itemRef.Quality ? -1 : 1;
        }

        return one.itemRef.Name.Length == other.itemRef.Name.Length
            ? 0
            : one.itemRef.Name.Length > other.itemRef.Name.Length ? 1 : -1;
    }

    private IEnumerator CloseUI()
    {
        yield return new WaitForSeconds(4.0f);
        gameObject.SetActive(false);
    }

    public static bool PlayerState { get { return instance_.isPlayerEnable_; } set { instance_.isPlayerEnable_ = value; } }

    void Update()
	{
		// On Android and iOS the player follows the first touch and stays put while nothing
		// touches the screen. On other platforms it follows the mouse every frame.
		if ( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer )
		{
			if ( Input.touchCount > 0 )
			{
				screen_ = instance_.camera_.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0.0f));
				// z is forced to 0 so the player stays on one plane whatever depth
				// ScreenToWorldPoint returns.
				player_.transform.position = new Vector3( screen_.x, screen_.y, 0.0f );
			}
		}
		else
		{
			screen_ = instance_.camera_.ScreenToWorldPoint( Input.mousePosition );
			player_.transform.position = new Vector3( screen_.x, screen_.y, 0.0f );
		}
		UpdateProgressData();
    }

    public static void OpenSlideBottleUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(GameUIDefine.SLIDE_GEM_BOTTLE, true, true, true);
    }

    public static void AddRewardItem(SelectData itemRef)
    {
        instance_.Reward_ItemList.Add(itemRef);
    }

    private void ResetBottleTween()
    {
        // eventReceiver and callWhenFinished make NGUI call OnFinished by name on this object when
        // the tween ends.
        TweenScale tr = GameObj_.AddComponent<TweenScale>();
        tr.duration = 2.0f;
        tr.from = new Vector3(0.2f, 0.2f, 1.0f);
        tr.to = new Vector3(1.0f, 1.0f, 1.0f);
        tr.eventReceiver = gameObject;
        tr.callWhenFinished = "OnFinished";
    }

    private void OnFinished()
    {
        // Removing the tween keeps the next OnEnable from stacking a second TweenScale on the
        // panel.
        Component tween = GameObj_.GetComponent<TweenScale>();
        if(tween != null)
        {
            Object.Destroy(tween);
        }
    }

}
