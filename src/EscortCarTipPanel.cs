/*
 * Shows a popup about a queried escort car, with owner details, remaining intercepts and rewards,
 * and lets the player try to intercept it. The panel deactivates itself in Awake but stays
 * subscribed to ActivityData's query event, so each query reply calls Show. Show reads
 * ActivityData.Instance and activates the panel only when a selected escort record exists.
 * CalcTipPos computes the clamped position that Show applies. While the panel is active, Update
 * hides it when a pointer ray hits its background collider.
 */
using UnityEngine;

public class EscortCarTipPanel : MonoBehaviour {

    public Camera camera;

    public BoxCollider	bgCollider	  = null;

    public UILabel      playerNameLabel = null; //玩家名称
    public UILabel      campLabel = null;       //阵營
    public UILabel      groupNameLabel = null;  //所属帮会
    public UILabel      robTimesLabel =  null;  //今日可劫镖次数
    public UILabel      carNameLabel = null;    //镖车
    public UILabel      remainingTimeLabel = null;//剩余时间

    public UILabel      awardExpLabel = null;   //成功劫镖获得经验
    public UILabel      awardMoneyLabel = null; //成功劫镖获得铜钱
    public UILabel      awardTipLabel = null;   //奖励提示
    public GameObject   interceptButton = null; //劫镖按钮
    public GameObject   cancelButton = null;    //取消按钮
    private Vector3     showVec3;
    /// <summary>
    /// -1 marks that the panel's own z has not been captured yet; CalcTipPos saves it on first use.
    /// </summary>
    private float z = -1.0f;

	// Use this for initialization
	void Awake () {
        ActivityData.OnEventQueryPlayer += OnEventQueryPlayer;
        this.gameObject.SetActive(false);
	}

    void Start()
    {
    }

    void OnDestroy()
    {
        ActivityData.OnEventQueryPlayer -= OnEventQueryPlayer;
    }
	
	// Update is called once per frame
	void Update () {

        Vector3 mousePos = GlobalFun.GetInputPos();
        // A zero input position is taken to mean no input this frame.
        if (mousePos == Vector3.zero)
            return;

        Ray checkRay = camera.ScreenPointToRay(mousePos);
        RaycastHit hitInfo;
        // The ray tests layer 11 only, up to 1000 units.
        int layermark = 1 << 11;
        if (Physics.Raycast(checkRay, out hitInfo, 1000.0f, layermark))
        {
            if (hitInfo.collider == this.bgCollider)
            {
                Hide();
            }
        }
	}

    //事件查询玩家
    void OnEventQueryPlayer()
    {
        Show();
    }

