/*
 * A slide-in panel that, when opened, first closes the shop and menu panels so only one of the
 * three is open at a time; its other hooks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemPanel : MovePanel
{
    private ShopPanel shop_panel_src = null;
    private MenuPanel menu_panel_src = null;

    //===========================
    //virtual
    public override void _Awake()
    {
    }

    public override void _Start()
    {
        // Both lookups need active objects with these exact names when Start runs.
        shop_panel_src = GameObject.Find("ShopPanel").GetComponent<ShopPanel>();
        menu_panel_src = GameObject.Find("MenuPanel").GetComponent<MenuPanel>();
    }

    public override void _Update()
    {
    }

    public override void _OnOpenPanel()
    {
        if (shop_panel_src.IsOpenPanel())
        {
            shop_panel_src.OnClosePanel();
        }
        if (menu_panel_src.IsOpenPanel())
        {
            menu_panel_src.OnClosePanel();
        }
    }

    public override void _OnCloseMovePanel()
    {
    }
}
