/*
 * Plays the game end to end through the host's frames: each test seeds preferences and builds the
 * scene, then advances time, clicks named buttons, taps, types and presses keys. It then checks
 * on-screen texts, saved preferences and the logged output. Objects are looked up by name or by
 * "Parent/Child" path. A panel that slides in gets about a second of frames before its buttons are
 * on the screen and can take a click. Sounds, ads and links show only as output lines, so counting
 * "sound: SoundBomb" counts cannon shots.
 */
using System.Linq;
using GameDefine;
using GameEnum;
using UnityEngine;
using Xunit;

/// One test per thing the game does, each through the scene that the start builds.
public class PlayTests : GameTest
{
    [Fact]
    public void StartFadesTheLogoThenPlaysWithSavedProgressAndTheBanner()
    {
        Host.Reset();
        PlayerPrefs.SetString("ACCUMULATE_GAIN_AMOUNT", "456");
        PlayerPrefs.SetString("RED_POTION", "4");
        PlayerPrefs.SetString("SOUND", StringDefine.OFF);
        PlayerPrefs.SetString(LevelKey(E_COMMODITIES_TYPE.E_5_WON), "3");
        // Saving and then resetting the host drops what PlayerPrefs holds in memory, so the game
        // can see these values only through what Save stored, as after a restart.
        PlayerPrefs.Save();
        Host.Reset();
        ResetSingletons();
        Scene.Build();

        // Half a second in, the logo's alpha must lie between 0.3 and 0.7, so the logo is mid-fade
        // and the game panel is not yet active; a second later the logo is gone and play has
        // begun.
        Player.Wait(0.5f);
        float alpha = Get<CanvasGroup>("LogoPanel").alpha;
        Assert.InRange(alpha, 0.3f, 0.7f);
        Assert.Null(GameObject.Find("GamePanel"));
        Player.Wait(1f);

        Assert.Null(GameObject.Find("LogoPanel"));
        Assert.Equal(E_GAME_STATE.E_GAME_PLAY, Manager.GetState());
        Assert.Equal("456", TextOf("ScoreValue"));
        Assert.Equal("Lv. 3", TextOf("Shop_5_WON/Level"));
        Assert.Equal("SoundOff", Get<UnityEngine.UI.Image>("Sound").sprite.name);
        // The potion count is read only after the item panel has had a second to slide in.
        Player.Click("ItemButton");
        Player.Wait(1);
        Assert.Equal("4", TextOf("UseRedPotion/Count"));
        // The banner ad is seen only as text in the output, placed bottom left.
        Assert.Contains("banner", output.ToString());
        Assert.Contains("BottomLeft", output.ToString());
    }

    [Fact]
    public void CannonFiresTheProductionSplitIntoKindsEachInterval()
    {
        // 16 splits greedily into 10 + 5 + 1, so each shot lands one coin of each of those three
        // kinds.
        Start(("PRODUCE_AMOUNT", "16"));
        Player.Wait(1.5f);
        Assert.Empty(Goods());

        // By 3 seconds exactly one shot has landed, with one bomb sound, and its coins lie within
        // x -500..500 and y -220..220.
        Player.Wait(1.5f);
        var goods = Goods();
        Assert.Equal(new[] { E_COMMODITIES_TYPE.E_1_WON, E_COMMODITIES_TYPE.E_5_WON, E_COMMODITIES_TYPE.E_10_WON },
                     goods.Select(g => g.commodities_type).OrderBy(t => t));
        Assert.All(goods, g => Assert.Equal(E_COMMODITIES_STATE.E_FALL_GROUND, g.GetState()));
        Assert.All(goods, g => Assert.InRange(g.transform.localPosition.x, -500, 500));
        Assert.All(goods, g => Assert.InRange(g.transform.localPosition.y, -220, 220));
        Assert.Equal(1, Count("sound: SoundBomb"));

        // By 5 seconds a second shot has fired, so two 1 won coins lie, too few to gather.
        Player.Wait(2f);
        Assert.Equal(2, Count("sound: SoundBomb"));
        Assert.Equal(2, Goods().Count(g => g.commodities_type == E_COMMODITIES_TYPE.E_1_WON));
    }

