// <summary>메뉴 컨텐츠 스크립트 파일 입니다.</summary>
using UnityEngine;
using UnityEngine.UI;

/*
 * 메뉴 컨텐츠 클래스 입니다.
 */
public class MenuContent : MonoBehaviour
{
    /// <summary>
    /// Looked up by object name in Start. Update asks it every frame whether a rewarded ad is
    /// ready, and OnButtonClick asks it to play one.
    /// </summary>
    private AdColonyManager adcolonyManager_src;                                        // AdColony API 본체
	public GameEnum.E_MENU_CONTENT_TYPE menu_content_type;                              // 메뉴 컨텐츠 타입                                                    
	public Button buy_button;                                                           // 메뉴 컨텐츠 버튼
	public Text buy_button_text;                                                        // 메뉴 컨텐츠 버튼 텍스트
	public Text content;                                                                // 메뉴 컨텐츠 설명
    /// <summary>
    /// For the two potion-use types, Start replaces whatever the Inspector set with the Count text
    /// found under UseBluePotion or UseRedPotion. While a panel is open, Update rewrites it every
    /// frame.
    /// </summary>
    public Text count;                                                                  // 메뉴 컨텐츠 포션 수 텍스트
	public Image icon;                                                                  // 메뉴 컨텐츠 아이콘 이미지

    private MenuPanel menu_panel_src;                                                   // 메뉴 패널
    private GamePanel game_panel_src;                                                   // 게임 패널
    private ItemPanel item_panel_src;                                                   // 아이템 패널
    private Land land_src;                                                              // 게임 화면
    /// <summary>
    /// Fetched in the field initializer, so the manager is already available when Start and Update
    /// first run.
    /// </summary>
    private GameDataManager gamedataManager = Singleton<GameDataManager>.GetInstance(); // 게임 데이터 매니저

    /*
	 * Unity의 초기화 단계에서 오브젝트 로드 전에 호출됩니다.
	 */
    void Awake()
    {
    }

