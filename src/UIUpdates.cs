using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class UIUpdates : MonoBehaviour
{
    // The animal the SingleAnimal methods act on.
    public int i;
    public ItemManager[] animal;
    public Species species;
    public Events events;
    // The animals walking in the zoo view.
    public Animator[] bgAnimalAnimator;
    public GameObject zooGateOpen, zooGateClosed;
    public float[] improvementPrice;
    public Text[] improvementPriceDisplay;
    public Button[] improvementButton;

    /// <summary>
    /// This reads the field i, so callers must set it first. BirthRateUpdate leaves i equal to
    /// animal.Length.
    /// </summary>
    public void BirthRateUpdateSingleAnimal()
    {
        // Each birth-rate boost level adds 10% of the base rate.
        animal[i].br = animal[i].baseBR * (1 + 0.1f * animal[i].brBoostLevel);
        // For example, baseBR 50 at level 2 gives br 60, and an event boost of 5 shows "65 %".
        animal[i].birthRate = animal[i].br + animal[i].birthRateEventBoost;
        animal[i].birthRateDisplay.text = animal[i].birthRate.ToString("f0") + " %";
        animal[i].birthBoostText.SetActive(animal[i].birthRateEventBoost > 0);
        animal[i].BirthDeathRateEventDisplay();
    }
    public void DeathRateUpdateSingleAnimal()
    {
        // Each death-rate boost level takes 10% off, compounding.
        animal[i].dr = animal[i].baseDR * Mathf.Pow(0.9f, animal[i].drBoostLevel);
        animal[i].deathRate = animal[i].dr + animal[i].deathRateEventBoost;
        animal[i].deathRateDisplay.text = animal[i].deathRate.ToString("f0") + " %";
        animal[i].deathBoostText.SetActive(animal[i].deathRateEventBoost > 0);
    }
    public void BirthRateUpdate()
    {
        // The loop uses the field i because the single-animal method reads it.
        for (i = 0; i < animal.Length; i++)
        {
            BirthRateUpdateSingleAnimal();
        }
    }
    public void DeathRateUpdate()
    {
        for (i = 0; i < animal.Length; i++)
        {
            DeathRateUpdateSingleAnimal();
        }
    }
    public void ZooGateOpenClose()
    {
        zooGateOpen.SetActive(OpenZoo.zooIsOpen);
        zooGateClosed.SetActive(!OpenZoo.zooIsOpen);
    }
    public void ReplaceBGAnimatorsSpecies()
    {
        // species.animalSpeciesInt and all four controller arrays need at least as many entries as
        // this loop runs.
        for (int k = 0; k < bgAnimalAnimator.Length && k < animal.Length; k++)
        {
            // Any tier other than 0-2 falls through to legendary, as in Species.
            if (species.animalSpeciesInt[k] == 0)
            {
                bgAnimalAnimator[k].runtimeAnimatorController = events.animalControllers[k];
            }
            else if (species.animalSpeciesInt[k] == 1)
            {
                bgAnimalAnimator[k].runtimeAnimatorController = events.animalControllersRare[k];
            }
            else if (species.animalSpeciesInt[k] == 2)
            {
                bgAnimalAnimator[k].runtimeAnimatorController = events.animalControllersEpic[k];
            }
            else
            {
                bgAnimalAnimator[k].runtimeAnimatorController = events.animalControllersLegendary[k];
            }
        }
    }
    public void ImprovementPriceRefresh()
    {
        // The loop is bounded by the shorter array, so extra displays or prices are left alone.
        for (int k = 0; k < improvementPriceDisplay.Length && k < improvementPrice.Length; k++)
        {
            improvementPriceDisplay[k].text = "$ " + NumberConverter.Instance.GetNumberIntoString(improvementPrice[k], false, false);
        }
    }
    public void StartImprovementUIUpdate()
    {
        // Stopped first so a second start does not add another loop.
        StopCoroutine("ImprovementUIUpdate");
        StartCoroutine("ImprovementUIUpdate");
    }
    public void StopImprovementUIUpdate()
    {
        StopCoroutine("ImprovementUIUpdate");
    }
    public IEnumerator ImprovementUIUpdate()
    {
        while (true)
        {
            for (int k = 0; k < improvementButton.Length && k < improvementPrice.Length; k++)
            {
                // This is rechecked every second against the current cash.
                improvementButton[k].interactable = Money.cash >= improvementPrice[k];
            }
            yield return new WaitForSeconds(1f);
        }
    }
}