    [Fact]
    public void FiveLyingCoinsGatherIntoTheNextKind()
    {
        // shots at about 2, 4 and 6 seconds of play
        Start(("PRODUCE_AMOUNT", "4"));
        // With 4 as the production, each shot lands four 1 won coins.
        Player.Wait(3f);
        Assert.Equal(4, Goods().Count(g => g.commodities_type == E_COMMODITIES_TYPE.E_1_WON));

        // The second shot makes eight 1 won coins; five of them gather into one 5 won coin, which
        // leaves 3 of them plus the new coin lying on the ground.
        Player.Wait(2.3f);
        var goods = Goods();
        Assert.Equal(3, goods.Count(g => g.commodities_type == E_COMMODITIES_TYPE.E_1_WON));
        var five = Assert.Single(goods, g => g.commodities_type == E_COMMODITIES_TYPE.E_5_WON);
        Assert.Equal(E_COMMODITIES_STATE.E_FALL_GROUND, five.GetState());
    }

    [Fact]
    public void TapOnTheLandCollectsTheGoodsThereAndATapOutsideIsIgnored()
    {
        Start();
        Player.Wait(3f);
        GameObject area = GameObject.Find("Collision");
        Vector3 before = area.transform.position;
        // A touch at (5, 700) lies off the land, so the Collision area's height must not change.
        Player.Touch(5, 700);
        Assert.Equal(before.y, area.transform.position.y);

        var goods = Goods();
        Tap(goods[0].gameObject);
        Player.Wait(0.1f);
        // Default production is 1, so every coin is a 1 won coin and both score displays equal the
        // number of coins the tap turned inactive.
        int collected = goods.Count(g => !g.gameObject.activeSelf);
        Assert.True(collected >= 1);
        Assert.Equal(collected.ToString(), TextOf("ScoreValue"));
        Assert.Equal(collected.ToString(), ScoreOf(StringDefine.GAIN_AMOUNT1));
    }

    [Fact]
    public void ScoreBoardArrowsCycleTitleAndValue()
    {
        // The board opens on the accumulated amount; right steps to production and then to gain,
        // and left walks back, wrapping from accumulated to gain.
        Start(("GAIN_AMOUNT", "7"), ("ACCUMULATE_GAIN_AMOUNT", "9"), ("PRODUCE_AMOUNT", "3"));
        Assert.Equal(StringDefine.ACCUMULATE_GAIN_AMOUNT, TextOf("ScoreTitle"));
        Assert.Equal("9", TextOf("ScoreValue"));
        Player.Click("ScoreRight");
        Assert.Equal(StringDefine.PRODUCE_AMOUNT1, TextOf("ScoreTitle"));
        Assert.Equal("3", TextOf("ScoreValue"));
        Player.Click("ScoreRight");
        Assert.Equal(StringDefine.GAIN_AMOUNT1, TextOf("ScoreTitle"));
        Assert.Equal("7", TextOf("ScoreValue"));
        Player.Click("ScoreLeft");
        Player.Click("ScoreLeft");
        Assert.Equal(StringDefine.ACCUMULATE_GAIN_AMOUNT, TextOf("ScoreTitle"));
        Player.Click("ScoreLeft");
        Assert.Equal(StringDefine.GAIN_AMOUNT1, TextOf("ScoreTitle"));
    }

