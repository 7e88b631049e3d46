/*
 * Shows a popup that lists hidden-property tiers, starting from the player's current tier, and
 * hides it after any click outside its bounds. OnEnable fills the reusable rows and then sizes the
 * background to their measured heights. It also moves BottomRight, so the click-out rectangle that
 * Update tests always matches the visible popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SuitTip : MonoBehaviour
{
    public GameObject TopLeft;
    public GameObject BottomRight;
    public Camera uiCamera;
    public UIDraggablePanel dragPanel;
    public Transform bg;
    public List<SuitTipItem> suitItems = new List<SuitTipItem>();

    private void OnEnable()
    {
        int index = MainPlayer.Instance.GetHiddenPropertyIndex();
        int shownCount = 0;
        float height = 0f;
        // Slot k gets tier index+k, and only slot 0 is lit. With 5 rows and index 2, slots 0 to 2
        // show tiers 2 to 4 and the rest are hidden. A negative index skips the negative i values,
        // so no row is lit.
        for (int i = index; i < this.suitItems.Count; i++)
        {
            if (i >= 0)
            {
                if (shownCount < this.suitItems.Count)
                {
                    SuitTipItem item = this.suitItems[shownCount];
                    item.index = i;
                    item.SetLight(i == index);
                    item.gameObject.SetActive(true);
                    height += item.height;
                    shownCount++;
                }
                else
                {
                    break;
                }
            }
        }
        for (int j = shownCount; j < this.suitItems.Count; j++)
        {
            SuitTipItem suitItem = this.suitItems[j];
            suitItem.gameObject.SetActive(false);
        }
        // The extra 15 is padding below the last row.
        height += 15f;
        Vector3 localScale = this.bg.localScale;
        localScale.y = height;
        this.bg.localScale = localScale;
        Vector3 localPosition = this.BottomRight.transform.localPosition;
        // BottomRight sits at the popup's lower edge, which keeps the click-out test in step with
        // the new height.
        localPosition.y = -height;
        Debug.Log("h===================" + height);
        this.BottomRight.transform.localPosition = localPosition;
        // Resets the scroll position every time the popup opens.
        this.dragPanel.ResetPos();
        this.dragPanel.transform.localPosition = new Vector3(5f, -6f, 0f);
        this.dragPanel.repositionClipping = true;
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0) && base.gameObject.activeSelf)
        {
            Vector3 mousePosition = Input.mousePosition;
            Vector3 topLeftScreen = this.uiCamera.WorldToScreenPoint(this.TopLeft.transform.position);
            Vector3 bottomRightScreen = this.uiCamera.WorldToScreenPoint(this.BottomRight.transform.position);
            // The popup hides unless the click is strictly between the two corners in screen
            // space, where y grows upward. A click exactly on the border counts as outside.
            if (!(mousePosition.x < bottomRightScreen.x) || !(mousePosition.y > bottomRightScreen.y) || !(mousePosition.x > topLeftScreen.x) || !(mousePosition.y < topLeftScreen.y))
            {
                base.gameObject.SetActive(false);
            }
        }
    }
}
