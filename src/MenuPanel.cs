/*
 * A slide-in menu panel that closes the shop and item panels when it opens. It forwards its ad
 * button to AdColonyManager, which shows a rewarded video only when one is available.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuPanel : MovePanel
{
    private ShopPanel shop_panel_src = null;
    private ItemPanel item_panel_src = null;
    private AdColonyManager adcolony_manager_src = null;
    
    //--------------------------------------
    //virtual
    public override void _Awake()
    {
    }

    public override void _Start()
    {
        shop_panel_src = GameObject.Find("ShopPanel").GetComponent<ShopPanel>();
        item_panel_src = GameObject.Find("ItemPanel").GetComponent<ItemPanel>();
        // Looked up by name; an active object called AdColonyManager must exist when Start runs.
        adcolony_manager_src = GameObject.Find("AdColonyManager").GetComponent<AdColonyManager>();
    }

    public override void _Update()
    {
    }

    public override void _OnOpenPanel()
    {
        //一次只能开啟一個按鈕
        if (shop_panel_src.IsOpenPanel())
        {
            shop_panel_src.OnClosePanel();
        }
        if (item_panel_src.IsOpenPanel())
        {
            item_panel_src.OnClosePanel();
        }
    }

    public override void _OnCloseMovePanel()
    {
    }

    public void OnAdcolony()
    {
        // Does nothing when no video is ready for the zone.
        adcolony_manager_src.ShowRewardedAd();
    }
}
