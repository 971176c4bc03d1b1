/*
 * Tests the trading post, its three trade slots and the trade achievements by building a fresh
 * Game for each test, fetching components with Get, setting static values such as Money.cash and
 * Stats.tradeCount directly, and calling the same handlers the buttons use. Game.Wait advances
 * simulated seconds so periodic loops refresh buttons, icons, timers and achievement text, which
 * is why many asserts follow a Wait. Static values carry over between calls within a test, so
 * later checks read what earlier calls left behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TraderTests
{
    /// <summary>
    /// Cash is set before openTradePost because opening is paid from Money.cash; the default 50000
    /// is exactly the price these tests observe (60000 leaves 10000, 49999 is refused).
    /// </summary>
    static Trader OpenPost(Game game, float cash = 50000)
    {
        Money.cash = cash;
        var trader = game.Get<Trader>();
        trader.openTradePost();
        return trader;
    }

    [Fact]
    public void TradingPost_OpensRollsAKoalaRequestAndTradesItForCash()
    {
        var game = new Game();
        var t = OpenPost(game, 60000);
        Assert.Equal(10000f, Money.cash);
        Assert.True(Trader.tradePostOpen && UIManager.traderOpen && t.tradeActive1);
        Assert.Equal("koala", t.animalName1Display.text);
        Assert.Equal(t.tradeCount1.ToString("#,###0"), t.tradeCount1Display.text);
        // Button state is only refreshed by the timed loop, and it stays disabled until the koala
        // count covers the request.
        game.Wait(1);
        Assert.False(t.cashButton1.interactable);
        var koala = game.Animal(0);
        koala.count = t.tradeCount1 + 7;
        game.Wait(1);
        Assert.True(t.cashButton1.interactable && t.scienceButton1.interactable);
        // Cash offer is sell price times requested count times 1.5.
        Assert.Equal(koala.sellPrice * t.tradeCount1 * 1.5f, t.cashReward1);
        float reward = t.cashReward1;
        // A trade removes exactly tradeCount1 koalas, so 7 remain here.
        int left = koala.count - t.tradeCount1;
        t.MoneyReward1();
        Assert.Equal(10000f + reward, Money.cash);
        Assert.Equal(left, koala.count);
        Assert.Equal(1, Stats.tradeCount);
    }

    [Fact]
    public void AchievementsPanel_LoopsRunWhileOpenAndStopOnClose()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var a = game.Get<Achievements>();
        ui.achievementDisplay.SetActive(false);
        ui.AchievementsOpen();
        Assert.True(ui.achievementPanel1.activeSelf);
        // Trade goals step 10, 50 and onward; reaching one shows the next goal and pops the
        // achievement display.
        Assert.Equal("Trades: 0 / 10", a.tradeAchievementText.text);
        Stats.tradeCount = 10;
        game.Wait(1);
        Assert.Equal("Trades: 10 / 50", a.tradeAchievementText.text);
        Assert.Equal(1, a.tradeGoalsReached);
        Assert.True(ui.achievementDisplay.activeSelf);
        // Closing the panel stops its loops, so the jump to 1000 is not picked up during the next
        // 3 seconds.
        ui.ClickOffFunction();
        Assert.False(ui.achievementPanel1.activeSelf);
        Stats.tradeCount = 1000;
        game.Wait(3);
        Assert.Equal("Trades: 10 / 50", a.tradeAchievementText.text);
        Assert.Equal(1, a.tradeGoalsReached);
        ui.AchievementsOpen();
        game.Wait(1);
        // At 1000 trades all five goals count as reached, and the text uses a thousands separator.
        Assert.Equal("Trades: 1,000 (all done)", a.tradeAchievementText.text);
        Assert.Equal(5, a.tradeGoalsReached);
    }

    [Fact]
    public void TradePostAndSlots_PayAtTheirPriceAndDoNothingBelow()
    {
        var game = new Game();
        // One short of the price: no cash is taken and no flag changes.
        var t = OpenPost(game, 49999);
        Assert.False(Trader.tradePostOpen || t.tradeActive1 || UIManager.traderOpen);
        Assert.Equal(49999f, Money.cash);
        // Opens again on the same game with exactly 50000, leaving 0.
        OpenPost(game);
        Assert.True(Trader.tradePostOpen && t.tradeActive1);
        Assert.Equal(0f, Money.cash);
        Assert.False(t.tradeBottomButton1.activeSelf);
        Assert.True(t.tradeBottomButton2.activeSelf);

        t.tradePanel2.SetActive(false);
        t.tradePanel3.SetActive(false);
        // Slot 2 costs 1,000,000; at 999,999 both the button and UnlockTrade2 do nothing.
        Money.cash = 999999;
        game.Wait(1);
        Assert.False(t.tradeUnlock2Button.interactable);
        t.UnlockTrade2();
        Assert.False(t.trade2Unlocked || t.tradeActive2);
        Assert.Equal(999999f, Money.cash);
        Money.cash = 1000000;
        game.Wait(1);
        Assert.True(t.tradeUnlock2Button.interactable);
        t.UnlockTrade2();
        Assert.True(t.trade2Unlocked && t.tradeActive2 && t.tradePanel2.activeSelf);
        Assert.False(t.tradeUnlock2.activeSelf);
        // Unlocking slot 2 leaves slot 3's panel hidden.
        Assert.False(t.tradePanel3.activeSelf);
        Assert.Equal(0f, Money.cash);

        // Slot 3 costs 1,000,000,000 and follows the same rule.
        Money.cash = 999000000;
        game.Wait(1);
        Assert.False(t.tradeUnlock3Button.interactable);
        t.UnlockTrade3();
        Assert.False(t.trade3Unlocked || t.tradeActive3 || t.tradePanel3.activeSelf);
        Money.cash = 1000000000;
        game.Wait(1);
        Assert.True(t.tradeUnlock3Button.interactable);
        t.UnlockTrade3();
        Assert.True(t.trade3Unlocked && t.tradeActive3 && t.tradePanel3.activeSelf);
        Assert.False(t.tradeUnlock3.activeSelf);
        Assert.Equal(0f, Money.cash);
    }

    [Fact]
    public void NewTrade_CountFollowsDistanceBandLevelAndRounding()
    {
        var game = new Game();
        var t = game.Get<Trader>();
        // Indexed by difficulty minus one (1 to 5): count multipliers and base gem rewards.
        float[] levels = { 0.6f, 0.8f, 1f, 1.2f, 1.4f };
        int[] gems = { 2, 3, 4, 4, 5 };
        var bands = new HashSet<float>();
        var steps = new HashSet<int>();
        // A fixed seed makes the 480 rolls repeatable.
        UnityEngine.Random.InitState(7);
        for (int owned = 1; owned <= 40; owned++)
            for (int roll = 0; roll < 12; roll++)
            {
                Stats.speciesOwned = owned;
                t.NewTrade1();
                int a = t.randomAnimal1, d = t.randomDif1;
                // Animal index lies between owned-14 and owned-3, each floored at 0; for owned 20
                // that is 6 to 17.
                Assert.InRange(a, owned > 14 ? owned - 14 : 0, Math.Max(0, owned - 3));
                float fix = t.dif3_1Fix;
                // Base amount is 100^((owned-1-a)/10 + 1.1), checked within 1; owned 20, a 17
                // gives 100^1.3 ≈ 398.1.
                Assert.Equal(Math.Pow(100, (owned - 1 - a) / 10.0 + 1.1), fix, 1.0);
                // Larger base amounts get a smaller share, from 1 below 5000 down to 0.3 at 100000
                // and above.
                float band = fix >= 100000 ? .3f : fix >= 75000 ? .4f : fix >= 50000 ? .5f
                    : fix >= 25000 ? .6f : fix >= 10000 ? .7f : fix >= 5000 ? .85f : 1f;
                float v = fix * band * levels[d - 1];
                // Rounding step grows with size; 398.1 with band 1 and difficulty 3 gives v 398.1,
                // step 10, count 400.
                int step = v >= 10000 ? 1000 : v >= 1000 ? 100 : 10;
                Assert.Equal((int)Math.Round(v / step) * step, t.tradeCount1);
                Assert.Equal(gems[d - 1], t.scienceReward1);
                bands.Add(band);
                steps.Add(step);
            }
        // The sweep must hit exactly these bands and all three steps, so every rounding branch and
        // the bands up to 50000 are exercised.
        Assert.Equal(new[] { .5f, .6f, .7f, .85f, 1f }, bands.OrderBy(b => b));
        Assert.Equal(new[] { 10, 100, 1000 }, steps.OrderBy(s => s));
    }

    [Fact]
    public void Rewards_PayCashOrGemsCountTradesAndCoolDownFourHours()
    {
        var game = new Game();
        // 2,000,000 minus 50,000 for the post and 1,000,000 for slot 2 leaves the 950,000 checked
        // below.
        var t = OpenPost(game, 2000000);
        t.UnlockTrade2();
        var ui = game.Get<UIManager>();
        ui.achievementDisplay.SetActive(false);
        var koala = game.Animal(0);
        koala.count = t.tradeCount1 + t.tradeCount2 + 5;
        // Starting at 9 makes this trade reach the first goal of 10.
        Stats.tradeCount = 9;
        float cash = t.cashReward1;
        t.MoneyReward1();
        Assert.Equal(950000f + cash, Money.cash);
        Assert.Equal(cash, Stats.tradeCash);
        Assert.Equal(10, Stats.tradeCount);
        Assert.Equal(1, game.Get<Achievements>().tradeGoalsReached);
        Assert.True(ui.achievementDisplay.activeSelf);
        int gems = (int)t.scienceReward2;
        t.ScienceReward2();
        // Gems go to Money.science, which starts from zero here, and to the gem display.
        Assert.Equal(gems, Money.science);
        Assert.Equal(gems, Stats.tradeGems);
        Assert.Equal(gems.ToString(), game.Get<Money>().scienceDisplay.text);
        // Both trades took their koalas, leaving the 5 extra.
        Assert.Equal(5, koala.count);
        Assert.Equal(11, Stats.tradeCount);

        // A finished trade sets its start time four hours after its completion time.
        Assert.Equal(TimeSpan.FromHours(4), t.tradeStartTime1 - t.tradeCompleteTime1);
        Assert.Equal(TimeSpan.FromHours(4), t.tradeStartTime2 - t.tradeCompleteTime2);
        game.Wait(10);
        Assert.False(t.tradeActive1 || t.tradeActive2);
        Assert.True(t.tradePanelCover1.activeSelf && t.tradePanelCover2.activeSelf);
        Assert.False(t.tradePanel1.activeSelf || t.tradePanel2.activeSelf);
        // While cooling down, the slot's requested count is parked at 1,000,000,000.
        Assert.Equal(1000000000, t.tradeCount1);
        Assert.StartsWith("03:59:", t.timeRemaining1Display.text);
    }

    [Fact]
    public void CooldownEnd_TimerRollsARealNewRequest()
    {
        var game = new Game();
        var t = OpenPost(game);
        game.Animal(0).count = t.tradeCount1;
        t.MoneyReward1();
        game.Get<UIManager>().ClickOffFunction();
        Assert.False(UIManager.traderOpen);
        // Backdating the start time makes the cooldown expire on the next timer tick.
        t.tradeStartTime1 = DateTime.Now.AddSeconds(-1);
        game.Wait(6);
        Assert.True(t.tradeActive1);
        Assert.False(t.tradeTimerActive1);
        // A fresh request with one species owned falls between 10 and 1000.
        Assert.InRange(t.tradeCount1, 10, 1000);
        Assert.True(t.tradePanel1.activeSelf);
        Assert.False(t.tradePanelCover1.activeSelf);
    }

    [Fact]
    public void TradeCancel_EndsOnlyTheSelectedSlotWithoutPay()
    {
        var game = new Game();
        var t = OpenPost(game, 2000000);
        t.UnlockTrade2();
        int koalas = game.Animal(0).count;
        var select = game.Get<AnimalUpgradeSelector>();
        // The selector picks which slot TradeCancel acts on.
        select.tradeNumber = 2;
        select.TradeNumberSelector();
        t.TradeCancel();
        Assert.False(t.tradeActive2);
        Assert.True(t.tradeTimerActive2 && t.tradePanelCover2.activeSelf);
        Assert.False(t.tradePanel2.activeSelf);
        Assert.True(t.tradeActive1 && t.tradePanel1.activeSelf);
        Assert.Equal(TimeSpan.FromHours(4), t.tradeStartTime2 - t.tradeCompleteTime2);
        Assert.Equal(1, t.cancelledTradeCount);
        select.tradeNumber = 1;
        select.TradeNumberSelector();
        t.TradeCancel();
        Assert.False(t.tradeActive1);
        Assert.True(t.tradeTimerActive1 && t.tradePanelCover1.activeSelf);
        Assert.Equal(TimeSpan.FromHours(4), t.tradeStartTime1 - t.tradeCompleteTime1);
        Assert.Equal(2, t.cancelledTradeCount);
        // Cancels pay nothing, count no trade and take no koalas.
        Assert.Equal(0, Stats.tradeCount);
        Assert.Equal(950000f, Money.cash);
        Assert.Equal(koalas, game.Animal(0).count);
    }

    [Fact]
    public void UIUpdatesStarter_ShowsNoPanelOfALockedSlot()
    {
        var game = new Game();
        var t = game.Get<Trader>();
        // Slots are flagged active without being unlocked, so their panels must stay hidden.
        t.tradeActive2 = t.tradeActive3 = true;
        t.tradePanel2.SetActive(false);
        t.tradePanel3.SetActive(false);
        game.Get<UIManager>().TraderOpen();
        game.Wait(1);
        Assert.False(t.tradePanel2.activeSelf || t.tradePanel3.activeSelf);
    }

    [Fact]
    public void AvailabilityIcon_IsOrangeOnlyWhileAnActiveSlotHasEnoughAnimals()
    {
        var game = new Game();
        var t = OpenPost(game);
        Assert.True(t.tradeIconBlack.activeSelf);
        Assert.False(t.tradeIconOrange.activeSelf);
        game.Animal(0).count = t.tradeCount1;
        // The icon is not updated after 4 seconds but is by 5.5 seconds.
        game.Wait(4);
        Assert.False(t.tradeIconOrange.activeSelf);
        game.Wait(1.5f);
        Assert.True(t.tradeIconOrange.activeSelf);
        Assert.False(t.tradeIconBlack.activeSelf);
        game.Animal(0).count = 0;
        game.Wait(5);
        Assert.True(t.tradeIconBlack.activeSelf);
        Assert.False(t.tradeIconOrange.activeSelf);
    }

    [Fact]
    public void RareAnimalAndOgreBonuses_RaiseOffers()
    {
        var game = new Game();
        var t = OpenPost(game, 2000000);
        var rare = game.Get<RareAnimals>();
        float cash = t.cashReward1, gems = t.scienceReward1;
        // Rare level 1 multiplies cash by 1.25 and adds one gem; level 2 adds no further gem.
        rare.level[6] = 1;
        t.TradeRewardFromRareAnimalUpdate();
        Assert.Equal(cash * 1.25f, t.cashReward1);
        Assert.Equal(gems + 1, t.scienceReward1);
        rare.level[6] = 2;
        t.TradeRewardFromRareAnimalUpdate();
        Assert.Equal(gems + 1, t.scienceReward1);
        // Level 2 applied another 1.25 to cash, and the ogre unlock adds ×1.5 and one more gem.
        t.OgreInitialUnlock();
        Assert.Equal(cash * 1.25f * 1.25f * 1.5f, t.cashReward1, 2);
        Assert.Equal(gems + 2, t.scienceReward1);
        Assert.Equal((gems + 2).ToString(), t.scienceReward1Display.text);
        Assert.Equal("$ " + NumberConverter.Instance.GetNumberIntoString(t.cashReward1, false, false), t.cashReward1Display.text);

        // Bonuses set directly feed new offers: gems from the table plus 2, cash multiplier 1.5
        // plus 0.5, giving 2.
        rare.rareAnimalTradeGemBonus = 2;
        rare.rareAnimalTradeCashBonus = 0.5f;
        t.UnlockTrade2();
        int[] baseGems = { 2, 3, 4, 4, 5 };
        Assert.Equal(baseGems[t.randomDif2 - 1] + 2, t.scienceReward2);
        Assert.Equal(game.Animal(0).sellPrice * t.tradeCount2 * 2f, t.cashReward2);
    }
}
