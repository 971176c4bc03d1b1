using UnityEngine;
using Xunit;

public class AnimalsTests
{
    /// <summary>
    /// Sets both the base and the current rate, so the forced value holds whichever one the
    /// breeding roll reads. Values outside 0 to 100, such as 101 and -1, make a birth or a death
    /// certain or impossible on every roll.
    /// </summary>
    static void ForceRates(ItemManager a, float birth, float death)
    {
        a.baseBR = a.birthRate = birth;
        a.baseDR = a.deathRate = death;
    }

    [Fact]
    public void Breeding_KoalaBreedsWithRatesShownAndShinigamiPaysOnLowRolls()
    {
        var game = new Game();
        var koala = game.Animal(0);
        var rare = game.Get<RareAnimals>();
        rare.animalUnlockedBool[8] = true;
        rare.currentBenefit[8] = 1;
        Assert.Equal("40 %", koala.birthRateDisplay.text);
        Assert.Equal("10 %", koala.deathRateDisplay.text);
        game.Wait(60);
        Assert.True(koala.count > 10);
        Assert.Equal(koala.count.ToString("#,###0") + " / 100,000", koala.countDisplay.text);
        Assert.Equal(0, game.Animal(1).count);
        // Each roll below deathRate pays half the koala's price of 10.
        Assert.True(Money.cash > 0);
        Assert.Equal(0, Money.cash % 5f);
        Assert.Equal(Money.cash, rare.cashEarnedFromShinigami[0]);
    }

    [Fact]
    public void BirthDeathRoll_BirthsFlashAndStopAtMaxCount_EqualRatesChangeNothing()
    {
        var game = new Game();
        var koala = game.Animal(0);
        var flash = koala.textColorChanger;
        flash.bornColor = new Color(0, 1, 0);
        flash.normalColor = new Color(1, 1, 1);
        ForceRates(koala, 101, -1);
        int count = koala.count, born = koala.animalsBorn;
        // The default interval at 1x is 1.2 s, so this wait covers exactly one roll.
        game.Wait(1.2f);
        Assert.Equal(count + 1, koala.count);
        Assert.Equal(born + 1, koala.animalsBorn);
        Assert.Equal(flash.bornColor, koala.countDisplay.color);
        // The born colour lasts under 0.3 s before the normal colour returns.
        game.Wait(0.3f);
        Assert.Equal(flash.normalColor, koala.countDisplay.color);
        koala.maxCount = koala.count + 2;
        // Five intervals would give five births, but the count stops at the cap two above.
        game.Wait(6);
        Assert.Equal(koala.maxCount, koala.count);
        // At the cap the right side shows the cap, which equals the count here.
        Assert.Equal(koala.count + " / " + koala.count, koala.countDisplay.text);
        koala.maxCount = 100000;
        ForceRates(koala, 50, 50);
        count = koala.count;
        // Ten intervals with both rates at 50 must leave the count unchanged.
        game.Wait(12);
        Assert.Equal(count, koala.count);
    }

    [Fact]
    public void BirthDeath_CountsEachDeathOnceAndShinigamiPaysUnmultipliedPrice()
    {
        var game = new Game();
        var koala = game.Animal(0);
        var rare = game.Get<RareAnimals>();
        rare.animalUnlockedBool[8] = true;
        rare.currentBenefit[8] = 1;
        koala.textColorChanger.deadColor = new Color(1, 0, 0);
        var buy = game.Get<BuyMultiplier>();
        buy.multiplier = 10;
        buy.BuyMultiplierButton();
        koala.count = 10;
        int dead = koala.animalsDead;
        ForceRates(koala, -1, 101);
        game.Wait(1.2f);
        Assert.Equal(9, koala.count);
        Assert.Equal(dead + 1, koala.animalsDead);
        Assert.Equal(new Color(1, 0, 0), koala.countDisplay.color);
        // One death pays 5, half the koala's price of 10, even with the buy multiplier at 10.
        Assert.Equal(5f, Money.cash);
        // Five more 1.2 s intervals take the count from 9 to 4, bring deaths to six and cash to 6
        // × 5 = 30.
        game.Wait(6);
        Assert.Equal(4, koala.count);
        Assert.Equal(dead + 6, koala.animalsDead);
        Assert.Equal("4 / 100,000", koala.countDisplay.text);
        Assert.Equal(30f, Money.cash);
    }

