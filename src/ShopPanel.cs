/*
 * A slide-in shop panel that, when opened, closes the menu and item panels so only one of the
 * three is open. It also caches the Land, MenuPanel and ItemPanel components at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopPanel : MovePanel
{
    private MenuPanel menu_panel_src = null;
    private ItemPanel item_panel_src = null;
    private Land land_src = null;
    /// <summary>
    /// One slot per shop content type is only the default; an array assigned in the Inspector
    /// replaces it.
    /// </summary>
    public GameObject[] array_shopcontent = new GameObject[(int)GameEnum.E_SHOP_CONTENT_TYPE.E_MAX];
    
    //===========================
    //virtual
    public override void _Awake()
    {
        useGUILayout = false;
    }

    public override void _Start()
    {
        // All three lookups need active objects with these exact names when Start runs; otherwise
        // GetComponent is called on null.
        land_src = GameObject.Find("Land").GetComponent<Land>();
        menu_panel_src = GameObject.Find("MenuPanel").GetComponent<MenuPanel>();
        item_panel_src = GameObject.Find("ItemPanel").GetComponent<ItemPanel>();
    }

    public override void _Update()
    {
    }

    public override void _OnOpenPanel()
    {
        // Each sibling's OnClosePanel leaves it open if that sibling's message box is showing.
        if (menu_panel_src.IsOpenPanel())
        {
            menu_panel_src.OnClosePanel();
        }
        if (item_panel_src.IsOpenPanel())
        {
            item_panel_src.OnClosePanel();
        }
    }

    public override void _OnCloseMovePanel()
    {
    }
}
