/*
 * Clicking this item opens the appointment window through CampUI.
 */
using UnityEngine;

public class CampPosItem : MonoBehaviour
{
    void Start()
    {

    }

    void OnClick()
    {
        CampUI.OnActiveAppointWnd(true);
    }
}
