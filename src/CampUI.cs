/*
 * Switches the camp screen between its default window and its appointment window, through static
 * methods backed by one static instance. The instance is only recorded in Start, so the static
 * methods work only after Start has run on a CampUI.
 */
using UnityEngine;

public class CampUI : MonoBehaviour {
    static CampUI instance_ = null;

    public GameObject defaultWnd_ = null;
    public GameObject appointWnd_ = null;
    public UIGrid appointGrid_ = null;


    void Start () {
        // The last CampUI to start replaces any earlier one.
        instance_ = this;
    }

    void OnEnable()
    {
        // On the very first enable, OnEnable runs before Start, so instance_ is still null and the
        // default window is not forced open that time.
        if (instance_ != null)
        {
            OnActiveDefaultWnd();
        }
    }

    public static void OnActiveDefaultWnd()
    {
        if (!instance_.defaultWnd_.gameObject.activeInHierarchy)
        {
            instance_.defaultWnd_.gameObject.SetActive(true);
        }
    }

    public static void OnActiveAppointWnd(bool isShow)
    {
        // Hides the default window in both cases, so calling this with false leaves both windows
        // hidden until OnActiveDefaultWnd runs.
        if (instance_.defaultWnd_.gameObject.activeInHierarchy)
        {
            instance_.defaultWnd_.gameObject.SetActive(false);
        }
        instance_.appointWnd_.gameObject.SetActive(isShow);
        instance_.appointGrid_.gameObject.SetActive(isShow);
    }

    void OnAppointBack()
    {
        // Hides the appointment window first, then shows the default window, which gives the
        // reverse of opening it.
        OnActiveAppointWnd(false);
        OnActiveDefaultWnd();
    }
}
