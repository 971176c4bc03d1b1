using UnityEngine;
using UnityEngine.UI;
using System;

public class Events : MonoBehaviour
{
    // One controller per animal and tier (art).
    public RuntimeAnimatorController[] animalControllers, animalControllersRare, animalControllersEpic, animalControllersLegendary;
    // One statue per biome.
    public float[] statueBenefit = new float[8];
    public int[] statueLevel = new int[8];
    public bool removeAdsButtonUsed;

    public static DateTime eventDailyGiftStartTime, eventFreeGiftStartTime, eventFreeAdGiftStartTime, eventStartTime;
    public static int freeGiftCount;
    public static float freeGiftTotalValue;
    public static int freeGiftTotalValueGem;

    public Money money;
    public Text freeGiftText;
    public GameObject freeGiftAdWatchSign, freeGiftAdClaimSign;
    public Text[] statueLevelText, statueBenefitText;

    // The gift that waits behind the settings button after the last help tip.
    public void HelpPayingAttentionGift()
    {
        Money.science += 10;
        money.GemUpdate();
        freeGiftText.text = "10 Gems";
        freeGiftCount++;
        freeGiftTotalValueGem += 10;
    }
    public void StatueMenuUpdate()
    {
        for (int b = 0; b < statueLevel.Length; b++)
        {
            // Each statue level adds 10% to its biome.
            statueBenefit[b] = statueLevel[b] * 0.1f;
            statueLevelText[b].text = "Level " + statueLevel[b];
            statueBenefitText[b].text = "+ " + (statueBenefit[b] * 100).ToString("f0") + "%";
        }
    }
    // Ads are gone, so the open free-gift panel shows its claim form.
    public void freeGiftAdSignChange()
    {
        freeGiftAdWatchSign.SetActive(false);
        freeGiftAdClaimSign.SetActive(true);
    }
    public void freeGiftAdSignChangeBackToNormal()
    {
        freeGiftAdWatchSign.SetActive(true);
        freeGiftAdClaimSign.SetActive(false);
    }
}
