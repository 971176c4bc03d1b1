using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Twenty permanent rare animals bought with fossils; entry k's benefit is currentBenefit[k].
/// </summary>
public class RareAnimals : MonoBehaviour
{
    public bool[] animalUnlockedBool = new bool[20];
    public int[] level = new int[20];
    public float[] currentBenefit = new float[20];
    public float currentBenefitRareIAP1, currentBenefitRareIAP2, rareAnimalTradeCashBonus;
    public int rareAnimalTradeGemBonus, rareAnimalsOwned, totalFossilsEarned;
    public float[] cashEarnedFromShinigami = new float[40];
    public double cashEarnedFromShinigamiTotal;

    public Stats stats;
    public Boosts boosts;
    public ItemManager[] animal;
    public string[] rareAnimalName;
    public Text[] rareAnimalLevelText;
    public GameObject[] rareAnimalLockObject;
    public Text detailNameText, detailLevelText, detailBenefitText;

    void Awake()
    {
        // Entries 11 and 19 are multipliers (MatingSpeedCalc divides by [11], SellZooCalc
        // multiplies by [19]), so they start at 1; the others are added and start at 0.
        currentBenefit[11] = 1f;
        currentBenefit[19] = 1f;
    }

    public void RareAnimalUIUpdate()
    {
        for (int k = 0; k < animalUnlockedBool.Length; k++)
        {
            rareAnimalLevelText[k].text = "Level " + level[k];
            rareAnimalLockObject[k].SetActive(!animalUnlockedBool[k]);
        }
    }
    public void RareAnimalDetailPanelUpdate()
    {
        int k = IntSelect.rareAnimalInt;
        detailNameText.text = rareAnimalName[k];
        detailLevelText.text = "Level " + level[k];
        if (k == 11 || k == 19)
        {
            detailBenefitText.text = "x " + currentBenefit[k].ToString("f2");
        }
        else
        {
            detailBenefitText.text = "+ " + (currentBenefit[k] * 100).ToString("f0") + "%";
        }
    }
    // The rare bundle.
    public void UnlockRareIAP()
    {
        animalUnlockedBool[18] = true;
        rareAnimalsOwned++;
        level[18] = 1;
        // Mating speed and sell price bonuses.
        currentBenefitRareIAP1 = 0.5f;
        currentBenefitRareIAP2 = 0.25f;
        stats.bundlePurchasedBool1 = true;
        boosts.MatingSpeedCalc();
        for (int k = 0; k < animal.Length; k++)
        {
            animal[k].AnimalPriceUpdate();
        }
    }
    // The epic bundle.
    public void UnlockTrex()
    {
        animalUnlockedBool[19] = true;
        rareAnimalsOwned++;
        level[19] = 1;
        currentBenefit[19] = 1.5f;
        stats.bundlePurchasedBool2 = true;
    }
}
