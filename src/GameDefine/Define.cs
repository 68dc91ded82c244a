/*
 * Holds the game's constants: texts shown on screen, the count of drop points, rule values for
 * production, shop, potions, sharing and cannons, the value of each kind of goods, how many of the
 * kind before it make one, and the PlayerPrefs keys. CommoditiesGainAmount and CommoditiesCombine
 * work as a pair: from the 5 won coin up to Gold, a kind's value is its combine count times the
 * value of the kind before it. CCommoditiesInfo carries these per-kind numbers and builds its save
 * key from PLAYER_PREFS_BUY_LEVEL.
 */
namespace GameDefine
{
	/// <summary>
	/// 화면에 출력되는 문자열.
	/// NONE is not empty: MessageBox compares the saved share key with it and with the typed text.
	/// </summary>
	public static class StringDefine
	{
		public const string NONE                   = "-";
		public const string ON                     = "ON";
		public const string OFF                    = "OFF";
		public const string MAX                    = "MAX";
		/// <summary>
		/// Starts with a space so that it can follow a number directly, as 1000 followed by MEASURE
		/// reads "1000 won".
		/// </summary>
		public const string MEASURE                = " won";
		public const string BUY                    = "BUY";
		public const string BUY_CANNON             = "Buy a cannon";
		public const string USE                    = "USE";
		public const string CHANGE                 = "TRADE";
		public const string VIEW                   = "VIEW";
		public const string MOVE                   = "GO";
		public const string INPUT                  = "INPUT";
		public const string VIEW_AD1               = "WATCH";
		public const string VIEW_AD2               = "Watch a video and get a blue potion";
		public const string APP_SHARE1             = "SHARE";
		public const string APP_SHARE2             = "Share the game with a friend?";
		public const string APP_SHARE_CONTENT      = "Share the game and get a key for a blue potion";
		public const string MOVE_GOOGLE_PLAY       = "Our games on Google Play";
		public const string MOVE_HOMEPAGE          = "Our home page";
		public const string USE_BLUE_POTION        = "Blue potion: one more cannon for a while";
		public const string USE_RED_POTION         = "Red potion: faster production for a while";
		public const string CHANGE_RED_POTION      = "Trade two blue potions for one red potion";
		public const string INPUT_APP_SHARE_KEY    = "Enter a share key";
		public const string INPUT_KEY              = "Enter the key of your share";
		public const string ERROR_KEY              = "Wrong key";
		public const string GET_POTION             = "You got a blue potion!";
		public const string APP_DESTROY            = "Quit the game?";
		public const string ACCUMULATE_GAIN_AMOUNT = "Total earned";
		public const string PRODUCE_AMOUNT1        = "Production";
		public const string GAIN_AMOUNT1           = "Money";
		public const string TIP1                   = "Tap the land to collect what lies there.";
		public const string TIP2                   = "Goods of one kind gather into the next kind.";
		public const string TIP3                   = "Buy in the shop to raise production.";
		/// <summary>
		/// The goods names follow the order of CommoditiesCombine, with Ruby right after Gold, not
		/// the rising value order of CommoditiesGainAmount.
		/// </summary>
		public const string E_1_WON                = "1 won coin";
		public const string E_5_WON                = "5 won coin";
		public const string E_10_WON               = "10 won coin";
		public const string E_50_WON               = "50 won coin";
		public const string E_100_WON              = "100 won coin";
		public const string E_500_WON              = "500 won coin";
		public const string E_1000_WON             = "1000 won note";
		public const string E_5000_WON             = "5000 won note";
		public const string E_10000_WON            = "10000 won note";
		public const string E_50000_WON            = "50000 won note";
		public const string E_BRONZE               = "Bronze bank";
		public const string E_SILVER               = "Silver bank";
		public const string E_GOLD                 = "Gold bank";
		public const string E_RUBY                 = "Ruby";
		public const string E_AMETHYST             = "Amethyst";
		public const string E_AQUAMARINE           = "Aquamarine";
		public const string E_DIAMOND              = "Diamond";
		public const string E_EMERALD              = "Emerald";
		public const string E_SAPPHIRUS            = "Sapphire";
		public const string E_TOPAZ                = "Topaz";
		public const string E_BLACKHOLE            = "Black hole";
	}

	/// <summary>
	/// 생산물이 떨어질 수 있는 지점의 수.
	/// </summary>
	public static class PositionDefine
	{
		public const int MAX_POSITION_CNT = 100;
	}

	/// <summary>
	/// 게임 규칙 값. Times are in seconds unless the name says otherwise.
	/// </summary>
	public static class MoneyLandDefine
	{
		public const float PRODUCE_SPEED                    = 2.0f;     // 생산 주기; 13 shops at the threshold take 1.3 off
		public const byte  DECREASE_PRODUCE_SPEED_SHOP_LEVEL = 10;      // 생산 주기를 0.1 줄이는 상점 레벨
		/// <summary>
		/// CCommoditiesInfo holds the level as a ulong and IncreaseBuyLevel refuses to go past this
		/// value, so a level reached through it is at most 50; SetBuyLevel does not check it.
		/// </summary>
		public const byte  MAX_SHOP_CONTENT_LEVEL           = 50;       // 상점 최대 레벨
		public const int   MAX_BUY_CANNON                   = 4;        // 대포 종류 수
		public const int   MAX_POTION_COUNT                 = 5;        // 포션 최대 수량
		/// <summary>
		/// Sixteen nines, that is 10^16 - 1, well below the ulong maximum of about 1.8 × 10^19 and
		/// far above the largest goods value here, the Black hole's 10^10.
		/// </summary>
		public const ulong MAX_AMOUNT                       = 9999999999999999;
		public const float ADD_CANNON_PERIOD                = 30.0f;    // 블루 포션 효과 시간
		public const float DECREASE_PRODUCE_PERIOD          = 30.0f;    // 레드 포션 효과 시간
		/// <summary>
		/// 720 minutes are 12 hours.
		/// </summary>
		public const int   ENABLE_APP_SHARE_MESSAGE_MINUTE  = 720;      // 앱 공유 후 다시 공유할 수 있는 시간(분)
		public const int   ALLOC_COUNT                      = 10;       // 한 번에 복제하는 상품 수
		public const int   MAX_SIBLINGINDEX                 = 1000;
		public const float CHANGE_TIP_PERIOD                = 5.0f;     // 팁 변경 주기
		public const float COMMODITIES_SPEED                = 1500.0f;  // 상품이 날아가는 속도
		/// <summary>
		/// Cannon.SetFire sets its countdown to this and Cannon.Update subtracts Time.deltaTime
		/// each frame, so at 60 frames a second the mark stays for about 12 frames.
		/// </summary>
		public const float CANNON_FIRE_TIME                 = 0.2f;     // 대포 발사 표시 시간
	}

