/*
 * Rebuilds the defence shop grid each time the window is enabled, cloning one KingDefenceShopItem
 * from the template for each store config entry, and empties it again on close. The static
 * Instance is set in Awake and cleared in OnDestroy.
 */
using UnityEngine;

public class KingDefenceShop : MonoBehaviour, IUIEntry
{
    public GameObject ShopItemContainer;
    public GameObject ShopItemTemplate;

    private static KingDefenceShop instance_;

    public static KingDefenceShop Instance
    {
        get { return instance_; }
    }

    #region IUIEntry
    public int GetDefineID()
    {
        return 0;
    }
    #endregion IUIEntry

    public static void OpenKingDefenceShop()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)Window.KingDefenceShop);
    }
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
        while (ShopItemContainer.transform.GetChildCount() > 0)
            NGUITools.Destroy(ShopItemContainer.transform.GetChild(0).gameObject);
        
        KingDefinceStoreConfig[] storeConfig = MiscKingDefenceProxy.config.store;
        // Without store config the container is left empty.
        if (storeConfig == null)
            return;
        
        // Refreshed before the items are built so that each setDisplay call sees the current
        // cooldown entries.
        ActivityData.Instance.RefreshShopItemCDData();        

        for (int i = 0; i < storeConfig.Length; i++)
        {
            GameObject itemAdd = NGUITools.AddChild(ShopItemContainer, ShopItemTemplate);
            itemAdd.SetActive(true);
            // Two columns at x = -160 and 160, with rows 145 apart starting at y = 130; index 3
            // lands at (160, -15).
            itemAdd.transform.localPosition = new Vector3(i % 2 > 0 ? 160 : -160, 130 - (i / 2) * 145, 0);
            
            KingDefenceShopItem kingDefinceItem = itemAdd.GetComponent<KingDefenceShopItem>();
            if (kingDefinceItem != null)
                kingDefinceItem.setDisplay(i);
        }
    }

    public void OnClose()
    {
        while (ShopItemContainer.transform.GetChildCount() > 0)
            NGUITools.Destroy(ShopItemContainer.transform.GetChild(0).gameObject);

        this.gameObject.SetActive(false);
    }

}
