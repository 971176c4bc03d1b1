/*
 * Controls the game's menu panels. Each open method checks a static open flag, closes whatever
 * else is showing through ClickOffFunction, switches the panel's GameObject on, sets its Animator
 * bool so it slides in, and starts the refresh routines of the script that fills it. Closing
 * mostly runs inside ClickOffFunction, which closes the first open panel it finds in a fixed
 * priority order; when nothing is open but backButtonBool is set, it quits the app. Panels
 * animated out are switched off by delayed coroutines, and the open methods stop these by name so
 * a pending disable cannot hide a freshly reopened panel. The upgrade panel also records which of
 * 40 slots is open through uPNAME and the uP flags.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {

	/// <summary>
	/// Panels come in pairs. The Animator field receives the hidden/shown bool that plays the slide
	/// animation. The GameObject field with the 1 suffix is switched on before showing and switched
	/// off by a Deactivate coroutine after hiding.
	/// </summary>
	public Animator upgradePanel;
	public GameObject upgradePanel1;
	public Animator improvementPanel;
	public GameObject improvementPanel1;
	public Animator openZooPanel;
	public GameObject openZooPanel1;
	public Animator settingsPanel;
	public GameObject settingsPanel1;
	public Animator boostsPanel;
	public GameObject boostsPanel1;
	public Animator openTradingPostPanel;
	public GameObject openTradingPostPanel1;
	public Animator tradingPostPanel;
	public GameObject tradingPostPanel1;
	public Animator freeGiftPanel;
	public GameObject freeGiftPanel1;
	public Animator idlePanel;
	public GameObject idlePanel1;
	public Animator welcomePanel;
	public GameObject welcomePanel1;
	public Animator statsPanel;
	public GameObject statsPanel1;
	public Animator freeGiftAdPanel;
	public GameObject freeGiftAdPanel1;
	public Animator dailyGiftPanel;
	public GameObject dailyGiftPanel1;
	public Animator helpPanel;
	public GameObject helpPanel1;
	public Animator achievementPanel;
	public GameObject achievementPanel1;
	public Animator achievementRewardPanel;
	public GameObject achievementRewardPanel1;
	public Animator gemStorePanel;
	public GameObject gemStorePanel1;
	public Animator animalDonationPanel;
	public GameObject animalDonationPanel1;
	public Animator animalSummaryPanel;
	public GameObject animalSummaryPanel1;
	/// <summary>
	/// These are the three sub-panels of the stats window; after any StatsSwitchTo call exactly one
	/// of them is active.
	/// </summary>
	public GameObject currentZooPanel;
	public GameObject legacyPanel;
	public GameObject pastZoosPanel;
	/// <summary>
	/// The open flags are static, so every UIManager shares them and they live for the whole run
	/// rather than per scene object. ClickOffFunction tests them to decide which panel to close.
	/// </summary>
	public static bool improvementsOpen = false;
	public static bool boostsOpen = false;
	public static bool traderOpen = false;
	public static bool achievementsOpen = false;
	public static bool statsOpen = false;
	public static bool settingsOpen = false;
	public static bool upgradesOpen = false;
	public static bool gemStoreOpen = false;
	public static bool animalSummaryOpen = false;
	public static bool permanentUpgradesOpen = false;
	public static bool improvementsSignOpen = false;
	public static bool traderSignOpen = false;
	public static bool pickRareAnimalPanelOpen = false;
	public static bool sellZooPanelOpen = false;
	public static bool googlePlayPanelOpen = false;
	public static bool creditsPanelOpen = false;
	public static bool helpPanelOpen = false;
	public static bool changeLogPanelOpen = false;
	public static bool cthulhuPanelOpen = false;
	public static bool welcomeBackPanelOpen = false;
	public static bool statsCurrentZooOpen = false;
	public static bool statsLegacyOpen = false;
	public static bool statsPastZoosOpen = false;
	public GameObject tradeGemsForFossilsAreYouSurePanel;
	public GameObject sellZooAreYouSurePanel;
	/// <summary>
	/// Full-screen tap catcher; ClickOffFunction switches it off at the end of every call,
	/// whichever branch ran.
	/// </summary>
	public GameObject clickOff;
	public GameObject permUpgradePanel1;
	public Animator permUpgradePanel;
	public GameObject standardUpgradePanel;
	public GameObject achievementDisplay;
	public GameObject topPanel;
	public GameObject bottomPanel;
	public Button[] bottomPanelButton;
	/// <summary>
	/// Indexed by panel: 0 animal summary, 1 improvements, 2 boosts, 3 permanent upgrades, 4
	/// trading post, 5 open-zoo sign, 6 trading-post sign, so the array needs at least seven
	/// entries. Open methods tint an entry orangeColor and the close branches set it back to
	/// whiteColor.
	/// </summary>
	public Image[] bottomPanelButtonImage;
	public GameObject achievementAnimalPanel;
	public GameObject achievementGoalsPanel;
	public GameObject buyMultiplier;
	public GameObject cthulhuSlider;
	public GameObject cthulhuSacrificeToggle;
	
	public UIUpdates uiUpdates;
	public AudioUnit audioUnit;
	public Trader trader;
	public Achievements achievements;
	public Stats stats;
	public Help help;
	public Boosts boosts;
	public Events events;
	public RareAnimals rareAnimals;
	public AnimalUnlock animalUnlock;
	public UpgradeManager2 upgradeManager2;
	public Challenge challenge;
	public SaveLoad saveLoad;
	public Species species;
	/// <summary>
	/// Indexed by AnimalUpgradeSelector.toolTipInt in AnimalDetailPanelOpen.
	/// </summary>
	public ItemManager[] animal;
	public GameObject achievementButtonObject;
	public GameObject statsButtonObject;
	public GameObject storeButtonObject;
	public Color whiteColor;
	public Color orangeColor;
	public Color blackTextColor;
	public Text statsCurrentZooButtonText;
	public Text statsLegacyButtonText;
	public Text statsPastZoosButtonText;
	public Button statsCurrentZooButton;
	public Button statsLegacyButton;
	public Button statsPastZoosButton;
	public Button openZooButton;
	public Button openTradePostButton;
	public GameObject googlePlayButtonObject;
	
	//IAP
	public GameObject rareBundlePurchasedPanel;
	public GameObject epicBundlePurchasedPanel;
	public GameObject removeAdsPurchasedPanel;
	public GameObject speciesPackPurchasedPanel;
	public Button rareBundleButton;
	public Button epicBundleButton;
	public Button removeAdsButton;
	public Button speciesPackButton;
	public Transform animalSummaryPanelTransform;
	public RectTransform zooImprovementsPanelTransform;
	public RectTransform rareAnimalsPanelTransform;
	public GameObject pickRareAnimalPanel;
	public GameObject sellZooPanel;
	public GameObject googlePlayPanel;
	public GameObject creditsPanel;
	public GameObject settingsHelpPanel;
	public GameObject changeLogPanel;
	/// <summary>
	/// ClickOffFunction quits the application when this is true and no panel in its chain is open;
	/// most of its close branches reset it to false.
	/// </summary>
	public bool backButtonBool = false;
	public GameObject rareIAPPanel;
	/// <summary>
	/// Rotating backdrop shared by the rare IAP panel and the rare animal detail panel;
	/// BurstAnimation spins burstTransform while it is shown.
	/// </summary>
	public GameObject burstPanel;
	public Transform burstTransform;
	public static bool rareIAPPanelOpen = false;
	public GameObject rareIAPTopButtonObject;
	public Text speciesPackText;
	public GameObject epicIAPPanel;
	public GameObject rareAnimalDetailPanel;
	public static bool rareAnimalDetailPanelOpen;
	public static bool epicIAPPanelOpen;
	public GameObject challengeStartPanel;
	public GameObject challengeProgressPanel;
	public GameObject challengePrizeDetailPanel;
	public GameObject challengeBadgePanel;
	public GameObject challengeStartAreYouSurePanel;
	public static bool challengeStartPanelOpen;
	public static bool challengeProgressPanelOpen;
	public static bool challengePrizeDetailsPanelOpen;
	public static bool challengeBadgePanelOpen;
	public static bool challengeStartAreYouSureOpen;
	public GameObject statuePanel;
	public static bool statuePanelOpen;
	public GameObject animalDetailPanel;
	public static bool animalDetailPanelBool;
	public GameObject speciesUnlockPanel;
	public static bool speciesUnlockPanelBool;
	public Text speciesUnlockPanelCostText;
	public GameObject notEnoughGemsPanel;
	public static bool notEnoughGemsPanelBool;
	/// <summary>
	/// Cleared whenever the gem store closes, whether through GemStoreClose or the gem-store branch
	/// of ClickOffFunction.
	/// </summary>
	public bool gemsBoughtFromNotEnoughGemsPanelBool;
	public bool gemsBoughtFromSpeciesPanelBool;
	public Button googlePlayAchievementsButton;
	public GameObject googlePlayAutoSignInCheckMark;
	public RectTransform topLeftPanelTransform;
	public bool iPhoneXDetected;
	public GameObject settingsRestorePurchasesButtonObject;
	
	//Upgrade Panel Open Bools
	public int uPNAME;
    /// <summary>
    /// One static flag per upgrade slot; IsHiddenFalse sets only the one chosen by uPNAME, and
    /// IsHiddenTrue clears all forty.
    /// </summary>
    public static bool uP0; public static bool uP1; public static bool uP2; public static bool uP3; public static bool uP4;
    public static bool uP5; public static bool uP6; public static bool uP7; public static bool uP8; public static bool uP9;
    public static bool uP10; public static bool uP11; public static bool uP12; public static bool uP13; public static bool uP14;
    public static bool uP15; public static bool uP16; public static bool uP17; public static bool uP18; public static bool uP19;
    public static bool uP20; public static bool uP21; public static bool uP22; public static bool uP23; public static bool uP24;
    public static bool uP25; public static bool uP26; public static bool uP27; public static bool uP28; public static bool uP29;
    public static bool uP30; public static bool uP31; public static bool uP32; public static bool uP33; public static bool uP34;
    public static bool uP35; public static bool uP36; public static bool uP37; public static bool uP38; public static bool uP39;
    
    /// <summary>
    /// Static fields keep their values across scene loads, so this puts the stats window back on
    /// its current-zoo tab each time a UIManager starts; the other two tab flags are not touched
    /// here.
    /// </summary>
    void Start() {
	    //Default the current zoo stat switch to ON
	    statsCurrentZooOpen = true;
    }
	
    /// <summary>
    /// Toggles the animal summary: when it is closed the panel opens, otherwise a second tap closes
    /// it through ClickOffFunction. The other bottom-bar open methods use the same shape.
    /// </summary>
    public void AnimalSummaryOpen() {
	    if (animalSummaryOpen == false) {
		    // Cancels a pending delayed disable from an earlier close; without this the panel
		    // would be switched off up to 0.4 s after being shown again.
		    StopCoroutine("DeactivateAnimalSummaryPanel");
		    // Runs while animalSummaryOpen is still false, so it closes whichever other panel is
		    // open instead of this one. It also plays clip2 and hides the clickOff overlay before
		    // clip3 plays below.
		    ClickOffFunction();
		    animalSummaryOpen = true;
		    animalSummaryPanel1.SetActive(true);
		    panelIsHiddenFalse17();
		    audioUnit.playClip3();
		    bottomPanelButtonImage[0].color = orangeColor;
		    
		    // The blank placeholder row appears once three or more species are owned; with 0 to 2
		    // it is hidden.
		    if (Stats.speciesOwned >= 3) {
			    animalUnlock.animalSummaryBlankAnimalPanel.SetActive(true);
		    } else {
			    animalUnlock.animalSummaryBlankAnimalPanel.SetActive(false);
		    }
		    
		    uiUpdates.BirthRateUpdate();
		    uiUpdates.DeathRateUpdate();
		    challenge.AnimalSummaryBadgeUpdate();
		    
		    //Skins Tutorial Text Box and Arrow
		    if (Stats.zoosSold >= 3 || stats.speciesPackPurchasedBool) {
			    if (species.skinsTutorialCompleteBool == false) {
				    species.skinsTutorialActiveBool = true;
				    species.skinsIntroPanel.SetActive(true);
				    species.tutorialArrow1.SetActive(true);
			    }
		    }
	    } else {
		    ClickOffFunction();
	    }
    }

    /// <summary>
    /// Toggle for zoo improvements. Prices are refreshed before the repeating UI update starts, and
    /// the improvements branch of ClickOffFunction stops that update on close.
    /// </summary>
    public void ImprovementsOpen() {
	    if (improvementsOpen == false) {
		    StopCoroutine("DeactivateImprovementPanel");
		    ClickOffFunction();
		    improvementsOpen = true;
		    improvementPanel1.SetActive(true);
		    panelIsHiddenFalse();
		    
		    uiUpdates.ImprovementPriceRefresh();
		    uiUpdates.StartImprovementUIUpdate();
		    audioUnit.playClip3();
		    bottomPanelButtonImage[1].color = orangeColor;
	    } else {
		    ClickOffFunction();
	    }
    }

    /// <summary>
    /// Toggle for permanent upgrades; the rare animal UI is refreshed on every open.
    /// </summary>
    public void PermanentUpgradesOpen() {
	    if (permanentUpgradesOpen == false) {
		    StopCoroutine("DeactivatePermanentUpgradePanel");
		    ClickOffFunction();
		    permanentUpgradesOpen = true;
		    permUpgradePanel1.SetActive(true);
		    panelIsHiddenFalse18();
		    audioUnit.playClip3();
		    rareAnimals.RareAnimalUIUpdate();
		    bottomPanelButtonImage[3].color = orangeColor;
	    } else {
		    ClickOffFunction();
	    }
    }

    /// <summary>
    /// Toggle for boosts. Every open refreshes the boost UI and runs TapJoyReadCheck, and the close
    /// branch stops the cash windfall update.
    /// </summary>
    public void BoostsOpen() {
	    if (boostsOpen == false) {
		    StopCoroutine("DeactivateBoostsPanel");
		    ClickOffFunction();
		    boostsOpen = true;
		    boostsPanel1.SetActive(true);
		    panelIsHiddenFalse3();
		    
		    boosts.BoostUIUpdate();
		    audioUnit.playClip3();
		    boosts.TapJoyReadCheck();
		    bottomPanelButtonImage[2].color = orangeColor;
	    } else {
		    ClickOffFunction();
	    }
    }

	/// <summary>
	/// Toggle for the trading post; UIUpdatesStarter here is matched by UIUpdatesStopper in the
	/// trader branch of ClickOffFunction.
	/// </summary>
	public void TraderOpen() {
		if (traderOpen == false) {
			StopCoroutine("DeactivateTradingPostPanel");
			ClickOffFunction();
			traderOpen = true;
			tradingPostPanel1.SetActive(true);
			panelIsHiddenFalse5();
			trader.UIUpdatesStarter();
			audioUnit.playClip3();
            bottomPanelButtonImage[4].color = orangeColor;
		} else {
			ClickOffFunction();
		}
	}

	/// <summary>
	/// Toggle for achievements with no animator bool or bottom-bar tint: the panel is simply
	/// switched on, and the close branch switches it off at once.
	/// </summary>
	public void AchievementsOpen() {
		if (achievementsOpen == false) {
			StopCoroutine("DeactivateAchievementPanel");
			ClickOffFunction();
			achievementsOpen = true;
			achievementPanel1.SetActive(true);
			achievements.AchievementsMethod3Start();
			achievements.AchievementUIUpdateStart();
			audioUnit.playClip3();
		} else {
			ClickOffFunction();
		}
	}

	/// <summary>
	/// Toggles the stats window, then refreshes the past-zoos button and tab whether it just opened
	/// or closed.
	/// </summary>
	public void StatsOpen() {

		if (statsOpen == false) {
			StopCoroutine("DeactivateStatsPanel");
			ClickOffFunction();
			statsOpen = true;
			statsPanel1.SetActive(true);
			stats.StartStatCheck();
			audioUnit.playClip3();
		} else {
			ClickOffFunction();
		}
		// The past zoos tab can only be chosen after at least one zoo has been sold.
		if (Stats.zoosSold > 0) {
			statsPastZoosButton.interactable = true;
		} else {
			statsPastZoosButton.interactable = false;
		}
		
		//Stats Windows Opening Scripts
		if (statsPastZoosOpen) {
			StatsSwitchToPastZoos();
		}
	}
    
    /// <summary>
    /// On the first tap after help.settingsGiftBool is set, this shows the free gift panel instead
    /// of settings and clears the flag; later taps toggle settings. clip3 plays on every path,
    /// including close.
    /// </summary>
    public void SettingsOpen() 
    {
	    if (help.settingsGiftBool)
	    {
		    events.HelpPayingAttentionGift();
		    panelIsHiddenFalse6(); 
		    help.settingsGiftBool = false; //switch is a one time activation
	    }
	    else
	    {
		    //Settings Panel Stuff
		    if (settingsOpen == false) {
			    StopCoroutine("DeactivateSettingsPanel");
			    ClickOffFunction();
			    settingsOpen = true;
			    settingsPanel1.SetActive(true);
			    help.NotificationsChecker();
			    
			    // On Android and iOS the Google Play button is shown and restore purchases hidden;
			    // on any other platform it is the reverse.
			    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
				    googlePlayButtonObject.SetActive(true);
				    settingsRestorePurchasesButtonObject.SetActive(false);
			    } else {
				    googlePlayButtonObject.SetActive(false);
				    settingsRestorePurchasesButtonObject.SetActive(true);
			    }
		    } else {
			    ClickOffFunction();
		    }
	    }
	    
	    audioUnit.playClip3();
    }

    /// <summary>
    /// Toggle for the gem store. Each of the four purchase flags from stats shows a purchased
    /// overlay and disables its buy button, so a bought item cannot be picked again from here.
    /// </summary>
    public void GemStoreOpen() {
	    // Animal detail is closed first because ClickOffFunction checks animalDetailPanelBool
	    // before the main panels; otherwise its single close would go to that overlay and leave
	    // any other open panel up.
	    if (animalDetailPanelBool) { AnimalDetailPanelClose(); }
	    
	    if (gemStoreOpen == false) {
		    StopCoroutine("DeactivateGemStorePanel");
		    ClickOffFunction();
		    gemStoreOpen = true;
		    gemStorePanel1.SetActive(true);
		    
		    if (stats.bundlePurchasedBool1) {
			    rareBundlePurchasedPanel.SetActive(true);
			    rareBundleButton.interactable = false;
		    } else {
			    rareBundlePurchasedPanel.SetActive(false);
			    rareBundleButton.interactable = true;
		    }
		    
		    if (stats.bundlePurchasedBool2) {
			    epicBundlePurchasedPanel.SetActive(true);
			    epicBundleButton.interactable = false;
		    } else {
			    epicBundlePurchasedPanel.SetActive(false);
			    epicBundleButton.interactable = true;
		    }
		    
		    if (stats.adsDisablePurchase) {
			    removeAdsPurchasedPanel.SetActive(true);
			    removeAdsButton.interactable = false;
		    } else {
			    removeAdsPurchasedPanel.SetActive(false);
			    removeAdsButton.interactable = true;
		    }
		    
		    if (stats.speciesPackPurchasedBool) {
			    speciesPackPurchasedPanel.SetActive(true);
			    speciesPackButton.interactable = false;
		    } else {
			    speciesPackPurchasedPanel.SetActive(false);
			    speciesPackButton.interactable = true;
		    }

		    // Rich text using Unity color tags, with one line per pack item; it is rewritten each
		    // time the store opens.
		    speciesPackText.text = "- <color=#FF2F00FF>Legendary</color> Turtle \n- <color=#E82BE3FF>Epic</color> Fox \n- <color=#E82BE3FF>Epic</color> Dung Beetle \n200 Gems";

			audioUnit.playClip3();
	    } else {
		    ClickOffFunction();
	    }
    }

    /// <summary>
    /// Closes the store directly, with no animation or sound. It clears the same purchase-source
    /// flags as the gem-store branch of ClickOffFunction but leaves backButtonBool and
    /// events.removeAdsButtonUsed as they are.
    /// </summary>
    public void GemStoreClose() {
	    gemStoreOpen = false;
	    gemStorePanel1.SetActive(false);
	    gemsBoughtFromSpeciesPanelBool = false;
	    gemsBoughtFromNotEnoughGemsPanelBool = false;
    }
    
    //STATS STUFF
    public void StatsSwitchToCurrentZoo() {
	    currentZooPanel.SetActive(true);
	    legacyPanel.SetActive(false);
	    pastZoosPanel.SetActive(false);
	    
	    audioUnit.playClip1();
	    statsCurrentZooButtonText.color = whiteColor;
	    statsLegacyButtonText.color = blackTextColor;
	    statsPastZoosButtonText.color = blackTextColor;
	    statsCurrentZooOpen = true;
	    statsLegacyOpen = false;
	    statsPastZoosOpen = false;
    }
    
    public void StatsSwitchToLegacy() {
	    currentZooPanel.SetActive(false);
	    legacyPanel.SetActive(true);
	    pastZoosPanel.SetActive(false);
	    
	    audioUnit.playClip1();
	    statsCurrentZooButtonText.color = blackTextColor;
	    statsLegacyButtonText.color = whiteColor;
	    statsPastZoosButtonText.color = blackTextColor;
	    statsCurrentZooOpen = false;
	    statsLegacyOpen = true;
	    statsPastZoosOpen = false;
	    
	    //Turns on or off the SHINIGAMI total cash earned
	    if (rareAnimals.animalUnlockedBool[8]) {
		    stats.shinigamiTotalCashEarnedObject.SetActive(true);
	    } else {
		    stats.shinigamiTotalCashEarnedObject.SetActive(false);
	    }
    }
    
    public void StatsSwitchToPastZoos() {
	    currentZooPanel.SetActive(false);
	    legacyPanel.SetActive(false);
	    pastZoosPanel.SetActive(true);
	    
	    statsCurrentZooButtonText.color = blackTextColor;
	    statsLegacyButtonText.color = blackTextColor;
	    statsPastZoosButtonText.color = whiteColor;
	    statsCurrentZooOpen = false;
	    statsLegacyOpen = false;
	    statsPastZoosOpen = true;
	    audioUnit.playClip1();
	    
	    //Does the top 199 PastZoo thing
	    if (Stats.zoosSold < 199) {
		    for (int i = 0; i <= Stats.zoosSold-1; i++) {
			    stats.pastZooTextPanel[i].SetActive(true);
			    stats.pastZooDateText[i].text = "" + stats.pastZooSellDate[i].Date;
			    // Values go through NumberConverter with both flags false and get a dollar-sign
			    // prefix.
			    stats.pastZooValueText[i].text = "$ " + NumberConverter.Instance.GetNumberIntoString(stats.pastZooValue[i], false, false);
		    }
	    } else if (Stats.zoosSold >= 199) {
		    for (int i = Stats.zoosSold-199; i <= stats.pastZooTextPanel.Length-1; i++) {
			    stats.pastZooTextPanel[i].SetActive(true);
			    stats.pastZooDateText[i].text = "" + stats.pastZooSellDate[i].Date;
			    stats.pastZooValueText[i].text = "$ " + NumberConverter.Instance.GetNumberIntoString(stats.pastZooValue[i], false, false);
		    }
	    }
    }

    /// <summary>
    /// The help, credits and change log sub-panels open without closing anything; each is closed by
    /// its own branch of ClickOffFunction.
    /// </summary>
    public void HelpPanelOpen() {
	    settingsHelpPanel.SetActive(true);
	    helpPanelOpen = true;
	    audioUnit.playClip1();
    }
    
    /// <summary>
    /// Starts polling SaveLoad every 0.3 s while the panel is open; the Google Play branch of
    /// ClickOffFunction stops it by name.
    /// </summary>
    public void GooglePlayPanelOpen() {
	    googlePlayPanel.SetActive(true);
	    googlePlayPanelOpen = true;
	    audioUnit.playClip1();
	    StartCoroutine("GooglePlayPanelUpdateFunction");
    }

    public void CreditsPanelOpen() {
	    creditsPanel.SetActive(true);
	    creditsPanelOpen = true;
	    audioUnit.playClip1();
    }
    
    public void ChangeLogPanelOpen() {
	    changeLogPanel.SetActive(true);
	    changeLogPanelOpen = true;
	    audioUnit.playClip1();
    }
    
    /// <summary>
    /// Back-button and tap-outside handler. It walks the open flags in the order below and closes
    /// only the first one found, so overlays such as statue, not-enough-gems, species unlock and
    /// animal detail go before the main panels. Every call ends by playing clip2 and hiding
    /// clickOff.
    /// </summary>
    public void ClickOffFunction() {
	    if (statuePanelOpen) {
		    StatuePanelClose();
	    } else if (notEnoughGemsPanelBool) {
			NotEnoughGemsPanelClose();
		} else if (speciesUnlockPanelBool) {
			SpeciesUnlockPanelClose();
		} else if (animalDetailPanelBool) {
			AnimalDetailPanelClose();
			if (speciesUnlockPanelBool) {SpeciesUnlockPanelClose();}
		} else if (improvementsOpen) {
		    improvementsOpen = false;
		    panelIsHiddenTrue();
		    uiUpdates.StopImprovementUIUpdate();
		    bottomPanelButtonImage[1].color = whiteColor;
		    backButtonBool = false;
	    } else if (boostsOpen) {
		    boostsOpen = false;
		    panelIsHiddenTrue3();
		    Boosts.timerRefresh = 5;
		    bottomPanelButtonImage[2].color = whiteColor;
		    boosts.CashWindfallUpdateStop();
		    backButtonBool = false;
	    } else if (traderOpen) {
		    traderOpen = false;
		    panelIsHiddenTrue5();
		    trader.UIUpdatesStopper();
		    backButtonBool = false;
            bottomPanelButtonImage[4].color = whiteColor;
	    } else if (achievementsOpen) {
		    achievementsOpen = false;
		    // Resets the achievement view to the goals tab so the next open starts there; the
		    // panel is disabled at once, without an animation.
		    achievementAnimalPanel.SetActive(false);
		    achievementGoalsPanel.SetActive(true);
		    achievementPanel1.SetActive(false);
		    achievements.AchievementsMethod2Stop();
		    achievements.AchievementsMethod3Stop();
		    achievements.AchievementUIUpdateStop();
		    backButtonBool = false;
	    } else if (statsOpen) {
		    statsOpen = false;
		    statsPanel1.SetActive(false);
		    stats.StopStatCheck();
		    backButtonBool = false;
	    } else if (googlePlayPanelOpen) {
		    googlePlayPanel.SetActive(false);
		    googlePlayPanelOpen = false;
		    backButtonBool = false;
		    StopCoroutine("GooglePlayPanelUpdateFunction");
	    } else if (helpPanelOpen) {
		    settingsHelpPanel.SetActive(false);
		    helpPanelOpen = false;
		    backButtonBool = false;
	    } else if (creditsPanelOpen) {
		    creditsPanel.SetActive(false);
		    creditsPanelOpen = false;
		    backButtonBool = false;
	    } else if (changeLogPanelOpen) {
		    changeLogPanel.SetActive(false);
		    changeLogPanelOpen = false;
		    backButtonBool = false;
	    } else if (settingsOpen) {
		    settingsOpen = false;
		    settingsPanel1.SetActive(false);
		    backButtonBool = false;
	    } else if (gemStoreOpen) {
		    gemStoreOpen = false;
		    gemStorePanel1.SetActive(false);
		    gemsBoughtFromSpeciesPanelBool = false;
		    gemsBoughtFromNotEnoughGemsPanelBool = false;
		    backButtonBool = false;
		    events.removeAdsButtonUsed = false;
	    } else if (upgradesOpen) {
		    upgradesOpen = false;
		    // IsHiddenTrue clears upgradesOpen again, clears the slot flags and schedules
		    // DeactivateObject.
		    UpgradeManagerClose();
		    backButtonBool = false;
	    } else if (challengeBadgePanelOpen) {
		    ChallengeBadgePanelClose();
	    } else if (animalSummaryOpen) {
		    animalSummaryOpen = false;
		    panelIsHiddenTrue17();
            bottomPanelButtonImage[0].color = whiteColor;
		    backButtonBool = false;
		    if (animalDetailPanelBool) {AnimalDetailPanelClose();}
	    } else if (pickRareAnimalPanelOpen) {
		    pickRareAnimalPanel.SetActive(false);
		    pickRareAnimalPanelOpen = false;
		    backButtonBool = false;
	    } else if (sellZooPanelOpen)
	    {
		    sellZooPanel.SetActive(false);
		    sellZooPanelOpen = false;
			backButtonBool = false;
			// Closing the sell zoo panel also hides its confirmation in case it was left up.
			sellZooAreYouSurePanel.SetActive(false);
	    } else if (rareAnimalDetailPanelOpen) {
		    RareAnimalDetailPanelClose();
	    } else if (permanentUpgradesOpen) {
		    permanentUpgradesOpen = false;
		    panelIsHiddenTrue18();
		    bottomPanelButtonImage[3].color = whiteColor;
		    backButtonBool = false;
	    } else if (improvementsSignOpen) {
		    improvementsSignOpen = false;
		    panelIsHiddenTrue1();
		    bottomPanelButtonImage[5].color = whiteColor;
		    // Stops the one-second cash polling started in ImprovementsSignOpen.
		    StopCoroutine("OpenZooButtonUpdate");
		    backButtonBool = false;
	    } else if (traderSignOpen) {
		    traderSignOpen = false;
		    panelIsHiddenTrue4();
		    bottomPanelButtonImage[6].color = whiteColor;
		    // Stops both the polling coroutine and the trader UI updates that TraderSignOpen
		    // started.
		    StopCoroutine("TradePostButtonInteractableUpdate");
		    backButtonBool = false;
		    trader.UIUpdatesStopper();
	    } else if (cthulhuPanelOpen) {
		    cthulhuPanelOpen = false;
		    stats.CthulhuPanelClose();
		    help.CthulhuOKButtonClick();
		    backButtonBool = false;
	    } else if (welcomeBackPanelOpen) {
		    welcomeBackPanelOpen = false;
		    panelIsHiddenTrue7();
		    backButtonBool = false;
	    } else if (challengePrizeDetailsPanelOpen) {
		    ChallengePrizeDetailPanelClose();
	    } else if (challengeStartAreYouSureOpen) {
		    ChallengeStartAreYouSureClose();
	    } else if (challengeProgressPanelOpen) {
		    ChallengeProgressPanelClose();
	    } else if (challengeStartPanelOpen) {
		    ChallengeStartPanelClose();
	    } else if (backButtonBool == true) {
		    Application.Quit();
	    } else {
		    backButtonBool = false;
	    }
	    
		audioUnit.playClip2();
	    clickOff.SetActive(false);
    }


    /// <summary>
    /// Toggle for the open-zoo sign; it starts OpenZooButtonUpdate, which enables the open button
    /// once cash reaches 500.
    /// </summary>
    public void ImprovementsSignOpen() {
	    if (improvementsSignOpen == false) {
		    StopCoroutine("DeactivateOpenZooPanel");
		    ClickOffFunction();
		    improvementsSignOpen = true;
		    openZooPanel1.SetActive(true);
		    panelIsHiddenFalse1();
		    bottomPanelButtonImage[5].color = orangeColor;
		    audioUnit.playClip3();
		    StartCoroutine("OpenZooButtonUpdate");
	    } else {
		    ClickOffFunction();
	    }
    }

    /// <summary>
    /// Toggle for the trading-post sign; it starts the 50000-cash button polling and the trader UI
    /// updates, which the matching close branch stops.
    /// </summary>
    public void TraderSignOpen() {
	    if (traderSignOpen == false) {
		    StopCoroutine("DeactivateOpenTradingPostPanel");
		    ClickOffFunction();
		    traderSignOpen = true;
		    openTradingPostPanel1.SetActive(true);
		    panelIsHiddenFalse4();
		    bottomPanelButtonImage[6].color = orangeColor;
		    audioUnit.playClip3();
		    StartCoroutine("TradePostButtonInteractableUpdate");
		    trader.UIUpdatesStarter();
	    } else {
		    ClickOffFunction();
	    }
    }

    /// <summary>
    /// Opens the gem store through its animator path, which sets gemStoreOpen, but skips the
    /// purchase-state refresh that GemStoreOpen does.
    /// </summary>
    public void PurchasePanelOpen() {
	    panelIsHiddenFalse15();
	    audioUnit.playClip3();
    }
    
    /// <summary>
    /// Hides the upgrade panel and stops its periodic update. It is called from the upgradesOpen
    /// branch of ClickOffFunction, which plays clip2 once more afterward.
    /// </summary>
    public void UpgradeManagerClose() {
        IsHiddenTrue();
        upgradeManager2.UpdateUpgradePanelStop();
        audioUnit.playClip2();
    }

    /// <summary>
    /// Opens the rare animal detail on top of other panels without closing them, then lets
    /// rareAnimals fill it.
    /// </summary>
    public void RareAnimalDetailPanelOpen() {
	    audioUnit.playClip1();
	    rareAnimalDetailPanelOpen = true;
	    rareAnimalDetailPanel.SetActive(true);
	    rareAnimals.RareAnimalDetailPanelUpdate();
    }
    /// <summary>
    /// Also stops BurstAnimation and hides the burst backdrop, which this panel shares with the
    /// rare IAP panel.
    /// </summary>
    public void RareAnimalDetailPanelClose() {
	    audioUnit.playClip1();
	    rareAnimalDetailPanelOpen = false;
	    rareAnimalDetailPanel.SetActive(false);
	    StopBurstAnimation();
	    burstPanel.SetActive(false);
    }

    /// <summary>
    /// ClickOffFunction runs only when this panel is not already open, so reopening it leaves other
    /// panels alone. The double fossils button is usable only with at least 60 science; at 59 it is
    /// disabled.
    /// </summary>
    public void ChallengeStartPanelOpen() {
	    if (challengeStartPanelOpen == false) {
		    ClickOffFunction();
	    }
	    audioUnit.playClip1();
	    challengeStartPanelOpen = true;
	    challengeStartPanel.SetActive(true);
	    if (Money.science >= 60) {
		    challenge.doubleFossilsButton.interactable = true;
	    } else {
		    challenge.doubleFossilsButton.interactable = false;
	    }
    }

    public void ChallengeStartPanelClose() {
	    audioUnit.playClip1();
	    challengeStartPanelOpen = false;
	    challengeStartPanel.SetActive(false);
    }

    /// <summary>
    /// Starts the challenge's progress update, which ChallengeProgressPanelClose stops before
    /// hiding the panel.
    /// </summary>
    public void ChallengeProgressPanelOpen() {
	    
	    if (challengeProgressPanelOpen == false) {
		    ClickOffFunction();
	    }
	    audioUnit.playClip1();
	    challengeProgressPanelOpen = true;
	    challengeProgressPanel.SetActive(true);
	    challenge.ChallengeProgressPanelUpdateStart();
	    
	    
    }

    public void ChallengeProgressPanelClose() {
	    audioUnit.playClip1();
	    challenge.ChallengeProgressPanelUpdateStop();
	    challengeProgressPanelOpen = false;
	    challengeProgressPanel.SetActive(false);
    }

    public void ChallengePrizeDetailPanelOpen() {
	    
	    audioUnit.playClip1();
	    challengePrizeDetailsPanelOpen = true;
	    challengePrizeDetailPanel.SetActive(true);
    }


    public void ChallengePrizeDetailPanelClose() {
	    audioUnit.playClip1();
	    challengePrizeDetailsPanelOpen = false;
	    challengePrizeDetailPanel.SetActive(false);
    }

    /// <summary>
    /// Shows the badges and refreshes them, then closes the animal detail overlay if it was up.
    /// </summary>
    public void ChallengeBadgePanelOpen() {
	    audioUnit.playClip1();
	    challengeBadgePanelOpen = true;
	    challengeBadgePanel.SetActive(true);
	    challenge.BadgeUIUpdate();
	    if (animalDetailPanelBool) {AnimalDetailPanelClose();}
    }

    public void ChallengeBadgePanelClose() {
	    audioUnit.playClip1();
	    challengeBadgePanelOpen = false;
	    challengeBadgePanel.SetActive(false);
    }
    
    /// <summary>
    /// Runs the challenge's sell-zoo calculation each time the confirmation opens.
    /// </summary>
    public  void ChallengeStartAreYouSureOpen() {
	    audioUnit.playClip1();		
	    challengeStartAreYouSureOpen = true;
	    challengeStartAreYouSurePanel.SetActive(true);
	    challenge.ChallengeSellZooCalc();
    }
    
    public void ChallengeStartAreYouSureClose() {
	    audioUnit.playClip1();
	    challengeStartAreYouSureOpen = false;
	    challengeStartAreYouSurePanel.SetActive(false);
    }

    /// <summary>
    /// Awake runs before Start and before any open call, so the upgrade panel's animator begins in
    /// its hidden state.
    /// </summary>
    void Awake() {
        upgradePanel.SetBool("isHidden", true);
    }

    /// <summary>
    /// Closes the upgrade panel: clears upgradesOpen and every slot flag, sets the animator to
    /// hidden, and schedules DeactivateObject to switch the object off after 0.25 s.
    /// </summary>
    public void IsHiddenTrue()
    {
        upgradesOpen = false;
        upgradePanel.SetBool("isHidden", true);
            
        
            uP0 = false;
            uP1 = false;
            uP2 = false;
            uP3 = false;
            uP4 = false;
            uP5 = false;
            uP6 = false;
            uP7 = false;
            uP8 = false;
            uP9 = false;
            uP10 = false;
            uP11 = false;
            uP12 = false;
            uP13 = false;
            uP14 = false;
            uP15 = false;
            uP16 = false;
            uP17 = false;
            uP18 = false;
            uP19 = false;
            uP20 = false;
            uP21 = false;
            uP22 = false;
            uP23 = false;
            uP24 = false;
            uP25 = false;
            uP26 = false;
            uP27 = false;
            uP28 = false;
            uP29 = false;
            uP30 = false;
            uP31 = false;
            uP32 = false;
            uP33 = false;
            uP34 = false;
            uP35 = false;
            uP36 = false;
            uP37 = false;
            uP38 = false;
            uP39 = false;

        StartCoroutine("DeactivateObject");
    }

    /// <summary>
    /// Opens the upgrade panel for slot uPNAME. A pending DeactivateObject is stopped first so a
    /// recent close cannot disable the panel after it reappears.
    /// </summary>
    public void IsHiddenFalse() {
	    upgradesOpen = true;
	    StopCoroutine("DeactivateObject");
        upgradePanel1.SetActive(true);
        upgradePanel.SetBool("isHidden", false);
        
        // Example: uPNAME 12 sets uP12, while 40 or -1 sets no flag at all.
        if (uPNAME == 0) {
	        uP0 = true;
        } else if (uPNAME == 1) {
	        uP1 = true;
        } else if (uPNAME == 2) {
	        uP2 = true;
        } else if (uPNAME == 3) {
	        uP3 = true;
        } else if (uPNAME == 4) {
	        uP4 = true;
        } else if (uPNAME == 5) {
	        uP5 = true;
        } else if (uPNAME == 6) {
	        uP6 = true;
        } else if (uPNAME == 7) {
	        uP7 = true;
        } else if (uPNAME == 8) {
	        uP8 = true;
        } else if (uPNAME == 9) {
	        uP9 = true;
        } else if (uPNAME == 10) {
	        uP10 = true;
        } else if (uPNAME == 11) {
	        uP11 = true;
        } else if (uPNAME == 12) {
	        uP12 = true;
        } else if (uPNAME == 13) {
	        uP13 = true;
        } else if (uPNAME == 14) {
	        uP14 = true;
        } else if (uPNAME == 15) {
	        uP15 = true;
        } else if (uPNAME == 16) {
	        uP16 = true;
        } else if (uPNAME == 17) {
	        uP17 = true;
        } else if (uPNAME == 18) {
	        uP18 = true;
        } else if (uPNAME == 19) {
	        uP19 = true;
        } else if (uPNAME == 20) {
	        uP20 = true;
        } else if (uPNAME == 21) {
	        uP21 = true;
        } else if (uPNAME == 22) {
	        uP22 = true;
        } else if (uPNAME == 23) {
	        uP23 = true;
        } else if (uPNAME == 24) {
	        uP24 = true;
        } else if (uPNAME == 25) {
	        uP25 = true;
        } else if (uPNAME == 26) {
	        uP26 = true;
        } else if (uPNAME == 27) {
	        uP27 = true;
        } else if (uPNAME == 28) {
	        uP28 = true;
        } else if (uPNAME == 29) {
	        uP29 = true;
        } else if (uPNAME == 30) {
	        uP30 = true;
        } else if (uPNAME == 31) {
	        uP31 = true;
        } else if (uPNAME == 32) {
	        uP32 = true;
        } else if (uPNAME == 33) {
	        uP33 = true;
        } else if (uPNAME == 34) {
	        uP34 = true;
        } else if (uPNAME == 35) {
	        uP35 = true;
        } else if (uPNAME == 36) {
	        uP36 = true;
        } else if (uPNAME == 37) {
	        uP37 = true;
        } else if (uPNAME == 38) {
	        uP38 = true;
        } else if (uPNAME == 39) {
	        uP39 = true;
        }
    }

    /// <summary>
    /// Waits 0.25 s so the hide animation can play, then switches the upgrade panel off.
    /// </summary>
    public IEnumerator DeactivateObject() {
        
        yield return new WaitForSeconds(.25f);
            upgradePanel1.SetActive(false);
    }

    /// <summary>
    /// The Deactivate coroutines share one pattern: wait, then disable the panel object. The
    /// matching panelIsHiddenTrue method starts each one, and the open methods stop them by name.
    /// The wait is 0.5 s here; it is 0.4 s for the store, donation, summary and permanent panels
    /// and 0.15 s for the achievement reward, giving the slide-out time to run.
    /// </summary>
    public IEnumerator DeactivateImprovementPanel() {
        yield return new WaitForSeconds(.5f);
        improvementPanel1.SetActive(false);
    }

    public IEnumerator DeactivateOpenZooPanel() {
        yield return new WaitForSeconds(.5f);
        openZooPanel1.SetActive(false);
    }

    public IEnumerator DeactivateSettingsPanel() {
        yield return new WaitForSeconds(.5f);
        settingsPanel1.SetActive(false);
    }

    public IEnumerator DeactivateBoostsPanel() {
        yield return new WaitForSeconds(.5f);
        boostsPanel1.SetActive(false);
    }

    public IEnumerator DeactivateOpenTradingPostPanel() {
        yield return new WaitForSeconds(.5f);
        openTradingPostPanel1.SetActive(false);
    }

    public IEnumerator DeactivateTradingPostPanel() {
        yield return new WaitForSeconds(.5f);
        tradingPostPanel1.SetActive(false);
    }

    public IEnumerator DeactivateFreeGiftPanel() {
        yield return new WaitForSeconds(.5f);
        freeGiftPanel1.SetActive(false);
    }

    public IEnumerator DeactivateIdlePanel() {
        yield return new WaitForSeconds(.5f);
        idlePanel1.SetActive(false);
    }

    public IEnumerator DeactivateWelcomePanel() {
        yield return new WaitForSeconds(.5f);
        welcomePanel1.SetActive(false);
    }

    public IEnumerator DeactivateStatsPanel() {
        yield return new WaitForSeconds(.5f);
        statsPanel1.SetActive(false);
    }

    /// <summary>
    /// Resets the free gift ad sign through events before switching the panel off.
    /// </summary>
    public IEnumerator DeactivateFreeGiftAdPanel() {
        yield return new WaitForSeconds(.5f);
        events.freeGiftAdSignChangeBackToNormal();
        freeGiftAdPanel1.SetActive(false);
    }

    public IEnumerator DeactivateDailyGiftPanel() {
        yield return new WaitForSeconds(.5f);
        dailyGiftPanel1.SetActive(false);
    }

    public IEnumerator DeactivateHelpPanel() {
        yield return new WaitForSeconds(.5f);
        helpPanel1.SetActive(false);
    }

    public IEnumerator DeactivateAchievementPanel() {
        yield return new WaitForSeconds(.5f);
        achievementPanel1.SetActive(false);
    }

    public IEnumerator DeactivateAchievementRewardPanel() {
        yield return new WaitForSeconds(.15f);
        achievementRewardPanel1.SetActive(false);
    }

    public IEnumerator DeactivateGemStorePanel() {
        yield return new WaitForSeconds(.4f);
        gemStorePanel1.SetActive(false);
        
    }

    public IEnumerator DeactivateAnimalDonationPanel() {
        yield return new WaitForSeconds(.4f);
        animalDonationPanel1.SetActive(false);
    }

    public IEnumerator DeactivateAnimalSummaryPanel() {
        yield return new WaitForSeconds(.4f);
        animalSummaryPanel1.SetActive(false);
    }

    public IEnumerator DeactivatePermanentUpgradePanel() {
        yield return new WaitForSeconds(.4f);
        permUpgradePanel1.SetActive(false);
    }

    /// <summary>
    /// Each panelIsHiddenTrue method sets its animator bool to true and starts the matching
    /// Deactivate coroutine; each panelIsHiddenFalse method sets the bool to false. Parameter names
    /// differ per panel and must match the animator controller. Some False variants also switch the
    /// object on, while others, like this one, rely on the caller having done so.
    /// </summary>
    public void panelIsHiddenTrue() {
        improvementPanel.SetBool("PanelIsHidden", true);
        StartCoroutine("DeactivateImprovementPanel");
    }

    public void panelIsHiddenFalse() {
        improvementPanel.SetBool("PanelIsHidden", false);
    }

    public void panelIsHiddenTrue1() {
        openZooPanel.SetBool("PanelIsHidden2", true);
        StartCoroutine("DeactivateOpenZooPanel");
    }

    public void panelIsHiddenFalse1() {
        openZooPanel.SetBool("PanelIsHidden2", false);
    }

    public void panelIsHiddenTrue2() {
        settingsPanel.SetBool("PanelIsHidden", true);
        StartCoroutine("DeactivateSettingsPanel");
    }

    public void panelIsHiddenFalse2() {
        settingsPanel.SetBool("PanelIsHidden", false);
    }

    public void panelIsHiddenTrue3() {
        boostsPanel.SetBool("PanelIsHidden", true);
        StartCoroutine("DeactivateBoostsPanel");
    }

    public void panelIsHiddenFalse3() {
        boostsPanel.SetBool("PanelIsHidden", false);
    }

    public void panelIsHiddenTrue4() {
        openTradingPostPanel.SetBool("PanelIsHidden2", true);
        StartCoroutine("DeactivateOpenTradingPostPanel");
    }

    public void panelIsHiddenFalse4() {
        openTradingPostPanel.SetBool("PanelIsHidden2", false);
    }

    public void panelIsHiddenTrue5() {
        tradingPostPanel.SetBool("TradingPostIsHidden", true);
        StartCoroutine("DeactivateTradingPostPanel");
    }

    public void panelIsHiddenFalse5() {
        tradingPostPanel.SetBool("TradingPostIsHidden", false);
    }

    public void panelIsHiddenTrue6() {
        freeGiftPanel.SetBool("PanelIsHidden2", true);
        StartCoroutine("DeactivateFreeGiftPanel");
    }

    /// <summary>
    /// Switches the object on first because DeactivateFreeGiftPanel may have turned it off.
    /// </summary>
    public void panelIsHiddenFalse6() {
        freeGiftPanel1.SetActive(true);
        freeGiftPanel.SetBool("PanelIsHidden2", false);
    }

    /// <summary>
    /// Shows the idle panel after a one-second delay, through IdlePanelShow.
    /// </summary>
    public void panelIsHiddenFalse7() {
        StartCoroutine("IdlePanelShow");
    }

    public IEnumerator IdlePanelShow() {
        yield return new WaitForSeconds(1f);
        idlePanel.SetBool("PanelIsHidden2", false);
    }

    /// <summary>
    /// Stops a pending IdlePanelShow, so a close within the first second is not undone by the
    /// delayed show.
    /// </summary>
    public void panelIsHiddenTrue7() {
        idlePanel.SetBool("PanelIsHidden2", true);
        StopCoroutine("IdlePanelShow");
        StartCoroutine("DeactivateIdlePanel");
    }

    public void panelIsHiddenFalse8() {
        welcomePanel.SetBool("slideFromBottomIsHidden", false);
    }

    public void panelIsHiddenTrue8() {
        welcomePanel.SetBool("slideFromBottomIsHidden", true);
        StartCoroutine("DeactivateWelcomePanel");
    }

    public void panelIsHiddenFalse9() {
        statsPanel.SetBool("PanelIsHidden", false);
    }

    public void panelIsHiddenTrue9() {
        statsPanel.SetBool("PanelIsHidden", true);
        StartCoroutine("DeactivateStatsPanel");
    }

    public void panelIsHiddenFalse10() {
        freeGiftAdPanel.SetBool("PanelIsHidden2", false);
    }

    public void panelIsHiddenTrue10() {
        freeGiftAdPanel.SetBool("PanelIsHidden2", true);
        StartCoroutine("DeactivateFreeGiftAdPanel");
    }

    public void panelIsHiddenFalse11() {
        dailyGiftPanel.SetBool("PanelIsHidden2", false);
    }

    public void panelIsHiddenTrue11() {
        dailyGiftPanel.SetBool("PanelIsHidden2", true);
        StartCoroutine("DeactivateDailyGiftPanel");
    }
    
    public void panelIsHiddenFalse12() {
        helpPanel1.SetActive(true);
        helpPanel.SetBool("HelpIsHidden", false);
    }

    public void panelIsHiddenTrue12() {
        helpPanel.SetBool("HelpIsHidden", true);
        StartCoroutine("DeactivateHelpPanel");
    }

    public void panelIsHiddenFalse13() {
        achievementPanel1.SetActive(true);
        achievementPanel.SetBool("PanelIsHidden", false);
    }

    public void panelIsHiddenTrue13() {
        achievementPanel.SetBool("PanelIsHidden", true);
        StartCoroutine("DeactivateAchievementPanel");
    }

    public void panelIsHiddenFalse14() {
        achievementRewardPanel1.SetActive(true);
        achievementRewardPanel.SetBool("PanelIsHidden2", false);
    }

    public void panelIsHiddenTrue14() {
        achievementRewardPanel.SetBool("PanelIsHidden2", true);
        StartCoroutine("DeactivateAchievementRewardPanel");
    }

    /// <summary>
    /// Besides the animation, this sets gemStoreOpen so ClickOffFunction can close a store opened
    /// this way.
    /// </summary>
    public void panelIsHiddenFalse15() {
        gemStorePanel1.SetActive(true);
	    gemStoreOpen = true;
        gemStorePanel.SetBool("isHidden", false);
    }

    public void panelIsHiddenTrue15() {
        gemStorePanel.SetBool("isHidden", true);
        StartCoroutine("DeactivateGemStorePanel");
    }

    public void panelIsHiddenFalse16() {
        animalDonationPanel1.SetActive(true);
        animalDonationPanel.SetBool("PanelIsHidden", false);
    }

    public void panelIsHiddenTrue16() {
        animalDonationPanel.SetBool("PanelIsHidden", true);
        StartCoroutine("DeactivateAnimalDonationPanel");
    }
    
    
    public void panelIsHiddenTrue17() {
        animalSummaryPanel.SetBool("PanelIsHidden", true);
        StartCoroutine("DeactivateAnimalSummaryPanel");
    }

    public void panelIsHiddenFalse17() {
        animalSummaryPanel1.SetActive(true);
        animalSummaryPanel.SetBool("PanelIsHidden", false);
    }
    
    public void panelIsHiddenTrue18() {
        permUpgradePanel.SetBool("PanelIsHidden", true);
        StartCoroutine("DeactivatePermanentUpgradePanel");
    }

    public void panelIsHiddenFalse18() {
        permUpgradePanel1.SetActive(true);
        permUpgradePanel.SetBool("PanelIsHidden", false);
    }

    /// <summary>
    /// Runs until stopped by name. Once per second the open-zoo button is enabled when cash is at
    /// least 500; at 499 it is disabled, and it becomes enabled within a second of cash reaching
    /// 500.
    /// </summary>
    public IEnumerator OpenZooButtonUpdate() {
	    while (true) {
		    if (Money.cash >= 500) {
			    openZooButton.interactable = true;
		    } else {
			    openZooButton.interactable = false;
		    }

		    yield return new WaitForSeconds(1f);
	    }
    }
    
    /// <summary>
    /// Same polling for the trading post button, with a 50000 cash threshold.
    /// </summary>
    public IEnumerator TradePostButtonInteractableUpdate() {
	    while (true) {
		    if (Money.cash >= 50000) {
			    openTradePostButton.interactable = true;
		    } else {
			    openTradePostButton.interactable = false;
		    }

		    yield return new WaitForSeconds(1f);
	    }
    }
    
    /// <summary>
    /// Scrolls the summary list by 420 per IntSelect.rareAnimalInt; an index of 3 gives a y of
    /// 1260. If the summary is closed it is opened first, and then its open sound plays instead of
    /// clip1.
    /// </summary>
    public void GoToUIAnimal() { //function to actually go to the current UI animal
	    if (animalSummaryOpen) {
		    audioUnit.playClip1();
		    animalSummaryPanelTransform.localPosition = new Vector2(0, 420 * IntSelect.rareAnimalInt);
	    } else {
		    AnimalSummaryOpen();
		    animalSummaryPanelTransform.localPosition = new Vector2(0, 420 * IntSelect.rareAnimalInt);
	    }
    }

    /// <summary>
    /// Scrolls the improvements list to y = 10 + 365 × IntSelect.rareAnimalInt; 2 gives 740, and
    /// zero or negative values give 10. If the panel was closed it is opened first, and the
    /// position is set afterward.
    /// </summary>
    public void GoToZooImprovement() { //function to actually go to the current zoo improvement
	    if (improvementsOpen) {
		    audioUnit.playClip1();
		    zooImprovementsPanelTransform.anchoredPosition = new Vector3(0, 10 + (365 * IntSelect.rareAnimalInt));
	    } else {
		    ImprovementsOpen();
	    }

	    if (IntSelect.rareAnimalInt > 0) {
		    zooImprovementsPanelTransform.anchoredPosition = new Vector3(0, 10 + (365 * IntSelect.rareAnimalInt));
	    } else {
		    zooImprovementsPanelTransform.anchoredPosition = new Vector3(0, 10);	    
	    }
    }
    
    /// <summary>
    /// Opens the permanent upgrades panel only; no scroll position is set.
    /// </summary>
    public void GoToRareAnimal() { //function to actually go to selected rare animal panel
	    PermanentUpgradesOpen();
    }
    
    /// <summary>
    /// Sets events.removeAdsButtonUsed before opening the store; the gem-store branch of
    /// ClickOffFunction clears it again.
    /// </summary>
    public void RemoveAdsButtonOnGiftPanel() {
	    audioUnit.playClip1();
	    events.removeAdsButtonUsed = true;
	    GemStoreOpen();
    }

    /// <summary>
    /// Shows the rare IAP offer with its burst backdrop and starts the spin, which
    /// RareIAPPanelClose stops.
    /// </summary>
    public void RareIAPPanelOpen() {
	    audioUnit.playClip1();
	    rareIAPPanelOpen = true;
	    rareIAPPanel.SetActive(true);
	    burstPanel.SetActive(true);
	    StartCoroutine("BurstAnimation");
    }

    public void RareIAPPanelClose() {
	    audioUnit.playClip1();
	    rareIAPPanelOpen = false;
	    rareIAPPanel.SetActive(false);
	    burstPanel.SetActive(false);
	    StopCoroutine("BurstAnimation");
    }

    /// <summary>
    /// Turns burstTransform one degree about its z axis per step. WaitForSeconds resumes at most
    /// once per frame, so the spin is about 60 degrees per second or slower.
    /// </summary>
    public IEnumerator BurstAnimation() {
	    while (true) {
		    burstTransform.Rotate(Vector3.forward);
		    yield return new WaitForSeconds(.016f);
	    }
    }
    /// <summary>
    /// Starts the spin without showing any panel; StopBurstAnimation and both close methods that
    /// hide the backdrop stop it.
    /// </summary>
    public void StartBurstAnimation() {
	    StartCoroutine("BurstAnimation");
    }
    public void StopBurstAnimation() {
	    StopCoroutine("BurstAnimation");
    }
    /// <summary>
    /// Shows the rare IAP top button once at least five animals have been unlocked and rare slot 18
    /// is still locked; nothing here hides it again.
    /// </summary>
    public void rareIAPButtonPopUp() {
	    if (stats.animalsUnlockedOnce >= 5 && rareAnimals.animalUnlockedBool[18] == false) {
		    rareIAPTopButtonObject.SetActive(true);
	    }
    }

    /// <summary>
    /// Opens the statue menu without ClickOffFunction or a sound. The eight-level check only writes
    /// a log line when every statue is at level 6; the panel opens either way.
    /// </summary>
    public void StatuePanelOpen() {
	    
	    if (events.statueLevel[0] == 6 &&
	        events.statueLevel[1] == 6 &&
	        events.statueLevel[2] == 6 &&
	        events.statueLevel[3] == 6 &&
	        events.statueLevel[4] == 6 &&
	        events.statueLevel[5] == 6 &&
	        events.statueLevel[6] == 6 &&
	        events.statueLevel[7] == 6) {
		    Debug.Log("Statues Maxed");
	    }
	    
	    statuePanel.SetActive(true);
	    statuePanelOpen = true;
	    events.StatueMenuUpdate();
	    
    }

    public void StatuePanelClose() {
	    audioUnit.playClip1();
	    statuePanel.SetActive(false);
	    statuePanelOpen = false;
    }

    /// <summary>
    /// Refreshes the Google Play Games panel every 0.3 s until the Google Play branch of
    /// ClickOffFunction stops it.
    /// </summary>
    public IEnumerator GooglePlayPanelUpdateFunction() {
	    while (true) {
		    saveLoad.GooglePlayGamesPanelUpdate();
		    
		    yield return new WaitForSeconds(.3f);
	    }
    }

    /// <summary>
    /// Marks the detail panel as seen once, then recalculates mating speed from boosts and next for
    /// the animal selected by AnimalUpgradeSelector.toolTipInt, and finally refreshes the species
    /// panel.
    /// </summary>
    public void AnimalDetailPanelOpen() {
	    species.animalDetailPanelOpenedOnceBool = true;
	    animalDetailPanel.SetActive(true);
	    animalDetailPanelBool = true;
	    boosts.MatingSpeedCalc();
	    animal[AnimalUpgradeSelector.toolTipInt].MatingSpeedCalc();
	    species.SpeciesPanelUpdate();
    }
    /// <summary>
    /// The species unlock overlay closes together with its detail panel.
    /// </summary>
    public void AnimalDetailPanelClose() {
	    if (speciesUnlockPanelBool) { SpeciesUnlockPanelClose(); }
	    animalDetailPanel.SetActive(false);
	    animalDetailPanelBool = false;
    }

    /// <summary>
    /// Cost label by species index: 1 shows x 100, 2 shows x 200, and any other value shows x 400.
    /// </summary>
    public void SpeciesUnlockPanelOpen() {
	    speciesUnlockPanel.SetActive(true);
	    speciesUnlockPanelBool = true;
	    
	    if (IntSelect.speciesInt == 1) {
		    speciesUnlockPanelCostText.text = "x " + 100.ToString("f0");
	    } else if (IntSelect.speciesInt == 2) {
		    speciesUnlockPanelCostText.text = "x " + 200.ToString("f0");
	    } else {
		    speciesUnlockPanelCostText.text = "x " + 400.ToString("f0");
	    }
    }
    
    public void SpeciesUnlockPanelClose() {
	    speciesUnlockPanel.SetActive(false);
	    speciesUnlockPanelBool = false;
    }
    
    public void NotEnoughGemsPanelOpen() {
	    notEnoughGemsPanel.SetActive(true);
	    notEnoughGemsPanelBool = true;
    }
    public void NotEnoughGemsPanelClose() {
	    notEnoughGemsPanel.SetActive(false);
	    notEnoughGemsPanelBool = false;
    }
    
    //EpicIAPPanel
    public void EpicIAPPanelOpenCheck() {
	    if (stats.bundlePurchasedBool1) {
		    int randomNumberForPanel = Random.Range(0, 100);
		    if (randomNumberForPanel <= 20) {
			    epicIAPPanel.SetActive(true);
			    epicIAPPanelOpen = true;
		    }
	    }
    }

    /// <summary>
    /// Hides the epic offer and clears its flag; ClickOffFunction does not check that flag.
    /// </summary>
    public void EpicIAPPanelClose() {
	    epicIAPPanel.SetActive(false);
	    epicIAPPanelOpen = false;
    }
}
