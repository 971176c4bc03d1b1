using UnityEngine;

public class BuyMultiplier : MonoBehaviour
{
    // Every price divides or multiplies by this, so it is never 0.
    public static float buyMultiplier = 1f;
    public int multiplier;
    public ItemManager[] animal;
    public Stats stats;

    public void BuyMultiplierButton()
    {
        // Only 10 and 100 are honoured; any other value resets to 1x.
        if (multiplier == 10)
        {
            buyMultiplier = 10f;
        }
        else if (multiplier == 100)
        {
            buyMultiplier = 100f;
        }
        else
        {
            buyMultiplier = 1f;
        }

        for (int k = 0; k < animal.Length; k++)
        {
            animal[k].AnimalPriceUpdate();
        }
        stats.SacrificeBuyMultiplierChange();
    }
}
