/*
 * Each test checks one area on a fresh Game: species unlocking and browsing on Species, the stats
 * view and zoo sale on Stats and SaveLoad, Cthulhu progression, cheat codes and analytics. Gem,
 * fossil and bonus amounts are compared with fixed values, so costs and payouts are pinned down.
 * Timed refresh loops are checked by advancing the engine clock to just before and just after each
 * tick. Analytics are read back from the console log that Game captures.
 */
using System;
using System.Linq;
using Xunit;

public class SpeciesAndStatsTests
{
    [Fact]
    public void SpeciesPanel_ShowsTheSelectedAnimalSwitchesBrowsesAndRunsTheSkinsTutorial()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var species = game.Get<Species>();
        // Animal 6's detail reads orangutan and Swamp Biome with the lock panel shown. Tier 1's
        // button is hidden, and tier 3's is shown with the pack-required text instead of a gem
        // cost. Stat 10 reads 0 of 100,000.
        AnimalUpgradeSelector.toolTipInt = 6;
        ui.AnimalDetailPanelOpen();
        Assert.True(ui.animalDetailPanel.activeSelf);
        Assert.Equal("orangutan", species.animalNameText.text);
        Assert.Equal("Swamp Biome", species.biomeText.text);
        Assert.True(species.lockPanel.activeSelf);
        Assert.False(species.speciesButtonObject[1].activeSelf);
        Assert.True(species.speciesButtonObject[3].activeSelf);
        Assert.True(species.speciesPackRequiredTextObject[3].activeSelf);
        Assert.False(species.gemCostObject[3].activeSelf);
        Assert.Equal("0/100,000", species.statDisplay[10].text);

        // The pack tier sends the player to the store.
        IntSelect.speciesInt = 3;
        species.SwitchSpecies();
        Assert.True(UIManager.gemStoreOpen);
        Assert.False(ui.animalDetailPanel.activeSelf);
        // Closing the detail panel for the store leaves animal 6 on tier 0.
        Assert.Equal(0, species.animalSpeciesInt[6]);

        // With seven animals owned, going forward from index 6 wraps to 0 (koala), and going
        // backward from 0 wraps back to 6.
        Stats.speciesOwned = 7;
        species.SpeciesForwardButton();
        Assert.Equal(0, AnimalUpgradeSelector.toolTipInt);
        Assert.Equal("koala", species.animalNameText.text);
        species.SpeciesBackwardButton();
        Assert.Equal(6, AnimalUpgradeSelector.toolTipInt);
        // One step further back shows colobus. The next step shows an animal with no other breeds,
        // for which tier 0's button is hidden.
        species.SpeciesBackwardButton();
        Assert.Equal("colobus", species.animalNameText.text);
        species.SpeciesBackwardButton();
        Assert.True(species.noAlternateBreedsTextObject.activeSelf);
        Assert.False(species.speciesButtonObject[0].activeSelf);

