/*
 * Each test drives the menu layer on a fresh Game, through UIManager and the components it works
 * with. Results are checked both in UIManager's static open flags and in the panels' active state
 * and animator bools. Timed behaviour is checked by advancing the engine clock with game.Wait,
 * with asserts placed just before and just after each hide delay or once-a-second refresh so that
 * its timing is fixed. Several tests enter codes through the Stats input field and check only the
 * effects those codes leave.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Puts the code in the Stats input field and then runs its check; the Stats component is
    /// looked up from the scene on each call.
    /// </summary>
    static void Cheat(Game game, string code)
    {
        game.Get<Stats>().inputFieldText.text = code;
        game.Get<Stats>().InputFieldCheck();
    }

    [Fact]
    public void Store_ShowsPurchasesAndTheBundlesRemoveAdsAndPackGrantTheirBonuses()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var stats = game.Get<Stats>();
        var rare = game.Get<RareAnimals>();
        // The top button is hidden first, so the assert after AnimalUnlockFunction shows that the
        // unlock itself, with four animals unlocked once and 1000 cash, brings the button up.
        stats.animalsUnlockedOnce = 4;
        Money.cash = 1000;
        ui.rareIAPTopButtonObject.SetActive(false);
        game.Get<AnimalUnlock>().AnimalUnlockFunction();
        Assert.True(ui.rareIAPTopButtonObject.activeSelf);

        ui.GemStoreOpen();
        Assert.True(UIManager.gemStoreOpen);
        Assert.False(ui.rareBundlePurchasedPanel.activeSelf || ui.epicBundlePurchasedPanel.activeSelf || ui.removeAdsPurchasedPanel.activeSelf || ui.speciesPackPurchasedPanel.activeSelf);
        // Fifty tries while the gem store is open never open the epic offer.
        for (int k = 0; k < 50; k++) ui.EpicIAPPanelOpenCheck();
        Assert.False(UIManager.epicIAPPanelOpen);

        // The codes are checked only by their effects. After this one the remove-ads purchased
        // panel shows, and animal 0's mating speed equals 1.2 / 1.3, about 0.923, compared to
        // three decimals.
        Cheat(game, "46500");
        Assert.True(ui.removeAdsPurchasedPanel.activeSelf);
        Assert.Equal(1.2f / 1.3f, game.Animal(0).matingSpeed, 3);
        // This code unlocks rare animal 18 and sets animal 0's sell price to 10 × 0.75 = 7.5. It
        // also divides the mating speed by a further 1.5, to 1.2 / 1.3 / 1.5, about 0.615.
        Cheat(game, "409200");
        Assert.True(rare.animalUnlockedBool[18]);
        Assert.Equal(10 * 0.75f, game.Animal(0).sellPrice, 3);
        Assert.Equal(1.2f / 1.3f / 1.5f, game.Animal(0).matingSpeed, 3);
        Cheat(game, "451100");
        Assert.Equal(1.5f, rare.currentBenefit[19]);
        // This code leaves 200 gems. Closing the store then clears both its flag and its first
        // panel.
        Cheat(game, "49900");
        Assert.Equal(200, Money.science);
        ui.GemStoreClose();
        Assert.False(UIManager.gemStoreOpen || ui.gemStorePanel1.activeSelf);

        // Reopening the store after all four purchases shows every purchased panel and disables
        // all four buy buttons.
        ui.GemStoreOpen();
        Assert.True(ui.rareBundlePurchasedPanel.activeSelf && ui.epicBundlePurchasedPanel.activeSelf && ui.removeAdsPurchasedPanel.activeSelf && ui.speciesPackPurchasedPanel.activeSelf);
        Assert.False(ui.rareBundleButton.interactable || ui.epicBundleButton.interactable || ui.removeAdsButton.interactable || ui.speciesPackButton.interactable);

        // After a minute of engine time, the boosts panel shows the mating boost as x 1.3.
        game.Wait(60);
        ui.BoostsOpen();
        Assert.Equal("x 1.3", game.Get<Boosts>().matingBoostDisplay.text);

        // With nine animals unlocked once, the pop-up leaves the top button hidden, unlike the
        // four-animal case above.
        ui.rareIAPTopButtonObject.SetActive(false);
        stats.animalsUnlockedOnce = 9;
        ui.rareIAPButtonPopUp();
        Assert.False(ui.rareIAPTopButtonObject.activeSelf);

        // Reseeding makes the 100 draws repeatable. The loop's increment closes the epic panel
        // after each try, so every check starts from closed, and the count must land between 11
        // and 31.
        UnityEngine.Random.InitState(1);
        int offers = 0;
        for (int k = 0; k < 100; k++, ui.EpicIAPPanelClose())
        {
            ui.EpicIAPPanelOpenCheck();
            if (UIManager.epicIAPPanelOpen) offers++;
        }
        Assert.InRange(offers, 11, 31);
    }

    [Fact]
    public void Menus_OpenTogglesScrollsAndHidesThePanelAfterItsDelay()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        // Opening improvements shows its panel and clears the animator's PanelIsHidden bool.
        ui.ImprovementsOpen();
        Assert.True(UIManager.improvementsOpen && ui.improvementPanel1.activeSelf);
        Assert.False(ui.improvementPanel.GetBool("PanelIsHidden"));
        // Opening boosts while improvements is open closes improvements. The second call toggles
        // boosts itself closed, so both animators now report hidden.
        ui.BoostsOpen();
        Assert.False(UIManager.improvementsOpen);
        Assert.True(ui.improvementPanel.GetBool("PanelIsHidden"));
        ui.BoostsOpen();
        Assert.False(UIManager.boostsOpen);
        Assert.True(ui.boostsPanel.GetBool("PanelIsHidden"));
        // Hidden panels stay active until their delay runs out: both are still active 0.45 s after
        // hiding and inactive by 0.55 s.
        game.Wait(0.45f);
        Assert.True(ui.boostsPanel1.activeSelf && ui.improvementPanel1.activeSelf);
        game.Wait(0.1f);
        Assert.False(ui.boostsPanel1.activeSelf || ui.improvementPanel1.activeSelf);

        // GoToUIAnimal opens the animal summary and scrolls it by the selected index: index 3
        // gives 1260 and index 1 gives 420, which is 420 per step in both cases.
        IntSelect.rareAnimalInt = 3;
        ui.GoToUIAnimal();
        Assert.True(UIManager.animalSummaryOpen);
        Assert.Equal(1260f, ui.animalSummaryPanelTransform.localPosition.y);
        IntSelect.rareAnimalInt = 1;
        ui.GoToUIAnimal();
        Assert.True(UIManager.animalSummaryOpen);
        Assert.Equal(420f, ui.animalSummaryPanelTransform.localPosition.y);
        // Going to zoo improvements closes the summary and scrolls improvements to 740 for index
        // 2. Going to a rare animal then swaps improvements for permanent upgrades.
        IntSelect.rareAnimalInt = 2;
        ui.GoToZooImprovement();
        Assert.True(UIManager.improvementsOpen && !UIManager.animalSummaryOpen);
        Assert.Equal(740f, ui.zooImprovementsPanelTransform.anchoredPosition.y);
        ui.GoToRareAnimal();
        Assert.True(UIManager.permanentUpgradesOpen && !UIManager.improvementsOpen);

        // Reopening within the delay keeps the panel shown.
        ui.PermanentUpgradesOpen();
        // The call above closes the panel that GoToRareAnimal opened. Reopening 0.2 s later means
        // the panel is still active 0.7 s after that close.
        game.Wait(0.2f);
        ui.PermanentUpgradesOpen();
        game.Wait(0.5f);
        Assert.True(ui.permUpgradePanel1.activeSelf);
        // The first call opens the store and the second closes it. The upgrades panel is still
        // active 0.35 s after these calls and inactive by 0.45 s.
        ui.GemStoreOpen();
        ui.GemStoreOpen();
        game.Wait(0.35f);
        Assert.True(ui.permUpgradePanel1.activeSelf);
        game.Wait(0.1f);
        Assert.False(ui.permUpgradePanel1.activeSelf);
    }

    [Fact]
    public void ClickOff_ClosesOneThingACallInItsOrder()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        // Nine menus are opened; IsHiddenFalse is the call that opens the upgrade panel.
        ui.ImprovementsOpen();
        ui.IsHiddenFalse();
        ui.ChallengeBadgePanelOpen();
        ui.ChallengePrizeDetailPanelOpen();
        ui.ChallengeStartAreYouSureOpen();
        ui.AnimalDetailPanelOpen();
        ui.SpeciesUnlockPanelOpen();
        ui.NotEnoughGemsPanelOpen();
        ui.StatuePanelOpen();
        // The flags are listed in the order ClickOffFunction must close them, from the statue
        // panel first to the challenge confirmation last.
        var open = new Func<bool>[] {
            () => UIManager.statuePanelOpen, () => UIManager.notEnoughGemsPanelBool, () => UIManager.speciesUnlockPanelBool,
            () => UIManager.animalDetailPanelBool, () => UIManager.improvementsOpen, () => UIManager.upgradesOpen,
            () => UIManager.challengeBadgePanelOpen, () => UIManager.challengePrizeDetailsPanelOpen, () => UIManager.challengeStartAreYouSureOpen };
        // Each call must close exactly one menu: after call k, entries 0 to k are closed and every
        // later entry is still open.
        for (int k = 0; k < open.Length; k++)
        {
            ui.ClickOffFunction();
            for (int j = 0; j < open.Length; j++) Assert.Equal(j > k, open[j]());
        }
        Assert.False(ui.statuePanel.activeSelf || ui.animalDetailPanel.activeSelf || ui.challengeStartAreYouSurePanel.activeSelf);

        // Two more calls, the second with backButtonBool set, must raise Application.quitting
        // exactly once between them. The handler is removed afterwards so it cannot count anything
        // in later tests.
        int quits = 0;
        Action quit = () => quits++;
        Application.quitting += quit;
        ui.ClickOffFunction();
        ui.backButtonBool = true;
        ui.ClickOffFunction();
        Application.quitting -= quit;
        Assert.Equal(1, quits);
    }

    [Fact]
    public void Settings_GiftOnceThenPanelWithNotificationsRestoreButtonAndSignInLoop()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var help = game.Get<Help>();
        // With the gift pending, opening settings grants 10 gems and shows the gift panel instead
        // of settings. It also clears the gift flag, so the gift is given only once.
        help.settingsGiftBool = true;
        ui.freeGiftPanel1.SetActive(false);
        ui.SettingsOpen();
        Assert.Equal(10, Money.science);
        Assert.True(ui.freeGiftPanel1.activeSelf && game.Get<Events>().freeGiftText.text == "10 Gems");
        Assert.False(UIManager.settingsOpen || help.settingsGiftBool);

        // On the second open with notifications off, settings show the off marker and the
        // restore-purchases button, and hide the on marker and the Google Play button.
        help.notificationsBool = false;
        ui.SettingsOpen();
        Assert.True(UIManager.settingsOpen && ui.settingsPanel1.activeSelf);
        Assert.True(help.notificationsOffObject.activeSelf && ui.settingsRestorePurchasesButtonObject.activeSelf);
        Assert.False(help.notificationsOnObject.activeSelf || ui.googlePlayButtonObject.activeSelf);

        // The Google Play panel opens with achievements disabled and no auto sign-in mark.
        // Re-enabling the button by hand shows that a loop disables it again within 0.3 s.
        ui.GooglePlayPanelOpen();
        Assert.True(UIManager.googlePlayPanelOpen);
        Assert.False(ui.googlePlayAchievementsButton.interactable || ui.googlePlayAutoSignInCheckMark.activeSelf);
        ui.googlePlayAchievementsButton.interactable = true;
        game.Wait(0.3f);
        Assert.False(ui.googlePlayAchievementsButton.interactable);
        // Click-off closes only the Google Play panel. After that the loop has stopped, so a
        // button enabled by hand stays enabled 0.6 s later.
        ui.ClickOffFunction();
        Assert.True(!UIManager.googlePlayPanelOpen && UIManager.settingsOpen);
        ui.googlePlayAchievementsButton.interactable = true;
        game.Wait(0.6f);
        Assert.True(ui.googlePlayAchievementsButton.interactable);
        // A third settings open toggles settings closed.
        ui.SettingsOpen();
        Assert.False(UIManager.settingsOpen || ui.settingsPanel1.activeSelf);
    }

    [Fact]
    public void ChallengePanels_StartNeeds60GemsProgressLoopsPrizeBadgesAndSellPrice()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var challenge = game.Get<Challenge>();
        // With 59 gems the double-fossils button stays disabled, and with 60 it is enabled, so 60
        // is the threshold and it is checked on each open.
        Money.science = 59;
        ui.challengeStartPanel.SetActive(false);
        ui.ChallengeStartPanelOpen();
        Assert.True(UIManager.challengeStartPanelOpen && ui.challengeStartPanel.activeSelf);
        Assert.False(challenge.doubleFossilsButton.interactable);
        Money.science = 60;
        ui.ChallengeStartPanelOpen();
        Assert.True(challenge.doubleFossilsButton.interactable);

        // With 2e8 cash, the confirmation text quotes 20 fossils.
        Money.cash = 2e8f;
        ui.ChallengeStartAreYouSureOpen();
        Assert.True(ui.challengeStartAreYouSurePanel.activeSelf);
        Assert.Equal("Starting the challenge sells your zoo for 20 fossils", challenge.challengeSellZooText.text);

        // Seconds are dropped from the countdown, so 2 days 3 h 30 min 30 s shows as 2 Days 3 Hrs
        // 30 Min. Opening the progress panel also closes the confirmation.
        challenge.nextChallengeAvailableTime = DateTime.Now.AddDays(2).AddHours(3).AddMinutes(30).AddSeconds(30);
        ui.ChallengeProgressPanelOpen();
        Assert.False(UIManager.challengeStartAreYouSureOpen);
        Assert.Equal("Next Challenge In: 2 Days 3 Hrs 30 Min", challenge.challengeProgressText.text);
        // The text refreshes each second: an active challenge shows In Progress, and a time
        // already past shows Now!.
        challenge.challengeActiveBool = true;
        game.Wait(1);
        Assert.Equal("Challenge In Progress", challenge.challengeProgressText.text);
        challenge.challengeActiveBool = false;
        challenge.nextChallengeAvailableTime = DateTime.Now.AddMinutes(-1);
        game.Wait(1);
        Assert.Equal("Next Challenge In: Now!", challenge.challengeProgressText.text);
        // After closing, the refresh stops, so making the challenge active again still leaves Now!
        // two seconds later.
        ui.ChallengeProgressPanelClose();
        challenge.challengeActiveBool = true;
        game.Wait(2);
        Assert.Equal("Next Challenge In: Now!", challenge.challengeProgressText.text);
        Assert.False(ui.challengeProgressPanel.activeSelf);

        ui.ChallengePrizeDetailPanelOpen();
        Assert.True(UIManager.challengePrizeDetailsPanelOpen);
        ui.ChallengePrizeDetailPanelClose();
        Assert.False(UIManager.challengePrizeDetailsPanelOpen || ui.challengePrizeDetailPanel.activeSelf);

        // Badges count 20% each, so 3 badges read + 60%.
        challenge.animalBadges[2] = 3;
        ui.ChallengeBadgePanelOpen();
        Assert.True(ui.challengeBadgePanel.activeSelf);
        Assert.Equal("3 Badges  + 60%", challenge.badgeText[2].text);
        ui.ChallengeBadgePanelClose();
        Assert.False(UIManager.challengeBadgePanelOpen || ui.challengeBadgePanel.activeSelf);
    }

    [Fact]
    public void Statues_PanelShowsEachLevelAndItsTenPercentBenefit()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var events = game.Get<Events>();
        // Statue 3 at level 2 reads Level 2 and + 20%, with a benefit of 0.2, which is 10% per
        // level.
        events.statueLevel[3] = 2;
        ui.StatuePanelOpen();
        Assert.True(UIManager.statuePanelOpen && ui.statuePanel.activeSelf);
        Assert.Equal("Level 2 + 20%", events.statueLevelText[3].text + " " + events.statueBenefitText[3].text);
        Assert.Equal(0.2f, events.statueBenefit[3], 4);
        ui.StatuePanelClose();
        Assert.False(UIManager.statuePanelOpen || ui.statuePanel.activeSelf);
        // The maxed message goes to the captured console log. It must not appear until all eight
        // statues reach level 6, at which point statue 7 reads + 60%.
        Assert.DoesNotContain("Statues Maxed", game.Log);
        for (int b = 0; b < 8; b++) events.statueLevel[b] = 6;
        ui.StatuePanelOpen();
        Assert.True(ui.statuePanel.activeSelf);
        Assert.Contains("Statues Maxed", game.Log);
        Assert.Equal("+ 60%", events.statueBenefitText[7].text);
    }

    [Fact]
    public void BoostsPanel_ShowsBoostAndWindfallLoopTakesOfferWallGemsAndCloseStopsIt()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var boosts = game.Get<Boosts>();
        game.Get<Stats>().incomePerSecAnimalTotal = 1;
        Visitors.incomePerSec = 2;
        // Offer-wall currency awarded before opening is moved into gems when the boosts panel
        // opens: the display shows 15 and the wall balance drops to 0.
        Tapjoy.AwardCurrency(15);
        ui.BoostsOpen();
        Assert.Equal("15", game.Get<Money>().scienceDisplay.text);
        Assert.Equal(0, Tapjoy.GetCurrencyBalance());
        Assert.Equal("x 1.0", boosts.matingBoostDisplay.text);
        Assert.False(boosts.matingBoostText.activeSelf);
        // The windfall equals 600 times the summed income: (1 + 2) × 600 = 1,800, and after the
        // once-a-second refresh (1 + 4) × 600 = 3,000.
        Assert.Equal("$ 1,800", boosts.cashWindfallDisplay.text);
        Visitors.incomePerSec = 4;
        game.Wait(1);
        Assert.Equal("$ 3,000", boosts.cashWindfallDisplay.text);
        // Toggling boosts closed sets timerRefresh to 5 and stops the refresh, so raising income
        // to 9 still leaves $ 3,000 six seconds later.
        ui.BoostsOpen();
        Assert.False(UIManager.boostsOpen);
        Assert.Equal(5, Boosts.timerRefresh);
        Visitors.incomePerSec = 9;
        game.Wait(6);
        Assert.Equal("$ 3,000", boosts.cashWindfallDisplay.text);
    }

    [Fact]
    public void RareAnimalsPanel_ShowsLevelsLocksDetailAndTheBurstTurnsUntilClosed()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var rare = game.Get<RareAnimals>();
        // Rare animal 4, unlocked at level 2, shows its level and no lock, while animal 5 stays
        // locked.
        rare.animalUnlockedBool[4] = true;
        rare.level[4] = 2;
        ui.PermanentUpgradesOpen();
        Assert.True(UIManager.permanentUpgradesOpen);
        Assert.Equal("Level 2", rare.rareAnimalLevelText[4].text);
        Assert.True(!rare.rareAnimalLockObject[4].activeSelf && rare.rareAnimalLockObject[5].activeSelf);

        // The detail panel reads the selected index: a 0.25 benefit shows + 25%, while index 19
        // shows its benefit as a multiplier, x 1.00.
        IntSelect.rareAnimalInt = 4;
        rare.currentBenefit[4] = 0.25f;
        ui.RareAnimalDetailPanelOpen();
        Assert.True(UIManager.rareAnimalDetailPanelOpen && ui.rareAnimalDetailPanel.activeSelf);
        Assert.Equal("Level 2 + 25%", rare.detailLevelText.text + " " + rare.detailBenefitText.text);
        IntSelect.rareAnimalInt = 19;
        ui.RareAnimalDetailPanelOpen();
        Assert.Equal("x 1.00", rare.detailBenefitText.text);

        // The burst turns at least 10 degrees in a second while the rare offer is open. Click-off
        // closes the detail panel and the burst but leaves permanent upgrades open, and the angle
        // then stays fixed.
        ui.RareIAPPanelOpen();
        Assert.True(UIManager.rareIAPPanelOpen);
        game.Wait(1);
        float turned = ui.burstTransform.eulerAngles.z;
        Assert.True(turned >= 10);
        ui.ClickOffFunction();
        Assert.False(UIManager.rareAnimalDetailPanelOpen || ui.burstPanel.activeSelf);
        Assert.True(UIManager.permanentUpgradesOpen);
        game.Wait(1);
        Assert.Equal(turned, ui.burstTransform.eulerAngles.z);
        // Reopening shows the burst again, and closing the offer directly also stops the turning.
        ui.RareIAPPanelOpen();
        Assert.True(ui.burstPanel.activeSelf);
        game.Wait(0.5f);
        ui.RareIAPPanelClose();
        Assert.False(UIManager.rareIAPPanelOpen || ui.rareIAPPanel.activeSelf);
        turned = ui.burstTransform.eulerAngles.z;
        game.Wait(1);
        Assert.Equal(turned, ui.burstTransform.eulerAngles.z);
    }

    [Fact]
    public void ImprovementsPanel_ShowsPricesAndAffordableButtonsEachSecondWhileOpen()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        var updates = game.Get<UIUpdates>();
        // Prices show as $ 100 and $ 2.00 Million. With 500 cash, only the cheaper button is
        // enabled.
        updates.improvementPrice[0] = 100;
        updates.improvementPrice[1] = 2000000;
        Money.cash = 500;
        ui.ImprovementsOpen();
        Assert.Equal("$ 100", updates.improvementPriceDisplay[0].text);
        Assert.Equal("$ 2.00 Million", updates.improvementPriceDisplay[1].text);
        Assert.True(updates.improvementButton[0].interactable && !updates.improvementButton[1].interactable);
        // Buttons update once a second while the panel is open: at 0.5 s the new 3,000,000 cash is
        // not yet reflected, and at 1 s it is.
        Money.cash = 3000000;
        game.Wait(0.5f);
        Assert.False(updates.improvementButton[1].interactable);
        game.Wait(0.5f);
        Assert.True(updates.improvementButton[1].interactable);
        // Toggling closed stops the refresh, so dropping cash to 0 leaves both buttons enabled two
        // seconds later.
        ui.ImprovementsOpen();
        Money.cash = 0;
        game.Wait(2);
        Assert.True(updates.improvementButton[0].interactable && updates.improvementButton[1].interactable);
    }

    [Fact]
    public void UpgradePanel_OpenSetsItsFlagAndCloseClearsAllThenHides()
    {
        var game = new Game();
        var ui = game.Get<UIManager>();
        // uPNAME picks which uP flag IsHiddenFalse sets: 7 sets uP7 and leaves its neighbours uP6
        // and uP8 clear.
        ui.uPNAME = 7;
        ui.IsHiddenFalse();
        Assert.True(UIManager.upgradesOpen && UIManager.uP7 && ui.upgradePanel1.activeSelf);
        Assert.False(ui.upgradePanel.GetBool("isHidden"));
        Assert.False(UIManager.uP6 || UIManager.uP8);
        // Close clears upgradesOpen and uP7 and sets isHidden. The panel stays active at 0.2 s and
        // is gone by 0.3 s.
        ui.UpgradeManagerClose();
        Assert.False(UIManager.upgradesOpen || UIManager.uP7);
        Assert.True(ui.upgradePanel.GetBool("isHidden"));
        game.Wait(0.2f);
        Assert.True(ui.upgradePanel1.activeSelf);
        game.Wait(0.1f);
        Assert.False(ui.upgradePanel1.activeSelf);

        // uPNAME still holds 7 after the close, so reopening sets uP7 again.
        ui.IsHiddenFalse();
        Assert.True(UIManager.uP7 && ui.upgradePanel1.activeSelf);
    }
}
