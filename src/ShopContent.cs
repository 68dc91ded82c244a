// <summary>상점 컨텐츠 스크립트 파일 입니다.</summary>
using UnityEngine;
using UnityEngine.UI;

/*
 * 상점 컨텐츠 클래스 입니다.
 */
public class ShopContent : MonoBehaviour
{
	public GameEnum.E_SHOP_CONTENT_TYPE shop_content_type;                              // 상점 컨텐츠 타입
	private Land land_src;                                                              // 게임 화면
	public Button buy_button;                                                           // 상점 컨텐츠 구매 버튼
	public Text buy_button_text;                                                        // 상점 컨텐츠 구매 버튼 텍스트
	public Image commodities_image;                                                     // 상점 컨텐츠 상품 이미지
	public GameObject decrease_time_image;                                              // 상점 컨텐츠 기술습득 이미지
    public Text content;                                                                // 상점 컨텐츠 설명 텍스트
	public Text price;                                                                  // 상점 컨텐츠 금액 텍스트
	public Text level;                                                                  // 상점 컨텐츠 레벨 텍스트
	private ShopPanel shop_panel_src;                                                   // 상점 패널 스크립트
	private GamePanel game_panel_src;                                                   // 게임 패널 스크립트
	/// <summary>
	/// E_MAX means no commodity is bound. It stays E_MAX for any shop type missing from Start's
	/// switch, and then Update and OnButtonClick do nothing.
	/// </summary>
	private GameEnum.E_COMMODITIES_TYPE commodities_type = GameEnum.E_COMMODITIES_TYPE.E_MAX;        // 상품 타입
	
	private GameDataManager gamedataManager = Singleton<GameDataManager>.GetInstance();  // 게임 데이터 매니저

	/*
	 * Unity의 초기화 단계에서 오브젝트 로드 전에 호출됩니다.
	 */
	void Awake()
	{
	}

	/// <summary>
	/// This needs land_src and commodities_type to be set first; Start calls it only after both are
	/// assigned.
	/// </summary>
	private void MakeCommodities()
	{
		commodities_image.sprite = land_src.GetCommoditiesGameObject(commodities_type).GetComponent<Commodities>().GetIcon();
		UpdateCommoditiesContent();
	}

	/// <summary>
	/// Fresh info is read on every call, so the row reflects the current buy level and price. At or
	/// above MAX_SHOP_CONTENT_LEVEL, the price is blanked; otherwise it shows the price followed by
	/// MEASURE.
	/// </summary>
	private void UpdateCommoditiesContent()
	{
		GameStruct.CCommoditiesInfo commodities_info = gamedataManager.GetCommoditiesInfo(commodities_type);

		content.text = commodities_info.shop_comment;

		if (commodities_info.GetBuyLevel() >= GameDefine.MoneyLandDefine.MAX_SHOP_CONTENT_LEVEL)
		{
			price.text = GameDefine.StringDefine.NONE;
			// Spaces are stripped from the MAX label for the level text, while Update uses MAX
			// unchanged on the button.
			level.text = "Lv. " + GameDefine.StringDefine.MAX.Replace(" ", string.Empty);
		}
		else
		{
			price.text = commodities_info.shop_buy_price.ToString() + GameDefine.StringDefine.MEASURE;
			level.text = "Lv. " + commodities_info.GetBuyLevel().ToString();
		}

		// The badge depends only on reaching DECREASE_PRODUCE_SPEED_SHOP_LEVEL and is checked
		// separately from the max-level branch above.
		if (commodities_info.GetBuyLevel() >= GameDefine.MoneyLandDefine.DECREASE_PRODUCE_SPEED_SHOP_LEVEL)
		{
			decrease_time_image.SetActive(true);
		}
		else
		{
			decrease_time_image.SetActive(false);
		}

		// The Land's score display is refreshed after every content update, including the one
		// right after a purchase.
		land_src.ShowScoreValue();
	}

	/// <summary>
	/// This fills the row for cannons instead of a commodity. At MAX_BUY_CANNON or above, the price
	/// is blank and the level reads as max; otherwise it shows the cannon price and the current
	/// cannon count.
	/// </summary>
	private void UpdateCannonContent()
	{
		content.text = GameDefine.StringDefine.BUY_CANNON;

		if (gamedataManager.GetBuyCannon() >= GameDefine.MoneyLandDefine.MAX_BUY_CANNON)
		{
			price.text = GameDefine.StringDefine.NONE;
			level.text = "Lv. " + GameDefine.StringDefine.MAX.Replace(" ", string.Empty);
		}
		else
		{
			price.text = gamedataManager.GetCannonPrice().ToString() + GameDefine.StringDefine.MEASURE;
			level.text = "Lv. " + gamedataManager.GetBuyCannon().ToString();
		}
	}

