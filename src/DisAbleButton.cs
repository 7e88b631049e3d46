/*
 * Switches a button on or off by toggling its collider and swapping its background between its own
 * colour and disabledColor.
 */
using UnityEngine;

/// <summary>
/// A button that can be switched off: greyed out and no longer taking clicks.
/// </summary>
public class DisAbleButton : MonoBehaviour
{
    public UISprite background;
    public Color disabledColor = Color.gray;

    private Color color_ = Color.white;
    private bool init_;

    void Awake()
    {
        Init();
    }

    /// <summary>
    /// Runs at most once, from Awake or the first SetEnabled, so the original colour is saved
    /// before any greying.
    /// </summary>
    private void Init()
    {
        if (init_)
            return;
        init_ = true;
        if (!background)
            background = GetComponentInChildren<UISprite>();
        if (background)
            color_ = background.color;
    }

    public void SetEnabled(bool enabled)
    {
        Init();
        // Without a collider, only the colour changes.
        Collider col = GetComponent<Collider>();
        if (col)
            col.enabled = enabled;
        if (background)
            background.color = enabled ? color_ : disabledColor;
    }

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }
}
