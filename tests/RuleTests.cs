/*
 * Checks the game's data rules, mostly straight on the data with no scene: the seeded generator,
 * the greedy split of production, shop prices, the money cap, cannon purchase and the share
 * waiting period. Only the share key test builds a scene, to type keys into the message box.
 */
using System;
using System.Linq;
using GameDefine;
using GameEnum;
using UnityEngine;
using Xunit;

/// The rules that play rests on.
public class RuleTests : GameTest
{
    public RuleTests()
    {
        // xUnit makes a new instance for each test, so every test starts from reset singletons and
        // freshly set data.
        ResetSingletons();
        Data.SetGameData();
    }

    [Fact]
    public void GeneratorRepeatsForOneSeedAndIncludesTheUpperBound()
    {
        // Next(0, 3) can give 3 too: 200 draws show all of 0 to 3, repeat for the same seed and
        // differ for seed 6.
        Manager.SetSeed(5);
        uint[] first = Enumerable.Range(0, 200).Select(i => Manager.Next(0, 3)).ToArray();
        Manager.SetSeed(5);
        Assert.Equal(first, Enumerable.Range(0, 200).Select(i => Manager.Next(0, 3)).ToArray());
        Assert.Equal(new uint[] { 0, 1, 2, 3 }, first.Distinct().OrderBy(v => v));
        Manager.SetSeed(6);
        Assert.NotEqual(first, Enumerable.Range(0, 200).Select(i => Manager.Next(0, 3)).ToArray());
    }

    [Fact]
    public void ProductionSplitsGreedilyFromTheLargestKind()
    {
        ulong[] Split(ulong amount)
        {
            Data.SetProduceAmount(amount);
            Data.MakeProduceCommodities();
            return Enumerable.Range(0, 21).Select(i => Data.GetProduceCommodities((E_COMMODITIES_TYPE)i).produce_count).ToArray();
        }

        // 1167 = 1000 + 100 + 50 + 10 + 5 + 1 + 1, so the first seven kinds, 1 to 1000 won, get 2,
        // 1, 1, 1, 1, 0 and 1.
        ulong[] counts = Split(1167);
        Assert.Equal(new ulong[] { 2, 1, 1, 1, 1, 0, 1 }, counts.Take(7));
        Assert.All(counts.Skip(7), c => Assert.Equal(0UL, c));

        // a ruby and a 1000 won note, then nothing of the kinds between them
        counts = Split(500001000);
        Assert.Equal(1UL, counts[(int)E_COMMODITIES_TYPE.E_RUBY]);
        Assert.Equal(1UL, counts[(int)E_COMMODITIES_TYPE.E_1000_WON]);
        // Sum has no ulong overload, hence the cast; a total of 2 means the ruby alone takes
        // 500000000.
        Assert.Equal(2UL, (ulong)counts.Sum(c => (long)c));
    }

    [Fact]
    public void ShopPriceSumsTenTimesTheWorthOverTheLevels()
    {
        GameStruct.CCommoditiesInfo info = Data.GetCommoditiesInfo(E_COMMODITIES_TYPE.E_50_WON);
        foreach (ulong level in new ulong[] { 0, 4 })
        {
            info.SetBuyLevel(level);
            Data.SetShopBuyPrice(E_COMMODITIES_TYPE.E_50_WON);
            ulong expected = 0;
            // Level 0 costs 10 x 1 x 50 = 500; level 4 costs 10 x 50 x (1 + 2 + 3 + 4 + 5) = 7500.
            for (ulong i = 1; i <= level + 1; i++) expected += 10 * i * 50;
            Assert.Equal(expected, info.shop_buy_price);
        }
    }

    [Fact]
    public void MoneyStopsAtTheCapAndAPurchaseAtZero()
    {
        Data.SetGainAmount(MoneyLandDefine.MAX_AMOUNT - 1);
        Data.IncreaseGainAmount(5);
        // MAX_AMOUNT - 1 plus 5 stops at MAX_AMOUNT, while the accumulated gain counts the full 5.
        Assert.Equal(MoneyLandDefine.MAX_AMOUNT, Data.GetGainAmount());
        Assert.Equal(5UL, Data.GetAccumulateGainAmount());

        Data.SetShopBuyPrice();
        Data.SetGainAmount(3);
        // The 1 won coin's level 0 costs 10 with only 3 in hand: the money stops at 0 and the
        // level is still bought, so production goes from 1 to 2.
        Data.IncreaseProduceLevel(E_COMMODITIES_TYPE.E_1_WON);
        Assert.Equal(0UL, Data.GetGainAmount());
        Assert.Equal(2UL, Data.GetProduceAmount());

        Data.GetCommoditiesInfo(E_COMMODITIES_TYPE.E_1_WON).SetBuyLevel(MoneyLandDefine.MAX_SHOP_CONTENT_LEVEL);
        Data.SetGainAmount(1000000);
        // At the top level, a purchase takes no money and changes nothing.
        Data.IncreaseProduceLevel(E_COMMODITIES_TYPE.E_1_WON);
        Assert.Equal(1000000UL, Data.GetGainAmount());
        Assert.Equal(2UL, Data.GetProduceAmount());

        // a cannon costs the price shown before the purchase
        Data.SetCannon(1);
        ulong price = Data.GetCannonPrice();
        Data.IncreaseCannonCount();
        Assert.Equal(1000000UL - price, Data.GetGainAmount());
        Assert.Equal(2, Data.GetBuyCannon());
    }

    [Fact]
    public void SharingWaitsForThePeriod()
    {
        // A tick of 0 allows sharing; a share made just now, or one minute short of the period,
        // does not.
        Data.SetAppShareDateTimeTick(0);
        Assert.True(Data.IsEnableAppShare());
        Data.SetAppShareDateTimeTick();
        Assert.False(Data.IsEnableAppShare());
        Data.SetAppShareDateTimeTick(DateTime.Now.AddMinutes(-MoneyLandDefine.ENABLE_APP_SHARE_MESSAGE_MINUTE + 1).Ticks);
        Assert.False(Data.IsEnableAppShare());
        Data.SetAppShareDateTimeTick(DateTime.Now.AddMinutes(-MoneyLandDefine.ENABLE_APP_SHARE_MESSAGE_MINUTE).Ticks);
        Assert.True(Data.IsEnableAppShare());
    }

    [Fact]
    public void ShareKeyRefusesAnEmptyKeyAndAKeyUsedOnce()
    {
        Start(("APP_SHARE_KEY", "24680"));
        Player.Click("MenuButton");
        Player.Wait(1);
        Player.Click("ShareKey/Buy");
        // OK with nothing typed is refused.
        Player.Click("OKButton");
        Assert.Equal(StringDefine.ERROR_KEY, TextOf("MessageBox/Message2"));

        Player.Type("24680");
        Player.Click("OKButton");
        Player.Click("OKButton");
        Player.Click("ShareKey/Buy");
        Player.Type("24680");
        Player.Click("OKButton");
        // The used key is refused the second time, and so is NONE, the cleared key's value; only
        // one potion was given.
        Assert.Equal(StringDefine.ERROR_KEY, TextOf("MessageBox/Message2"));
        Player.Type(StringDefine.NONE);
        Player.Click("OKButton");
        Assert.Equal(StringDefine.ERROR_KEY, TextOf("MessageBox/Message2"));
        Assert.Equal("3", Saved("BLUE_POTION"));
    }
}
