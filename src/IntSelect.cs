/*
 * Copies this instance's intSelect into one of three static fields, so whichever selector runs
 * last sets that index for every instance.
 */
using UnityEngine;

public class IntSelect : MonoBehaviour
{

    public static int rareAnimalInt;
    public static int speciesInt;
    public static int animalInt;
    public int intSelect;
    public void RareAnimalSelector()
    {
        rareAnimalInt = intSelect;
    }
    public void SpeciesSelector()
    {
        speciesInt = intSelect;
    }
    public void AnimalSelector()
    {
        animalInt = intSelect;
    }
}
