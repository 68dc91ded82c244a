/*
 * Enumerations shared by game code for load modes, produced items and their states, cannon slots,
 * production upgrades, shop and menu entries, message boxes, game flow, score kinds and sliding
 * panels.
 */
using UnityEngine;

namespace GameEnum
{
	public enum E_LOAD_TYPE
	{
		E_NONE,
		E_MYSELF,
		E_COMPLETADD
	}

	/// <summary>
	/// Values rise in the order a produced item moves through, from hidden to falling, landed,
	/// gained, then combining.
	/// </summary>
	public enum E_COMMODITIES_STATE
	{
		E_HIDE = 0,
		E_READY_FALL_GROUND,	// 생산품 낙하예측선 출력
		E_FALLING_GROUND,		// 생산품 낙하중
		E_FALL_GROUND,			// 생산품 지면에 낙하한 시점.
		E_GAIN,					// 간 본 상태.
		E_READY_COMBINE,
        E_COMBINE
	}

	public enum E_COMMODITIES_TYPE
	{
		E_1_WON,
		E_5_WON,	
		E_10_WON,
		E_50_WON,
		E_100_WON,
		E_500_WON,
		E_1000_WON,
		E_5000_WON,
		E_10000_WON,
		E_50000_WON,
		E_BRONZE,
		E_SILVER,
		E_GOLD,
		E_RUBY,
		E_AMETHYST,
		E_AQUAMARINE,
		E_DIAMOND,
		E_EMERALD,
		E_SAPPHIRUS,
		E_TOPAZ,
		E_BLACKHOLE,
		/// <summary>
		/// E_MAX is 21, one past E_BLACKHOLE, so it equals the count of members before it.
		/// </summary>
		E_MAX
	}

    /// <summary>
    /// E_NONE is 0 and the four cannon positions take 1 to 4.
    /// </summary>
    public enum E_CANNON_TYPE
    {
        E_NONE  =  0,
        E_LEFT_FRONT,
        E_RIGHT_FRONT,
        E_LEFT_REAR,
        E_RIGHT_REAR

    }

    public enum E_PRODUCE_TYPE
    {
        E_NORMAL_PRODUCE = 0,
        E_DECREASE_PRODUCE_TIME,
        E_ADD_CANNON
    }

	/// <summary>
	/// Members 0 to 12 match E_COMMODITIES_TYPE by name and value, so E_GOLD is 12 in both.
	/// </summary>
	public enum E_SHOP_CONTENT_TYPE
	{
		E_1_WON,
		E_5_WON,	
		E_10_WON,
		E_50_WON,
		E_100_WON,
		E_500_WON,
		E_1000_WON,
		E_5000_WON,
		E_10000_WON,
		E_50000_WON,
		E_BRONZE,
		E_SILVER,
		E_GOLD,
		E_MAX
	}

	public enum E_MENU_CONTENT_TYPE
	{
		E_NONE,
		E_VIEW_AD,
		E_APP_SHARE_MESSAGE,
		E_GOOGLE_PLAY,
		E_HOMEPAGE,
		E_USE_RED_POTION,
		E_USE_BLUE_POTION,
		E_CHANGE_RED_POTION,
        E_APP_SHARE_INPUT_KEY
	}

	public enum E_MESSAGEBOX_TYPE
	{
		E_NONE,
		E_OK,
		E_APP_DESTROY,
		E_APP_SHARE_KEY_INPUT,
		E_APP_SHARE_MESSAGE
	}

	public enum E_GAME_STATE
	{
		E_LOGO_SHOW,
		E_LOGO_DESTROY,
		E_GAME_START_READY,
		E_GAME_PLAY,
		E_GAME_END,
		E_SHOW_AD_WINDOW,
		E_MAX
	}

	public enum E_SCORE_TYPE
	{
		E_ACCUMULATE_GAIN_AMOUNT = 0, 	// 누적 획득량. 
		E_PRODUCE_AMOUNT,				// 생산량.
		E_GAIN_AMOUNT					// 획득량.
	}

	public enum E_MOVE_PANEL_TYPE
	{
		E_SHOP_PANEL = 0,
		E_ITEM_PANEL,
		E_MENU_PANEL,
		E_MAX
	}
}