	/*
	 * MonoBehaviour 컴포넌트가 생성될 때 Unity로 호출합니다.
	 */
	void Start()
	{
		land_src = GameObject.Find("Land").GetComponent<Land>();
		shop_panel_src = GameObject.Find("ShopPanel").GetComponent<ShopPanel>();
		game_panel_src = GameObject.Find("GamePanel").GetComponent<GamePanel>();
		// The badge is hidden before the switch, so it only appears when MakeCommodities finds the
		// level high enough.
		decrease_time_image.SetActive(false);
		// Clearing listeners first means a click runs OnButtonClick exactly once.
		buy_button.onClick.RemoveAllListeners();
		buy_button.onClick.AddListener(() => { OnButtonClick(); });

		switch (shop_content_type)
		{
			case GameEnum.E_SHOP_CONTENT_TYPE.E_1_WON:               // 1원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_1_WON;
				MakeCommodities();
				break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_5_WON:               // 5원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_5_WON;
				MakeCommodities();
				break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_10_WON:               // 10원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_10_WON;
                MakeCommodities();
				break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_50_WON:               // 50원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_50_WON;
                MakeCommodities();
                break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_100_WON:              // 100원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_100_WON;
                MakeCommodities();
                break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_500_WON:              // 500원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_500_WON;
                MakeCommodities();
                break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_1000_WON:			  // 1000원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_1000_WON;
                MakeCommodities();
                // These four higher-denomination rows enlarge the icon to 1.2 after
                // MakeCommodities has set its sprite.
                commodities_image.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_5000_WON:			  // 5000원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_5000_WON;
                MakeCommodities();
                commodities_image.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_10000_WON:			  // 10000원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_10000_WON;
                MakeCommodities();
                commodities_image.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                break;

			case GameEnum.E_SHOP_CONTENT_TYPE.E_50000_WON:			 // 50000원 넣기 버튼
				commodities_type = GameEnum.E_COMMODITIES_TYPE.E_50000_WON;
                MakeCommodities();
                commodities_image.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                break;

            case GameEnum.E_SHOP_CONTENT_TYPE.E_BRONZE:             // 브론즈뱅크 구매
                commodities_type = GameEnum.E_COMMODITIES_TYPE.E_BRONZE;
                MakeCommodities();
                break;

            case GameEnum.E_SHOP_CONTENT_TYPE.E_SILVER:             // 실버뱅크 구매
                commodities_type = GameEnum.E_COMMODITIES_TYPE.E_SILVER;
                MakeCommodities();
                break;

            case GameEnum.E_SHOP_CONTENT_TYPE.E_GOLD:             // 골드뱅크 구매
                commodities_type = GameEnum.E_COMMODITIES_TYPE.E_GOLD;
                MakeCommodities();
                break;
        }
    }

	/*
	 * 프레임 단위로 호출합니다.
	 */
	void Update()
	{
		// Checks run in order. Max level comes first, so a maxed row shows MAX even when money is
		// short. Otherwise, if GetGainAmount is below shop_buy_price, the button is disabled. For
		// example, 90 against a price of 100 disables it, while exactly 100 shows BUY because the
		// comparison is strict.
		if ((shop_panel_src.IsOpenPanel() == true) && (commodities_type != GameEnum.E_COMMODITIES_TYPE.E_MAX))
		{
			if (gamedataManager.GetCommoditiesInfo(commodities_type).GetBuyLevel() >= GameDefine.MoneyLandDefine.MAX_SHOP_CONTENT_LEVEL)
			{
				buy_button.enabled = false;
				buy_button_text.text = GameDefine.StringDefine.MAX;
			}
			else if (gamedataManager.GetGainAmount() <  gamedataManager.GetCommoditiesInfo(commodities_type).shop_buy_price)
			{
                buy_button.enabled = false;
                buy_button_text.text = GameDefine.StringDefine.NONE;
			}
			else
			{
                buy_button.enabled = true;
                buy_button_text.text = GameDefine.StringDefine.BUY;
			}
		}
	}

	/// <summary>
	/// This does not recheck the level cap or affordability. It relies on Update having disabled
	/// the button.
	/// </summary>
	public void OnButtonClick()
	{
		if (game_panel_src.IsShowMessageBox() == true)
		{
			return;
		}

		game_panel_src.CleanTouch();

		if (commodities_type != GameEnum.E_COMMODITIES_TYPE.E_MAX)
		{
			// The level is raised first, so UpdateCommoditiesContent and SetPlayerPrefsBuyLevel
			// both see the new level and price. The amount is saved last.
			gamedataManager.IncreaseProduceLevel(commodities_type);
			UpdateCommoditiesContent();
			GameStruct.CCommoditiesInfo commodities_info = gamedataManager.GetCommoditiesInfo(commodities_type);
			game_panel_src.SetPlayerPrefsBuyLevel(commodities_info);
            game_panel_src.SetPlayerPrefsAmount();
		}
	}
}