        // With three zoos sold, opening the summary and then animal 0's detail starts the skins
        // tutorial: the intro is hidden, the second arrow is shown and the lock panel is hidden.
        // 1.1 s later, tier 1 of animal 0 is unlocked with a 2.5 bonus.
        Stats.zoosSold = 3;
        ui.AnimalSummaryOpen();
        AnimalUpgradeSelector.toolTipInt = 0;
        ui.AnimalDetailPanelOpen();
        Assert.False(species.skinsIntroPanel.activeSelf);
        Assert.True(species.tutorialArrow2.activeSelf);
        Assert.False(species.lockPanel.activeSelf);
        game.Wait(1.1f);
        Assert.True(species.speciesUnlocked[0, 1]);
        Assert.False(species.lockObject[1].activeSelf);
        Assert.Equal(2.5f, species.speciesBonusTotal[0]);
        // The tutorial's redraw must not grant the tier again each second.
        game.Wait(3);
        Assert.Equal(1, species.speciesUnlockedCountTotal);
        // Switching to tier 1 selects it, hides the arrow and marks the tutorial complete.
        // Switching back to 0 then selects tier 0 again.
        IntSelect.speciesInt = 1;
        species.SwitchSpecies();
        Assert.Equal(1, species.animalSpeciesInt[0]);
        Assert.False(species.tutorialArrow2.activeSelf);
        Assert.True(species.skinsTutorialCompleteBool);
        IntSelect.speciesInt = 0;
        species.SwitchSpecies();
        Assert.Equal(0, species.animalSpeciesInt[0]);
    }

    [Fact]
    public void SpeciesUnlock_CostsHundredTwoHundredFourHundredGemsAndNeedsThemAll()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var species = game.Get<Species>();
        // Choosing locked tier 1 of animal 0 opens the unlock panel at 100 gems. With 99 gems, the
        // attempt opens the not-enough-gems panel and spends nothing.
        AnimalUpgradeSelector.toolTipInt = 0;
        ui.AnimalDetailPanelOpen();
        IntSelect.speciesInt = 1;
        species.SwitchSpecies();
        Assert.True(ui.speciesUnlockPanel.activeSelf);
        Assert.Equal("x 100", ui.speciesUnlockPanelCostText.text);
        Money.science = 99;
        species.SpeciesUnlock();
        Assert.True(ui.notEnoughGemsPanel.activeSelf);
        Assert.False(species.speciesUnlocked[0, 1]);
        Assert.Equal(99, Money.science);
        // Click-off closes the not-enough panel before the retry. With 100 gems the unlock
        // succeeds, selects tier 1, spends all 100 and adds a 2.5 bonus.
        ui.ClickOffFunction();
        Money.science = 100;
        species.SpeciesUnlock();
        Assert.True(species.speciesUnlocked[0, 1]);
        Assert.Equal(1, species.animalSpeciesInt[0]);
        Assert.Equal(0, Money.science);
        Assert.False(ui.speciesUnlockPanel.activeSelf);
        Assert.Equal(2.5f, species.speciesBonusTotal[0]);

        // Tier 2 costs 200: 599 − 200 = 399, with a bonus of 5. Tier 3 costs 400, so 399 fails,
        // and exactly 400 succeeds with a bonus of 10, leaving 0.
        Money.science = 599;
        AnimalUpgradeSelector.toolTipInt = 9;
        IntSelect.speciesInt = 2;
        species.SwitchSpecies();
        Assert.Equal("x 200", ui.speciesUnlockPanelCostText.text);
        species.SpeciesUnlock();
        Assert.Equal(399, Money.science);
        Assert.Equal(5f, species.speciesBonusTotal[9]);
        AnimalUpgradeSelector.toolTipInt = 11;
        IntSelect.speciesInt = 3;
        species.SwitchSpecies();
        Assert.Equal("x 400", ui.speciesUnlockPanelCostText.text);
        species.SpeciesUnlock();
        Assert.False(species.speciesUnlocked[11, 3]);
        Assert.Equal(399, Money.science);
        Money.science = 400;
        species.SpeciesUnlock();
        Assert.True(species.speciesUnlocked[11, 3]);
        Assert.Equal(10f, species.speciesBonusTotal[11]);
        Assert.Equal(0, Money.science);
        // Totals across the three unlocks: 100 + 200 + 400 = 700 gems spent and three tiers
        // counted.
        Assert.Equal(700, species.gemsSpentOnSpecies);
        Assert.Equal(3, species.speciesUnlockedCountTotal);
    }

    [Fact]
    public void SpeciesBrowsing_LeavesOneStatsLoopRefreshingOnceASecond()
    {
        var game = new Game();
        var species = game.Get<Species>();
        Stats.speciesOwned = 2;
        AnimalUpgradeSelector.toolTipInt = 0;
        game.Get<UIManager>().AnimalDetailPanelOpen();
        game.Wait(0.5f);
        species.SpeciesForwardButton();
        species.SpeciesBackwardButton();
        game.Animal(0).animalsBought = 7;
        // Only the loop restarted at 0.5 s may tick, not the first one at 1.0 s.
        game.Wait(0.7f);
        // At 1.2 s the count still reads 0; at 1.7 s, one second after the restart, it reads 7.
        Assert.Equal("0", species.statDisplay[0].text);
        game.Wait(0.5f);
        Assert.Equal("7", species.statDisplay[0].text);
    }

    [Fact]
    public void SpeciesPack_GrantsThreeTiersAndRecalculatesBonusesAndCount()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var species = game.Get<Species>();
        // The pack sets the purchased flag and shows its panel, grants 200 gems and sets bonuses
        // of 5, 10 and 5 for animals 0, 6 and 16. It also counts three tiers and gives animal 6 a
        // visible mating speed of 10.
        species.SpeciesPackUnlock();
        Assert.True(game.Get<Stats>().speciesPackPurchasedBool);
        Assert.True(ui.speciesPackPurchasedPanel.activeSelf);
        Assert.Equal(200, Money.science);
        Assert.Equal(5f, species.speciesBonusTotal[0]);
        Assert.Equal(10f, species.speciesBonusTotal[6]);
        Assert.Equal(5f, species.speciesBonusTotal[16]);
        Assert.Equal(3, species.speciesUnlockedCountTotal);
        Assert.Equal(10f, game.Animal(6).matingSpeedVisible, 3);

        // Animal 0's detail now has no lock panel, and tier 2 needs no pack, so selecting it
        // switches species without opening the store.
        AnimalUpgradeSelector.toolTipInt = 0;
        ui.AnimalDetailPanelOpen();
        Assert.False(species.lockPanel.activeSelf);
        Assert.False(species.speciesPackRequiredTextObject[2].activeSelf);
        Assert.False(species.lockObject[2].activeSelf);
        IntSelect.speciesInt = 2;
        species.SwitchSpecies();
        Assert.Equal(2, species.animalSpeciesInt[0]);
        Assert.False(UIManager.gemStoreOpen);
    }

    [Fact]
    public void StatsPanel_RefreshesEveryTwoSecondsWhileOpenAndSwitchesViews()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var stats = game.Get<Stats>();
        // The past-zoos button starts disabled, and Zoos Sold reads 0.
        ui.StatsOpen();
        Assert.True(ui.statsPanel1.activeSelf);
        Assert.False(ui.statsPastZoosButton.interactable);
        Assert.Equal("Zoos Sold: 0", stats.zoosSoldDisplay.text);
        // The view refreshes every two seconds: a change made after opening still shows 0 at 1 s
        // and shows 2 at 2 s.
        Stats.zoosSold = 2;
        stats.pastZooValue[0] = 2e8f;
        stats.pastZooValue[1] = 3e8f;
        game.Wait(1f);
        Assert.Equal("Zoos Sold: 0", stats.zoosSoldDisplay.text);
        game.Wait(1f);
        Assert.Equal("Zoos Sold: 2", stats.zoosSoldDisplay.text);

        // The legacy view hides the current-zoo panel and shinigamiTotalCashEarnedObject. The
        // past-zoos view shows the second entry, with 3e8 formatted as $ 300.00 Million.
        ui.StatsSwitchToLegacy();
        Assert.True(ui.legacyPanel.activeSelf);
        Assert.False(ui.currentZooPanel.activeSelf);
        Assert.False(stats.shinigamiTotalCashEarnedObject.activeSelf);
        ui.StatsSwitchToPastZoos();
        Assert.True(ui.pastZoosPanel.activeSelf);
        Assert.True(stats.pastZooTextPanel[1].activeSelf);
        Assert.Equal("$ 300.00 Million", stats.pastZooValueText[1].text);
        ui.StatsSwitchToCurrentZoo();
        Assert.True(ui.currentZooPanel.activeSelf);

        // The second open toggles stats closed, leaves the past-zoos button enabled and stops the
        // refresh, so 5 zoos sold still reads 2 after four seconds.
        ui.StatsOpen();
        Assert.False(ui.statsPanel1.activeSelf);
        Assert.True(ui.statsPastZoosButton.interactable);
        Stats.zoosSold = 5;
        game.Wait(4f);
        Assert.Equal("Zoos Sold: 2", stats.zoosSoldDisplay.text);
    }

    [Fact]
    public void SellZoo_NeedsHundredMillionPaysFossilsWithTRexBonusAndDoublesForSixtyGems()
    {
        var game = new Game();
        var stats = game.Get<Stats>();
        // With no zoo value, the sale is blocked and the requirement text quotes $100 Mil.
        stats.SellZooCalc();
        Assert.False(stats.sellZooButton.interactable);
        Assert.True(stats.sellZooRequirementText.activeSelf);
        Assert.Equal("Your zoo must be worth over $100 Mil to sell", stats.sellZooCurrentValueDisplay.text);

        // At 1e8 cash the base payout is 20 fossils; with the T-Rex unlocked, a bonus of 10 brings
        // the total to 30. Trading gems stays disabled because there are no gems.
        Money.cash = 1e8f;
        game.Get<RareAnimals>().UnlockTrex();
        stats.SellZooCalc();
        Assert.True(stats.sellZooButton.interactable);
        Assert.False(stats.tradeGemsForFossilsButton.interactable);
        Assert.Equal("20", stats.sellZooFossilAmountText.text);
        Assert.True(stats.tRexBonusTextObject.activeSelf);
        Assert.Equal("10", stats.tRexBonusText.text);
        Assert.Equal(30, stats.zooTotalSellPrice);
        // The stats panel's tallies must not be counted again by the sale.
        game.Animal(0).animalsBorn = 12;
        game.Get<UIManager>().StatsOpen();
        game.Get<SaveLoad>().SellZoo();
        // After the sale, the 12 births are counted once, 30 fossils are paid, one zoo is sold,
        // the past value is recorded as 1e8 and cash is reset to 0.
        Assert.Equal(12, stats.accumulatedAnimalsBorn);
        Assert.Equal(30, Money.prestigePoints);
        Assert.Equal(1, Stats.zoosSold);
        Assert.Equal(1e8f, stats.pastZooValue[0]);
        Assert.Equal(0f, Money.cash);

        // Trading 60 gems doubles the 30-fossil payout: 30 + 60 = 90. It spends all 60 gems,
        // counts a second sale and sets doubleFossilsBool.
        Money.cash = 1e8f;
        Money.science = 60;
        stats.SellZooCalc();
        Assert.True(stats.tradeGemsForFossilsButton.interactable);
        stats.TradeGemsForFossils();
        Assert.Equal(90, Money.prestigePoints);
        Assert.Equal(0, Money.science);
        Assert.Equal(2, Stats.zoosSold);
        Assert.True(game.Get<Challenge>().doubleFossilsBool);
    }

    [Fact]
    public void FossilTable_PaysByPowerOfTenBand()
    {
        var game = new Game();
        var stats = game.Get<Stats>();
        // Band k starts at 10^(8+k). Just below an edge the previous band's amount is paid (0
        // below 1e8), and the edge itself pays the listed amount, so 1e9 pays 25.
        int[] fossils = { 20, 25, 30, 36, 42, 49, 56, 64, 72, 81, 90, 100, 110, 121, 132, 144, 156, 169, 182, 196, 210, 225, 240, 256, 272 };
        int previous = 0;
        for (int k = 0; k < fossils.Length; k++)
        {
            float edge = (float)Math.Pow(10, 8 + k);
            Stats.totalZooValue = edge * 0.999f;
            stats.BaseFossilValueCalc();
            Assert.Equal(previous, Stats.zooSellPrice);
            Stats.totalZooValue = edge;
            stats.BaseFossilValueCalc();
            Assert.Equal(fossils[k], Stats.zooSellPrice);
            previous = fossils[k];
        }
        // Above the last edge, 1e32, the payout stays at 272.
        Stats.totalZooValue = 1e37f;
        stats.BaseFossilValueCalc();
        Assert.Equal(272, Stats.zooSellPrice);
    }

    [Fact]
    public void Cthulhu_StartsSacrificesProducesGemsLoadsAndResets()
    {
        var game = new Game();
        var stats = game.Get<Stats>();
        // At level 1, starting enables sacrifice on animal 3 but not on animal 4.
        stats.StartCthulhu();
        Assert.True(stats.cthulhuActive);
        Assert.True(stats.cthulhuBottomPanelButton.activeSelf);
        Assert.True(game.Animal(3).sacrificeEnabled);
        Assert.False(game.Animal(4).sacrificeEnabled);

        // Turning the toggle on renames the first button to Sacrifice with a price of 10; a
        // multiplier of 10 makes the price 10 × 10 = 100.
        stats.SacrificeToggle();
        Assert.True(Stats.sacrificeToggleOn);
        Assert.Equal("Sacrifice On", stats.sacrificeToggleDisplay.text);
        Assert.Equal("Sacrifice", stats.sacrificeText[0].text);
        Assert.Equal("10", stats.sacrificePrice[0].text);
        var buy = game.Get<BuyMultiplier>();
        buy.multiplier = 10;
        buy.BuyMultiplierButton();
        Assert.Equal("100", stats.sacrificePrice[0].text);

        // At level 1 the panel shows a weight of 10 out of a maximum of 100,000, and claiming
        // stays disabled while no gems are available.
        stats.CthulhuUIUpdate();
        Assert.True(stats.cthulhuPanel.activeSelf);
        Assert.Equal("10 / 100,000", stats.weightDisplay.text);
        Assert.False(stats.CthulhuGemClaimButton.interactable);
        // With the end time a second in the past, the next tick makes one gem available and
        // enables the claim, and claiming moves that gem into the player's gems.
        stats.gemTimeEnd = DateTime.Now.AddSeconds(-1);
        game.Wait(1.1f);
        Assert.Equal(1, stats.cthulhuGemsAvailable);
        Assert.Equal(" x 1", stats.cthulhuGemsAvailableText.text);
        Assert.True(stats.CthulhuGemClaimButton.interactable);
        stats.CthulhuGemClaim();
        Assert.Equal(1, Money.science);
        Assert.Equal(0, stats.cthulhuGemsAvailable);
        Assert.False(stats.CthulhuGemClaimButton.interactable);

        // Loading an active Cthulhu at level 4 marks it loaded, sets weightMax to 5e10 and enables
        // sacrifice on animal 15. A start time one day ago yields one gem after a tick.
        stats.cthulhuActive = true;
        Stats.level = 4;
        stats.gemTimeStart = DateTime.Now.AddDays(-1);
        stats.CthulhuLoad();
        Assert.True(Stats.cthulhuWasLoaded);
        Assert.Equal(5e10f, Stats.weightMax);
        Assert.True(game.Animal(15).sacrificeEnabled);
        game.Wait(1.1f);
        Assert.Equal(1, stats.cthulhuGemsAvailable);

        // Reset returns to level 1 with weight 10, hides both panels and restores the Sell label.
        // Afterwards, an end time in the past still yields one gem within six seconds.
        stats.CthulhuReset();
        Assert.False(stats.cthulhuActive);
        Assert.Equal(1, Stats.level);
        Assert.Equal(10f, Stats.weight);
        Assert.False(stats.cthulhuPanel.activeSelf);
        Assert.False(stats.cthulhuBottomPanelButton.activeSelf);
        Assert.Equal("Sell", stats.sacrificeText[0].text);
        stats.gemTimeEnd = DateTime.Now.AddSeconds(-1);
        game.Wait(6f);
        Assert.Equal(1, stats.cthulhuGemsAvailable);
    }

    [Fact]
    public void CthulhuLevels_SetWeightGemRateCapAndLevelUpNeedsWeightAndZoosSold()
    {
        var game = new Game();
        var stats = game.Get<Stats>();
        float[] weightMax = { 1e5f, 5e6f, 5e8f, 5e10f, 5e12f, 5e14f, 5e16f, 1e19f, 5e21f, 5e24f, 5e30f };
        int[] hours = { 24, 16, 12, 10, 8, 7, 6, 5, 4, 3, 2 };
        int[] gemsMax = { 2, 2, 2, 3, 4, 5, 5, 7, 8, 10, 15 };
        // For each level, the test checks the weight cap, a gem interval of hours × 3600 s, the
        // gem cap and a zoos-sold requirement of level − 1; level 11 is named Cthulhu Overlord.
        for (int level = 1; level <= 11; level++)
        {
            Stats.level = level;
            stats.CthulhuLevelSettings();
            Assert.Equal(weightMax[level - 1], Stats.weightMax);
            Assert.Equal(hours[level - 1] * 3600.0, stats.gemProductionRate);
            Assert.Equal(gemsMax[level - 1], stats.cthulhuGemsMax);
            Assert.Equal(level - 1, Stats.cthulhuZoosSoldRequirement);
            Assert.Equal(level < 11 ? "Level " + level + " Cthulhu" : "Cthulhu Overlord", stats.CthulhuLevelText.text);
        }
        // A level of 0 is raised to 1.
        Stats.level = 0;
        stats.CthulhuLevelSettings();
        Assert.Equal(1, Stats.level);

        // Levelling up from level 3 needs weight at that level's 5e8 cap and 2 zoos sold. One zoo
        // sold shows the requirement of 2 and blocks the button, two zoos allow it, and a weight
        // of 4.9e8 blocks it again.
        Stats.level = 3;
        Stats.weight = 5e8f;
        Stats.zoosSold = 1;
        stats.CthulhuUIUpdate();
        Assert.False(stats.CthulhuLevelUpButton.interactable);
        Assert.True(stats.moreZoosSoldRequiredObject.activeSelf);
        Assert.Equal("Zoos Sold Required To Upgrade: 2", stats.zoosSoldRequiredToUpgrade.text);
        Stats.zoosSold = 2;
        stats.CthulhuUIUpdate();
        Assert.True(stats.CthulhuLevelUpButton.interactable);
        Assert.False(stats.moreZoosSoldRequiredObject.activeSelf);
        Stats.weight = 4.9e8f;
        stats.CthulhuUIUpdate();
        Assert.False(stats.CthulhuLevelUpButton.interactable);

        // A level-up raises the level by one even with plenty of weight, 3 to 4. The button stays
        // enabled because 5e24 weight and 9 zoos also meet level 4's needs.
        Stats.weight = 5e24f;
        Stats.zoosSold = 9;
        stats.CthulhuUIUpdate();
        stats.CthulhuLevelUp();
        Assert.Equal(4, Stats.level);
        Assert.Equal("Level 4 Cthulhu", stats.CthulhuLevelText.text);
        Assert.True(stats.CthulhuLevelUpButton.interactable);
        // Going from level 10 to 11 beats the game and shows the end panel. At level 11 the
        // level-up is disabled even with 1e31 weight, and the requirement reads Max.
        Stats.level = 10;
        stats.CthulhuLevelUp();
        Assert.Equal(11, Stats.level);
        Assert.True(stats.beatGame);
        Assert.True(stats.gameEndPanel.activeSelf);
        Stats.weight = 1e31f;
        stats.CthulhuUIUpdate();
        Assert.False(stats.CthulhuLevelUpButton.interactable);
        Assert.Equal("Zoos Sold Required To Upgrade: Max", stats.zoosSoldRequiredToUpgrade.text);
    }

    [Fact]
    public void CheatCodeAndButtons_AddCashWeightZoosSoldAndFossils()
    {
        var game = new Game();
        var stats = game.Get<Stats>();
        // This code adds 100,000 cash.
        stats.inputFieldText.text = "010000";
        stats.InputFieldCheck();
        Assert.Equal(100000f, Money.cash);

        stats.StartCthulhu();
        // cheat1 adds 1,000,000 to the starting weight of 10, giving 1,000,010; the summary shows
        // 1.00 Million against the level 1 cap of 100,000, and the orange icon appears.
        stats.cheat1();
        Assert.Equal(1000010f, Stats.weight);
        Assert.Equal("1.00 Million / 100,000", stats.weightSummaryDisplay.text);
        Assert.True(stats.cthulhuBottomIconOrange.activeSelf);
        stats.cheatZoosSold();
        Assert.Equal(1, Stats.zoosSold);
        stats.Cheat1000Fossils();
        Assert.Equal(1000, Money.prestigePoints);
        Assert.Equal("1,000", game.Get<Money>().prestigePointsDisplay.text);
    }

    [Fact]
    public void CheatCodes_EachWorksOnceOnly()
    {
        var game = new Game();
        var stats = game.Get<Stats>();
        // Enter runs the check twice, so each assert also shows that the second check granted
        // nothing more.
        void Enter(string code) { stats.inputFieldText.text = code; stats.InputFieldCheck(); stats.InputFieldCheck(); }
        Enter("010000");
        Assert.Equal(100000f, Money.cash);
        Enter("144400");
        // The gem codes give 25 and then 200 more, for a total of 225.
        Assert.Equal(25, Money.science);
        Enter("264000");
        Assert.Equal(20, Money.prestigePoints);
        Enter("409200");
        Assert.Equal(1, game.Get<RareAnimals>().rareAnimalsOwned);
        Enter("49900");
        Assert.Equal(225, Money.science);
        // The code is entered again after zoos sold is set to 5, and the count stays at 5.
        Enter("389600");
        Stats.zoosSold = 5;
        Enter("389600");
        Assert.Equal(5, Stats.zoosSold);
        // An unrecognised code changes none of cash, gems or fossils.
        Enter("123456");
        Assert.Equal(100000f, Money.cash);
        Assert.Equal(225, Money.science);
        Assert.Equal(20, Money.prestigePoints);
    }

    [Fact]
    public void Analytics_EachReportOneEvent()
    {
        var game = new Game();
        var stats = game.Get<Stats>();
        // Ten calls map to ten names; StartCthulhu and TradeGemsForFossils also report events.
        // Every log line starting with Analytics: is counted, and each name must appear exactly
        // once in the form Analytics: name {.
        stats.NotificationsYesAnalytic();
        stats.NotificationsNoAnalytic();
        stats.OpenZooAnalytic();
        stats.CheaterAnalytic();
        stats.RareSpeciesUnlockedAnalytic();
        stats.EpicSpeciesUnlockedAnalytic();
        stats.LegendarySpeciesUnlockedAnalytic();
        stats.GemsPurchaseFromNotEnoughGemsPanelAnalytic();
        stats.StartCthulhu();
        stats.TradeGemsForFossils();
        string[] names = { "Notifications Yes", "Notifications No", "Zoo Opened", "Cheater", "Rare Species Unlocked", "Epic Species Unlocked",
            "Legendary Species Unlocked", "Not Enough Gems Panel Purchase", "Cthulhu Start", "Doubled Fossils" };
        var events = game.Log.Split('\n').Where(line => line.StartsWith("Analytics: ")).ToList();
        Assert.Equal(names.Length, events.Count);
        foreach (var name in names)
            Assert.Single(events, line => line.StartsWith("Analytics: " + name + " {"));
    }
}