    [Fact]
    public void GameSpeed_FourTimesShortensEveryIntervalAndOtherValuesGiveOneTimes()
    {
        var game = new Game();
        var koala = game.Animal(0);
        var speed = game.Get<SpeedControl>();
        ForceRates(koala, 101, -1);
        int count = koala.count;
        speed.speed = 4;
        speed.SpeedControlButton();
        Assert.Equal(4f, SpeedControl.gameSpeed);
        // 1.2 s at 4x is 0.3 s, for the first, second and last species alike.
        Assert.All(new[] { 0, 1, 39 }, k => Assert.Equal(0.3f, game.Animal(k).matingSpeed, 4));
        game.Wait(6);
        // 6 s at 0.3 s allows 20 rolls, and asserting at least 16 leaves slack for timing.
        Assert.True(koala.count - count >= 16);
        // 3 is not an accepted speed and falls back to 1x.
        speed.speed = 3;
        speed.SpeedControlButton();
        Assert.Equal(1f, SpeedControl.gameSpeed);
        Assert.Equal(1.2f, game.Animal(39).matingSpeed, 4);
    }

    [Fact]
    public void MatingInterval_BadgesAndSpeedShortenIt_ZoosSoldLengthenItPastFourSpecies()
    {
        var game = new Game();
        var boosts = game.Get<Boosts>();
        game.Get<Challenge>().animalBadges[0] = 3;
        boosts.MatingSpeedCalc();
        // Three badges give +60%, so the interval is 1.2 / 1.6 = 0.75 s.
        Assert.Equal(0.75f, game.Animal(0).matingSpeed, 4);
        // Each tuple is zoos sold, species owned and the expected interval. With five species,
        // more zoos sold lengthen the 1.2 s base, up to 1.5 s at five sold. With four species
        // owned, even nine zoos sold leave it at 1.2 s.
        foreach (var (sold, owned, interval) in new[] { (5, 5, 1.5f), (4, 5, 1.4f), (3, 5, 1.3f), (2, 5, 1.25f), (9, 4, 1.2f) })
        {
            Stats.zoosSold = sold;
            Stats.speciesOwned = owned;
            boosts.MatingSpeedCalc();
            Assert.Equal(interval, game.Animal(1).matingSpeed, 4);
        }
        // zoosSold is static, and setting it back to 0 keeps the speed cases below on the 1.2 s
        // base.
        Stats.zoosSold = 0;
        var speed = game.Get<SpeedControl>();
        // Each speed divides the 1.2 s base: 1.2 / 2 = 0.6, 1.2 / 8 = 0.15 and 1.2 / 16 = 0.075.
        foreach (var (s, interval) in new[] { (2, 0.6f), (8, 0.15f), (16, 0.075f) })
        {
            speed.speed = s;
            speed.SpeedControlButton();
            Assert.Equal(interval, game.Animal(1).matingSpeed, 4);
        }
    }

