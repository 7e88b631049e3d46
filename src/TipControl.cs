/*
 * Places a tip panel near a screen point, shows it after a short delay and closes it when the user
 * clicks outside it. The world positions of the TopLeft and BottomRight markers define the panel
 * rectangle used for hit tests and overflow checks. SetTipPos and SetTipScreenPos move the panel
 * and arm BeginShowTip. Update then activates the panel 0.36 s later and runs the novice guide
 * step. Clicks outside the rectangle hide the panel unless a novice guide or function opening is
 * running.
 */
using UnityEngine;

public class TipControl : MonoBehaviour {

    public GameObject TopLeft;
    public GameObject BottomRight;
    public GameObject TipPanel;
    public GameObject BtnObj;
    public Camera uiCamera;
    public GameObject ItemBtn;

    public bool BeginShowTip = false;
    public float BeginShowTipTime = 0f;
    void Awake()
    {
        if (TipPanel)
        {
            // Starts hidden so that Update's inactive check can open it after a placement.
            TipPanel.SetActive(false);
        }
    }

    void DoNoviceGuide()
    {
        // Action 2 is tested before action 18, so at most one guide pointer is set.
        if (NoviceGuideUI.IsDoNoviceGuideAction(2))
        {
            NoviceGuideUI.SetGuideUI_static(uiCamera, ItemBtn, "OnEquipItem", gameObject, NoviceGuideUI.ArrowDir.DOWN, false, "单击穿戴装备", true);
        }
        else if (NoviceGuideUI.IsDoNoviceGuideAction(18))
        {
            NoviceGuideUI.SetGuideUI_static(uiCamera, ItemBtn, "OnUseItemBtnClick", gameObject, NoviceGuideUI.ArrowDir.DOWN, false, "单击使用藏宝图", true);
        }
    }

    void Update()
    {
        // Real time ignores Time.timeScale. For example, if the show is armed at 10.00 s, the
        // panel appears on the first frame after 10.36 s.
        if (BeginShowTip && BeginShowTipTime + 0.36f < Time.realtimeSinceStartup && TipPanel.activeInHierarchy == false)
        {
            TipPanel.SetActive(true);
            DoNoviceGuide();
            BeginShowTip = false;
        }
        else if (Input.GetMouseButtonDown(0))
        {
            Vector3 p = Input.mousePosition;
            // Converts pixels to viewport 0–1; z stays 0 as Input.mousePosition gives it.
            p.x = Mathf.Clamp01(p.x / Screen.width);
            p.y = Mathf.Clamp01(p.y / Screen.height);
            if (null == uiCamera)
            {
                return;
            }
            p = uiCamera.ViewportToWorldPoint(p);
            // This assumes TopLeft lies up and left of BottomRight in world space. A click
            // strictly inside keeps the panel open.
            if (p.x < BottomRight.transform.position.x && p.y > BottomRight.transform.position.y && p.x > TopLeft.transform.position.x && p.y < TopLeft.transform.position.y)
            {
                return;
            }
            
            if (TipPanel.activeInHierarchy && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
            {
                TipPanel.SetActive(false);
            }
        }
    }

    public void BreakOffTipShow()
    {
        BeginShowTip = false;
        if (TipPanel.activeInHierarchy)
        {
            TipPanel.SetActive(false);
        }
    }

    public void SetTipPos( Vector3 pos )
    {
        Vector3 tmp = uiCamera.ScreenToWorldPoint( pos );

        // On the right half of the screen the panel is shifted left by its world width. For
        // example, on a 1280 px screen, pos.x 900 is past 640, so the tip opens to the left of the
        // point.
        if (pos.x > Screen.width / 2)
        {
            tmp.x = tmp.x - (BottomRight.transform.position.x - TopLeft.transform.position.x);
        }
        // The panel is placed before the corner markers are projected below, and the overflow
        // checks use those markers.
        TipPanel.transform.position = tmp;

        Vector3 BottomPos = uiCamera.WorldToScreenPoint(BottomRight.transform.position);
        Vector3 TopPos = uiCamera.WorldToScreenPoint(TopLeft.transform.position);
        // If the bottom edge is below the screen, the panel is lifted. If instead the top edge is
        // above the screen, the panel's y is set to the screen top, which treats the panel
        // position as its top edge.
        if ((int)BottomPos.y < (0))
        {
            Vector3 bottom = uiCamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
            // BottomRight.y − TopLeft.y is negative, so clampedY lies one tip height above the
            // screen's bottom edge.
            float clampedY = bottom.y - (BottomRight.transform.position.y - TopLeft.transform.position.y);
            tmp = new Vector3(tmp.x, clampedY, tmp.z);
        }
        else if ((int)TopPos.y > Screen.height)
        {
            Vector3 bottom = uiCamera.ScreenToWorldPoint(new Vector3(0, Screen.height, 0));
            float clampedY = bottom.y;
            tmp = new Vector3(tmp.x, clampedY, tmp.z);
        }

        if ((int)TopPos.x < (0))
        {
            // If the left edge is off screen, x is set to the screen's left edge. If instead the
            // right edge is past the screen width, x is set so the right edge lines up with the
            // screen edge.
            Vector3 bottom = uiCamera.ScreenToWorldPoint(new Vector3(0, 0, 0));
            float clampedX = bottom.x;
            tmp = new Vector3(clampedX, tmp.y, tmp.z);
        }
        else if ((int)BottomPos.x > Screen.width)
        {
            Vector3 bottom = uiCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));
            float clampedX = bottom.x - (BottomRight.transform.position.x - TopLeft.transform.position.x);
            tmp = new Vector3(clampedX, tmp.y, tmp.z);
        }