    [Fact]
    public void ShopBuysALevelAndSavesIt()
    {
        string level_key = LevelKey(E_COMMODITIES_TYPE.E_10_WON);
        Start(("GAIN_AMOUNT", "500"), (level_key, "9"));
        Player.Click("ShopButton");
        Player.Wait(1);
        Assert.Equal("Lv. 9", TextOf("Shop_10_WON/Level"));
        // At level 9 the Skill child is not shown yet; the restart at level 10 further down shows
        // it.
        Assert.False(GameObject.Find("Shop_10_WON/Skill") != null);
        // level 9 of the 10 won coin: 10 x 10 x (10 + 9 + ... + 1)
        Assert.Equal("5500" + StringDefine.MEASURE, TextOf("Shop_10_WON/Price"));
        // 5500 is more than the 500 in hand, so that Buy button is off, while the 1 won one is on.
        Assert.False(IsOn("Shop_10_WON/Buy"));
        Assert.True(IsOn("Shop_1_WON/Buy"));

        // Level 0 of the 1 won coin costs 10 x 1 x 1 = 10, which leaves 490; level 1 then costs 10
        // x 1 x (2 + 1) = 30, and production goes from 1 to 2.
        Player.Click("Shop_1_WON/Buy");
        Assert.Equal("Lv. 1", TextOf("Shop_1_WON/Level"));
        Assert.Equal("30" + StringDefine.MEASURE, TextOf("Shop_1_WON/Price"));
        Assert.Equal("490", ScoreOf(StringDefine.GAIN_AMOUNT1));
        Assert.Equal("2", ScoreOf(StringDefine.PRODUCE_AMOUNT1));
        Assert.Equal("1", Saved(LevelKey(E_COMMODITIES_TYPE.E_1_WON)));
        Assert.Equal("490", Saved("GAIN_AMOUNT"));

        // Each Start builds a fresh scene from new preferences, so the shop has to be opened
        // again.
        Start(("GAIN_AMOUNT", "100000"), (level_key, "10"));
        Player.Click("ShopButton");
        Player.Wait(1);
        Assert.NotNull(GameObject.Find("Shop_10_WON/Skill"));
        Start(("GAIN_AMOUNT", "100000000"), (level_key, MoneyLandDefine.MAX_SHOP_CONTENT_LEVEL.ToString()));
        Player.Click("ShopButton");
        Player.Wait(1);
        Assert.False(IsOn("Shop_10_WON/Buy"));
        Assert.Equal(StringDefine.MAX, TextOf("Shop_10_WON/Buy/Text"));
    }
}

public class PotionAndMenuTests : GameTest
{
    [Fact]
    public void RedPotionHalvesTheIntervalForAPeriod()
    {
        Start();
        Player.Wait(6f);
        // The first 6 seconds give the shot count at the normal interval.
        int normal = Count("sound: SoundBomb");
        Player.Click("ItemButton");
        Player.Wait(1);
        Assert.True(IsOn("UseRedPotion/Buy"));
        Player.Click("UseRedPotion/Buy");
        Assert.Equal("1", Saved("RED_POTION"));
        Assert.NotNull(GameObject.Find("DecreaseProduceTime"));
        int before = Count("sound: SoundBomb");
        Player.Wait(6f);
        // At half the interval, the next 6 seconds hold at least twice as many shots, less one for
        // where the count falls between shots.
        Assert.True(Count("sound: SoundBomb") - before >= 2 * normal - 1);

        Player.Click("ItemButton");
        Player.Wait(1);
        // While the effect runs, the panel shows 1 left and its Buy button is off; after the full
        // period the effect object is gone and Buy is on again.
        Assert.Equal("1", TextOf("UseRedPotion/Count"));
        Assert.False(IsOn("UseRedPotion/Buy"));
        Player.Wait(MoneyLandDefine.DECREASE_PRODUCE_PERIOD);
        Assert.Null(GameObject.Find("DecreaseProduceTime"));
        Assert.True(IsOn("UseRedPotion/Buy"));
    }

    [Fact]
    public void BluePotionAddsACannonThatFiresAtOnce()
    {
        Start();
        Assert.Null(GameObject.Find("Cannon2"));
        Player.Click("ItemButton");
        Player.Wait(1);
        Player.Click("UseBluePotion/Buy");
        // The blue potion adds a second cannon, which fires at once, giving one bomb sound.
        Assert.NotNull(GameObject.Find("Cannon2/Fire"));
        Assert.Equal(1, Count("sound: SoundBomb"));
        Assert.Equal("1", Saved("BLUE_POTION"));
        Assert.NotNull(GameObject.Find("AddCannon"));

        Player.Click("ItemButton");
        Player.Wait(1);
        Assert.Equal("1", TextOf("UseBluePotion/Count"));
        Assert.False(IsOn("UseBluePotion/Buy"));
        Player.Wait(MoneyLandDefine.ADD_CANNON_PERIOD);
        Assert.Null(GameObject.Find("Cannon2"));
        Assert.True(IsOn("UseBluePotion/Buy"));

        // with only the first cannon bought, that one fires
        int bombs = Count("sound: SoundBomb");
        Get<Land>("Land").ShowCannon(true);
        Assert.Equal(bombs + 1, Count("sound: SoundBomb"));
    }

