/*
 * Tracks zoo statistics for an idle zoo game and drives three UIs: the stats screen, the sell-zoo
 * panel and a leveled Cthulhu feature that takes animal weight and produces gems over time. The
 * StatCheck coroutine re-reads every owned ItemManager in the animal array every two seconds. It
 * refreshes the static totals that other classes read as Stats.x and rewrites the labels. For a
 * zoo sale, SellZooCalc runs TotalZooValueCalc and then BaseFossilValueCalc, and stores
 * zooTotalSellPrice for TradeGemsForFossils and the confirmation texts. CthulhuLevelSettings must
 * run before any gem timer is set, because StartCthulhu, CthulhuLoad and the level-up path read
 * gemProductionRate from it before the CthulhuGemUpdate coroutine counts gems. Most loops share
 * the public field i as their counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Analytics;
using System.Linq;

/// <summary>
/// MonoBehaviour whose public reference fields are wired in the Unity inspector; its static fields
/// act as game-wide counters that other scripts read and write directly through the class name.
/// </summary>
public class Stats : MonoBehaviour
{
   
    /// <summary>
    /// Stats-screen labels; StatCheck rewrites each of these every pass, so text set elsewhere is
    /// overwritten within two seconds while the coroutine runs.
    /// </summary>
    public Text SpeciesOwnedDisplay;
    public Text matingRateDisplay;
    public Text tradeCountDisplay;
    public Text tradeGemsDisplay;
    public Text tradeCashDisplay;
    public Text totalAnimalsDisplay;
    public Text totalAnimalValueDisplay;
    public Text improvementValueDisplay;
    public Text upgradeValueDisplay;
    public Text totalZooValueDisplay;
    public Text zooAgeDisplay;
    public Text zooStartDisplay;
    public Text incomePerSecAnimalTotalDisplay;

    public Text visitorsTotalIncomeDisplay;
    public Text totalVisitorsDisplay;
    public Text visitorIncomeDisplay;
    public Text incomePerVisitorDisplay;
    public Text maxIdleTimeDisplay;
    public Text nextDailyGiftDisplay;
    public Text nextEventDisplay;
    public Text freeGiftDisplay;
    public Text freeAdGiftDisplay;
    public Text freeGiftCountDisplay;
    public Text freeGiftTotalValueDisplay;
    public Text freeGiftTotalValueGemDisplay;

    /// <summary>
    /// Labels for the current zoo and lifetime totals, also refreshed by StatCheck.
    /// </summary>
    public Text zoosSoldDisplay;
    public Text currentZooStartDateDisplay;
    public Text currentZooAgeDisplay;
    public Text animalsBornDisplay;
    public Text animalsDeadDisplay;
    public Text animalsBoughtDisplay;
    public Text animalsSoldDisplay;
    public Text sellZooValueDisplay;
    public Text sellZooCurrentValueDisplay;
    public Text mostSpeciesOwnedDisplay;
    public Text tradesCancelledDisplay;
    /// <summary>
    /// Only written when rare animal slot 8 is unlocked, so it keeps its last text otherwise.
    /// </summary>
    public Text ShinigamiTotalCashEarned;
    public GameObject shinigamiTotalCashEarnedObject;

    /// <summary>
    /// Number of owned species; per-species loops run over slots 0 to speciesOwned-1, so animal and
    /// every parallel array must have at least this many entries.
    /// </summary>
    public static int speciesOwned;
    public int totalAnimals;
    /// <summary>
    /// Per-slot value of the animals held, count times sellPrice divided by
    /// BuyMultiplier.buyMultiplier; summed in full into totalAnimalValue.
    /// </summary>
    public float[] animalValue;
    public static float totalAnimalValue;
    /// <summary>
    /// Animal value plus cash plus money spent on improvements and upgrades; selling needs at least
    /// 1e8, and BaseFossilValueCalc picks the fossil tier from it.
    /// </summary>
    public static float totalZooValue;
    public int[] animalCounts;
    /// <summary>
    /// Per-slot birthRate/100 minus deathRate/100, multiplied by the per-animal price to give
    /// incomePerSecAnimal.
    /// </summary>
    public float[] popPerSecStat;
    public float[] incomePerSecAnimal;
    public float incomePerSecAnimalTotal;
    /// <summary>
    /// Build.maxIdleTime divided by 60 with integer division, so 150 becomes 2 minutes.
    /// </summary>
    public static int idleTimeConverted;
    public static float visitorsTotalIncome;
    public TimeSpan dailyGiftTimeLeft;
    public TimeSpan freeGiftTimeLeft;
    public TimeSpan freeGiftAdTimeLeft;
    public TimeSpan nextEventTimeLeft;
    /// <summary>
    /// Shared loop counter used by most methods here; each loop resets it, and after a loop it
    /// holds the end value, not a valid slot.
    /// </summary>
    public int i;
    /// <summary>
    /// Filled from TimeSpan component properties, not totals, so minutes and seconds stay within 0
    /// to 59 and hours within 0 to 23.
    /// </summary>
    public double zooAgeSeconds;
    public double zooAgeMinutes;
    public double zooAgeHours;
    public double zooAgeDays;
    public TimeSpan currentZooAge;
    public double currentZooAgeSeconds;
    public double currentZooAgeMinutes;
    public double currentZooAgeHours;
    public double currentZooAgeDays;
    /// <summary>
    /// Static lifetime counters read and written by other scripts; animalsBought to animalsDead are
    /// recomputed from the per-slot counters by StatCheck and AnimalsSoldSellZooCalc.
    /// </summary>
    public static int tradeCount;
    public static int tradeGems;
    public static float tradeCash;
    public static float improvementMoneySpent;
    public static int improvementsPurchased;
    public static int improvementsDifferentPurchased;
    public static float upgradeMoneySpent;
    public static int upgradesPurchased;
    public static int boostCount;
    public static int animalsBought;
    public static int animalsSold;
    public static int animalsBorn;
    public static int animalsDead;

    /// <summary>
    /// Base fossil reward chosen by BaseFossilValueCalc; 0 below a zoo value of 1e8.
    /// </summary>
    public static int zooSellPrice;
    public Button sellZooButton;
    public GameObject sellZooRequirementText;
    public GameObject sellZooPriceText;
    public Button tradeGemsForFossilsButton;
    /// <summary>
    /// Number of zoos sold; CthulhuLevelSettings compares it with cthulhuZoosSoldRequirement, and
    /// the challenge text needs at least 2.
    /// </summary>
    public static int zoosSold;
    public static DateTime currentZooStartDate;

    /// <summary>
    /// Values of earlier zoos; CalculateCombinedZoosValues reads at most the first 200 entries.
    /// </summary>
    public float[] pastZooValue;
    public GameObject[] pastZooTextPanel;
    public Text[] pastZooValueText;
    public Text[] pastZooDateText;
    /// <summary>
    /// Fixed capacity of 200, the same cap the combined-value sum uses.
    /// </summary>
    public DateTime[] pastZooSellDate = new DateTime[200];

    public DateTime zooStart;
    public TimeSpan zooAge;

    /// <summary>
    /// Per-species managers indexed by slot; CthulhuReset touches slots 0 to 39 and
    /// CthulhuLevelSettings up to level*4-1, so 40 entries are expected.
    /// </summary>
    public ItemManager[] animal;
    public Money money;
    public Trader trader;
    public RareAnimals rareAnimals;
    public SaveLoad saveLoad;
    public Boosts boosts;
    public Help help;
    public UIManager uiManager;
    public Events events;
    public Challenge challenge;
    public Species species;


    public bool cthulhuActive;
    /// <summary>
    /// Accumulated Cthulhu weight, compared with weightMax to allow a level up; StartCthulhu and
    /// CthulhuReset set it back to 10.
    /// </summary>
    public static float weight;
    public static float weightMax;
    /// <summary>
    /// Cthulhu level from 1 to 11; 11 is the final level, and reaching it through CthulhuLevelUp
    /// opens the game-end panel.
    /// </summary>
    public static int level;
    public static bool sacrificeToggleOn;

    /// <summary>
    /// Set to level-1 by CthulhuLevelSettings; for example, level 4 needs 3 zoos sold before the
    /// next level up.
    /// </summary>
    public static int cthulhuZoosSoldRequirement;
    

    public Text weightSummaryDisplay;
    public Text sacrificeToggleDisplay;
    public Slider weightSummarySlider;
    public GameObject weightSummarySliderObject;
    public GameObject sacrificeToggleObject;
    public GameObject cthulhuBottomPanelButton;
    public GameObject bottomPanel;
    public GameObject cthulhuPanel;
    public Text[] sacrificeText;
    public Text[] sacrificePrice;
    public Image[] animalSellImage;
    public Sprite redSacrificeButton;
    public Sprite greenSacrificeButton;
    public Image sacrificeButtonImage;
    public bool cthulhuPanelOpen;

    public Button CthulhuLevelUpButton;
    public Button CthulhuGemClaimButton;
    public Text CthulhuLevelText;

    public Slider weightSlider;
    public Text weightDisplay;
    public Slider gemSlider;
    public Text gemTimeLeftText;
    public Text cthulhuGemsAvailableText;
    public Text gemRateText;
    public Text gemMaxText;
    public Text bestAnimalText;
    public Text zoosSoldRequiredToUpgrade;
    public string bestAnimalString;
    public Text combinedZoosValueText;
    public GameObject moreZoosSoldRequiredObject;


    /// <summary>
    /// Current gem production window; a gem is produced once gemTimeEnd is earlier than now.
    /// </summary>
    public DateTime gemTimeStart;
    public DateTime gemTimeEnd;
    /// <summary>
    /// Seconds per gem at the current level, from 86400 at level 1 down to 7200 at level 11.
    /// </summary>
    public double gemProductionRate;
    public double totalTimeSinceClaim;
    public int cthulhuGemsAvailable;
    public int cthulhuGemsMax;
    public int timeIntervalsCompleted;
    public TimeSpan timeUntilNextGem;
    public TimeSpan onUpgradeTimeEdit;
    public double timeUntilNextGemSeconds;
    /// <summary>
    /// Seconds between CthulhuGemUpdate ticks: 5 while the panel is closed and 1 while it is open.
    /// </summary>
    public int cthulhuUpdateSpeed;
    public float cthulhuWidth;
    public float cthulhuHeight;
    public Transform[] cthulhuTransform;
    public static bool cthulhuWasLoaded;
    public GameObject cthulhuBottomIconBlack;
    public GameObject cthulhuBottomIconOrange;
    public Text cthulhuLevelUpText;
    public GameObject gameEndPanel;
    public bool beatGame;
    /// <summary>
    /// Three alternative Cthulhu images; CthulhuUIUpdate shows one at random each time the panel
    /// opens and scales the matching cthulhuTransform.
    /// </summary>
    public GameObject[] cthulhuImageObject;
    public int cthulhuImageNumber;


    public static int gemsPurchased;
    public static int adsCompleted;


    public bool[] animalUnlockedOnce;
    /// <summary>
    /// Count used as the loop bound for the Shinigami cash total and as the payload of every
    /// analytics event below.
    /// </summary>
    public int animalsUnlockedOnce;

    public static int gemPurchaseCount1;
    public static int gemPurchaseCount2;
    public static int gemPurchaseCount3;
    public static int gemPurchaseCount4;

    public bool bundlePurchasedBool1;
    public bool bundlePurchasedBool2;
    public bool speciesPackPurchasedBool;

    /// <summary>
    /// Totals kept across zoos; AnimalsSoldSellZooCalc adds the current zoo's sums to them on each
    /// call.
    /// </summary>
    public int accumulatedAnimalsSold;
    public int accumulatedAnimalsBought;
    public int accumulatedAnimalsBorn;
    public int accumulatedAnimalsDead;

    public InputField inputField;

    public double combinedZoosValue;
    public Text rareAnimalsOwned;
    public Text totalFossilsEarned;
    public Text speciesUnlockedCountTotal;
    public int tradeGemsForFossilsCount;
    public int tradeGemsForFossilsAmount;
    public Text tradeGemsForFossilsAmountText;
    public Text sellZooCurrentValueText;
    public Text sellZooFossilAmountText;
    public Text tRexBonusText;
    public Text totalSellZooFossilAmountText;
    public GameObject tRexBonusTextObject;
    public GameObject totalSellZooFossilAmountTextObject;
    public GameObject tRexBonusTextObject2;
    public GameObject totalSellZooFossilAmountTextObject2;
    public int tRexBonusAmount;
    /// <summary>
    /// Base fossils plus any bonus from rare animal slot 19; TradeGemsForFossils and both
    /// confirmation texts read it, so SellZooCalc must run first.
    /// </summary>
    public int zooTotalSellPrice;
    public Text sellZooForFossilsCheckText;
    public bool adsDisablePurchase;
    public Text inputFieldText;
    public string inputFieldString;
    /// <summary>
    /// One flag per code in InputFieldCheck, indices 0 to 36, so each code pays out at most once.
    /// </summary>
    public bool[] cheatUsedBool;
    public Text zooChallengesCompleteText;
    public Text zooChallengeBestTierText;
    public Text zooChallengeTimeUntilNextText;
    public GameObject sellZooChallengeActiveText;

    // Use this for initialization
    void Start()
    {
        // Starts the Cthulhu gem timer at the slower closed-panel tick of 5 seconds.
        cthulhuUpdateSpeed = 5;
    }


    /// <summary>
    /// Sums the per-slot born, dead, bought and sold counters into the statics, then adds those
    /// sums to the accumulated totals; a second call for the same zoo adds them again.
    /// </summary>
    public void AnimalsSoldSellZooCalc()
    {
        // Zeroed first because StatCheck leaves its last sums in these statics.
        animalsSold = animalsBought = animalsBorn = animalsDead = 0;

        for (i = 0; i <= Stats.speciesOwned - 1; i++)
        {
            animalsSold += animal[i].animalsSold;
            animalsBought += animal[i].animalsBought;
            animalsBorn += animal[i].animalsBorn;
            animalsDead += animal[i].animalsDead;
        }

        accumulatedAnimalsSold += animalsSold;
        accumulatedAnimalsBought += animalsBought;
        accumulatedAnimalsBorn += animalsBorn;
        accumulatedAnimalsDead += animalsDead;
    }

    /// <summary>
    /// Zeros per-slot arrays for owned slots; the totals are cleared inside the loop, so with
    /// speciesOwned at 0 they keep their old values.
    /// </summary>
    public void TotalAnimalValueReset()
    {
        for (i = 0; i <= Stats.speciesOwned - 1; i++)
        {
            animalCounts[i] = 0;
            totalAnimals = 0;
            animalValue[i] = 0;
            totalAnimalValue = 0;
            popPerSecStat[i] = 0;
            incomePerSecAnimal[i] = 0;
            incomePerSecAnimalTotal = 0;
        }
    }

    /// <summary>
    /// Rebuilds counts and values slot by slot and re-sums the whole arrays each iteration; the
    /// totals are only final after the last owned slot, and with no species the loop never runs and
    /// totalZooValue is unchanged.
    /// </summary>
    public void TotalZooValueCalc()
    {
        for (i = 0; i <= Stats.speciesOwned - 1; i++)
        {
            animalCounts[i] = animal[i].count;
            totalAnimals = animalCounts.Sum();
            // For example, count 20, sellPrice 300 and buyMultiplier 10 give 20 * 30 = 600.
            animalValue[i] = animal[i].count * (animal[i].sellPrice / BuyMultiplier.buyMultiplier);
            totalAnimalValue = animalValue.Sum();
            totalZooValue = totalAnimalValue + Money.cash + improvementMoneySpent + upgradeMoneySpent;
        }
    }

    /// <summary>
    /// Adds the stored past zoo values, capped at 200 entries, to the current totalZooValue; with
    /// zoosSold 2, past values 1e8 and 3e8 and a current value of 5e7, the result is 4.5e8.
    /// </summary>
    public void CalculateCombinedZoosValues()
    {
        combinedZoosValue = 0;

        // With zoosSold at 0 the loop does not run and only the current value counts.
        if (zoosSold < 200)
        {
            for (int i = 0; i <= zoosSold - 1; i++)
            {
                combinedZoosValue += pastZooValue[i];

            }
        }
        else if(zoosSold > 199)
        {
            // At 200 or more zoos sold, only the 200 stored slots are summed, which matches
            // pastZooSellDate's size.
            for (int i = 0; i <= 199; i++)
            {
                combinedZoosValue += pastZooValue[i];

            }
        }
        combinedZoosValue += totalZooValue;
    }

    /// <summary>
    /// Maps totalZooValue to a fossil tier per power of ten from 1e8 upward, returning at the first
    /// match; 3.5e9 falls in the 1e9 to 1e10 band and gives 25.
    /// </summary>
    public void BaseFossilValueCalc()
    {
        
        
        if (totalZooValue >= 100000000f && totalZooValue < 1000000000f)
        {
            zooSellPrice = 20;
            return;
        }
        if (totalZooValue >= 1000000000f && totalZooValue < 10000000000f)
        {
            zooSellPrice = 25;
            return;
        }
        if (totalZooValue >= 10000000000f && totalZooValue < 100000000000f)
        {
            zooSellPrice = 30;
            return;
        }
        if (totalZooValue >= 100000000000f && totalZooValue < 1000000000000f)
        {
            zooSellPrice = 36;
            return;
        }
        if (totalZooValue >= 1000000000000f && totalZooValue < 10000000000000f)
        {
            zooSellPrice = 42;
            return;
        }
        if (totalZooValue >= 10000000000000f && totalZooValue < 100000000000000f)
        {
            zooSellPrice = 49;
            return;
        }
        if (totalZooValue >= 100000000000000f && totalZooValue < 1000000000000000f)
        {
            zooSellPrice = 56;
            return;
        }
        if (totalZooValue >= 1000000000000000f && totalZooValue < 10000000000000000f)
        {
            zooSellPrice = 64;
            return;
        }
        if (totalZooValue >= 10000000000000000f && totalZooValue < 100000000000000000f)
        {
            zooSellPrice = 72;
            return;
        }
        if (totalZooValue >= 100000000000000000f && totalZooValue < 1000000000000000000f)
        {
            zooSellPrice = 81;
            return;
        }
        if (totalZooValue >= 1000000000000000000f && totalZooValue < 10000000000000000000f)
        {
            zooSellPrice = 90;
            return;
        }
        if (totalZooValue >= 10000000000000000000f && totalZooValue < 100000000000000000000f)
        {
            zooSellPrice = 100;
            return;
        }
        if (totalZooValue >= 100000000000000000000f && totalZooValue < 1000000000000000000000f)
        {
            zooSellPrice = 110;
            return;
        }
        if (totalZooValue >= 1000000000000000000000f && totalZooValue < 10000000000000000000000f)
        {
            zooSellPrice = 121;
            return;
        }
        if (totalZooValue >= 10000000000000000000000f && totalZooValue < 100000000000000000000000f)
        {
            zooSellPrice = 132;
            return;
        }
        if (totalZooValue >= 100000000000000000000000f && totalZooValue < 1000000000000000000000000f)
        {
            zooSellPrice = 144;
            return;
        }
        if (totalZooValue >= 1000000000000000000000000f && totalZooValue < 10000000000000000000000000f)
        {
            zooSellPrice = 156;
            return;
        }
        if (totalZooValue >= 10000000000000000000000000f && totalZooValue < 100000000000000000000000000f)
        {
            zooSellPrice = 169;
            return;
        }
        if (totalZooValue >= 100000000000000000000000000f && totalZooValue < 1E+27f)
        {
            zooSellPrice = 182;
            return;
        }
        if (totalZooValue >= 1E+27f && totalZooValue < 1E+28f)
        {
            zooSellPrice = 196;
            return;
        }
        if (totalZooValue >= 1E+28f && totalZooValue < 1E+29f)
        {
            zooSellPrice = 210;
            return;
        }
        if (totalZooValue >= 1E+29f && totalZooValue < 1E+30f)
        {
            zooSellPrice = 225;
            return;
        }
        if (totalZooValue >= 1E+30f && totalZooValue < 1E+31f)
        {
            zooSellPrice = 240;
            return;
        }
        if (totalZooValue >= 1E+31f && totalZooValue < 1E+32f)
        {
            zooSellPrice = 256;
            return;
        }
        // Top tier is open ended: any value of 1e32 or more gives 272.
        if (totalZooValue >= 1E+32f)
        {
            zooSellPrice = 272;
            return;
        }
        else
        {
            // Reached for values below 1e8, negatives, or NaN, since NaN fails every comparison.
            zooSellPrice = 0;
            return;
        }
    }

    /// <summary>
    /// Order matters: TotalZooValueCalc refreshes totalZooValue before BaseFossilValueCalc reads
    /// it, and the T-Rex block then builds on zooSellPrice.
    /// </summary>
    public void SellZooCalc()
    {
        TotalZooValueCalc();

        BaseFossilValueCalc();

        // Selling needs the same 1e8 value at which the fossil tier stops being 0, and is blocked
        // while a challenge runs or its reward is unclaimed.
        if (totalZooValue >= 100000000f && !challenge.challengeActiveBool && !challenge.challengeRewardReady)
        {
            sellZooButton.interactable = true;
            sellZooRequirementText.SetActive(false);
        }
        else
        {
            sellZooButton.interactable = false;
            sellZooRequirementText.SetActive(true);
            sellZooCurrentValueDisplay.text = "Your zoo must be worth over $100 Mil to sell";
        }

        sellZooCurrentValueText.text = "$" + NumberConverter.Instance.GetNumberIntoString(totalZooValue);
        sellZooFossilAmountText.text = zooSellPrice.ToString("f0");

        // Rare animal slot 19 scales the fossil reward: bonus = round(base * benefit - base); base
        // 25 with benefit 1.2 gives 30 - 25 = 5 and a total of 30.
        if (rareAnimals.animalUnlockedBool[19] == true)
        {
            tRexBonusTextObject.SetActive(true);
            totalSellZooFossilAmountTextObject.SetActive(true);
            tRexBonusTextObject2.SetActive(true);
            totalSellZooFossilAmountTextObject2.SetActive(true);
            tRexBonusAmount = Mathf.RoundToInt((zooSellPrice * rareAnimals.currentBenefit[19]) - zooSellPrice);
            tRexBonusText.text = tRexBonusAmount.ToString("f0");
            zooTotalSellPrice = zooSellPrice + tRexBonusAmount;
            totalSellZooFossilAmountText.text = zooTotalSellPrice.ToString("f0");
        }
        else
        {
            tRexBonusTextObject.SetActive(false);
            totalSellZooFossilAmountTextObject.SetActive(false);
            tRexBonusTextObject2.SetActive(false);
            totalSellZooFossilAmountTextObject2.SetActive(false);
            // Keeps zooTotalSellPrice equal to the base so later readers never see a stale bonus.
            zooTotalSellPrice = zooSellPrice;
        }

        // Needs 60 gems in Money.science, the amount TradeGemsForFossils deducts, plus the same
        // value and challenge conditions as a normal sale.
        if (Money.science >= 60 && totalZooValue >= 100000000f && !challenge.challengeActiveBool && !challenge.challengeRewardReady)
        {
            tradeGemsForFossilsButton.interactable = true;
        }
        else
        {
            tradeGemsForFossilsButton.interactable = false;
        }

        UIManager.sellZooPanelOpen = true;

        if (!challenge.challengeActiveBool && !challenge.challengeRewardReady)
        {
            sellZooChallengeActiveText.SetActive(false);
        }
        else
        {
            sellZooChallengeActiveText.SetActive(true);
        }
    }

    /// <summary>
    /// Started and stopped by name, because StopCoroutine with a string only stops instances that
    /// were started with that string.
    /// </summary>
    public void StartStatCheck()
    {
        StartCoroutine("StatCheck");
    }

    public void StopStatCheck()
    {
        StopCoroutine("StatCheck");
    }

    /// <summary>
    /// Endless two-second refresh of all stats and labels; it keeps running until StopStatCheck is
    /// called or the object is disabled.
    /// </summary>
    public IEnumerator StatCheck()
    {

        while (true)
        {
            // Reset each pass because the loop below adds to them with +=.
            animalsBorn = 0;
            animalsDead = 0;
            animalsBought = 0;
            animalsSold = 0;


            for (i = 0; i <= Stats.speciesOwned - 1; i++)
            {
                popPerSecStat[i] = (animal[i].birthRate / 100) - (animal[i].deathRate / 100);
                incomePerSecAnimal[i] = popPerSecStat[i] * (animal[i].sellPrice / BuyMultiplier.buyMultiplier);
                // Each sum runs over the whole array every iteration, so only the values after the
                // last owned slot are complete.
                incomePerSecAnimalTotal = incomePerSecAnimal.Sum();
                animalCounts[i] = animal[i].count;
                totalAnimals = animalCounts.Sum();
                animalValue[i] = animal[i].count * (animal[i].sellPrice / BuyMultiplier.buyMultiplier);
                totalAnimalValue = animalValue.Sum();

                animalsBorn += animal[i].animalsBorn;
                animalsDead += animal[i].animalsDead;
                animalsBought += animal[i].animalsBought;
                animalsSold += animal[i].animalsSold;

                // Under a million the count is shown with thousands separators, otherwise in
                // NumberConverter's short form; the labels are rewritten for every slot, and the
                // last slot leaves the full totals.
                if (animalsBorn < 1000000)
                {
                    animalsBornDisplay.text = "Animals Born: " + animalsBorn.ToString("#,###0");
                }
                else
                {
                    animalsBornDisplay.text = "Animals Born: " + NumberConverter.Instance.GetNumberIntoString(animalsBorn);
                }

                if (animalsDead < 1000000)
                {
                    animalsDeadDisplay.text = "Animals Dead: " + animalsDead.ToString("#,###0");
                }
                else
                {
                    animalsDeadDisplay.text = "Animals Dead: " + NumberConverter.Instance.GetNumberIntoString(animalsDead);
                }

                if (animalsBought < 1000000)
                {
                    animalsBoughtDisplay.text = "Animals Bought: " + animalsBought.ToString("#,###0");
                }
                else
                {
                    animalsBoughtDisplay.text = "Animals Bought: " + NumberConverter.Instance.GetNumberIntoString(animalsBought);
                }

                if (animalsSold < 1000000)
                {
                    animalsSoldDisplay.text = "Animals Sold: " + animalsSold.ToString("#,###0");
                }
                else
                {
                    animalsSoldDisplay.text = "Animals Sold: " + NumberConverter.Instance.GetNumberIntoString(animalsSold);
                }
            }

            // Same formula as TotalZooValueCalc, applied after the loop so the complete
            // totalAnimalValue is used.
            totalZooValue = totalAnimalValue + Money.cash + improvementMoneySpent + upgradeMoneySpent;

            // Only slot 0's mating speed is shown; otherwise the rate is 1 / matingSpeedVisible,
            // so 0.5 shows "2.00 / sec".
            if (animal[0].matingSpeed == 1)
            {
                matingRateDisplay.text = "Mating Rate: Once Per Second";
            }
            else
            {
                matingRateDisplay.text = "Mating Rate: " + (1 / animal[0].matingSpeedVisible).ToString("f2") + " / sec";
            }

            totalZooValueDisplay.text = "Total Zoo Value: $ " + NumberConverter.Instance.GetNumberIntoString(totalZooValue);

            SpeciesOwnedDisplay.text = "Species Owned: " + Stats.speciesOwned;
            incomePerSecAnimalTotalDisplay.text = "Theo Animal Income: $ " + NumberConverter.Instance.GetNumberIntoString(incomePerSecAnimalTotal) + " /sec";
            totalAnimalsDisplay.text = "Total Animals: " + totalAnimals.ToString("#,###0");
            totalAnimalValueDisplay.text = "Animals: $ " + NumberConverter.Instance.GetNumberIntoString(totalAnimalValue);
            upgradeValueDisplay.text = "Upgrades: $" + NumberConverter.Instance.GetNumberIntoString(upgradeMoneySpent);
            improvementValueDisplay.text = "Zoo Improvements: $" + NumberConverter.Instance.GetNumberIntoString(improvementMoneySpent);

            idleTimeConverted = Build.maxIdleTime / 60;
            maxIdleTimeDisplay.text = "Max Idle Time: " + idleTimeConverted + " Minutes";
            totalVisitorsDisplay.text = "Visitors: " + Visitors.visitors.ToString("#,###0");
            visitorIncomeDisplay.text = "Visitor Income: $ " + NumberConverter.Instance.GetNumberIntoString(Visitors.incomePerSec) + " /sec";
            incomePerVisitorDisplay.text = "Income Per Visitor: $" + NumberConverter.Instance.GetNumberIntoString(Visitors.visitorIncomeTotal);
            visitorsTotalIncomeDisplay.text = "Total Income From Visitors: $" + NumberConverter.Instance.GetNumberIntoString(Stats.visitorsTotalIncome);

            tradeCountDisplay.text = "Trades Completed: " + tradeCount.ToString("#,###0");
            tradeGemsDisplay.text = "Gems Earned from Trades: " + tradeGems.ToString("#,###0");
            tradeCashDisplay.text = "Cash Earned from Trades: $ " + NumberConverter.Instance.GetNumberIntoString(tradeCash);

            zooAge = DateTime.Now - zooStart;
            zooAgeSeconds = zooAge.Seconds;
            zooAgeMinutes = zooAge.Minutes;
            zooAgeHours = zooAge.Hours;
            zooAgeDays = zooAge.Days;

            zooStartDisplay.text = "First Zoo Founded: " + zooStart;

            // Picks one of three formats: with a day or more it shows days, hours and minutes;
            // with under a day but an hour or more it shows hours, minutes and seconds; otherwise
            // minutes and seconds, for example 1 h 5 m 3 s gives "1 Hrs, 5 Min, 3 Sec".
            if (zooAge.Days >= 1)
            {
                zooAgeDisplay.text = "Total Game Time: " + zooAgeDays.ToString("#,###0") + " Days, " + zooAgeHours + " Hrs, " + zooAgeMinutes + " Min";
            }
            else if (zooAge.Days < 1 && zooAge.Hours >= 1)
            {
                zooAgeDisplay.text = "Total Game Time: " + zooAgeHours + " Hrs, " + zooAgeMinutes + " Min, " + zooAgeSeconds + " Sec";
            }
            else
            {
                zooAgeDisplay.text = "Total Game Time: " + zooAgeMinutes + " Min, " + zooAgeSeconds + " Sec";
            }

            // Next daily gift is due 24 hours after its start time; a positive span is shown by
            // building a DateTime from its ticks and formatting HH:mm:ss.
            dailyGiftTimeLeft = Events.eventDailyGiftStartTime.AddHours(24) - DateTime.Now;

            // The Ticks > 0 check is needed because a DateTime cannot be built from negative
            // ticks.
            if (dailyGiftTimeLeft.Ticks > 0) nextDailyGiftDisplay.text = "Next Daily Gift In: " + new DateTime(dailyGiftTimeLeft.Ticks).ToString("HH:mm:ss");
            else nextDailyGiftDisplay.text = "Next Daily Gift In: Gift Available!";

            // The free gift, ad gift and event timers use windows of 4, 10 and 4 minutes and
            // follow the same pattern as the daily gift.
            freeGiftTimeLeft = Events.eventFreeGiftStartTime.AddMinutes(4) - DateTime.Now;

            if (freeGiftTimeLeft.Ticks > 0) freeGiftDisplay.text = "Next Free Gift Logic In: " + new DateTime(freeGiftTimeLeft.Ticks).ToString("HH:mm:ss");
            else freeGiftDisplay.text = "Next Free Gift Logic In: Gift Logic Active!";

            freeGiftAdTimeLeft = Events.eventFreeAdGiftStartTime.AddMinutes(10) - DateTime.Now;

            if (freeGiftAdTimeLeft.Ticks > 0) freeAdGiftDisplay.text = "Next Free Gift Logic In: " + new DateTime(freeGiftAdTimeLeft.Ticks).ToString("HH:mm:ss");
            else freeAdGiftDisplay.text = "Next Free Gift Logic In: Gift Logic Active!";

            nextEventTimeLeft = Events.eventStartTime.AddMinutes(4) - DateTime.Now;

            if (nextEventTimeLeft.Ticks > 0) nextEventDisplay.text = "Next Event Logic In: " + new DateTime(nextEventTimeLeft.Ticks).ToString("HH:mm:ss");
            else nextEventDisplay.text = "Next Event Logic in: Gift Logic Active!";

            freeGiftCountDisplay.text = "Free Gifts: " + Events.freeGiftCount.ToString("#,###0");
            freeGiftTotalValueDisplay.text = "Free Gift Total Cash: $ " + NumberConverter.Instance.GetNumberIntoString(Events.freeGiftTotalValue);
            freeGiftTotalValueGemDisplay.text = "Free Gift Total Gems: " + Events.freeGiftTotalValueGem.ToString("#,###0");

            //Zoo Information
            zoosSoldDisplay.text = "Zoos Sold: " + zoosSold.ToString("#,###0");
            currentZooStartDateDisplay.text = "Current Zoo Founded On " + currentZooStartDate;
            // Same three-format display as the total game time, but measured from
            // currentZooStartDate.
            currentZooAge = DateTime.Now - currentZooStartDate;
            currentZooAgeSeconds = currentZooAge.Seconds;
            currentZooAgeMinutes = currentZooAge.Minutes;
            currentZooAgeHours = currentZooAge.Hours;
            currentZooAgeDays = currentZooAge.Days;

            if (currentZooAge.Days >= 1)
            {
                currentZooAgeDisplay.text = "Zoo Age: " + currentZooAgeDays.ToString("#,###0") + " Days, " + currentZooAgeHours + " Hrs, " + currentZooAgeMinutes + " Min";
            }
            else if (currentZooAge.Days < 1 && currentZooAge.Hours >= 1)
            {
                currentZooAgeDisplay.text = "Zoo Age: " + currentZooAgeHours + " Hrs, " + currentZooAgeMinutes + " Min, " + currentZooAgeSeconds + " Sec";
            }
            else
            {
                currentZooAgeDisplay.text = "Zoo Age: " + currentZooAgeMinutes + " Min, " + currentZooAgeSeconds + " Sec";
            }
            mostSpeciesOwnedDisplay.text = "Most Species Owned: " + (animalsUnlockedOnce);
            tradesCancelledDisplay.text = "Trades Cancelled: " + trader.cancelledTradeCount.ToString("#,###0");
            // Combined value is recomputed every pass so that it includes the current
            // totalZooValue.
            CalculateCombinedZoosValues();
            combinedZoosValueText.text = "Combined Zoos Value: $ " + NumberConverter.Instance.GetNumberIntoStringDouble(combinedZoosValue, false, true);
            rareAnimalsOwned.text = "Rare Animals Owned: " + rareAnimals.rareAnimalsOwned;
            totalFossilsEarned.text = "Total Fossils Earned: " + rareAnimals.totalFossilsEarned.ToString("#,###0");
            speciesUnlockedCountTotal.text = "Alternate Species Unlocked: " + species.speciesUnlockedCountTotal.ToString("#,###0");

            // When rare animal slot 8 is unlocked, the Shinigami cash total is rebuilt from the
            // per-slot amounts for the first animalsUnlockedOnce slots.
            if (rareAnimals.animalUnlockedBool[8] == true)
            {
                rareAnimals.cashEarnedFromShinigamiTotal = 0;

                for (int i = 0; i < animalsUnlockedOnce; i++)
                {
                    rareAnimals.cashEarnedFromShinigamiTotal += rareAnimals.cashEarnedFromShinigami[i];
                }

                ShinigamiTotalCashEarned.text = "Cash Earned From Shinigami: $" + NumberConverter.Instance.GetNumberIntoStringDouble(rareAnimals.cashEarnedFromShinigamiTotal, false, true);
            }

            zooChallengesCompleteText.text = "Challenges Complete: " + challenge.challengesCompleted.ToString("f0");
            zooChallengeBestTierText.text = "Challenge Best Tier: " + challenge.bestChallengeTier.ToString("f0");
            // Precedence of the challenge text: in progress, then reward to claim, then fewer than
            // 2 zoos sold, then available now, then a countdown in days, hours and minutes.
            if (challenge.challengeActiveBool == true)
            {
                zooChallengeTimeUntilNextText.text = "Next Challenge In: Challenge In Progress";
            }
            else if (challenge.challengeRewardReady == true)
            {
                zooChallengeTimeUntilNextText.text = "Next Challenge In: Claim Your Prize";
            }
            else if (zoosSold < 2)
            {
                zooChallengeTimeUntilNextText.text = "Next Challenge In: Not Available Yet";
            }
            else if (challenge.challengeActiveBool == false && challenge.nextChallengeAvailableTime < DateTime.Now)
            {
                zooChallengeTimeUntilNextText.text = "Next Challenge In: Now!";
            }
            else
            {
                zooChallengeTimeUntilNextText.text = "Next Challenge In: " + challenge.timespanUntilNextChallengeAvailable.Days + " Days "
                + challenge.timespanUntilNextChallengeAvailable.Hours + " Hrs " + challenge.timespanUntilNextChallengeAvailable.Minutes + " Min";
            }

            // Two-second pause between refreshes.
            yield return new WaitForSeconds(2f);
        }
    }

    /// <summary>
    /// Starts Cthulhu at level 1 with weight 10 and no gems, enables sacrifice for slots 0 to 3,
    /// opens a gem window of one production period and starts the gem coroutine.
    /// </summary>
    public void StartCthulhu()
    {
        cthulhuActive = true;
        level = 1;
        weight = 10;
        cthulhuGemsAvailable = 0;

        // Must run before gemTimeEnd is set, because it loads gemProductionRate for the level
        // (86400 s at level 1).
        CthulhuLevelSettings();

        for (i = 0; i <= 3; i++) animal[i].sacrificeEnabled = true; 
        cthulhuBottomPanelButton.SetActive(true);
        gemTimeStart = System.DateTime.Now;
        gemTimeEnd = System.DateTime.Now.AddSeconds(gemProductionRate);
        timeUntilNextGem = gemTimeEnd - gemTimeStart;
        timeUntilNextGemSeconds = timeUntilNextGem.TotalSeconds;
        StartCoroutine("CthulhuGemUpdate");

        // Analytics event carrying the current zoo age and its total hours.
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Total Game Time", currentZooAge);
        eventCategoryVar.Add("Total Game Hours", currentZooAge.TotalHours);

        Analytics.CustomEvent("Cthulhu Start", eventCategoryVar);

    }
    /// <summary>
    /// Shows the summary slider and sacrifice toggle; the slider is weight/weightMax, so 10 of
    /// 100000 gives 0.0001.
    /// </summary>
    public void StartCthulhu2()
    {
        sacrificeToggleObject.SetActive(true);
        weightSummarySliderObject.SetActive(true);
        weightSummarySlider.value = weight / weightMax;
        weightSummaryDisplay.text = NumberConverter.Instance.GetNumberIntoString(weight, true) + " / " + NumberConverter.Instance.GetNumberIntoString(weightMax, true);
    }

    /// <summary>
    /// Reprices sacrifice-enabled slots after the buy multiplier changes: animalWeight *
    /// buyMultiplier, so a weight of 50 at multiplier 10 shows 500.
    /// </summary>
    public void SacrificeBuyMultiplierChange()
    {
        for (i = 0; i <= Stats.speciesOwned - 1; i++)
        {
            if (animal[i].sacrificeEnabled == true)
            {
                animal[i].animalWeightAfterMult = animal[i].animalWeight * BuyMultiplier.buyMultiplier;
                sacrificePrice[i].text = NumberConverter.Instance.GetNumberIntoString(animal[i].animalWeightAfterMult, true);
            }
        }
    }

    /// <summary>
    /// When a species is unlocked while sacrifice is on, gives only the newest slot,
    /// speciesOwned-1, the sacrifice label, price and green sprite, and marks it enabled.
    /// </summary>
    public void SacrificeToggleOnAnimalUnlock()
    {
        if (sacrificeToggleOn == true)
        {
            i = Stats.speciesOwned -1;
            sacrificeText[i].text = "Sacrifice";
            animal[i].animalWeightAfterMult = animal[i].animalWeight * BuyMultiplier.buyMultiplier;
            sacrificePrice[i].text = NumberConverter.Instance.GetNumberIntoString(animal[i].animalWeightAfterMult, true);
            animal[i].sacrificeEnabled = true;
            animalSellImage[i].sprite = greenSacrificeButton;
        }
    }
        /// <summary>
        /// Flips sacrificeToggleOn; turning it off restores "Sell" prices through AnimalPriceUpdate
        /// with red sprites, and turning it on shows weight prices with green sprites, in both
        /// cases only for sacrifice-enabled slots.
        /// </summary>
        public void SacrificeToggle()
    {

        if (sacrificeToggleOn == true)
        {
            sacrificeToggleOn = false;
            sacrificeToggleDisplay.text = "Sacrifice Off";

            for (i = 0; i <= Stats.speciesOwned -1; i++)
            {
                if (animal[i].sacrificeEnabled == true)
                {
                    sacrificeText[i].text = "Sell";
                    animal[i].AnimalPriceUpdate();
                    // The shared toggle image only changes if at least one owned slot is
                    // sacrifice-enabled.
                    sacrificeButtonImage.sprite = redSacrificeButton;
                    animalSellImage[i].sprite = redSacrificeButton;
                }
            }
        }
        else
        {
            sacrificeToggleOn = true;
            sacrificeToggleDisplay.text = "Sacrifice On";

            for (i = 0; i <= Stats.speciesOwned -1; i++)
            {
                if (animal[i].sacrificeEnabled == true)
                {
                    sacrificeText[i].text = "Sacrifice";
                    animal[i].animalWeightAfterMult = animal[i].animalWeight * BuyMultiplier.buyMultiplier;
                    sacrificePrice[i].text = NumberConverter.Instance.GetNumberIntoString(animal[i].animalWeightAfterMult, true);
                    sacrificeButtonImage.sprite = greenSacrificeButton;
                    animalSellImage[i].sprite = greenSacrificeButton;
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the summary slider and text, and switches the bottom icon to orange once weight
    /// reaches weightMax and enough zoos are sold; switching back to black happens in
    /// CthulhuLevelUp and CthulhuReset.
    /// </summary>
    public void WeightUpdateSummary()
    {
        weightSummarySlider.value = Stats.weight / Stats.weightMax;
        weightSummaryDisplay.text = NumberConverter.Instance.GetNumberIntoString(Stats.weight, true) + " / " + NumberConverter.Instance.GetNumberIntoString(Stats.weightMax, true);

        if (Stats.weight >= Stats.weightMax && zoosSold >= cthulhuZoosSoldRequirement)
        {
            cthulhuBottomIconOrange.SetActive(true);
            cthulhuBottomIconBlack.SetActive(false);
        }
    }

    /// <summary>
    /// Raises the level and loads its settings first, so the button check, image scale and timer
    /// shift below all use the new level's values.
    /// </summary>
    public void CthulhuLevelUp()
    {
        level = level + 1;
        CthulhuLevelSettings();

        if (weight >= weightMax && zoosSold >= cthulhuZoosSoldRequirement)
        {
            CthulhuLevelUpButton.interactable = true;
        }
        else
        {
            CthulhuLevelUpButton.interactable = false;
        }

        

        // Scale grows by 0.1 per level, so level 3 gives 1.3 on x and y.
        cthulhuTransform[cthulhuImageNumber].localScale = new Vector3(1+(level*0.1f), 1 + (level * 0.1f), 1);

        // Moves the end of the current gem window earlier by the new rate, for example 57600 s at
        // level 2; if less than that remained, the next CthulhuGemUpdate tick produces a gem.
        gemTimeEnd = gemTimeEnd.AddSeconds(-gemProductionRate);

        WeightUpdateSummary();
        weightSlider.value = Stats.weight / Stats.weightMax;
        weightDisplay.text = NumberConverter.Instance.GetNumberIntoString(Stats.weight, true) + " / " + NumberConverter.Instance.GetNumberIntoString(Stats.weightMax, true);

        // Reprices newly enabled slots, since CthulhuLevelSettings has just enabled up to level*4
        // slots.
        if (sacrificeToggleOn == true)
        {
            for (i = 0; i <= Stats.speciesOwned - 1; i++)
            {
                if (animal[i].sacrificeEnabled == true)
                {
                    sacrificeText[i].text = "Sacrifice";
                    animal[i].animalWeightAfterMult = animal[i].animalWeight * BuyMultiplier.buyMultiplier;
                    sacrificePrice[i].text = NumberConverter.Instance.GetNumberIntoString(animal[i].animalWeightAfterMult, true);
                    sacrificeButtonImage.sprite = greenSacrificeButton;
                    animalSellImage[i].sprite = greenSacrificeButton;
                }
            }
        }

        // Resets the icon to black, then cthulhuBottomButtonColorChange turns it orange again if
        // the new requirement is already met.
        cthulhuBottomIconOrange.SetActive(false);
        cthulhuBottomIconBlack.SetActive(true);
        cthulhuBottomButtonColorChange();

        // Level 11 ends the game: the end panel is moved to the front and the summary controls are
        // hidden.
        if (level == 11)
        {
            gameEndPanel.SetActive(true);
            gameEndPanel.transform.SetAsLastSibling();
            beatGame = true;
            weightSummarySliderObject.SetActive(false);
            sacrificeToggleObject.SetActive(false);
        }

        if (Stats.zoosSold >= Stats.cthulhuZoosSoldRequirement)
        {
            moreZoosSoldRequiredObject.SetActive(false);
        }
        else 
        {
            moreZoosSoldRequiredObject.SetActive(true);
        }
    }

    /// <summary>
    /// Closing the panel restores the slower 5-second gem tick; the running coroutine only picks
    /// this up after its current wait.
    /// </summary>
    public void CthulhuPanelClose()
    {
        cthulhuPanelOpen = false;
        cthulhuPanel.SetActive(false);
        bottomPanel.SetActive(true);
        cthulhuUpdateSpeed = 5;
    }

    /// <summary>
    /// Opens the Cthulhu panel, shows a random image scaled for the level, refreshes weight, gems
    /// and buttons, and restarts the gem coroutine at the 1-second tick.
    /// </summary>
    public void CthulhuUIUpdate()
    {

        cthulhuPanelOpen = true;


        // The integer overload of Random.Range excludes the maximum, so the result is 0, 1 or 2,
        // one per cthulhuImageObject entry.
        cthulhuImageNumber = UnityEngine.Random.Range(0, 3);
        cthulhuImageObject[0].SetActive(false);
        cthulhuImageObject[1].SetActive(false);
        cthulhuImageObject[2].SetActive(false);

        cthulhuImageObject[cthulhuImageNumber].SetActive(true);


        CthulhuLevelSettings();
        cthulhuTransform[cthulhuImageNumber].localScale = new Vector3(1 + (level * 0.1f), 1 + (level * 0.1f), 1);



        cthulhuPanelOpen = true;
        cthulhuUpdateSpeed = 1;
        cthulhuPanel.SetActive(true);
        bottomPanel.SetActive(false);
        weightSlider.value = Stats.weight / Stats.weightMax;
        weightDisplay.text = NumberConverter.Instance.GetNumberIntoString(Stats.weight, true) + " / " + NumberConverter.Instance.GetNumberIntoString(Stats.weightMax, true);
        cthulhuGemsAvailableText.text = " x " + cthulhuGemsAvailable;

        // Unlike in CthulhuLevelUp, level 11 is excluded here, so the level-up button stays
        // disabled at the top level.
        if (weight >= weightMax && zoosSold >= cthulhuZoosSoldRequirement && level < 11)
        {
            CthulhuLevelUpButton.interactable = true;
        }
        else
        {
            CthulhuLevelUpButton.interactable = false;
        }


        if (cthulhuGemsAvailable > 0)
        {
            CthulhuGemClaimButton.interactable = true;
        }
        else
        {
            CthulhuGemClaimButton.interactable = false;
        }


        if (level == 10)
        {
            cthulhuLevelUpText.text = "CONQUER";
        }

        if (Stats.zoosSold >= Stats.cthulhuZoosSoldRequirement)
        {
            moreZoosSoldRequiredObject.SetActive(false);
        }
        else
        {
            moreZoosSoldRequiredObject.SetActive(true);
        }

        if (level < 11)
        {
            zoosSoldRequiredToUpgrade.text = "Zoos Sold Required To Upgrade: " + cthulhuZoosSoldRequirement;
                // The best consumable animal is slot level*4-1, the last slot CthulhuLevelSettings
                // enables; level 3 gives slot 11.
                if (animal[(Stats.level * 4) - 1].animalName != null)
                    {
                    bestAnimalString = animal[(Stats.level * 4) - 1].animalName;
                }
            bestAnimalText.text = "Best Animal Cthulhu Can Consume: " + bestAnimalString;
        }
        else
        {
            zoosSoldRequiredToUpgrade.text = "Zoos Sold Required To Upgrade: Max";
            bestAnimalText.text = "Best Animal Cthulhu Can Consume: EVERYTHING";
        }

        // Stopping before starting keeps a single instance running and applies the new tick speed
        // at once.
        StopCoroutine("CthulhuGemUpdate");
        StartCoroutine("CthulhuGemUpdate");
    }

    public void CthulhuGemUpdateStop()
        {
        StopCoroutine("CthulhuGemUpdate");
    }
    /// <summary>
    /// Each tick computes the time left and the slider fill 1 - remaining/rate; with rate 86400 and
    /// 21600 s left the fill is 0.75.
    /// </summary>
    public IEnumerator CthulhuGemUpdate()
        {

        while (true)
        {

            timeUntilNextGem = gemTimeEnd - System.DateTime.Now;
            gemSlider.value = 1 - ((float)timeUntilNextGem.TotalSeconds / (float)gemProductionRate);

            // The text only updates while time remains, since a negative span cannot become a
            // DateTime.
            if (timeUntilNextGem.Ticks > 0)
            {
                gemTimeLeftText.text = new DateTime(timeUntilNextGem.Ticks).ToString("HH:mm:ss");
            }

            // Clamps the count after a level change or a loaded value pushes it above the cap.
            if (cthulhuGemsAvailable > cthulhuGemsMax)
            {
                cthulhuGemsAvailable = cthulhuGemsMax;
            }

            if (cthulhuGemsAvailable < 1)
            {
                CthulhuGemClaimButton.interactable = false;
            }
            else
            {
                CthulhuGemClaimButton.interactable = true;
            }

            // When the window has expired and gems are below the cap, one gem is added and a new
            // window starts from now; at the cap the expired window is left as it is and "Max Gem
            // Capacity" is shown.
            if (gemTimeEnd < System.DateTime.Now)
            {

                    if (cthulhuGemsAvailable < cthulhuGemsMax)
                    {
                        cthulhuGemsAvailable++;
                        // The new window starts at the current time, not at the old end, so each
                        // tick adds at most one gem and any elapsed time beyond one window is not
                        // carried over.
                        gemTimeStart = System.DateTime.Now;
                        gemTimeEnd = gemTimeStart.AddSeconds(gemProductionRate);
                        timeUntilNextGem = gemTimeEnd - System.DateTime.Now;
                        gemSlider.value = 0;
                        CthulhuGemClaimButton.interactable = true;
                        cthulhuGemsAvailableText.text = " x " + cthulhuGemsAvailable;
                    }
                else
                {
                    gemTimeLeftText.text = "Max Gem Capacity";
                }

            }

            yield return new WaitForSeconds(cthulhuUpdateSpeed);
        }
    }

    /// <summary>
    /// Moves all stored gems into Money.science and clears the count; if the count was at the cap,
    /// the timer restarts first, since production stopped while full.
    /// </summary>
    public void CthulhuGemClaim()
    {

        if (cthulhuGemsAvailable >= cthulhuGemsMax)
        {
            gemTimeStart = System.DateTime.Now;
            gemTimeEnd = gemTimeStart.AddSeconds(gemProductionRate);
        }
        Money.science = Money.science + cthulhuGemsAvailable;
        money.GemUpdate();
        cthulhuGemsAvailable = 0;
        CthulhuGemClaimButton.interactable = false;
        cthulhuGemsAvailableText.text = " x " + cthulhuGemsAvailable;
    }

    /// <summary>
    /// Rebuilds Cthulhu UI and timers from saved state when active; gemTimeEnd is derived from the
    /// saved gemTimeStart plus the current level's rate, and the coroutine then credits one gem if
    /// that time has passed.
    /// </summary>
    public void CthulhuLoad()
    {
        if (cthulhuActive == true)
        {
            if (level < 11)
            {
                weightSummarySliderObject.SetActive(true);
                sacrificeToggleObject.SetActive(true);
            }
            cthulhuBottomPanelButton.SetActive(true);
            CthulhuLevelSettings();

            WeightUpdateSummary();
            SacrificeToggleOnLoad();



            gemTimeEnd = gemTimeStart.AddSeconds(gemProductionRate);
            StartCoroutine("CthulhuGemUpdate");
            cthulhuWasLoaded = true;
            cthulhuBottomButtonColorChange();

        }
    }
    /// <summary>
    /// Only ever switches to orange; callers that need the black icon set it themselves first.
    /// </summary>
    public void cthulhuBottomButtonColorChange()
    {
        if (weight >= weightMax && zoosSold >= cthulhuZoosSoldRequirement)
        {
            cthulhuBottomIconOrange.SetActive(true);
            cthulhuBottomIconBlack.SetActive(false);
        }
    }
    /// <summary>
    /// Same branches as SacrificeToggle but applies the saved flag without flipping it.
    /// </summary>
    public void SacrificeToggleOnLoad()
    {

        if (sacrificeToggleOn == false)
        {
            sacrificeToggleDisplay.text = "Sacrifice Off";

            for (i = 0; i <= Stats.speciesOwned - 1; i++)
            {
                if (animal[i].sacrificeEnabled == true)
                {
                    sacrificeText[i].text = "Sell";
                    animal[i].AnimalPriceUpdate();
                    sacrificeButtonImage.sprite = redSacrificeButton;
                    animalSellImage[i].sprite = redSacrificeButton;
                }
            }
        }
        else
        {
            sacrificeToggleDisplay.text = "Sacrifice On";

            for (i = 0; i <= Stats.speciesOwned - 1; i++)
            {
                if (animal[i].sacrificeEnabled == true)
                {
                    sacrificeText[i].text = "Sacrifice";
                    animal[i].animalWeightAfterMult = animal[i].animalWeight * BuyMultiplier.buyMultiplier;
                    sacrificePrice[i].text = NumberConverter.Instance.GetNumberIntoString(animal[i].animalWeightAfterMult, true);
                    sacrificeButtonImage.sprite = greenSacrificeButton;
                    animalSellImage[i].sprite = greenSacrificeButton;
                }
            }
        }
    }

    /// <summary>
    /// Turns Cthulhu off, hides its UI, sets level 1 and weight 10, and restores "Sell" on slots 0
    /// to 39 whatever speciesOwned is, so all 40 entries of the parallel arrays must exist.
    /// </summary>
    public void CthulhuReset()
    {
        cthulhuActive = false;
        cthulhuBottomPanelButton.SetActive(false);
        weightSummarySliderObject.SetActive(false);
        sacrificeToggleObject.SetActive(false);
        cthulhuPanel.SetActive(false);
        level = 1;
        weight = 10;

            for (i = 0; i <= 39; i++)
            {
                    sacrificeText[i].text = "Sell";
                    animal[i].AnimalPriceUpdate();
                    sacrificeButtonImage.sprite = redSacrificeButton;
                    animalSellImage[i].sprite = redSacrificeButton;
            }

        StopCoroutine("CthulhuGemUpdate");
        cthulhuBottomIconBlack.SetActive(true);
        cthulhuBottomIconOrange.SetActive(false);
        cthulhuLevelUpText.text = "Level Up";
    }

    /// <summary>
    /// Per-level table of weight cap, gem rate, gem cap and labels; levels below 1 are forced to 1,
    /// and levels above 11 match no branch, so the previous values remain.
    /// </summary>
    public void CthulhuLevelSettings()
    {
        if (level < 1) level = 1;

        if (level == 1)
        {
            weightMax = 100000;
            // 86400 s is 24 hours, matching the label; each later level's rate matches its hour
            // label in the same way.
            gemProductionRate = 86400;
            cthulhuGemsMax = 2;
            CthulhuLevelText.text = "Level 1 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 24 Hours";

        }
        else if (level == 2)
        {
            weightMax = 5000000;
            gemProductionRate = 57600;
            cthulhuGemsMax = 2;
            CthulhuLevelText.text = "Level 2 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 16 Hours";
        }
        else if (level == 3)
        {
            weightMax = 500000000;
            gemProductionRate = 43200;
            cthulhuGemsMax = 2;
            CthulhuLevelText.text = "Level 3 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 12 Hours";
        }
        else if (level == 4)
        {
            weightMax = 5E+10f;
            gemProductionRate = 36000;
            cthulhuGemsMax = 3;
            CthulhuLevelText.text = "Level 4 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 10 Hours";
        }
        else if (level == 5)
        {
            weightMax = 5E+12f;
            gemProductionRate = 28800;
            cthulhuGemsMax = 4;
            CthulhuLevelText.text = "Level 5 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 8 Hours";
        }
        else if (level == 6)
        {
            weightMax = 5E+14f;
            gemProductionRate = 25200;
            cthulhuGemsMax = 5;
            CthulhuLevelText.text = "Level 6 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 7 Hours";
        }
        else if (level == 7)
        {
            weightMax = 5E+16f;
            gemProductionRate = 21600;
            cthulhuGemsMax = 5;
            CthulhuLevelText.text = "Level 7 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 6 Hours";
        }
        else if (level == 8)
        {
            weightMax = 1E+19f;
            gemProductionRate = 18000;
            cthulhuGemsMax = 7;
            CthulhuLevelText.text = "Level 8 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 5 Hours";
        }
        else if (level == 9)
        {
            weightMax = 5E+21f;
            gemProductionRate = 14400;
            cthulhuGemsMax = 8;
            CthulhuLevelText.text = "Level 9 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 4 Hours";
        }
        else if (level == 10)
        { 
            weightMax = 5E+24f;
            gemProductionRate = 10800;
            cthulhuGemsMax = 10;
            CthulhuLevelText.text = "Level 10 Cthulhu";
            gemRateText.text = "Production: 1 Gem Every 3 Hours";
            cthulhuLevelUpText.text = "CONQUER";
        }
        else if (level == 11)
        {
            weightMax = 5E+30f;
            gemProductionRate = 7200;
            cthulhuGemsMax = 15;
            CthulhuLevelText.text = "Cthulhu Overlord";
            gemRateText.text = "Production: 1 Gem Every 2 Hours";
            cthulhuLevelUpText.text = "Max";
            CthulhuLevelUpButton.interactable = false;
        }

        // Below level 11, the zoos-sold requirement becomes level-1 and slots 0 to level*4-1 are
        // sacrifice-enabled, so level 3 enables 12 slots; at level 11 no slots are enabled here.
        if (level < 11)
        {
            cthulhuZoosSoldRequirement = level;
            gemMaxText.text = "Max Gem Capacity: " + cthulhuGemsMax;
            cthulhuZoosSoldRequirement = level - 1;

            for (i = 0; i <= (level * 4) - 1; i++)
            {
                animal[i].sacrificeEnabled = true;
            }
        }
        else
        {
            cthulhuZoosSoldRequirement = level;
            gemMaxText.text = "Max Gem Capacity: " + cthulhuGemsMax;
            cthulhuZoosSoldRequirement = level-1;
        }
    }

    /// <summary>
    /// Debug helpers: each adds a fixed amount of weight and refreshes the summary so the icon can
    /// change.
    /// </summary>
    public void cheat1()
    {
        Stats.weight += 1000000;
        WeightUpdateSummary();
    }

    public void cheat2()
    {
        Stats.weight += 1000000000;
        WeightUpdateSummary();
    }

    public void cheat3()
    {
        Stats.weight += 1000000000000;
        WeightUpdateSummary();
    }

    public void cheat4()
    {
        Stats.weight += 1000000000000000;
        WeightUpdateSummary();
    }

    public void cheat5()
    {
        // The long literal is converted to float when added to weight.
        Stats.weight += 1000000000000000000;
        WeightUpdateSummary();
    }

    public void cheat6()
    {
        Stats.weight += 1E+21f;
        WeightUpdateSummary();
    }

    /// <summary>
    /// Adds one sold zoo without running the sale logic.
    /// </summary>
    public void cheatZoosSold()
    {
        zoosSold = zoosSold + 1;
    }
    public void Cheat1000Fossils()
    {
        Money.prestigePoints = Money.prestigePoints + 1000;
        money.PrestigePointUpdate();
    }
    public void CheatMilFossils()
    {
        Money.prestigePoints = Money.prestigePoints + 1000000;
        money.PrestigePointUpdate();
    }

    /// <summary>
    /// Pays zooTotalSellPrice fossils, deducts 60 gems, counts the trade, runs saveLoad.SellZoo,
    /// logs twice the amount as fossils earned and sets the challenge flag; SellZooCalc must have
    /// run first to set zooTotalSellPrice.
    /// </summary>
    public void TradeGemsForFossils()
    {
        Money.prestigePoints = Money.prestigePoints + (zooTotalSellPrice);
        money.PrestigePointUpdate();
        Money.science = Money.science - 60;
        money.GemUpdate();
        tradeGemsForFossilsCount += 1;
        tradeGemsForFossilsAmount += zooTotalSellPrice;
        saveLoad.SellZoo();
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Fossils Earned", zooTotalSellPrice * 2f);


        Analytics.CustomEvent("Doubled Fossils", eventCategoryVar);
        challenge.doubleFossilsBool = true;
    }

    /// <summary>
    /// Shows twice zooTotalSellPrice, so a total of 30 reads as 60 fossils for 60 gems.
    /// </summary>
    public void FossilsAmountTextFunction()
    {
        tradeGemsForFossilsAmountText.text = "Selling your zoo for double fossils earns you " + (zooTotalSellPrice * 2) + " fossils " +
            "\n\nYou will spend 60 gems";
    }

    public void FossilsAmountTextFunction2()
    {
        sellZooForFossilsCheckText.text = "Are you sure you want to sell your zoo for " + (zooTotalSellPrice) + " fossils";
    }

    /// <summary>
    /// Records the remove-ads purchase, applies its permanent effects, and updates the free-gift ad
    /// sign when the remove-ads button was used.
    /// </summary>
    public void DisableAds()
    {
        adsDisablePurchase = true;
        DisableAdsSetup();

        if (events.removeAdsButtonUsed == true) events.freeGiftAdSignChange();
        
    }

    /// <summary>
    /// Keeps a mating boost of 0.3 active (shown as x 1.3), disables the boost button, recalculates
    /// mating speed and stops the boost timer; the gem-store panel is updated only if it is open.
    /// </summary>
    public void DisableAdsSetup()
    {
        Boosts.matingBoostActive = true;
        Boosts.matingBoost = 0.3f;
        boosts.matingBoostText.SetActive(true);
        boosts.matingBoostDisplay.text = "x 1.3";
        boosts.matingBoostButton.GetComponent<Button>().interactable = false;
        boosts.MatingSpeedCalc();
        boosts.StopMatingBoostTimer();

        if (UIManager.gemStoreOpen == true)
        {
            uiManager.removeAdsPurchasedPanel.SetActive(true);
            uiManager.removeAdsButton.interactable = false;
        }
    }

    /// <summary>
    /// Each of the analytics methods below sends a single custom event whose only parameter is
    /// animalsUnlockedOnce.
    /// </summary>
    public void RareIAPPurchaseFromPopUp()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Rare Pack From Pop Up", eventCategoryVar);
    }

    public void EpicIAPPurchaseFromPopUp()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Epic Pack From Pop Up", eventCategoryVar);
    }


    public void NotificationsYesAnalytic()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Notifications Yes", eventCategoryVar);
    }
    public void NotificationsNoAnalytic()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Notifications No", eventCategoryVar);
    }

    public void OpenZooAnalytic()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Zoo Opened", eventCategoryVar);
    }

    public void CheaterAnalytic()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Cheater", eventCategoryVar);
    }

    public void RareSpeciesUnlockedAnalytic()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Rare Species Unlocked", eventCategoryVar);
    }
    public void EpicSpeciesUnlockedAnalytic()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Epic Species Unlocked", eventCategoryVar);
    }
    public void LegendarySpeciesUnlockedAnalytic()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Legendary Species Unlocked", eventCategoryVar);
    }
    public void GemsPurchaseFromNotEnoughGemsPanelAnalytic()
    {
        var eventCategoryVar = new Dictionary<string, object>();
        eventCategoryVar.Add("Animals Unlocked Once", animalsUnlockedOnce);
        

        Analytics.CustomEvent("Not Enough Gems Panel Purchase", eventCategoryVar);
    }

    /// <summary>
    /// Matches the typed text against fixed codes in an else-if chain; the first code whose flag is
    /// unused grants cash, gems, a zoos-sold value, rare unlocks, ad removal, fossils or a species
    /// pack, then sets that flag so it cannot pay again.
    /// </summary>
    public void InputFieldCheck()
    {
        inputFieldString = inputFieldText.text + "";

        if (inputFieldString == "010000" && cheatUsedBool[0] == false)
        {
            Money.cash = Money.cash + 100000;
            cheatUsedBool[0] = true;
        }
        else if (inputFieldString == "013200" && cheatUsedBool[1] == false)
        {
            Money.cash = Money.cash + 100000000f;
            cheatUsedBool[1] = true;
        }
        else if (inputFieldString == "035600" && cheatUsedBool[2] == false)
        {
            Money.cash = Money.cash + 100000000000f;
            cheatUsedBool[2] = true;
        }
        else if (inputFieldString == "068200" && cheatUsedBool[3] == false)
        {
            Money.cash = Money.cash + 100000000000000f;
            cheatUsedBool[3] = true;
        }
        else if (inputFieldString == "095200" && cheatUsedBool[4] == false)
        {
            Money.cash = Money.cash + 100000000000000000f;
            cheatUsedBool[4] = true;
        }
        else if (inputFieldString == "058700" && cheatUsedBool[5] == false)
        {
            Money.cash = Money.cash + 100000000000000000000f;
            cheatUsedBool[5] = true;
        }
        else if (inputFieldString == "022200" && cheatUsedBool[6] == false)
        {
            Money.cash = Money.cash + 100000000000000000000000f;
            cheatUsedBool[6] = true;
        }
        else if (inputFieldString == "011900" && cheatUsedBool[7] == false)
        {
            Money.cash = Money.cash + 100000000000000000000000000f;
            cheatUsedBool[7] = true;
        }
        else if (inputFieldString == "099800" && cheatUsedBool[8] == false)
        {
            Money.cash = Money.cash + 100000000000000000000000000000f;
            cheatUsedBool[8] = true;
        }

        else if (inputFieldString == "144400" && cheatUsedBool[9] == false)
        {
            Money.science += 25;
            money.GemUpdate();
            cheatUsedBool[9] = true;
        }

        else if (inputFieldString == "155500" && cheatUsedBool[10] == false)
        {
            Money.science += 50;
            money.GemUpdate();
            cheatUsedBool[10] = true;
        }

        else if (inputFieldString == "11300" && cheatUsedBool[11] == false)
        {
            Money.science += 100;
            money.GemUpdate();
            cheatUsedBool[11] = true;
        }

        else if (inputFieldString == "11400" && cheatUsedBool[12] == false)
        {
            Money.science += 250;
            money.GemUpdate();
            cheatUsedBool[12] = true;
        }

        else if (inputFieldString == "119700" && cheatUsedBool[13] == false)
        {
            Money.science += 500;
            money.GemUpdate();
            cheatUsedBool[13] = true;
        }

        else if (inputFieldString == "119300" && cheatUsedBool[14] == false)
        {
            Money.science += 1000;
            money.GemUpdate();
            cheatUsedBool[14] = true;
        }

        else if (inputFieldString == "180000" && cheatUsedBool[15] == false)
        {
            Money.science += 2500;
            money.GemUpdate();
            cheatUsedBool[15] = true;
        }

        else if (inputFieldString == "100100" && cheatUsedBool[16] == false)
        {
            Money.science += 5000;
            money.GemUpdate();
            cheatUsedBool[16] = true;
        }

        else if (inputFieldString == "389600" && cheatUsedBool[17] == false)
        {
            // The zoos-sold codes assign an exact count rather than adding to it.
            zoosSold = 1;
            cheatUsedBool[17] = true;
        }

        else if (inputFieldString == "347800" && cheatUsedBool[18] == false)
        {
            zoosSold = 2;
            cheatUsedBool[18] = true;
        }

        else if (inputFieldString == "365500" && cheatUsedBool[19] == false)
        {
            zoosSold = 3;
            cheatUsedBool[19] = true;
        }

        else if (inputFieldString == "322100" && cheatUsedBool[20] == false)
        {
            zoosSold = 4;
            cheatUsedBool[20] = true;
        }

        else if (inputFieldString == "333800" && cheatUsedBool[21] == false)
        {
            zoosSold = 5;
            cheatUsedBool[21] = true;
        }

        else if (inputFieldString == "335000" && cheatUsedBool[22] == false)
        {
            zoosSold = 6;
            cheatUsedBool[22] = true;
        }

        else if (inputFieldString == "380000" && cheatUsedBool[23] == false)
        {
            zoosSold = 7;
            cheatUsedBool[23] = true;
        }

        else if (inputFieldString == "39000" && cheatUsedBool[24] == false)
        {
            zoosSold = 8;
            cheatUsedBool[24] = true;
        }

        else if (inputFieldString == "409200" && cheatUsedBool[25] == false)
        {
            rareAnimals.UnlockRareIAP();
            cheatUsedBool[25] = true;
        }

        else if (inputFieldString == "451100" && cheatUsedBool[26] == false)
        {
            rareAnimals.UnlockTrex();
            cheatUsedBool[26] = true;
        }

        else if (inputFieldString == "46500" && cheatUsedBool[27] == false)
        {
            DisableAds();
            cheatUsedBool[27] = true;
        }

        else if (inputFieldString == "264000" && cheatUsedBool[28] == false)
        {
            Money.prestigePoints += 20;
            money.PrestigePointUpdate();
            cheatUsedBool[28] = true;
        }

        else if (inputFieldString == "287900" && cheatUsedBool[29] == false)
        {
            Money.prestigePoints += 50;
            money.PrestigePointUpdate();
            cheatUsedBool[29] = true;
        }

        else if (inputFieldString == "236400" && cheatUsedBool[30] == false)
        {
            Money.prestigePoints += 100;
            money.PrestigePointUpdate();
            cheatUsedBool[30] = true;
        }

        else if (inputFieldString == "258800" && cheatUsedBool[31] == false)
        {
            Money.prestigePoints += 250;
            money.PrestigePointUpdate();
            cheatUsedBool[31] = true;
        }

        else if (inputFieldString == "22240" && cheatUsedBool[32] == false)
        {
            Money.prestigePoints += 500;
            money.PrestigePointUpdate();
            cheatUsedBool[32] = true;
        }

        else if (inputFieldString == "222600" && cheatUsedBool[33] == false)
        {
            Money.prestigePoints += 1000;
            money.PrestigePointUpdate();
            cheatUsedBool[33] = true;
        }

        else if (inputFieldString == "221000" && cheatUsedBool[34] == false)
        {
            Money.prestigePoints += 2500;
            money.PrestigePointUpdate();
            cheatUsedBool[34] = true;
        }

        else if (inputFieldString == "283300" && cheatUsedBool[35] == false)
        {
            Money.prestigePoints += 5000;
            money.PrestigePointUpdate();
            cheatUsedBool[35] = true;
        }

        else if (inputFieldString == "49900" && cheatUsedBool[36] == false)
        {
            species.SpeciesPackUnlock();
            cheatUsedBool[36] = true;
        }
    }

    /// <summary>
    /// Sets zoosSold just under the 200-entry cap used by CalculateCombinedZoosValues.
    /// </summary>
    public void CheatZoosZold198()
    {
        zoosSold = 198;
    }
}
