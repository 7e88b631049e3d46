/*
 * Hot-activity entry button: UpdateCount hides it outside a normal world or when no valid hot
 * activity exists, otherwise shows it with a badge of active hot activities and repositions its
 * grid. Clicking toggles a child panel and switches off every Mutexobjs entry that is active in
 * the hierarchy.
 */
using UnityEngine;

public class NewSeverActivityIcon : MonoBehaviour {

    public GameObject child;
    public GameObject effect;
    public UILabel Countlabel;
    public UIGrid grid;


    public static NewSeverActivityIcon instance_;

    public GameObject[] childs;

    int count_;

    public GameObject[] Mutexobjs;
	
    void Awake()
    {
        instance_ = this;
    }

    void OnDestroy()
    {
        instance_ = null;
    }
    void OnEnable()
    {
    }

    void OnActivityOpen(ActivityReference ar, int count)
    {
        // Only the new-server activity type refreshes the count; other activities are ignored.
        if (ar.ID != ActivityDefine.Type_NewSeverActivity)
        {
            return;
        }
        UpdateCount();
    }

    void OnHotActivityCountChanged(int count)
    {
        Debug.Log("*****OnHotActivityCountChanged " + count);
        UpdateCount();
    }

    void UpdateCount()
    {
        if (!World.IsNormal())
        {
            gameObject.SetActive(false);
            return;
        }

        bool show = false;
        if (Global.activity_mgr.ValidHotCount > 0)
        {
            show = true;
        }
        Debug.Log("*****UpdateCount " + Global.activity_mgr.ValidHotCount);

        if (!show)
        {
            gameObject.SetActive(false);
            return;
        }

        count_ = Global.activity_mgr.ActiveHotCount;

        Countlabel.text = count_.ToString();
        // The badge label hides at 0 while the button itself stays visible.
        Countlabel.gameObject.SetActive(count_ > 0);


        gameObject.SetActive(true);
        grid.Reposition();
    }

    void OnClick()
    {
        child.SetActive(!child.activeSelf);
        if (child.activeInHierarchy)
        {
            for (int i = 0; i < Mutexobjs.Length; i++)
            {
                if (Mutexobjs[i].activeInHierarchy)
                {
                    Mutexobjs[i].SetActive(false);
                }
            }
        }
    }
}
