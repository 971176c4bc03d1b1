/*
 * Sets up a new game on start and resets the zoo when it is sold. Start makes sure one species is
 * owned and both start dates are set, then activates the first speciesOwned animals. SellZoo
 * records the sale under the old Stats.zoosSold, adds stats.zooTotalSellPrice to fossils, then
 * clears cash, animal tallies and spending and closes the zoo.
 */
using UnityEngine;
using System;

public class SaveLoad : MonoBehaviour
{
    // 0: no bonus.
    public static float matingSpeedBonusAtGameStart;

    public Stats stats;
    public Money money;
    public RareAnimals rareAnimals;
    public ItemManager[] animal;
    public UIManager uiManager;

    // A new game: the first species is owned and breeds from the start.
    void Start()
    {
        if (Stats.speciesOwned == 0)
        {
            Stats.speciesOwned = 1;
        }
        // default(DateTime) marks a date that was never set, so a start date that is already set
        // is kept.
        if (stats.zooStart == default(DateTime))
        {
            stats.zooStart = DateTime.Now;
        }
        if (Stats.currentZooStartDate == default(DateTime))
        {
            Stats.currentZooStartDate = DateTime.Now;
        }
        // Activating an animal runs its Start, which starts its breeding.
        for (int k = 0; k < Stats.speciesOwned && k < animal.Length; k++)
        {
            animal[k].gameObject.SetActive(true);
        }
    }

    public void SellZoo()
    {
        // Runs before the record below reads Stats.totalZooValue.
        stats.TotalZooValueCalc();
        // Only the first 200 zoos are recorded.
        if (Stats.zoosSold < 200)
        {
            // zoosSold still holds the old count here, so the first sale fills slot 0.
            stats.pastZooValue[Stats.zoosSold] = Stats.totalZooValue;
            stats.pastZooSellDate[Stats.zoosSold] = DateTime.Now;
        }
        Money.prestigePoints += stats.zooTotalSellPrice;
        rareAnimals.totalFossilsEarned += stats.zooTotalSellPrice;
        money.PrestigePointUpdate();
        stats.AnimalsSoldSellZooCalc();
        // Incremented only after the record and AnimalsSoldSellZooCalc, so both see the old count.
        Stats.zoosSold++;

        // The new zoo. Owned species, fossils, gems and rare animals stay.
        Money.cash = 0;
        // Only tallies are cleared; prices and Stats.speciesOwned are left as they are, so the
        // same species stay unlocked.
        for (int k = 0; k < animal.Length; k++)
        {
            animal[k].count = 0;
            animal[k].animalsBought = 0;
            animal[k].animalsSold = 0;
            animal[k].animalsBorn = 0;
            animal[k].animalsDead = 0;
        }
        stats.TotalAnimalValueReset();
        Stats.improvementMoneySpent = 0;
        Stats.upgradeMoneySpent = 0;
        OpenZoo.zooIsOpen = false;
        Stats.currentZooStartDate = DateTime.Now;
        uiManager.ClickOffFunction();
    }

    public void GooglePlayGamesPanelUpdate()
    {
        // Both controls follow whether the local social user is signed in.
        uiManager.googlePlayAchievementsButton.interactable = Social.localUser.authenticated;
        uiManager.googlePlayAutoSignInCheckMark.SetActive(Social.localUser.authenticated);
    }
}