        TipPanel.transform.position  = tmp;
        BeginShowTip = true;
        BeginShowTipTime = Time.realtimeSinceStartup;
    }
    //位置是以左上角为起始
    public void SetTipScreenPos(Vector3 pos)
    {
        // Widths here are in screen pixels. For example, with width 300, screen 1280 and pos.x
        // 1100, the tip starts at 800.
        if (pos.x + GetTipWidth() > Screen.width)
        {
            pos.x -= GetTipWidth();
        }
        // topLeftX projects the marker where the panel sits now, before this call moves it.
        if (topLeftX() < 0)
        {
            pos.x = 0;
        }
        // pos.y is the top edge. If the bottom would fall below 0, the top is raised to exactly
        // the height; for example, height 200 and pos.y 150 give 200.
        if (pos.y - GetTipHeight() < 0)
        {
            pos.y = GetTipHeight();
        }
        Vector3 tmp = uiCamera.ScreenToWorldPoint(pos);
        
        TipPanel.transform.position = tmp;
        BeginShowTip = true;
        BeginShowTipTime = Time.realtimeSinceStartup;
    }

    public float topLeftX()
    {
        Vector3 hPos = uiCamera.WorldToScreenPoint(TopLeft.transform.position);
        return hPos.x;
    }

    /// <summary>
    /// Both sizes are the differences between the projected corner markers in pixels, so they
    /// follow the panel's current scale and camera.
    /// </summary>
    public float GetTipWidth()
    {
        Vector3 TopPos = uiCamera.WorldToScreenPoint(TopLeft.transform.position);
        return uiCamera.WorldToScreenPoint(BottomRight.transform.position).x - TopPos.x;
    }

    public float GetTipHeight()
    {
        Vector3 TopPos = uiCamera.WorldToScreenPoint(TopLeft.transform.position);
        return TopPos.y - uiCamera.WorldToScreenPoint(BottomRight.transform.position).y;
        
    }



    /// <summary>
    /// A pending show is cleared only when the panel is visible; BreakOffTipShow clears it in every
    /// case.
    /// </summary>
    public void Close()
    {
        if (TipPanel.activeInHierarchy)
        {
            BeginShowTip = false;
            TipPanel.SetActive(false);
        }

    }
}