    /*
	 * MonoBehaviour 컴포넌트가 생성될 때 Unity로 호출합니다.
	 */
    void Start()
    {
        // Every scene reference is found by object name. If Land, MenuPanel, GamePanel, ItemPanel
        // or AdColonyManager is renamed in the scene, the chained GetComponent throws a null
        // reference here.
        land_src = GameObject.Find("Land").GetComponent<Land>();
        menu_panel_src = GameObject.Find("MenuPanel").GetComponent<MenuPanel>();
        game_panel_src = GameObject.Find("GamePanel").GetComponent<GamePanel>();
        item_panel_src = GameObject.Find("ItemPanel").GetComponent<ItemPanel>();
        adcolonyManager_src = GameObject.Find("AdColonyManager").GetComponent<AdColonyManager>();

        // Only the button is null-checked. Clearing existing listeners first means a click runs
        // OnButtonClick exactly once, even if a handler was also wired in the Inspector.
        if (buy_button != null)
        {
            buy_button.onClick.RemoveAllListeners();
            buy_button.onClick.AddListener(() => {
                OnButtonClick();
            }
           );
        }

        // Each type sets its description and copies the sprite from a separate icon object found
        // by name. The Google Play, homepage and key-input types set a fixed button label here
        // because Update has no branch for them. The other types get their label from Update
        // instead.
        if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_VIEW_AD)
        {
            content.text = GameDefine.StringDefine.VIEW_AD2;
            icon.sprite = GameObject.Find("IconViewAD").GetComponent<Image>().sprite;
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_APP_SHARE_MESSAGE)
        {
            content.text = GameDefine.StringDefine.APP_SHARE_CONTENT;
            icon.sprite = GameObject.Find("IconAppShare").GetComponent<Image>().sprite;
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_GOOGLE_PLAY)
        {
            content.text = GameDefine.StringDefine.MOVE_GOOGLE_PLAY;
            icon.sprite = GameObject.Find("IconGooglePlay").GetComponent<Image>().sprite;
            buy_button_text.text = GameDefine.StringDefine.VIEW;
        }
        else if( menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_HOMEPAGE)
        {
            content.text = GameDefine.StringDefine.MOVE_HOMEPAGE;
            // The looked-up name must match the scene object exactly as spelled here.
            icon.sprite = GameObject.Find("IconHomaPage").GetComponent<Image>().sprite;
            buy_button_text.text = GameDefine.StringDefine.MOVE;
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_USE_BLUE_POTION)
        {
            content.text = GameDefine.StringDefine.USE_BLUE_POTION;
            icon.sprite = GameObject.Find("IconBluePotion").GetComponent<Image>().sprite;
            // This overwrites the Inspector's count reference, so the blue-potion row always
            // writes to this found Text.
            count = GameObject.Find("UseBluePotion/Count").GetComponent<Text>();
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_USE_RED_POTION)
        {
            content.text = GameDefine.StringDefine.USE_RED_POTION;
            icon.sprite = GameObject.Find("IconRedPotion").GetComponent<Image>().sprite;
            count = GameObject.Find("UseRedPotion/Count").GetComponent<Text>();
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_CHANGE_RED_POTION)
        {
            content.text = GameDefine.StringDefine.CHANGE_RED_POTION;
            icon.sprite = GameObject.Find("IconRedPotion").GetComponent<Image>().sprite;
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_APP_SHARE_INPUT_KEY)
        {
            content.text = GameDefine.StringDefine.INPUT_APP_SHARE_KEY;
            icon.sprite = GameObject.Find("IconAppShare").GetComponent<Image>().sprite;
            buy_button_text.text = GameDefine.StringDefine.INPUT;
        }
    }

    /*
	 * 프레임 단위로 호출합니다.
	 */
    void Update()
    {
		// Rows are refreshed only while the menu panel or the item panel is open. In frames where
		// both are closed, buttons keep their last state. E_GOOGLE_PLAY, E_HOMEPAGE and
		// E_APP_SHARE_INPUT_KEY have no branch and keep what Start gave them.
		if ((menu_panel_src.IsOpenPanel() == true) ||(item_panel_src.IsOpenPanel() == true))
		{
            if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_VIEW_AD)
            {
                // An ad can be watched only when a rewarded ad is ready and the produce type is
                // E_NORMAL_PRODUCE.
                if (adcolonyManager_src.IsRewardAd() == true && gamedataManager.GetProduceType() == GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE)
                {
                    // Toggling the Button component's enabled flag stops it from handling clicks
                    // while the row stays visible. The NONE label marks the unavailable state.
                    buy_button.enabled = true;
                    buy_button_text.text = GameDefine.StringDefine.VIEW_AD1;
                }
                else
                {
                    buy_button.enabled = false;
                    buy_button_text.text = GameDefine.StringDefine.NONE;
                }
            }
            else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_APP_SHARE_MESSAGE)
            {
                // Sharing is offered only while IsEnableAppShare allows it and production is in
                // the normal state.
                if (gamedataManager.IsEnableAppShare() == true && gamedataManager.GetProduceType() == GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE)
                {
                    buy_button.enabled = true;
                    buy_button_text.text = GameDefine.StringDefine.APP_SHARE1;
                }
                else
                {
                    buy_button.enabled = false;
                    buy_button_text.text = GameDefine.StringDefine.NONE;
                }
            }
            else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_USE_BLUE_POTION)
            {
                // All three conditions must hold: at least one blue potion, normal production, and
                // bought cannons below MAX_BUY_CANNON. The cannon limit applies because
                // OnButtonClick pairs each blue potion with SetAddCannon and ShowCannon.
                if (gamedataManager.GetBluePotionCount() > 0 && gamedataManager.GetProduceType() == GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE && gamedataManager.GetBuyCannon() < GameDefine.MoneyLandDefine.MAX_BUY_CANNON)
                {
                    buy_button.enabled = true;
                    buy_button_text.text = GameDefine.StringDefine.USE;
                }
                else
                {
                    buy_button.enabled = false;
                    buy_button_text.text = GameDefine.StringDefine.NONE;
                }

                // The count is written whether or not the button is enabled, so it shows zero when
                // no potions remain.
                count.text = gamedataManager.GetBluePotionCount().ToString();
            }
            else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_USE_RED_POTION)
            {
                if (gamedataManager.GetRedPotionCount() > 0 && gamedataManager.GetProduceType() == GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE)
                {
                    buy_button.enabled = true;
                    buy_button_text.text = GameDefine.StringDefine.USE;
                }
                else
                {
                    buy_button.enabled = false;
                    buy_button_text.text = GameDefine.StringDefine.NONE;
                }

                count.text = gamedataManager.GetRedPotionCount().ToString();
            }
            else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_CHANGE_RED_POTION)
            {
                // Two blue potions buy one red, matching the two DecreaseBluePotionCount calls in
                // OnButtonClick. With 3 blue and red below MAX_POTION_COUNT, the button is
                // enabled. After one click blue is 1, and the next frame disables it because 1 <
                // 2. Unlike the use rows, produce type is not checked here.
                if (gamedataManager.GetBluePotionCount() >= 2 && gamedataManager.GetRedPotionCount() < GameDefine.MoneyLandDefine.MAX_POTION_COUNT)
                {
                    buy_button.enabled = true;
                    buy_button_text.text = GameDefine.StringDefine.CHANGE;
                }
                else
                {
                    buy_button.enabled = false;
                    buy_button_text.text = GameDefine.StringDefine.NONE;
                }
            }
        }
    }

	public void OnButtonClick()
	{
        // While GamePanel reports an open message box, clicks on any row are ignored, so no action
        // starts underneath a dialog.
        if(game_panel_src.IsShowMessageBox() == true)
        {
            return;
        }

        // CleanTouch runs for every type before the type-specific action.
        game_panel_src.CleanTouch();

        if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_VIEW_AD)
        {
            adcolonyManager_src.ShowRewardedAd();
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_APP_SHARE_MESSAGE)
        {        
            // This only opens the confirmation dialog. The key generation and sharing happen in
            // MessageBox.OnOK when it is confirmed with type E_APP_SHARE_MESSAGE.
            game_panel_src.ShowMessageBox(GameDefine.StringDefine.APP_SHARE2, GameEnum.E_MESSAGEBOX_TYPE.E_APP_SHARE_MESSAGE);
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_GOOGLE_PLAY)
        {
            game_panel_src.MoveGooglePlay();
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_HOMEPAGE)
        {
            game_panel_src.MoveHomePage();
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_USE_RED_POTION)
        {
            // The game state changes and the potion is decremented first, then the new count is
            // saved through GamePanel, then the item panel closes.
            game_panel_src.PlaySoundUsePotion();
            gamedataManager.SetDecreaseProduceTime();
            gamedataManager.DecreaseRedPotionCount();
            game_panel_src.SetPlayerPrefsRedPotion();
            item_panel_src.OnClosePanel();
        }
        else if (menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_USE_BLUE_POTION)
        {
            game_panel_src.PlaySoundUsePotion();
            // Update gates this branch on GetBuyCannon being below MAX_BUY_CANNON. ShowCannon then
            // displays the cannon on the Land.
            gamedataManager.SetAddCannon();
            gamedataManager.DecreaseBluePotionCount();
            game_panel_src.SetPlayerPrefsBluePotion();
            item_panel_src.OnClosePanel();
            land_src.ShowCannon(true);
        }
        else if(menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_CHANGE_RED_POTION)
        {
            // Two decrements pay the two-blue price that Update requires. Both counts are saved
            // afterwards, and unlike the use branches the item panel stays open.
            gamedataManager.DecreaseBluePotionCount();
            gamedataManager.DecreaseBluePotionCount();
            gamedataManager.IncreaseRedPotionCount();
            game_panel_src.SetPlayerPrefsBluePotion();
            game_panel_src.SetPlayerPrefsRedPotion();
        }
        else if(menu_content_type == GameEnum.E_MENU_CONTENT_TYPE.E_APP_SHARE_INPUT_KEY)
        {
            // This opens the key-entry dialog; the entered key is checked in MessageBox.OnOK.
            game_panel_src.ShowMessageBox(GameDefine.StringDefine.INPUT_KEY, GameEnum.E_MESSAGEBOX_TYPE.E_APP_SHARE_KEY_INPUT);
        }
    }
}