    [Fact]
    public void ItemManagerPrices_CompoundPerLevel_SellForHalf_ScaleByBuyMultiplier()
    {
        var game = new Game();
        var koala = game.Animal(0);
        koala.spBoostLevel = 2;
        // The price compounds 10% per level, 10 × 1.1² = 12.1, and selling returns half, 6.05.
        koala.AnimalPriceUpdate();
        Assert.Equal("$ 12.1", koala.costDisplay.text);
        Assert.Equal("$ 6.05", koala.sellPriceDisplay.text);
        var buy = game.Get<BuyMultiplier>();
        buy.multiplier = 10;
        buy.BuyMultiplierButton();
        Assert.Equal("$ 121", koala.costDisplay.text);
        Assert.Equal("$ 60.5", koala.sellPriceDisplay.text);
        // The unmultiplied sell price stays 6.05 while the displays scale by 10.
        Assert.Equal(6.05f, koala.sellPriceWithoutMult, 4);
        Assert.Equal("$ 400", game.Animal(1).costDisplay.text);
        buy.multiplier = 100;
        buy.BuyMultiplierButton();
        Assert.Equal("$ 1,210", koala.costDisplay.text);
        // 5 is not an accepted multiplier and resets it to 1.
        buy.multiplier = 5;
        buy.BuyMultiplierButton();
        Assert.Equal(1f, BuyMultiplier.buyMultiplier);
        Assert.Equal("$ 12.1", koala.costDisplay.text);
    }

    [Fact]
    public void Wallet_CashShownEveryTenthSecond_GemsAndFossilsWhenUpdated()
    {
        var game = new Game();
        var money = game.Get<Money>();
        Money.cash = 1500;
        // The cash display refreshes only on its 0.1 s tick, so it still shows the starting 0.
        Assert.Equal("$ 0", money.cashDisplay.text);
        game.Wait(0.1f);
        Assert.Equal("$ 1,500", money.cashDisplay.text);
        Money.cash = 2500000;
        game.Wait(0.1f);
        Assert.Equal("$ 2.50 Million", money.cashDisplay.text);
        Money.science = 25;
        Money.prestigePoints = 1234;
        game.Wait(1);
        // The gem and fossil displays do not refresh with time, only through their update calls.
        Assert.Equal("", money.scienceDisplay.text);
        money.GemUpdate();
        money.PrestigePointUpdate();
        Assert.Equal("25", money.scienceDisplay.text);
        Assert.Equal("1,234", money.prestigePointsDisplay.text);
    }

    [Fact]
    public void AnimalUnlock_PaysUnlockPriceAndStartsBreeding()
    {
        var game = new Game();
        var unlock = game.Get<AnimalUnlock>();
        var gecko = game.Animal(1);
        // This is one below the 400 unlock price, so nothing is bought and the gecko stays hidden.
        Money.cash = 399;
        unlock.AnimalUnlockFunction();
        Assert.Equal(1, Stats.speciesOwned);
        Assert.False(gecko.gameObject.activeSelf);
        Money.cash = 450;
        unlock.AnimalUnlockFunction();
        Assert.Equal(50f, Money.cash);
        Assert.Equal(2, Stats.speciesOwned);
        Assert.True(game.Get<Stats>().animalUnlockedOnce[1]);
        Assert.True(gecko.gameObject.activeSelf);
        Assert.Equal("40 %", gecko.birthRateDisplay.text);
        game.Wait(30);
        Assert.True(gecko.count > 0);
        Assert.Equal(gecko.count.ToString("#,###0") + " / 100,000", gecko.countDisplay.text);
    }

    [Fact]
    public void OpenZoo_VisitorsPayForEachAnimalEverySecond()
    {
        var game = new Game();
        var koala = game.Animal(0);
        // Stopping breeding keeps the count at 100 for the income figures.
        koala.StopMyMethod();
        koala.count = 100;
        Money.cash = 600;
        game.Get<OpenZoo>().OpenZooFunction();
        Assert.True(OpenZoo.zooIsOpen);
        Assert.Equal(100f, Money.cash);
        Assert.True(game.Get<UIUpdates>().zooGateOpen.activeSelf);
        Assert.False(game.Get<UIUpdates>().zooGateClosed.activeSelf);
        Assert.Contains("Analytics: Zoo Opened", game.Log);
        game.Wait(1);
        // Opening cost 500, so 600 left 100. Visitors pay 0.1 per animal each second: 100 animals
        // give 10 per second, so cash is 110 after one second and 130 after three.
        Assert.Equal(110f, Money.cash, 3);
        var visitors = game.Get<Visitors>();
        Assert.Equal("100", visitors.visitorsDisplay.text);
        Assert.Equal("$ 10 /sec", visitors.visitorIncomeDisplay.text);
        game.Wait(2);
        Assert.Equal(130f, Money.cash, 3);
    }

