/*
 * Runs one animal type's population: a coroutine calls BirthDeath once per interval from
 * MatingSpeedCalc, and each call rolls a number that may add or remove one animal within
 * 0..maxCount and refresh its labels. MatingSpeedCalc folds boosts, rare animal benefits, badges,
 * statues and species bonuses into that interval. AnimalPriceUpdate derives buy and sell prices,
 * and BirthDeath's death payout reuses its sellPriceWithoutMult.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class ItemManager : MonoBehaviour
{
    public Text countDisplay;
    public Text birthRateDisplay;
    public Text deathRateDisplay;
    public Text costDisplay;
    public Text sellPriceDisplay;
    public Text birthRateEventBoostDisplay;
    public Text deathRateEventBoostDisplay;

    public RareAnimals rareAnimals;
    public Stats stats;
    public Challenge challenge;
    public Events events;
    public Species species;
    public float cost;
    public float costWithoutMult;
    public float baseCost;
    public int count;
    public int maxCount;
    public float sellPrice;
    public float sellPriceWithoutMult;
    public float br;
    public float dr;
    public float baseBR;
    public float baseDR;
    public float birthRate;
    public int brBoostLevel;
    public int drBoostLevel;
    public int spBoostLevel;
    public int encBoostLevel;
    public float deathRate;

    public float brBoostCost;
    public float drBoostCost;
    public float spBoostCost;
    public float encBoostCost;

    public string animalName;
    public float birthRateEventBoost;
    public float deathRateEventBoost;
    public float matingSpeed;
    public int animalNumber;
    public float unlockPrice;
    public float improvementSellPriceBonus;
    public float animalUpgradePriceBonus;
    public int biomeInt;
    public int animalsBought;
    public int animalsSold;
    public int animalsBorn;
    public int animalsDead;
    public TextColorChanger textColorChanger;
    public GameObject birthBoostText;
    public GameObject deathBoostText;
    public UIUpdates uiUpdates;
    public bool sacrificeEnabled;
    public float animalWeight;
    public float animalWeightAfterMult;
    public WaitForSeconds matingSpeedRefresh;
    public float matingSpeedVisible;
    public float matingSpeedReduction;

    void Start ()
    {
        // gameSpeed is reset to 1 before MatingSpeedCalc divides by it, so the first interval runs
        // at normal speed.
        SpeedControl.gameSpeed = 1;
        MatingSpeedCalc();
        // Started by name so StopMyMethod can stop it with StopCoroutine(string), and
        // StartMyMethod restarts it the same way.
        StartCoroutine("MyMethod");
        uiUpdates.BirthRateUpdate();
        uiUpdates.DeathRateUpdate();
        countDisplay.text = count.ToString("#,###0") + " / " + maxCount.ToString("#,###0");
        AnimalPriceUpdate();
    }
    public void StartMyMethod()
    {
        StartCoroutine("MyMethod");
    }
    public void StopMyMethod()
    {
        StopCoroutine("MyMethod");
    }
    public void BirthDeath()
    {
            // The roll is an integer from 0 to 100 inclusive. With birthRate 30 and deathRate 10,
            // a roll of 20 gives a birth, a roll of 5 lies below both rates and changes nothing,
            // and a roll of 50 changes nothing either.
            int goodRand = UnityEngine.Random.Range(0, 101);
            if (goodRand < birthRate && goodRand > deathRate && count < maxCount)
            {
                count++;
                uiUpdates.i = animalNumber;
                uiUpdates.BirthRateUpdateSingleAnimal();
                uiUpdates.DeathRateUpdateSingleAnimal();
                countDisplay.text = count.ToString("#,###0") + " / " + maxCount.ToString("#,###0");
                StartCoroutine(textColorChanger.textColorChangerBorn());
            }
            else if (goodRand < deathRate && count > 0 && goodRand > birthRate)
            {
                count--;
                animalsDead++;
                uiUpdates.i = animalNumber;
                uiUpdates.BirthRateUpdateSingleAnimal();
                uiUpdates.DeathRateUpdateSingleAnimal();
                countDisplay.text = count.ToString("#,###0") + " / " + maxCount.ToString("#,###0");
            }
            // These tallies use their own tests, and they read count after the branches above have
            // changed it. A death is counted once, in the branch above that lowered count.
            if (goodRand < birthRate && count < maxCount) 
            {
                animalsBorn++;
            }
            if (goodRand < deathRate && count > 0)
            {
                StartCoroutine(textColorChanger.textColorChangerDead());
                // When rare animal slot 8 is unlocked, each qualifying roll adds
                // sellPriceWithoutMult times its benefit to cash, without the buy multiplier, and
                // tallies the same amount for this animal.
                if (rareAnimals.animalUnlockedBool[8] == true)
                {
                    Money.cash += sellPriceWithoutMult * rareAnimals.currentBenefit[8];
                    rareAnimals.cashEarnedFromShinigami[animalNumber] += sellPriceWithoutMult * rareAnimals.currentBenefit[8];
                }
            }
    }

    private IEnumerator MyMethod()
    {
            // matingSpeedRefresh is read on every pass, so a new interval from MatingSpeedCalc
            // applies from the next wait without restarting the coroutine.
            while (true)
            {
                BirthDeath();
                yield return matingSpeedRefresh;
            }
    }
    public void MatingSpeedCalc()
    {
            // Each badge adds 0.2 to the badge factor: 3 badges give 0.6, dividing the interval by
            // 1.6.
            challenge.animalBadgeBenefit[animalNumber] = challenge.animalBadges[animalNumber] * 0.2f;

            // Tiers apply only with more than four species owned: zoos sold above 4 give 1.5,
            // exactly 4 give 1.4, 3 give 1.3, 2 give 1.25, and anything else gives 1.2. This
            // factor multiplies the interval.
            if (Stats.zoosSold > 4 && Stats.speciesOwned > 4)
            {
                matingSpeedReduction = 1.5f;
            }
            else if (Stats.zoosSold == 4 && Stats.speciesOwned > 4)
            {
                matingSpeedReduction = 1.4f;
            }
            else if (Stats.zoosSold == 3 && Stats.speciesOwned > 4)
            {
                matingSpeedReduction = 1.3f;
            }
            else if (Stats.zoosSold == 2 && Stats.speciesOwned > 4)
            {
                matingSpeedReduction = 1.25f;
            }
            else
            {
                matingSpeedReduction = 1.2f;
            }

            // Clamped to at least 1, so dividing by it can only shorten the interval and never
            // divides by zero.
            if (species.speciesBonusTotal[animalNumber] < 1f)
            {
                species.speciesBonusTotal[animalNumber] = 1f;
            }
            
            // Seconds between rolls. With every bonus at 0, slot 11's benefit and the species
            // bonus at 1, reduction 1.2 and gameSpeed 1, this is 1.2; a matingBoost of 1 halves it
            // to 0.6. Slot 11's benefit divides directly, not as 1 plus benefit, so it must be
            // nonzero.
            matingSpeed = (1f - SaveLoad.matingSpeedBonusAtGameStart) / (1f + Boosts.matingBoost) / (1f + rareAnimals.currentBenefit[0]) / (rareAnimals.currentBenefit[11]) / (1f + rareAnimals.currentBenefitRareIAP1) / (1f + challenge.animalBadgeBenefit[animalNumber]) / (1 + events.statueBenefit[biomeInt]) / species.speciesBonusTotal[animalNumber] * matingSpeedReduction / SpeedControl.gameSpeed;
            // The same multipliers shown as a rate, without the start bonus, tier reduction or
            // game speed: matingBoost 1 with everything else neutral gives 2.
            matingSpeedVisible = 1f / (1f / (1f + Boosts.matingBoost) / (1f + rareAnimals.currentBenefit[0]) / (rareAnimals.currentBenefit[11]) / (1f + rareAnimals.currentBenefitRareIAP1) / (1f + challenge.animalBadgeBenefit[animalNumber]) / (1 + events.statueBenefit[biomeInt]) / species.speciesBonusTotal[animalNumber]);
            matingSpeedRefresh = new WaitForSeconds(matingSpeed);
    }
    public void BirthDeathRateEventDisplay()
    {
        birthRateEventBoostDisplay.text = "+ " + birthRateEventBoost.ToString("f0") + " %";
        deathRateEventBoostDisplay.text = "+ " + deathRateEventBoost.ToString("f0") + " %";
    }
    public void AnimalPriceUpdate()
    {
        // Each spBoostLevel raises cost by 10%: baseCost 100, bonus 1 and level 2 give 121.
        costWithoutMult = baseCost * (improvementSellPriceBonus) * Mathf.Pow(1.1f, spBoostLevel);
        cost = costWithoutMult * BuyMultiplier.buyMultiplier;
        // The sell price is cost times 0.5 plus two rare benefits, so 121 with no benefits sells
        // for 60.5.
        sellPriceWithoutMult = costWithoutMult * (0.5f + rareAnimals.currentBenefit[3] + rareAnimals.currentBenefitRareIAP2);
        sellPrice = cost * (0.5f + rareAnimals.currentBenefit[3] + rareAnimals.currentBenefitRareIAP2);
        // With sacrifice enabled, the sell label is left as it is while the sacrifice toggle is
        // on.
        if (sacrificeEnabled)
        {
            if (Stats.sacrificeToggleOn == false)
            {
                sellPriceDisplay.text = "$ " + NumberConverter.Instance.GetNumberIntoString(sellPrice, false, false);
            }
        }
        else
        {
            sellPriceDisplay.text = "$ " + NumberConverter.Instance.GetNumberIntoString(sellPrice, false, false);
        }
        costDisplay.text = "$ " + NumberConverter.Instance.GetNumberIntoString(cost, false, false);
    }
}
