using UnityEngine;

public class AnimalUnlock : MonoBehaviour
{
    // The "next animal" slot in the summary.
    public GameObject animalSummaryBlankAnimalPanel;
    public ItemManager[] animal;
    public Stats stats;
    public UIManager uiManager;

    public void AnimalUnlockFunction()
    {
        // Animals unlock in order; the next one is the first not owned.
        int next = Stats.speciesOwned;
        if (next < animal.Length && Money.cash >= animal[next].unlockPrice)
        {
            Money.cash -= animal[next].unlockPrice;
            Stats.speciesOwned++;
            if (stats.animalUnlockedOnce[next] == false)
            {
                stats.animalUnlockedOnce[next] = true;
                stats.animalsUnlockedOnce++;
            }
            // Activating the animal runs its Start, which starts its breeding.
            animal[next].gameObject.SetActive(true);
            stats.SacrificeToggleOnAnimalUnlock();
            uiManager.rareIAPButtonPopUp();
        }
    }
}