    [Fact]
    public void OpenZoo_CostsFiveHundredAndDoesNothingBelow()
    {
        var game = new Game();
        var open = game.Get<OpenZoo>();
        Money.cash = 499;
        open.OpenZooFunction();
        game.Wait(2);
        Assert.False(OpenZoo.zooIsOpen);
        Assert.Equal(499f, Money.cash);
        Assert.DoesNotContain("Zoo Opened", game.Log);
        Money.cash = 500;
        open.OpenZooFunction();
        Assert.True(OpenZoo.zooIsOpen);
        Assert.Equal(0f, Money.cash);
    }

    /// <summary>
    /// Both fingers share a y, so the spread between them is just the x distance.
    /// </summary>
    static Touch Finger(float x, float dx) => new Touch { position = new Vector2(x, 100), deltaPosition = new Vector2(dx, 0) };

    [Fact]
    public void PinchZoom_ScalesWithinLimitsAndPausesScrollingUntilRelease()
    {
        var game = new Game();
        var pinch = game.Get<PinchZoom>();
        pinch.orthoZoomSpeed = 0.01f;
        var view = pinch.zooScrollRectTransform;
        view.localScale = new Vector3(2, 2);
        Input.SetTouches(Finger(100, -10), Finger(200, 10));
        game.Wait(0.05f);
        // One frame of spreading grows the scale from 2 to 2.1.
        Assert.Equal(2.1f, view.localScale.x, 4);
        Assert.False(pinch.zooScrollRect.enabled);
        game.Wait(2);
        // Holding the spread stops the scale at 3.5, and z stays at 1.
        Assert.Equal(3.5f, view.localScale.x);
        Assert.Equal(1f, view.localScale.z);
        view.localScale = new Vector3(1.25f, 1.25f);
        Input.SetTouches(Finger(100, 10), Finger(200, -10));
        game.Wait(0.05f);
        // Pinching in from 1.25 is clamped up to the 1.3 minimum.
        Assert.Equal(1.3f, view.localScale.x);
        Assert.Equal(1f, view.localScale.z);
        Input.SetTouches();
        Assert.False(pinch.zooScrollRect.enabled);
        // Scrolling comes back only after a short delay once all fingers lift.
        game.Wait(0.2f);
        Assert.True(pinch.zooScrollRect.enabled);
        Assert.Equal(1.3f, view.localScale.x);
    }

    [Fact]
    public void Notifications_ScheduleIdleAndThreeDayRemindersOnlyWhenAllowed()
    {
        var game = new Game();
        var notes = game.Get<Notifications>();
        notes.InitializeUTNotifications();
        notes.NewPushNotificationScheduled();
        notes.NewPushNotificationScheduledExtended();
        Assert.Contains("Notifications: initialised", game.Log);
        // 3600 s is one hour and 259200 s is three days.
        Assert.Contains("#2 in 3600 s: Idle Zoo Tycoon: Max idle time reached!", game.Log);
        Assert.Contains("#3 in 259200 s: Idle Zoo Tycoon: Your geckos are starting to get lonely. (2 pending)", game.Log);
        notes.CancelNotifications();
        Assert.Contains("all cancelled (0 pending)", game.Log);
        // With notifications turned off, neither call schedules or logs anything.
        game.Get<Help>().notificationsBool = false;
        int seen = game.Log.Length;
        notes.NewPushNotificationScheduled();
        notes.NewPushNotificationScheduledExtended();
        Assert.DoesNotContain("Notifications:", game.Log.Substring(seen));
    }
}
