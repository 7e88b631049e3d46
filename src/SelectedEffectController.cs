/*
 * Shows a selection marker that follows the currently selected role. Initialize subscribes to the
 * selection-changed event. On the first change with no Instance, a host object is created; its
 * Awake sets Instance, and an asynchronous load of the effect asset starts. OnResloaded then
 * parents the loaded effect under that host and sets LoadOver. After that, selection changes
 * toggle the marker through EnableEffect, while Update moves it to the selected role each frame.
 */
using UnityEngine;

public class SelectedEffectController : MonoBehaviour,IUIEntry
{
    /////////////////////////////////////////////UIEntry
    
    GameObject project_;
    Transform transform_;

    /// <summary>
    /// Shared by the static handlers; it stays false until the effect asset arrives, so
    /// EnableEffect is not reached while the effect is still loading.
    /// </summary>
    static bool LoadOver = false;

    public static SelectedEffectController Instance = null;

    void Awake()
    {
        Instance = this;
    }

    public int GetDefineID()
    {
        return 0;
    }

    public static void Initialize()
    {
        GameData.SelectedTargetChanged += OnSelectedTargetChanged;
        LoadOver = false;
    }

    static void OnLevelLoaded(bool firstEnterGame)
    {
        LoadOver = false;
    }


    private static void CreateEffectObject()
    {
        GameObject obj = new GameObject("SelectedEffect");       
        obj.AddComponent<SelectedEffectController>();

        XYSingleAssetLoader.AsyncLoad("res/effect/go_ef_gn_select.go", OnResloaded, obj, false);
    }

    static void OnResloaded(object context, Object res)
    {
        GameObject owner = context as GameObject;
        if (res != null && owner)
        {
            LoadOver = true;            
            Instance.project_ = res as GameObject;
            Instance.project_.layer = 20;
            Instance.transform_ = Instance.project_.transform;
            Instance.project_.transform.parent = owner.transform;
            // Uniform scale is 1.3 times the host's x scale; for a host at unit scale this gives
            // 1.3 on every axis.
            Instance.project_.transform.localScale = new Vector3(1.3f,1.3f,1.3f) * owner.transform.localScale.x;
        }
        else
        {
            Debug.Log("loadSelectEffectError");
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (transform_)
        {
            if (GameData.curSelectedRO)
            {
                if (!gameObject.activeInHierarchy)
                {
                    gameObject.SetActive(true);
                }
                transform_.position = GameData.curSelectedRO.Transform.position;
            }
            else
            {
                if (gameObject.activeInHierarchy)
                {
                    gameObject.SetActive(false);
                }
            }
        }        
    }

    /// <summary>
    /// When no Instance exists, a change only triggers creation, and toggling waits until the load
    /// has set LoadOver.
    /// </summary>
    static void OnSelectedTargetChanged(ClientRole role)
    {
        if (Instance)
        {
            if (LoadOver)
                Instance.EnableEffect(role != null);
        }
        else
            CreateEffectObject();
    }

    /// <summary>
    /// Switches the effect, the host object and this component together, and does nothing until the
    /// effect has been assigned.
    /// </summary>
    void EnableEffect(bool enable)
    {
        if (project_ == null)
            return;
        project_.SetActive(enable);
        gameObject.SetActive(enable);
        this.enabled = enable;
    }
}
