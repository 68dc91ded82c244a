// The game's scene, built in code as the Unity editor would hold it: the objects that the scripts look up,
// the fields that the inspector sets and the buttons that the scene wires. Sprites are blank placeholders
// with names. Positions are in pixels from the screen's centre.
using GameEnum;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the whole object tree in one call to Build, and wires each script's fields and button
/// listeners to the objects it creates.
/// </summary>
public static class Scene
{
    /// <summary>
    /// SetParent comes before localPosition, so the position is relative to the parent. For
    /// example, Cannon1 at (-460, -180) sits under Land at (0, 20). Without a parent, the object
    /// stays at the root.
    /// </summary>
    private static GameObject Make(string name, GameObject parent, float x, float y)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// The size defaults to 0 by 0 and is set only where a script reads it: Land (1000 by 440) and
    /// Collision (200 by 200). Each sprite takes the object's name, and Player.Show prints it.
    /// </summary>
    private static Image MakeImage(string name, GameObject parent, float x, float y, float width = 0, float height = 0)
    {
        GameObject go = Make(name, parent, x, y);
        ((RectTransform)go.transform).rect = new Rect(0, 0, width, height);
        Image image = go.AddComponent<Image>();
        image.sprite = new Sprite { name = name };
        return image;
    }

    private static Text MakeText(string name, GameObject parent, float x, float y)
    {
        return Make(name, parent, x, y).AddComponent<Text>();
    }

    /// <summary>
    /// A button is an image with no size. The listener is optional, and the Buy buttons built by
    /// MakeContent get none here.
    /// </summary>
    private static Button MakeButton(string name, GameObject parent, float x, float y, System.Action call = null)
    {
        Button button = MakeImage(name, parent, x, y).gameObject.AddComponent<Button>();
        if (call != null) button.onClick.AddListener(call);
        return button;
    }

    /// <summary>
    /// Lays out one row: a container at x 0 and the given y, with a Buy button at x 450 holding a
    /// Text child. T is added only after these exist, and the out parameters hand the button and
    /// text back so the caller can set them on T.
    /// </summary>
    private static T MakeContent<T>(string name, GameObject parent, float y, out Button button, out Text button_text) where T : Component
    {
        GameObject go = Make(name, parent, 0, y);
        button = MakeButton("Buy", go, 450, 0);
        button_text = MakeText("Text", button.gameObject, 0, 0);
        return go.AddComponent<T>();
    }

    private static MenuContent MakeMenuContent(string name, GameObject parent, float y, E_MENU_CONTENT_TYPE type)
    {
        Button button;
        Text button_text;
        MenuContent content = MakeContent<MenuContent>(name, parent, y, out button, out button_text);
        content.menu_content_type = type;
        content.buy_button = button;
        content.buy_button_text = button_text;
        content.icon = MakeImage("Icon", content.gameObject, -400, 0);
        content.content = MakeText("Content", content.gameObject, -100, 0);
        return content;
    }