	public static class ShopContent
	{
		/// <summary>
		/// In won, the same unit as the goods values below: one cannon costs as much as one 1000
		/// won note.
		/// </summary>
		public const ulong CANNON_PRICE = 1000;
	}

	/// <summary>
	/// 상품 하나의 금액. Each kind is a multiple of the next one in the order MakeProduceCommodities
	/// checks them.
	/// </summary>
	public static class CommoditiesGainAmount
	{
		/// <summary>
		/// Listed in rising value, and each value is 5 or 2 times the one before, alternately: 1,
		/// 5, 10, 50 and so on up to 10^10; past Gold the gems run Amethyst, Aquamarine, Diamond,
		/// Emerald, Ruby, Sapphirus, Topaz, an order the string and combine tables do not follow.
		/// </summary>
		public const ulong E_1_WON      = 1;
		public const ulong E_5_WON      = 5;
		public const ulong E_10_WON     = 10;
		public const ulong E_50_WON     = 50;
		public const ulong E_100_WON    = 100;
		public const ulong E_500_WON    = 500;
		public const ulong E_1000_WON   = 1000;
		public const ulong E_5000_WON   = 5000;
		public const ulong E_10000_WON  = 10000;
		public const ulong E_50000_WON  = 50000;
		public const ulong E_BRONZE     = 100000;
		public const ulong E_SILVER     = 500000;
		public const ulong E_GOLD       = 1000000;
		public const ulong E_AMETHYST   = 5000000;
		public const ulong E_AQUAMARINE = 10000000;
		public const ulong E_DIAMOND    = 50000000;
		public const ulong E_EMERALD    = 100000000;
		public const ulong E_RUBY       = 500000000;
		public const ulong E_SAPPHIRUS  = 1000000000;
		public const ulong E_TOPAZ      = 5000000000;
		public const ulong E_BLACKHOLE  = 10000000000;
	}

	/// <summary>
	/// 한 상품을 만들기 위해 모아야 하는 이전 종류 상품의 수.
	/// </summary>
	public static class CommoditiesCombine
	{
		/// <summary>
		/// The 1 won coin takes 1; from the 5 won coin to Gold the counts alternate 5 and 2 and
		/// equal the value ratios above, so two 5 won coins (10 won) make one 10 won coin and two
		/// Silver banks (1,000,000) make one Gold bank.
		/// </summary>
		public const byte E_1_WON      = 1;
		public const byte E_5_WON      = 5;
		public const byte E_10_WON     = 2;
		public const byte E_50_WON     = 5;
		public const byte E_100_WON    = 2;
		public const byte E_500_WON    = 5;
		public const byte E_1000_WON   = 2;
		public const byte E_5000_WON   = 5;
		public const byte E_10000_WON  = 2;
		public const byte E_50000_WON  = 5;
		public const byte E_BRONZE     = 2;
		public const byte E_SILVER     = 5;
		public const byte E_GOLD       = 2;
		public const byte E_RUBY       = 5;
		public const byte E_AMETHYST   = 5;
		public const byte E_AQUAMARINE = 2;
		public const byte E_DIAMOND    = 5;
		public const byte E_EMERALD    = 2;
		public const byte E_SAPPHIRUS  = 5;
		public const byte E_TOPAZ      = 5;
		public const byte E_BLACKHOLE  = 2;
	}

	/// <summary>
	/// PlayerPrefs 키. A buy level is saved under PLAYER_PREFS_BUY_LEVEL and its commodity type.
	/// </summary>
	public static class PlayerPrefsDefine
	{
		/// <summary>
		/// The trailing underscore separates this prefix from the type name that
		/// CCommoditiesInfo.SetCommoditiesType and the tests' LevelKey append, giving one key per
		/// kind of goods.
		/// </summary>
		public const string PLAYER_PREFS_BUY_LEVEL               = "BUY_LEVEL_";
		public const string PLAYER_PREFS_GAIN_AMOUNT             = "GAIN_AMOUNT";
		public const string PLAYER_PREFS_ACCUMULATE_GAIN_AMOUNT  = "ACCUMULATE_GAIN_AMOUNT";
		public const string PLAYER_PREFS_PRODUCE_AMOUNT          = "PRODUCE_AMOUNT";
		public const string PLAYER_PREFS_RED_POTION              = "RED_POTION";
		public const string PLAYER_PREFS_BLUE_POTION             = "BLUE_POTION";
		public const string PLAYER_PREFS_SOUND                   = "SOUND";
		public const string PLAYER_PREFS_APP_SHARE_DATETIME_TICK = "APP_SHARE_DATETIME_TICK";
		public const string PLAYER_PREFS_APP_SHARE_KEY           = "APP_SHARE_KEY";
	}
}
