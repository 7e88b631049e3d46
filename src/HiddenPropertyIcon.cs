/*
 * Shows a sprite for the hidden attribute derived from equipment, either for the main player or
 * for the player being inspected. For the main player it redraws on each equipment property change
 * while enabled. If no attribute is found, it falls back to a grey icon from the main-face atlas.
 */
using UnityEngine;

public class HiddenPropertyIcon : MonoBehaviour
{
    public enum IconType
    {
        MainPlayer,
        LookPlayer,
    }

    public IconType type;
    public GameObject suitTipPanel;

    void Start()
    {
    }

    void OnEnable()
    {
        if (type == IconType.MainPlayer)
        {
            // Only the main player's icon listens for changes; the inspected player's icon is
            // drawn once per enable.
            MainPlayer.EquipPropertyChanged += OnEquipChanged;
        }
        ShowIcon();
    }

    void OnDisable()
    {
        if (type == IconType.MainPlayer)
        {
            MainPlayer.EquipPropertyChanged -= OnEquipChanged;
        }
    }

    void ShowHiddenPropertyTip()
    {
        if (suitTipPanel)
        {
            suitTipPanel.SetActive(true);
        }
    }

    void ShowIcon()
    {
        UISprite sp = gameObject.GetComponent<UISprite>();
        HiddenAttr ha = null;
        switch (type)
        {
            case IconType.MainPlayer:
                ha = MainPlayer.Instance.GetHiddenProperty();
                break;
            case IconType.LookPlayer:
                // Uses the main player's calculation, applied to the inspected player's equipment.
                ha = MainPlayer.Instance.GetHiddenProperty(QueryPlayer.GetInstance().Equip);
                break;
        }

        if (ha != null)
        {
            sp.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(ha.Icon));
            sp.spriteName = UIManager.GetUISprintname(ha.Icon);
        }
        else
        {
            sp.atlas = UIManager.GetMainFaceAtlas();
            sp.spriteName = "icon_hui";
        }
    }

    void OnEquipChanged(int index, ClientItem equip)
    {
        // The index and item are ignored; the whole icon is recomputed.
        ShowIcon();
    }
}