    [Fact]
    public void TradeTwoBluePotionsForOneRed()
    {
        Start(("RED_POTION", "1"));
        Player.Click("ItemButton");
        Player.Wait(1);
        // The trade spends the two blue potions held and adds one red, so red goes from 1 to 2;
        // with no blue potion left, the button turns off.
        Player.Click("ChangeRedPotion/Buy");
        Assert.Equal("0", Saved("BLUE_POTION"));
        Assert.Equal("2", Saved("RED_POTION"));
        Assert.Equal("2", TextOf("UseRedPotion/Count"));
        Assert.False(IsOn("ChangeRedPotion/Buy"));

        // With red potions already at their maximum, the trade stays off even with four blue ones.
        Start(("RED_POTION", MoneyLandDefine.MAX_POTION_COUNT.ToString()), ("BLUE_POTION", "4"));
        Player.Click("ItemButton");
        Player.Wait(1);
        Assert.False(IsOn("ChangeRedPotion/Buy"));
    }

    [Fact]
    public void WatchingAVideoGivesAPotion()
    {
        Start();
        Player.Click("MenuButton");
        Player.Wait(1);
        Assert.True(IsOn("ViewAD/Buy"));
        Player.Click("ViewAD/Buy");
        Assert.Contains("rewarded video", output.ToString());
        Assert.Equal(StringDefine.GET_POTION, TextOf("MessageBox/Message1"));
        // The video's reward is one blue potion, 2 to 3; AdButton, clicked after the message box
        // closes, gives one more.
        Assert.Equal("3", Saved("BLUE_POTION"));
        Player.Click("OKButton");
        Assert.Null(GameObject.Find("MessageBox"));
        Player.Click("AdButton");
        Assert.Equal("4", Saved("BLUE_POTION"));
    }

    [Fact]
    public void ShareSendsAKeyAndWaitsForThePeriod()
    {
        Start();
        Player.Click("MenuButton");
        Player.Wait(1);
        Assert.True(IsOn("AppShare/Buy"));
        Player.Click("AppShare/Buy");
        Assert.Equal(StringDefine.APP_SHARE2, TextOf("MessageBox/Message1"));
        Player.Click("OKButton");

        // Sharing saves a five-digit key, logs it with the share message and saves the time; a
        // frame later the share button is off for the waiting period.
        string key = Saved("APP_SHARE_KEY");
        Assert.Matches("^[0-9]{5}$", key);
        Assert.Contains("CallShareMessage", output.ToString());
        Assert.Contains("KEY : " + key, output.ToString());
        Assert.InRange(long.Parse(Saved("APP_SHARE_DATETIME_TICK")), System.DateTime.Now.AddMinutes(-1).Ticks, System.DateTime.Now.Ticks);
        Player.Wait(0.1f);
        Assert.False(IsOn("AppShare/Buy"));
    }

    [Fact]
    public void TheSavedShareKeyGivesAPotionOnce()
    {
        Start(("APP_SHARE_KEY", "12345"));
        Player.Click("MenuButton");
        Player.Wait(1);
        Player.Click("ShareKey/Buy");
        Player.Type("54321");
        Player.Click("OKButton");
        // A key that differs from the saved one shows ERROR_KEY and keeps the input open for
        // another try.
        Assert.Equal(StringDefine.ERROR_KEY, TextOf("MessageBox/Message2"));
        Assert.NotNull(GameObject.Find("MessageBox/InputMessage"));

        Player.Type("12345");
        Player.Click("OKButton");
        Assert.Equal(StringDefine.GET_POTION, TextOf("MessageBox/Message1"));
        Assert.Equal("3", Saved("BLUE_POTION"));
        // The matching key gives one blue potion and sets the saved key to NONE.
        Assert.Equal(StringDefine.NONE, Saved("APP_SHARE_KEY"));
    }