    //点击劫镖
    void OnHeadOffClick()
    {
        // The panel hides before the checks, so every outcome closes it.
        Hide();
        // Two limits apply in turn: the player's own intercepts left, then the target's intercept
        // count against the maximum.
        if (ActivityData.Instance.InterceptCount > 0)
        {
            ProvInfo providerInfo = ActivityData.Instance.QueryProvInfo;
            if (providerInfo.intercept_count < ActivityData.Instance.MaxInterceptCount)
            {
                ActivityData.Instance.ReqHeadOffPlayer();
            }
            else 
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PROVENDER_HAS_INTERCEPT), false, 0, MessageType.IMPORTANT, 1.5f);
            }
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PROVENDER_DAY_INTERCEPT_NO_TIMES), false, 0, MessageType.IMPORTANT, 1.5f);
        }
    }

    //计算tips窗口显示的坐标
    public void CalcTipPos()
    {
        if (z == -1f)
            z = this.transform.localPosition.z;

        //获取鼠标在屏幕中的坐标
        Vector3 mousePos = GlobalFun.GetInputPos();

        //转化为相机的视野坐标
        mousePos.x = Mathf.Clamp01(mousePos.x / Screen.width);
        // Both axes are divided by the screen size and clamped to 0..1, so a pointer outside the
        // window lands on the viewport edge.
        mousePos.y = Mathf.Clamp01(mousePos.y / Screen.height);
        mousePos = camera.ViewportToWorldPoint(mousePos);
        //转化为相机的三维坐标
        this.transform.position = mousePos;

        // The panel is moved to the pointer only to read its local position. x is then clamped to
        // -320..320 and y to -40..50, so a local x of 400 becomes 320. Show applies the result, or
        // the default zero vector if CalcTipPos never ran.
        showVec3 = this.transform.localPosition;

        if (showVec3.x < -320f)
            showVec3.x = -320f;
        if (showVec3.x > 320f)
            showVec3.x = 320f;
        if (showVec3.y > 50f)
            showVec3.y = 50f;
        if (showVec3.y < -40f)
            showVec3.y = -40f;

        showVec3.z = z;
    }

    //显示
    public void Show()
    {
        gameObject.transform.localPosition = showVec3;
        // When the queried car is the player's own, the intercept button hides, the cancel button
        // moves to the centre, and the completion award is shown instead of the intercept award.
        if (ActivityData.Instance.IsSelectedMe)
        {
            interceptButton.SetActive(false);
            cancelButton.transform.localPosition = new Vector3(0, -118.4f, 0);
            awardTipLabel.text = ErrorCodes.GetText(ErrorCodes.PROVENDER_ESCORT_AWARD_TIP);
        }
        else
        {
            interceptButton.SetActive(true);
            cancelButton.transform.localPosition = new Vector3(-76.85f, -118.4f, 0);
            awardTipLabel.text = ErrorCodes.GetText(ErrorCodes.PROVENDER_INTERCEPT_AWARD_TIP);
        }
        playerNameLabel.text = ActivityData.Instance.QueryProvInfo.player_name + "  Lv" + ActivityData.Instance.QueryProvInfo.level;
        campLabel.text = CampType.GetCampName(ActivityData.Instance.QueryProvInfo.camp);
        // Intercepts left on the target, floored at 0: a maximum of 3 with 4 recorded shows 0/3.
        int countDown = ActivityData.Instance.MaxInterceptCount - ActivityData.Instance.QueryProvInfo.intercept_count;
        if (countDown < 0)
            countDown = 0;
        robTimesLabel.text = countDown + "/" + ActivityData.Instance.MaxInterceptCount;
        //计算奖励
        int expAward = 0;
        int yinAward = 0;
        int bindYinAward = 0;
        // Player level minus the car owner's level, passed to the intercept reward calculation.
        int providerLevelDiff = MainPlayer.Instance.Level - ActivityData.Instance.QueryProvInfo.level;
        int provderId = ActivityData.Instance.QueryProvInfo.provender_id;
        int providerLevel = ActivityData.Instance.QueryProvInfo.level;
        int interceptCount = ActivityData.Instance.QueryProvInfo.intercept_count;
        if (ActivityData.Instance.IsSelectedMe)
        {
            ActivityData.Instance.GetMyProvenderCompleteAward(provderId, interceptCount, ref yinAward, ref expAward, ref bindYinAward);
        }
        else
        {
            ActivityData.Instance.GetInterceptAwarded(provderId, providerLevel, providerLevelDiff, ref yinAward, ref expAward, ref bindYinAward);
        }
        awardExpLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_COMPLETE_EXP), expAward);
        awardMoneyLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_COMPLETE_MONEY), yinAward);
        ProvInfo provInfo = ActivityData.Instance.GetSelectProvInfo();
        // Without a selected escort record, the group, car and time labels are not filled and the
        // panel stays hidden.
        if (provInfo != null)
        {
            ProvenderInfoConfig cfg = ActivityData.Instance.GetProvenderInfoConfig(provInfo.provender_id);
            if (string.IsNullOrEmpty(provInfo.group_name))
            {
                // Fixed text shown when the owner has no group.
                groupNameLabel.text = "无";
            }
            else
            {
                groupNameLabel.text = provInfo.group_name;
            }
            carNameLabel.text = ItemReference.GetColorStrByQulity(cfg.Quality) + cfg.Name;
            remainingTimeLabel.text = GlobalFun.formatTime1(provInfo.cdtime, GlobalFun.en_time_modle.hour_min_modle);
            base.gameObject.SetActive(true);
        }
    }

    //隐藏
    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
}
