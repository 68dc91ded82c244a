/*
 * Keeps one shared store of game data: the spendable balance and the lifetime total, the produce
 * amount, cannon and potion counts, the sound flag, the current produce mode with its timers, the
 * screen-based land size and the rotating tips. SetGameData fills one shop entry per kind,
 * SetShopBuyPrice prices them, and IncreaseProduceLevel charges a shop's price, raises
 * produce_amount by that kind's gain and reprices every shop. MakeProduceCommodities then splits
 * produce_amount into counts per kind, from the largest value down. SetLandSize has to run before
 * GetRandomPositionL/R or GetCommoditiesScale, because the position lists start empty and the
 * scale width starts at 0. Random coordinates come from the GameManager singleton's Next(min,
 * max).
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// 
/// 게임에서 사용되는 데이터를 관리하는 클래스
/// 클래스 타입 : 싱글턴
///
public class GameDataManager : Singleton<GameDataManager>
{	
	/// 
	/// 벌어들인 돈
	///
	private ulong gain_amount                           = 0;
	
	/// 
	/// 누적된 벌어들인 금액
	///
	private ulong accumulate_gain_amount                = 0;

    /// 
    /// 생산되는 금액 (기본 : 1원)
    ///
    private ulong produce_amount                        = 1;

    /// 
    /// 사운드가 켜져 있는지 꺼져 있는지
    /// 초기값은 켜져 있음
    private string is_sound                             = GameDefine.StringDefine.ON;
	
    /// 
    /// 지상 젤리 에서 추가되는 금액
    ///
	private ulong fall_ground_money                     = 0;

    /// 
    /// App 공유하기를 한 DateTime.Now의 Ticks 값
    /// App 공유하기를 하면 일정 시간 뒤에 다시 App 공유하기를 할 수 있기 때문에 이를 저장하는 역할을 함.
    ///
    private long  app_share_datetime_tick               = 0;

    /// 
    /// MoneyLandBoard에서 돈이 생산하고 얼마나 시간이 지났는지
    ///
	private float produce_accumulate_tick               = 0.0f;
	
	
    /// 
    /// HustleBoard에서 생산 시간 감소 이후 지난 시간
    ///
	private float decrease_produce_time_accumulate_tick = 0.0f;
	
	
    /// 
    /// HustleBoard에서 캐논 추가 이후 지난 시간
    ///
	private float add_cannon_accumulate_tick            = 0.0f;

    /// 
    /// 팁 변경 시간
    ///
    private float change_tip_accumulate_tick            = 0.0f;


    /// 
    /// 레드 포션(레드 배터리) 수량
    ///
    private int red_potion_count                        = 0;

    /// 
    /// 블루 포션(블루 배터리) 수량
    ///
    private int blue_potion_count                       = 0;

	
    /// 
    /// HustleBoard에서 일어나는 이벤트 타입
    /// 기본:GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE, 캐논추가:GameEnum.E_PRODUCE_TYPE.E_ADD_CANNON, 생산시간감소:GameEnum.E_PRODUCE_TYPE.E_DECREASE_PRODUCE_TIME
    ///
    private GameEnum.E_PRODUCE_TYPE produce_type        = GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE;
	
	
    /// 
    /// 캐논을 구입한 수량
    ///
    private int buy_cannon                              = 0;
	
    
    /// 
    /// 생산물들의 상점에서 호출되는 순서 변수
    ///
    private int new_commodities_index                   = 0;

    
    /// 
    /// 생산물 크기 계산에 사용되는 가로 크기
    ///
	private float commodities_scale_width              = 0;

    
    /// 
    /// HustleBoard의 가로 화면 크기
    ///
	private int land_width                              = 0;

	
    /// 
    /// MoneyBoard의 세로 화면 크기
    ///
	private int land_height                             = 0;

    /// 
    /// 게임 팁 중의 하나, 팁 변경 주기때 마다 리스트의 순서대로 변경된다.
    /// 
    private int tip_position                            = 0;


    /// 
    /// GameManager 싱글턴 인스턴스
    ///
    private GameManager gameManager                     = Singleton<GameManager>.GetInstance();
    
    /// 
    /// 팁 리스트
    ///
    private List<string> list_tip                       = new List<string>();

    /// 
    /// MoneyBoard 중에서 대기 중인 젤리가 위치할 수 있은 지점들의 리스트
    ///
    private List<UnityEngine.Vector3> list_random_positionL = new List<UnityEngine.Vector3>();

    /// 
    /// MoneyBoard 중에서 젤리가 위치할 수 있은 지점들의 리스트
    ///
    private List<UnityEngine.Vector3> list_random_positionR = new List<UnityEngine.Vector3>();

    /// 
    /// 대기 중인 젤리가 위치할 수 있은 지점의 시작 인덱스
    ///
    private int random_positionL_num                    = GameDefine.PositionDefine.MAX_POSITION_CNT;

    ///
    /// 젤리가 위치할 수 있은 지점의 시작 인덱스
    /// 
    private int random_positionR_num                    = GameDefine.PositionDefine.MAX_POSITION_CNT;

    /// 
    /// 생산 금액에 따른 생산물별 갯수 리스트
    ///
    private GameStruct.CCommoditiesInfo[] array_produce_commodities = new GameStruct.CCommoditiesInfo[(int)GameEnum.E_COMMODITIES_TYPE.E_MAX];
    
    /// 
    /// 생산 타입에 따른 상점들의 리스트
    ///
    private GameStruct.CCommoditiesInfo[] array_commodities_info    = new GameStruct.CCommoditiesInfo[(int)GameEnum.E_COMMODITIES_TYPE.E_MAX];


	/// 
	/// 생성자
    /// GetProduceCommoditiesLength 길이 만큼을 생성하여 초기화하는 역할을 한다.
	public GameDataManager()
	{
        // Both arrays hold one entry per kind (E_MAX), and the loop casts each index to
        // E_COMMODITIES_TYPE, so each slot belongs to the kind of that value. Only the produce array gets its type
        // here. The shop array gets its types later in SetCommoditiesInfo.
        for(int index = 0; index < GetProduceCommoditiesLength(); index++)
        {
             // Each produce slot gets its own instance, so MakeProduceCommodities can reset and
             // fill the counts of every slot in place.
             array_produce_commodities[index] = new GameStruct.CCommoditiesInfo();
			
            // The cast ties each produce slot to the kind with the same enum value, which is how
            // GetProduceCommodities(type) and MakeProduceCommodities find it by (int)type.
            array_produce_commodities[index].SetCommoditiesType((GameEnum.E_COMMODITIES_TYPE)index);

            // The shop slots must exist before SetCommoditiesInfo writes into them and before
            // DecreaseProduceShopLevelCount calls GetBuyLevel on every slot, so they are created
            // empty here.
            array_commodities_info[index] = new GameStruct.CCommoditiesInfo(); 
        }

		// 팁 내용을 리스트에 설정한다.
        list_tip.Add(GameDefine.StringDefine.TIP1);
        list_tip.Add(GameDefine.StringDefine.TIP2);
        // GetTip hands the tips out in this insertion order and wraps back to the first one.
        list_tip.Add(GameDefine.StringDefine.TIP3);
	}

    /// 
    /// 팁 내용을 리턴하는 함수
    ///
    public string GetTip()
    {
        // The cursor is reset once it reaches the list size, so three tips come out as TIP1, TIP2,
        // TIP3, TIP1 and so on; the list is filled in the constructor, so indexing never meets an
        // empty list.
        if(tip_position >= list_tip.Count)
        {
            tip_position = 0;
        }
        // The post-increment returns the tip at the cursor and then moves the cursor on, so the
        // next call gets the next tip.
        return list_tip[tip_position++];
    }

	/// 
	/// 팁창을 갱신할 때 사용되는 변수 값을 반환하는 함수
	///
	public float GetChangeTipAccumulateTick()
	{
		return change_tip_accumulate_tick;
	}

	/// 
	/// 팁창을 갱신할 때 사용되는 변수 값을 증가시킨다.
	///
	public void IncreaseChangeTipAccumulateTick(float tick)
	{
		// The caller passes the elapsed time, and the total grows until
		// ClearChangeTipAccumulateTick sets it back to 0.
		change_tip_accumulate_tick += tick;
	}

	/// 
	/// 팁창을 갱신할 때 사용되는 변수 값을 초기화시킨다.
	///
	public void ClearChangeTipAccumulateTick()
	{
		change_tip_accumulate_tick = 0.0f;
	}

    /// 
    /// HustleBoard, MoneyBoard에서 돈이 생산되는 속도 결정하는 함수
    ///
	private float NormalProduceSpeed()
	{
        // All three produce modes in GetProduceSpeed start from this one base value.
        return GameDefine.MoneyLandDefine.PRODUCE_SPEED;
	}

    /// 
    /// 일정 레벨 이상인 상점의 수를 리턴하는 함수
    ///
    private int DecreaseProduceShopLevelCount()
    {
        // Each shop that counts here takes 0.1 off the normal and cannon-mode results of
        // GetProduceSpeed.
        int cnt = 0;
        for(int index = 0; index < array_commodities_info.Length; index++)
        {
            // The check is greater-or-equal, so a shop that is exactly at the threshold level
            // already counts.
            if(array_commodities_info[index].GetBuyLevel() >= GameDefine.MoneyLandDefine.DECREASE_PRODUCE_SPEED_SHOP_LEVEL)
            {
                cnt++;
            }
        }

        return cnt;
    }

    /// 
    /// 생산 속도를 리턴하는 함수
    ///
    public float GetProduceSpeed()
    {
        // If produce_type held a value outside the three handled cases, the method would return
        // this 0.
        float produce_speed = 0;

        switch (GetProduceType())
        {
            case GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE:                  // 기본 생산
                // Normal mode subtracts 0.1 per qualifying shop from the base, so a base of 2.0
                // with 3 qualifying shops gives 2.0 - 0.3 = 1.7.
                produce_speed = NormalProduceSpeed() - (DecreaseProduceShopLevelCount() * 0.1f);
                break;
			
            case GameEnum.E_PRODUCE_TYPE.E_ADD_CANNON:                      // 캐논 추가
                // Cannon mode also subtracts 10% of the base, so a base of 2.0 with 3 qualifying
                // shops gives 2.0 - 0.2 - 0.3 = 1.5.
                produce_speed = NormalProduceSpeed() - (NormalProduceSpeed() * 0.1f) - (DecreaseProduceShopLevelCount() * 0.1f);
                break;
			
            case GameEnum.E_PRODUCE_TYPE.E_DECREASE_PRODUCE_TIME:           // 생산시간 줄임
                // This mode halves the base and ignores shop levels, so a base of 2.0 gives 1.0
                // whatever the shops are.
                produce_speed = NormalProduceSpeed() * 0.5f;

                break;
        }

        return produce_speed;
    }

    /// 
    /// 게임 소리의 상태를 리턴하는 함수
    ///
    public string GetSound()
    {
        // The state is stored as a string and starts as GameDefine.StringDefine.ON; SetSound
        // stores whatever string it is given.
        return is_sound;
    }
	
    /// 
    /// HustleBoard 가로 사이즈 리턴하는 함수
    ///
	public int GetLandWidth()
	{
		return land_width;
	}

    /// 
    /// HustleBoard 세로 사이즈 리턴하는 함수
    ///
	public int GetLandHeight()
	{
		return land_height;
	}

    /// 
    /// 임의의 값을 만들어 리턴하는 함수
    ///
	public string GetRandomKey()
	{
        // Ticks count 100-nanosecond units, so the result is the last five decimal digits of the
        // current tick count, padded with zeros, from "00000" to "99999"; for example, a tick
        // count ending in 42 gives "00042".
        return string.Format("{0:D5}", DateTime.Now.Ticks % 100000);
	}

    /// 
    /// HustleBoard에서 일어난 일; 캐논 갯수 추가
    ///
	public void SetAddCannon()
	{
        // produce_type holds one mode at a time, so entering cannon mode ends any decrease-time
        // mode, though it leaves that mode's timer as it was.
        produce_type = GameEnum.E_PRODUCE_TYPE.E_ADD_CANNON;
        // The cannon timer restarts so that the time spent in this mode is measured from now.
        add_cannon_accumulate_tick = 0.0f;
	}
	
	
    /// 
    /// 캐논 갯수 추가 타입에서 일반 타입으로 설정
    ///
	public void ClearAddCannon()
	{
        // This sets normal mode whatever the current mode is, so a call while decrease-time mode
        // is active also ends that mode, without resetting its timer.
        produce_type = GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE;
        add_cannon_accumulate_tick = 0.0f;
	}
	
    /// 
    /// HustleBoard에서 일어난 일; 생산 속도 줄임
    ///
	public void SetDecreaseProduceTime()
	{
        // Like SetAddCannon, this replaces any other mode and restarts only its own timer.
        produce_type = GameEnum.E_PRODUCE_TYPE.E_DECREASE_PRODUCE_TIME;
        decrease_produce_time_accumulate_tick = 0.0f;
	}
	
    /// 
    /// 생산 속도 줄임 타입에서 일반 타입으로 설정
    ///
	public void ClearDecreaseProduceTime()
	{
        // This returns to normal mode from any mode and resets only the decrease-time timer.
        produce_type = GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE;
        decrease_produce_time_accumulate_tick = 0.0f;
	}

    /// 
    /// 현재 HustleBoard에서 일어나는 상태를 리턴하는 함수
    /// 기본:GameEnum.E_PRODUCE_TYPE.E_NORMAL_PRODUCE, 캐논갯수 추가:GameEnum.E_PRODUCE_TYPE.E_ADD_CANNON, 생산 속도:GameEnum.E_PRODUCE_TYPE.E_DECREASE_PRODUCE_TIME
    ///
    public GameEnum.E_PRODUCE_TYPE GetProduceType()
    {
       return produce_type;
    }

    /// 
    /// 캐논 가격을 구하는 한수
    ///
    public ulong GetCannonPrice()
    {
        // The price grows fiftyfold per cannon already bought: with 0 cannons it is CANNON_PRICE,
        // with 1 it is 50 times that and with 2 it is 2,500 times. IncreaseCannonCount caps the
        // count at MAX_BUY_CANNON, but SetCannon accepts any count.
        return ((ulong)Math.Pow(50, GetBuyCannon()) * GameDefine.ShopContent.CANNON_PRICE);
    }


    /// 
    /// HustleBoard와 MoneyBoard에 사용되는 데이터를 설정하는 함수
    ///
    public void SetGameData()
    {
        // This fills the shop entries but sets no prices; SetShopBuyPrice computes them and has to
        // run before a shop's shop_buy_price is used.
        SetCommoditiesInfo();
    }

    /// 
    /// 생산물 순서 인덱스를 증가시키고, 증가 전의 인덱스를 리턴하는 함수
    ///
    public int NewCommoditiesIndex()
    {
        // The post-increment returns 0 on the first call, then 1, 2 and so on, so each caller gets
        // a distinct order number.
        return new_commodities_index++;
    }

    /// 
    /// MoneyBoard 가로, 세로 사이즈에 따른 데이터를 설정하는 함수
    ///
	public void SetLandSize(int width, int height)
	{
		land_width = width;
		land_height = height;
			
		// GetCommoditiesScale divides by this width, so the scale stays undefined until this
		// method has run.
		commodities_scale_width = land_width * 4.0f;

        for (int index = 0; index < GameDefine.PositionDefine.MAX_POSITION_CNT; index++)
        {
            // Next(min, max) includes both ends, so x runs from 0 to land_width and the integer
            // half-width shifts it about the centre: a width of 100 gives -50 to 50 and a width of
            // 101 gives -50 to 51. The uint result minus an int is computed as a long, so negative
            // values come out correctly.
            UnityEngine.Vector3 position = new UnityEngine.Vector3(gameManager.Next(0, land_width) - land_width / 2,
                                                                   gameManager.Next(0, land_height) - land_height / 2,
                                                                   0); // 왼쪽 리스트에 임의의 포지션 설정
            // Each call appends MAX_POSITION_CNT points, but GetRandomPositionL only reads indexes
            // 0 to MAX_POSITION_CNT - 1, so a second call adds points that are never returned.
            list_random_positionL.Add(position);
        }


        // The right-hand list is filled the same way from fresh random draws, so its points are
        // independent of the left list's points.
        for (int index = 0; index < GameDefine.PositionDefine.MAX_POSITION_CNT; index++)
        {
            UnityEngine.Vector3 position = new UnityEngine.Vector3(gameManager.Next(0, land_width) - land_width / 2,
                                                                   gameManager.Next(0, land_height) - land_height / 2,
                                                                   0); // 오른쪽 리스트에 임의의 포지션 설정
            list_random_positionR.Add(position);
        }
	}

    /// 
    /// 생산물의 젤리빈 크기를 구하는 함수
    ///
    public float GetCommoditiesScale(float position_y)
    {
        // The formula simplifies to 0.5 - y / W, where W is four times the land width, and the
        // next step adds 0.375. With a land width of 100 (W = 400), y = 0 gives 0.875, y = 100
        // gives 0.625 and y = -100 gives 1.125, so points lower on the board get a larger scale.
        // Before SetLandSize runs, W is 0 and the float division yields infinity or NaN instead of
        // throwing.
        float length = (commodities_scale_width  - (commodities_scale_width  / 2 + position_y)) / commodities_scale_width ;
        length += 0.375f;
		
        return length;
    }

    /// 
    /// 생산물을 위치할 수 있는 곳을 리턴하는 함수
    ///
    public UnityEngine.Vector3 GetRandomPositionL()
    {
        // The cursor starts at MAX_POSITION_CNT, so the first call wraps it to 0; after that the
        // points come out in list order and repeat every MAX_POSITION_CNT calls. The list must
        // already be filled by SetLandSize, or the indexer throws.
        if (random_positionL_num == GameDefine.PositionDefine.MAX_POSITION_CNT)
        {
            random_positionL_num = 0;
        }

        return list_random_positionL[random_positionL_num++];
    }

    /// 
    /// 생산물을 위치할 수 있는 곳을 리턴하는 함수
    ///
    public UnityEngine.Vector3 GetRandomPositionR()
    {
        // The right-hand list has its own cursor with the same wrap rule, so calls to the two
        // getters don't affect each other.
        if (random_positionR_num == GameDefine.PositionDefine.MAX_POSITION_CNT)
        {
            random_positionR_num = 0;
        }

        return list_random_positionR[random_positionR_num++];
    }

    /// 
    /// 생산물 리스트의 갯수 리턴하는 함수
    ///
    public int GetProduceCommoditiesLength()
    {
        // The length is fixed at E_MAX by the field initialiser, so this is the number of
        // commodity kinds.
        return array_produce_commodities.Length;
    }

    /// 
    /// 앱 공유 제안을 했을 때 시간을 리턴하는 함수
    ///
    public long GetAppShareDateTimeTick()
    {
        return app_share_datetime_tick;
    }

    /// 
    /// 레드 포션 갯수를 리턴하는 함수
    ///
    public int GetRedPotionCount()
    {
        return red_potion_count;
    }

    /// 
    /// 블루 포션 갯수를 리턴하는 함수
    ///
    public int GetBluePotionCount()
    {
        return blue_potion_count;
    }

    /// 
    /// MoneyBoard에서 생산되는 금액을 리턴하는 함수
    ///
    public ulong GetProduceAmount()
    {
        return produce_amount;
    }

    /// 
    /// HustleBoard에서 획득한 금액을 리턴하는 함수
    ///
    public ulong GetGainAmount()
    {
        return gain_amount;
    }
    
    /// 
    /// HustleBoard에서 누적 획득한 금액을 리턴하는 함수
    ///
    public ulong GetAccumulateGainAmount()
    {
        return accumulate_gain_amount;
    }

    /// 
    /// 캐논이 구입한 수량을 리턴하는 함수
    ///
	public int GetBuyCannon()
	{
		return buy_cannon;
	}

    /// 
    /// MoneyBoard에서 생산되는 금액을 결정하는 함수
    ///
    public void SetProduceAmount(ulong amount)
    {
        produce_amount = amount;
    }

    /// 
    /// HustleBoard에서 획득한 금액을 결정하는 함수
    ///
    public void SetGainAmount(ulong amount)
    {
        gain_amount = amount;
    }

    /// 
    /// HustleBoard에서 누적 획득한 금액을 결정하는 함수
    ///
    public void SetAccumulateGainAmount(ulong amount)
    {
        accumulate_gain_amount = amount;
    }

    /// 
    /// 게임 소리의 상태를 결정하는 함수
    ///
    public void SetSound(string state)
    {
        is_sound = state;
    }

    /// 
    /// 캐논 구입 수량을 결정하는 함수
    ///
    public void SetCannon(int count)
    {
        buy_cannon = count;
    }

    /// 
    /// 앱 공유 제안 시간을 결정하는 함수
    ///
    public void SetAppShareDateTimeTick(long cur_datetime_tick)
    {
        app_share_datetime_tick = cur_datetime_tick;
    }

    /// 
    /// 앱 공유 제안 시간을 설정하는 함수
    ///
    public void SetAppShareDateTimeTick()
    {
        // IsEnableAppShare measures the waiting time from this stored moment.
        app_share_datetime_tick = DateTime.Now.Ticks;
    }

    /// 
    /// 금액을 추가하는 함수
    ///
    public void IncreaseGainAmount(ulong amount)
    {
        // The balance is capped at MAX_AMOUNT: with a cap of 100, a balance of 90 plus 20 becomes
        // 100 and not 110.
        if (gain_amount + amount <= GameDefine.MoneyLandDefine.MAX_AMOUNT)
        {
            gain_amount += amount;
        }
        else
        {
            gain_amount = GameDefine.MoneyLandDefine.MAX_AMOUNT;
        }


        // The lifetime total rises by the same amount under the same cap, but it is never lowered
        // by purchases, so it tracks everything earned while gain_amount tracks what is left to
        // spend.
        if (accumulate_gain_amount + amount <= GameDefine.MoneyLandDefine.MAX_AMOUNT)
        {
            accumulate_gain_amount += amount;
        }
        else
        {
            accumulate_gain_amount = GameDefine.MoneyLandDefine.MAX_AMOUNT;
        }
	}

	
    /// 
    /// HustleBoard 상점 레벨 증가 함수
    /// 레벨이 증가하면 구매 금액만큼 감소하고 생산 금액이 증가한다.
    ///
    public void IncreaseProduceLevel(GameEnum.E_COMMODITIES_TYPE commodities_type)
    {
        // E_MAX only marks the number of kinds, so passing it is ignored instead of indexing past
        // the end of the array.
        if (commodities_type != GameEnum.E_COMMODITIES_TYPE.E_MAX)
        {
            // The charge and the reward happen only when IncreaseBuyLevel reports that the level
            // actually rose.
            if (array_commodities_info[(int)commodities_type].IncreaseBuyLevel())
            {
                // shop_buy_price was computed for the level before this rise, so the buyer pays
                // the price that was shown. There is no balance check here: if gain_amount is
                // smaller than the price, DecreaseGainAmount sets it to 0.
                DecreaseGainAmount(array_commodities_info[(int)commodities_type].shop_buy_price);
                // Each level bought adds that kind's gain to produce_amount; buying a shop whose
                // gain_amount is 5 makes every later production 5 larger.
                IncreaseProduceAmount(array_commodities_info[(int)commodities_type].gain_amount);

                // The level change alters this shop's price formula, so all prices are computed
                // again.
                SetShopBuyPrice();
            }
        }
    }
    
    /// 
    /// HustleBoard 레드 포션 갯수를 결정하는 함수
    ///
    public void SetRedPotionCount(int count)
    {
        // Unlike the increase and decrease methods, this setter stores any count without limits.
        red_potion_count = count;
    }

    /// 
    /// HustleBoard 레드 포션 증가
    ///
    public void IncreaseRedPotionCount()
    {
        // At MAX_POTION_COUNT the call does nothing, so the count never rises above the cap.
        if (red_potion_count < GameDefine.MoneyLandDefine.MAX_POTION_COUNT)
        {
            red_potion_count++;
        }

    }

    /// 
    /// HustleBoard 레드 포션 감소, 0까지만 감소한다.
    ///
    public void DecreaseRedPotionCount()
    {
        // At 0 the call does nothing, so the count never goes negative.
        if (red_potion_count > 0)
        {
            red_potion_count--;
        }
    }

    /// 
    /// HustleBoard 블루 포션 갯수를 결정하는 함수
    ///
    public void SetBluePotionCount(int count)
    {
        blue_potion_count = count;
    }

    /// 
    /// HustleBoard 블루 포션 증가
    ///
    public void IncreaseBluePotionCount()
    {
        // The blue count follows the same cap as the red count.
        if (blue_potion_count < GameDefine.MoneyLandDefine.MAX_POTION_COUNT)
        {
            blue_potion_count++;
        }
    }

    /// 
    /// HustleBoard 블루 포션 감소, 0까지만 감소한다.
    ///
    public void DecreaseBluePotionCount()
    {
        if (blue_potion_count > 0)
        {
            blue_potion_count--;
        }
    }

	/// 
	/// HustleBoard 캐논 갯수 증가하는 함수
	///
    public void IncreaseCannonCount()
	{
		if(buy_cannon < GameDefine.MoneyLandDefine.MAX_BUY_CANNON)
		{
			// The price shown (GetCannonPrice) is charged before the count rises. As in the shop,
			// the decrease floors at 0.
            DecreaseGainAmount(GetCannonPrice());
			// The count rises after the charge, so the next GetCannonPrice is 50 times the one
			// just paid.
			buy_cannon++;
		}
	}
	
    /// 
    /// 벌어들인 금액을 감소시키는 함수, 0까지만 감소한다.
    ///
	private void DecreaseGainAmount(ulong amount)
    {		
        // The equality case also lands here and gives 0; for larger amounts this branch avoids the
        // wrap-around that an unsigned subtraction would cause, so a balance of 30 charged 50
        // becomes 0.
        if(gain_amount <= amount)
        {
			gain_amount = 0;
        }
		else
		{
			gain_amount -= amount;
		}
	}

    /// 
    /// 생산되는 금액을 증가시키는 함수
    ///
	private void IncreaseProduceAmount(ulong amount)
	{
		// Unlike gain_amount, the produce amount has no MAX_AMOUNT cap here.
		produce_amount += amount;
	}
	
	
    /// 
    /// 앱 공유가 가능한지 리턴하는 함수, 공유한 적이 없거나 제한 시간이 지났으면 true
    ///
	public bool IsEnableAppShare()
	{
		// A stored value of 0 means no share has been recorded yet; SetAppShareDateTimeTick(0)
		// puts the state back to that.
		if(0 == app_share_datetime_tick)
		{
			return true;
		}

		// The difference in ticks becomes a TimeSpan so that it can be compared in minutes.
		TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - app_share_datetime_tick);
		// With a limit of 60 minutes, a share recorded 30 minutes ago returns false and one
		// recorded 90 minutes ago returns true.
		if(ts.TotalMinutes >= GameDefine.MoneyLandDefine.ENABLE_APP_SHARE_MESSAGE_MINUTE)
		{
			return true;
		}

		return false;
	}

    /// 
    /// MoneyBoard에서 지난 시간을 증가시키는 함수
    ///
    public void IncreaseProduceAccumulateTick(float tick)
    {
        // The caller adds the elapsed time here; SetProduceAccumulateTick can overwrite the total,
        // for example with 0.
        produce_accumulate_tick += tick;
    }

    /// 
    /// MoneyBoard에서 지난 시간을 결정하는 함수
    ///
    public void SetProduceAccumulateTick(float tick)
    {
        produce_accumulate_tick = tick;
    }

    /// 
    /// MoneyBoard에서 지난 시간을 리턴하는 함수
    ///
    public float GetProduceAccumulateTick()
    {
        return produce_accumulate_tick;
    }

    /// 
    /// HustleBoard에서 생산속도 시간 감소에서 지난 시간을 증가시키는 함수
    ///
    public void IncreaseDecreaseProduceTimeAccumulateTick(float tick)
    {
        // SetDecreaseProduceTime and ClearDecreaseProduceTime set this timer back to 0.
        decrease_produce_time_accumulate_tick += tick;
    }

    /// 
    /// HustleBoard에서 생산속도 시간 감소에서 지난 시간을 리턴하는 함수
    ///
    public float GetDecreaseProduceTimeAccumulateTick()
    {
        return decrease_produce_time_accumulate_tick;
    }

    /// 
    /// HustleBoard에서 캐논 갯수 증가에서 지난 시간을 증가시키는 함수
    ///
    public void IncreaseAddCannonAccumulateTick(float tick)
    {
        // SetAddCannon and ClearAddCannon set this timer back to 0.
        add_cannon_accumulate_tick += tick;
    }

    /// 
    /// HustleBoard에서 캐논 갯수 증가에서 지난 시간을 리턴하는 함수
    ///
    public float GetAddCannonAccumulateTick()
    {
        return add_cannon_accumulate_tick;
    }

    /// 
    /// 인스턴스화된 생산타입의 리스트에서 인자값(타입의 인덱스)에 해당하는 정보를 리턴하는 함수
    /// 생산 금액에 따른 생산물별 갯수 리스트
    ///
    public GameStruct.CCommoditiesInfo GetProduceCommodities(GameEnum.E_COMMODITIES_TYPE type)
    {
        // The enum value is used directly as the index, so E_MAX falls outside the array and
        // throws.
        return array_produce_commodities[(int)type];
    }

    /// 
    /// 상점 리스트에서 인자값(타입의 인덱스)에 해당하는 정보를 리턴하는 함수
    /// 생산 타입에 따른 상점들의 리스트
    ///
    public GameStruct.CCommoditiesInfo GetCommoditiesInfo(GameEnum.E_COMMODITIES_TYPE type)
    {
        // This is indexed the same way as the produce array, and it reflects shop levels and
        // prices only after SetGameData has run.
        return array_commodities_info[(int)type];
    }
	
    /// 
    /// 생산 금액에 따른 생산물의 갯수를 결정하는 함수
    ///
	public void MakeProduceCommodities()
	{
		// A working copy is consumed step by step, so produce_amount itself stays unchanged.
		ulong amount = produce_amount;
		
        for (int index = 0; index < array_produce_commodities.Length; index++)
        {
            // Every slot is cleared first, so kinds that this amount no longer reaches show 0 and
            // not a count left from an earlier call.
            array_produce_commodities[index].produce_count      = 0;
            array_produce_commodities[index].gain_amount        = 0;
            array_produce_commodities[index].demand_combine_count = 0;
            array_produce_commodities[index].shop_comment       = string.Empty;

            array_produce_commodities[index].SetBuyLevel(0);
        }
		
		
        // Each step takes as many of one kind as fit and keeps the remainder, so the checks must
        // run from the highest value to the lowest. With kinds worth 1,000, 500, 100 and 50 and an
        // amount of 2,350, the counts are 2, 0, 3 and 1 with nothing left.
        if (GameDefine.CommoditiesGainAmount.E_BLACKHOLE <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_BLACKHOLE].produce_count = amount / GameDefine.CommoditiesGainAmount.E_BLACKHOLE;
            amount = amount % GameDefine.CommoditiesGainAmount.E_BLACKHOLE;
        }

        if (GameDefine.CommoditiesGainAmount.E_TOPAZ <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_TOPAZ].produce_count = amount / GameDefine.CommoditiesGainAmount.E_TOPAZ;
            amount = amount % GameDefine.CommoditiesGainAmount.E_TOPAZ;
        }

        if (GameDefine.CommoditiesGainAmount.E_SAPPHIRUS <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_SAPPHIRUS].produce_count = amount / GameDefine.CommoditiesGainAmount.E_SAPPHIRUS;
            amount = amount % GameDefine.CommoditiesGainAmount.E_SAPPHIRUS;
        }

        if (GameDefine.CommoditiesGainAmount.E_RUBY <= amount)
        {
            // E_RUBY stands before E_AMETHYST in the enum, but its value puts it between sapphire
            // and emerald in this order.
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_RUBY].produce_count = amount / GameDefine.CommoditiesGainAmount.E_RUBY;
            amount = amount % GameDefine.CommoditiesGainAmount.E_RUBY;
        }

        if (GameDefine.CommoditiesGainAmount.E_EMERALD <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_EMERALD].produce_count = amount / GameDefine.CommoditiesGainAmount.E_EMERALD;
            amount = amount % GameDefine.CommoditiesGainAmount.E_EMERALD;
        }

        if (GameDefine.CommoditiesGainAmount.E_DIAMOND <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_DIAMOND].produce_count = amount / GameDefine.CommoditiesGainAmount.E_DIAMOND;
            amount = amount % GameDefine.CommoditiesGainAmount.E_DIAMOND;
        }

        if (GameDefine.CommoditiesGainAmount.E_AQUAMARINE <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_AQUAMARINE].produce_count = amount / GameDefine.CommoditiesGainAmount.E_AQUAMARINE;
            amount = amount % GameDefine.CommoditiesGainAmount.E_AQUAMARINE;
        }

        if (GameDefine.CommoditiesGainAmount.E_AMETHYST <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_AMETHYST].produce_count = amount / GameDefine.CommoditiesGainAmount.E_AMETHYST;
            amount = amount % GameDefine.CommoditiesGainAmount.E_AMETHYST;
        }

        if (GameDefine.CommoditiesGainAmount.E_GOLD <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_GOLD].produce_count = amount / GameDefine.CommoditiesGainAmount.E_GOLD;
            amount = amount % GameDefine.CommoditiesGainAmount.E_GOLD;
        }

        if (GameDefine.CommoditiesGainAmount.E_SILVER <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_SILVER].produce_count = amount / GameDefine.CommoditiesGainAmount.E_SILVER;
            amount = amount % GameDefine.CommoditiesGainAmount.E_SILVER;
        }

        if (GameDefine.CommoditiesGainAmount.E_BRONZE <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_BRONZE].produce_count = amount / GameDefine.CommoditiesGainAmount.E_BRONZE;
            amount = amount % GameDefine.CommoditiesGainAmount.E_BRONZE;
        }

        if (GameDefine.CommoditiesGainAmount.E_50000_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_50000_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_50000_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_50000_WON;
        }

        if (GameDefine.CommoditiesGainAmount.E_10000_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_10000_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_10000_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_10000_WON;
        }

        if (GameDefine.CommoditiesGainAmount.E_5000_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_5000_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_5000_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_5000_WON;
        }

        if (GameDefine.CommoditiesGainAmount.E_1000_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_1000_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_1000_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_1000_WON;
        }

        if (GameDefine.CommoditiesGainAmount.E_500_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_500_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_500_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_500_WON;
        }

        if (GameDefine.CommoditiesGainAmount.E_100_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_100_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_100_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_100_WON;
        }

        if (GameDefine.CommoditiesGainAmount.E_50_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_50_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_50_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_50_WON;
        }

        if (GameDefine.CommoditiesGainAmount.E_10_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_10_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_10_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_10_WON;
        }

        if (GameDefine.CommoditiesGainAmount.E_5_WON <= amount)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_5_WON].produce_count = amount / GameDefine.CommoditiesGainAmount.E_5_WON;
            amount = amount % GameDefine.CommoditiesGainAmount.E_5_WON;
        }

        // Whatever is left after the 5-won step becomes the 1-won count directly, without being
        // divided by that kind's value.
        if (amount > 0)
        {
            array_produce_commodities[(int)GameEnum.E_COMMODITIES_TYPE.E_1_WON].produce_count = amount;
            amount = amount % GameDefine.CommoditiesGainAmount.E_1_WON;
        }
	}

    /// 
    /// 상점 정보를 결정하는 함수
    ///
    private void SetCommoditiesInfo()
    {
        // Each kind's shop entry gets its type, a count of 0, its gain per level, its combine
        // requirement and its display text; the buy level is not touched here.
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_1_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_1_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_1_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1_WON].shop_comment = GameDefine.StringDefine.E_1_WON;



        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_5_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_5_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_5_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5_WON].shop_comment = GameDefine.StringDefine.E_5_WON;



        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_10_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_10_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_10_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10_WON].shop_comment = GameDefine.StringDefine.E_10_WON;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_50_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_50_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_50_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50_WON].shop_comment = GameDefine.StringDefine.E_50_WON;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_100_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_100_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_100_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_100_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_100_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_100_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_100_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_100_WON].shop_comment = GameDefine.StringDefine.E_100_WON;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_500_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_500_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_500_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_500_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_500_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_500_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_500_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_500_WON].shop_comment = GameDefine.StringDefine.E_500_WON;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1000_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_1000_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1000_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1000_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_1000_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1000_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_1000_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_1000_WON].shop_comment = GameDefine.StringDefine.E_1000_WON;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5000_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_5000_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5000_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5000_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_5000_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5000_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_5000_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_5000_WON].shop_comment = GameDefine.StringDefine.E_5000_WON;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10000_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_10000_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10000_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10000_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_10000_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10000_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_10000_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_10000_WON].shop_comment = GameDefine.StringDefine.E_10000_WON;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50000_WON].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_50000_WON);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50000_WON].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50000_WON].gain_amount = GameDefine.CommoditiesGainAmount.E_50000_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50000_WON].demand_combine_count = GameDefine.CommoditiesCombine.E_50000_WON;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_50000_WON].shop_comment = GameDefine.StringDefine.E_50000_WON;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BRONZE].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_BRONZE);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BRONZE].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BRONZE].gain_amount = GameDefine.CommoditiesGainAmount.E_BRONZE;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BRONZE].demand_combine_count = GameDefine.CommoditiesCombine.E_BRONZE;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BRONZE].shop_comment = GameDefine.StringDefine.E_BRONZE;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SILVER].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_SILVER);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SILVER].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SILVER].gain_amount = GameDefine.CommoditiesGainAmount.E_SILVER;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SILVER].demand_combine_count = GameDefine.CommoditiesCombine.E_SILVER;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SILVER].shop_comment = GameDefine.StringDefine.E_SILVER;
        
        
        
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_GOLD].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_GOLD);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_GOLD].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_GOLD].gain_amount = GameDefine.CommoditiesGainAmount.E_GOLD;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_GOLD].demand_combine_count = GameDefine.CommoditiesCombine.E_GOLD;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_GOLD].shop_comment = GameDefine.StringDefine.E_GOLD;
        
        
      
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AMETHYST].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_AMETHYST);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AMETHYST].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AMETHYST].gain_amount = GameDefine.CommoditiesGainAmount.E_AMETHYST;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AMETHYST].demand_combine_count = GameDefine.CommoditiesCombine.E_AMETHYST;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AMETHYST].shop_comment = GameDefine.StringDefine.E_AMETHYST;
        
        

        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AQUAMARINE].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_AQUAMARINE);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AQUAMARINE].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AQUAMARINE].gain_amount = GameDefine.CommoditiesGainAmount.E_AQUAMARINE;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AQUAMARINE].demand_combine_count = GameDefine.CommoditiesCombine.E_AQUAMARINE;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_AQUAMARINE].shop_comment = GameDefine.StringDefine.E_AQUAMARINE;
        
        

        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_DIAMOND].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_DIAMOND);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_DIAMOND].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_DIAMOND].gain_amount = GameDefine.CommoditiesGainAmount.E_DIAMOND;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_DIAMOND].demand_combine_count = GameDefine.CommoditiesCombine.E_DIAMOND;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_DIAMOND].shop_comment = GameDefine.StringDefine.E_DIAMOND;
        
        

        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_EMERALD].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_EMERALD);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_EMERALD].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_EMERALD].gain_amount = GameDefine.CommoditiesGainAmount.E_EMERALD;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_EMERALD].demand_combine_count = GameDefine.CommoditiesCombine.E_EMERALD;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_EMERALD].shop_comment = GameDefine.StringDefine.E_EMERALD;
        
        

        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_RUBY].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_RUBY);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_RUBY].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_RUBY].gain_amount = GameDefine.CommoditiesGainAmount.E_RUBY;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_RUBY].demand_combine_count = GameDefine.CommoditiesCombine.E_RUBY;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_RUBY].shop_comment = GameDefine.StringDefine.E_RUBY;
        
        

        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SAPPHIRUS].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_SAPPHIRUS);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SAPPHIRUS].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SAPPHIRUS].gain_amount = GameDefine.CommoditiesGainAmount.E_SAPPHIRUS;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SAPPHIRUS].demand_combine_count = GameDefine.CommoditiesCombine.E_SAPPHIRUS;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_SAPPHIRUS].shop_comment = GameDefine.StringDefine.E_SAPPHIRUS;
        
        

        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_TOPAZ].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_TOPAZ);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_TOPAZ].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_TOPAZ].gain_amount = GameDefine.CommoditiesGainAmount.E_TOPAZ;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_TOPAZ].demand_combine_count = GameDefine.CommoditiesCombine.E_TOPAZ;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_TOPAZ].shop_comment = GameDefine.StringDefine.E_TOPAZ;
        
        

        // The last entry is the highest-value kind, so after this call every slot from E_1_WON to
        // E_BLACKHOLE has its type and values.
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BLACKHOLE].SetCommoditiesType(GameEnum.E_COMMODITIES_TYPE.E_BLACKHOLE);
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BLACKHOLE].produce_count = 0;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BLACKHOLE].gain_amount = GameDefine.CommoditiesGainAmount.E_BLACKHOLE;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BLACKHOLE].demand_combine_count = GameDefine.CommoditiesCombine.E_BLACKHOLE;
        array_commodities_info[(int)GameEnum.E_COMMODITIES_TYPE.E_BLACKHOLE].shop_comment = GameDefine.StringDefine.E_BLACKHOLE;
    }


    /// 
    /// 모든 상점의 구매 가격을 결정하는 함수
    ///
    public void SetShopBuyPrice()
    {
        // Every kind is repriced, including shops still at level 0.
        for (int index = 0; index < array_commodities_info.Length; index++)
        {
            SetShopBuyPrice((GameEnum.E_COMMODITIES_TYPE)index);
        }
    }

    /// 
    /// 상점 구매 가격을 결정하는 공식
    /// (레벨 + 1)부터 0까지 각 값에 10과 생산 금액을 곱한 값을 합산한다.
    ///
    public void SetShopBuyPrice(GameEnum.E_COMMODITIES_TYPE type)
	{
		// The sum includes one step past the current level, so even a level-0 shop has a nonzero
		// price.
		ulong cur_level = array_commodities_info[(int)type].GetBuyLevel() + 1;
		// The price is rebuilt from 0 on each call, so calling this again never adds to an old
		// price.
		array_commodities_info[(int)type].shop_buy_price = 0;
		
		// The loop counter is signed, so the loop can reach 0 and then stop at -1; the i = 0 pass
		// adds nothing.
		for(long i = (long)cur_level; i >= 0; i--)
		{
			// The sum equals 10 × gain × (1 + 2 + … + (level + 1)). At level 0 with a gain of 5
			// the price is 50; at level 2 it is (30 + 20 + 10) × 5 = 300.
			array_commodities_info[(int)type].shop_buy_price += ((ulong)(i * 10) * array_commodities_info[(int)type].gain_amount);
		}
	}
}