    [Fact]
    public void LinksOpenGooglePlayAndTheHomePage()
    {
        Start();
        Player.Click("MenuButton");
        Player.Wait(1);
        Player.Click("GooglePlay/Buy");
        Player.Click("HomePage/Buy");
        Assert.Contains("open url: market://", output.ToString());
        Assert.Contains("open url: http://", output.ToString());
    }
}

public class ScreenTests : GameTest
{
    [Fact]
    public void SlidePanelsOpenOneAtATimeAndAMessageBoxKeepsOneOpen()
    {
        Start();
        Player.Click("ShopButton");
        Player.Wait(1);
        // Open panels sit at y 0 and closed ones at -720; opening the menu closes the shop.
        Assert.Equal(0, GameObject.Find("ShopPanel").transform.localPosition.y);
        Player.Click("MenuButton");
        Player.Wait(1);
        Assert.Equal(0, GameObject.Find("MenuPanel").transform.localPosition.y);
        Assert.Equal(-720, GameObject.Find("ShopPanel").transform.localPosition.y);

        Player.Click("ViewAD/Buy");
        Assert.NotNull(GameObject.Find("MessageBox"));
        Get<MenuPanel>("MenuPanel").OnClosePanel();
        Player.Wait(1);
        // While a message box is open, OnClosePanel leaves the menu open, but the menu button
        // closes both.
        Assert.Equal(0, GameObject.Find("MenuPanel").transform.localPosition.y);

        Player.Click("MenuButton");
        Player.Wait(1);
        Assert.Null(GameObject.Find("MessageBox"));
        Assert.Equal(-720, GameObject.Find("MenuPanel").transform.localPosition.y);
    }

    [Fact]
    public void SoundButtonTurnsSoundOffAndOn()
    {
        Start();
        Player.Click("Sound");
        Assert.Equal("SoundOff", Get<UnityEngine.UI.Image>("Sound").sprite.name);
        Assert.Equal(StringDefine.OFF, Saved("SOUND"));
        Player.Wait(3f);
        // With sound off, 3 seconds of play and a potion use log no sound at all; turned back on,
        // a bomb sound comes within 2 seconds.
        Assert.Equal(0, Count("sound: SoundBomb"));
        Player.Click("ItemButton");
        Player.Wait(1);
        Player.Click("UseRedPotion/Buy");
        Assert.Equal(0, Count("sound:"));

        Player.Click("Sound");
        Assert.Equal("SoundOn", Get<UnityEngine.UI.Image>("Sound").sprite.name);
        Assert.Equal(StringDefine.ON, Saved("SOUND"));
        Player.Wait(2f);
        Assert.True(Count("sound: SoundBomb") >= 1);
    }

    [Fact]
    public void TipsChangeInTurnEveryPeriod()
    {
        Start();
        string first = TextOf("Tip");
        Player.Wait(MoneyLandDefine.CHANGE_TIP_PERIOD);
        string second = TextOf("Tip");
        Player.Wait(MoneyLandDefine.CHANGE_TIP_PERIOD);
        string third = TextOf("Tip");
        Player.Wait(MoneyLandDefine.CHANGE_TIP_PERIOD);
        // Every CHANGE_TIP_PERIOD the tip moves on: 1, 2, 3, then back to 1.
        Assert.Equal(new[] { StringDefine.TIP1, StringDefine.TIP2, StringDefine.TIP3, StringDefine.TIP1 }, new[] { first, second, third, TextOf("Tip") });
    }

    [Fact]
    public void BackKeyAsksToQuitAndOkQuitsSavingTheMoney()
    {
        Start();
        Player.Wait(3f);
        // A coin is collected first, so the money saved on quitting is not 0.
        Tap(Goods()[0].gameObject);
        Player.Back();
        Assert.Equal(StringDefine.APP_DESTROY, TextOf("MessageBox/Message1"));
        // Cancel closes the quit box without quitting; OK then quits and saves the current gain
        // amount.
        Player.Click("CancelButton");
        Assert.Null(GameObject.Find("MessageBox"));
        Assert.False(Host.IsQuit());

        Player.Back();
        Player.Click("OKButton");
        Assert.True(Host.IsQuit());
        Assert.NotEqual("0", Saved("GAIN_AMOUNT"));
        Assert.Equal(Data.GetGainAmount().ToString(), Saved("GAIN_AMOUNT"));
    }
}
