using UnityEngine;

/// <summary>
/// A button whose background sprite changes to a given "unable" sprite while it is switched off.
/// </summary>
public class DisAbleButtonWithBKChange : MonoBehaviour
{
    public UISprite background;

    private string enabledSprite_;
    private bool init_;

    void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (init_)
            return;
        init_ = true;
        if (!background)
            background = GetComponentInChildren<UISprite>();
        if (background)
            enabledSprite_ = background.spriteName;
    }

    public void SetEnabled(bool enabled, string disabledSprite)
    {
        Init();
        Collider col = GetComponent<Collider>();
        if (col)
            col.enabled = enabled;
        if (background)
            background.spriteName = enabled ? enabledSprite_ : disabledSprite;
    }
}
