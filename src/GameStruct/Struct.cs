namespace GameStruct
{
	/// <summary>
	/// 상품 종류 하나의 정보: 생산 수량, 금액, 합치기 수량, 상점 설명과 가격, 구매 레벨.
	/// </summary>
	public class CCommoditiesInfo
	{
		public ulong produce_count;
		public ulong gain_amount;
		public byte demand_combine_count;
		public string shop_comment;
		public ulong shop_buy_price;
		public string player_prefs;                                 // 구매 레벨을 저장하는 PlayerPrefs 키
		private GameEnum.E_COMMODITIES_TYPE commodities_type;
		private ulong buy_level;

		/// <summary>
		/// The PlayerPrefs key of the buy level follows the type.
		/// </summary>
		public void SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE type)
		{
			commodities_type = type;
			player_prefs = GameDefine.PlayerPrefsDefine.PLAYER_PREFS_BUY_LEVEL + type.ToString();
		}

		public GameEnum.E_COMMODITIES_TYPE GetCommoditiesType()
		{
			return commodities_type;
		}

		public void SetBuyLevel(ulong level)
		{
			buy_level = level;
		}

		public ulong GetBuyLevel()
		{
			return buy_level;
		}

		/// <summary>
		/// Returns false, and keeps the level, once it has reached MAX_SHOP_CONTENT_LEVEL.
		/// </summary>
		public bool IncreaseBuyLevel()
		{
			if (buy_level >= GameDefine.MoneyLandDefine.MAX_SHOP_CONTENT_LEVEL)
			{
				return false;
			}

			buy_level++;
			return true;
		}
	}
}