    /// <summary>
    /// The order matters wherever a later object needs an earlier one. For example, the Land
    /// component must exist before the score and sound buttons bind its methods, and the message
    /// box is assigned to the four panels last.
    /// </summary>
    public static void Build()
    {
        // Camera.main looks up an object of type Camera, so the scene needs this one.
        Make("Main Camera", null, 0, 0).AddComponent<Camera>();
        Make("AdmobManager", null, 0, 0).AddComponent<AdmobManager>();

        GameObject game_panel = Make("GamePanel", null, 0, 0);
        // GamePanel starts inactive, and LogoPanel receives it through its gamepanel field.
        game_panel.SetActive(false);

        GameObject logo = MakeImage("LogoPanel", null, 0, 0).gameObject;
        logo.AddComponent<CanvasGroup>().alpha = 0;
        logo.AddComponent<LogoPanel>().gamepanel = game_panel;

        // 땅: 이미지 크기가 땅의 크기
        GameObject land_object = MakeImage("Land", game_panel, 0, 20, 1000, 440).gameObject;
        // Land's array_cannon and array_commodities_org are written by index, so they must already
        // have four slots and E_MAX slots.
        Land land = land_object.AddComponent<Land>();
        E_CANNON_TYPE[] cannon_types = { E_CANNON_TYPE.E_LEFT_FRONT, E_CANNON_TYPE.E_RIGHT_FRONT, E_CANNON_TYPE.E_LEFT_REAR, E_CANNON_TYPE.E_RIGHT_REAR };
        // Rows match cannon_types by index: i = 2 pairs E_LEFT_REAR with (-460, 180) and names the
        // object Cannon3.
        float[,] cannon_positions = { { -460, -180 }, { 460, -180 }, { -460, 180 }, { 460, 180 } };
        for (int i = 0; i < 4; i++)
        {
            GameObject cannon_object = MakeImage("Cannon" + (i + 1), land_object, cannon_positions[i, 0], cannon_positions[i, 1]).gameObject;
            Cannon cannon = cannon_object.AddComponent<Cannon>();
            cannon.cannon_type = cannon_types[i];
            cannon.fire = MakeImage("Fire", cannon_object, 0, 0).gameObject;
            // Fire starts hidden, and Cannon.SetFire shows it for CANNON_FIRE_TIME.
            cannon.fire.SetActive(false);
            land.array_cannon[i] = cannon_object;
        }
        // Land starts with the first cannon's image.
        land.cannon = land.array_cannon[0].GetComponent<Image>();
        for (int i = 0; i < (int)E_COMMODITIES_TYPE.E_MAX; i++)
        {
            // Each goods original is named after its type with the first two characters removed.
            // It starts inactive and is stored by type index.
            GameObject good = MakeImage(((E_COMMODITIES_TYPE)i).ToString().Substring(2), land_object, 0, 0).gameObject;
            good.AddComponent<Commodities>().commodities_type = (E_COMMODITIES_TYPE)i;
            good.SetActive(false);
            land.array_commodities_org[i] = good;
        }
        land.touched_object = MakeImage("Touched", land_object, 0, 0).gameObject;
        // Placed 1000 units below Land's centre with a 200 by 200 size, so
        // Commodities.IsInCollision accepts items within 100 units of that point on each axis.
        land.commodities_collision_object = MakeImage("Collision", land_object, 0, -1000, 200, 200).gameObject;
        land.decrease_produce_time = MakeImage("DecreaseProduceTime", land_object, -300, 200).gameObject;
        land.add_cannon = MakeImage("AddCannon", land_object, 300, 200).gameObject;
        land.black_hole = MakeImage("BlackHole", land_object, 0, 200).gameObject;
        // The BlackHole component is what Land looks for on this object.
        land.black_hole.AddComponent<BlackHole>();

        // 점수판, 사운드, 팁
        land.score_title = MakeText("ScoreTitle", game_panel, 0, 320);
        land.score_value = MakeText("ScoreValue", game_panel, 0, 290);
        // These buttons call Land methods, so they can be built only after the Land component
        // exists.
        MakeButton("ScoreLeft", game_panel, -200, 305, land.OnScoreTypeLeft);
        MakeButton("ScoreRight", game_panel, 200, 305, land.OnScoreTypeRight);
        land.sound_on = MakeImage("SoundOn", game_panel, 0, 0);
        land.sound_on.gameObject.SetActive(false);
        land.sound_off = MakeImage("SoundOff", game_panel, 0, 0);
        // Both sound images start hidden, and sound_state is set to the Sound button's image just
        // below.
        land.sound_off.gameObject.SetActive(false);
        // GamePanel is added only after Land and SoundUsePotion have their names, because its
        // Start finds them by those names.
        GamePanel game_panel_src = game_panel.AddComponent<GamePanel>();
        Button sound = MakeButton("Sound", game_panel, 600, 320, game_panel_src.OnSound);
        land.sound_state = sound.GetComponent<Image>();
        game_panel_src.tip = MakeText("Tip", game_panel, 0, -300);
        Make("SoundBomb", game_panel, 0, 0).AddComponent<AudioSource>();
        Make("SoundUsePotion", game_panel, 0, 0).AddComponent<AudioSource>();

        // 메뉴 아이콘
        GameObject icons = Make("Icons", game_panel, 0, -2000);
        foreach (string icon in new[] { "IconViewAD", "IconAppShare", "IconGooglePlay", "IconHomaPage", "IconBluePotion", "IconRedPotion" })
            MakeImage(icon, icons, 0, 0);

        AdColonyManager adcolony = Make("AdColonyManager", game_panel, 0, 0).AddComponent<AdColonyManager>();
        // AdColony reports a video only for a zone it has been configured with.
        adcolony.app_id = "app";
        adcolony.zone_id = "zone";

        // 슬라이드 패널: 화면 아래에서 0,0으로 올라온다.
        ShopPanel shop = Make("ShopPanel", game_panel, 0, -720).AddComponent<ShopPanel>();
        for (int i = 0; i < (int)E_SHOP_CONTENT_TYPE.E_MAX; i++)
        {
            // The name is Shop followed by the type name without its first character.
            string name = "Shop" + ((E_SHOP_CONTENT_TYPE)i).ToString().Substring(1);
            Button button;
            Text button_text;
            // Rows are 48 units apart from y 300 down: i = 0 is at 300, i = 1 at 252, i = 5 at 60.
            ShopContent content = MakeContent<ShopContent>(name, shop.gameObject, 300 - 48 * i, out button, out button_text);
            content.shop_content_type = (E_SHOP_CONTENT_TYPE)i;
            content.buy_button = button;
            content.buy_button_text = button_text;
            content.commodities_image = MakeImage("Image", content.gameObject, -450, 0);
            content.decrease_time_image = MakeImage("Skill", content.gameObject, -400, 0).gameObject;
            content.content = MakeText("Content", content.gameObject, -200, 0);
            content.level = MakeText("Level", content.gameObject, 100, 0);
            content.price = MakeText("Price", content.gameObject, 250, 0);
            // Stored by type index, so the slot order matches E_SHOP_CONTENT_TYPE.
            shop.array_shopcontent[i] = content.gameObject;
        }

        MenuPanel menu = Make("MenuPanel", game_panel, 0, -720).AddComponent<MenuPanel>();
        // The five menu rows are 100 units apart, from 200 down to -200, with AdButton above them
        // at 300.
        MakeMenuContent("ViewAD", menu.gameObject, 200, E_MENU_CONTENT_TYPE.E_VIEW_AD);
        MakeMenuContent("AppShare", menu.gameObject, 100, E_MENU_CONTENT_TYPE.E_APP_SHARE_MESSAGE);
        MakeMenuContent("ShareKey", menu.gameObject, 0, E_MENU_CONTENT_TYPE.E_APP_SHARE_INPUT_KEY);
        MakeMenuContent("GooglePlay", menu.gameObject, -100, E_MENU_CONTENT_TYPE.E_GOOGLE_PLAY);
        MakeMenuContent("HomePage", menu.gameObject, -200, E_MENU_CONTENT_TYPE.E_HOMEPAGE);
        MakeButton("AdButton", menu.gameObject, 0, 300, menu.OnAdcolony);

        ItemPanel item = Make("ItemPanel", game_panel, 0, -720).AddComponent<ItemPanel>();
        // Only the two use-potion rows get an extra Count text, at x 300 inside the row.
        MakeText("Count", MakeMenuContent("UseRedPotion", item.gameObject, 100, E_MENU_CONTENT_TYPE.E_USE_RED_POTION).gameObject, 300, 0);
        MakeText("Count", MakeMenuContent("UseBluePotion", item.gameObject, 0, E_MENU_CONTENT_TYPE.E_USE_BLUE_POTION).gameObject, 300, 0);
        MakeMenuContent("ChangeRedPotion", item.gameObject, -100, E_MENU_CONTENT_TYPE.E_CHANGE_RED_POTION);

        // Each panel's OnMovePanel is bound to its own button here.
        MakeButton("ShopButton", game_panel, -560, -320, shop.OnMovePanel);
        MakeButton("ItemButton", game_panel, -420, -320, item.OnMovePanel);
        MakeButton("MenuButton", game_panel, 560, -320, menu.OnMovePanel);

        // 메세지 박스: 처음에는 켜져 있고 Start에서 스스로 숨는다.
        GameObject messagebox = MakeImage("MessageBox", game_panel, 0, -1500).gameObject;
        MessageBox messagebox_src = messagebox.AddComponent<MessageBox>();
        MakeText("Message1", messagebox, 0, 200);
        MakeText("Message2", messagebox, 0, 260);
        // Player.Type looks up the path MessageBox/InputMessage, so these two names must stay as
        // they are.
        Make("InputMessage", messagebox, 0, 180).AddComponent<InputField>();
        MakeButton("OKButton", messagebox, -100, -220, messagebox_src.OnOK);
        MakeButton("CancelButton", messagebox, 100, -220, messagebox_src.OnCancel);
        // All four scripts share this single message box.
        game_panel_src.messagebox = messagebox;
        shop.messagebox = messagebox;
        menu.messagebox = messagebox;
        item.messagebox = messagebox;
    }
}
