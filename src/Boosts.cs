/*
 * Holds the static mating-boost state and refreshes its UI. BoostUIUpdate shows matingBoost and
 * matingBoostActive, then restarts the windfall label loop, which reads timerRefresh as its delay.
 * TapJoyReadCheck moves an external currency balance into Money.science.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Boosts : MonoBehaviour
{
    public static float matingBoost;
    public static bool matingBoostActive;
    public static int timerRefresh = 5;

    // One sprite per animal (art).
    public Sprite[] animalSprite;
    public GameObject matingBoostButton, matingBoostText;
    public Text matingBoostDisplay, cashWindfallDisplay;
    public ItemManager[] animal;
    public Stats stats;
    public Money money;

    public void MatingSpeedCalc()
    {
        for (int k = 0; k < animal.Length; k++)
        {
            animal[k].MatingSpeedCalc();
        }
    }
    public void BoostUIUpdate()
    {
        // After the first UI update the windfall label refreshes every second instead of every 5.
        timerRefresh = 1;
        matingBoostText.SetActive(matingBoostActive);
        // matingBoost is the extra on top of 1, so 0.5 shows "x 1.5".
        matingBoostDisplay.text = "x " + (1 + matingBoost).ToString("0.0");
        matingBoostButton.GetComponent<Button>().interactable = !matingBoostActive;
        StopCoroutine("CashWindfallUpdate");
        StartCoroutine("CashWindfallUpdate");
    }
    public IEnumerator CashWindfallUpdate()
    {
        while (true)
        {
            // The windfall is ten minutes of animal and visitor income.
            cashWindfallDisplay.text = "$ " + NumberConverter.Instance.GetNumberIntoString((stats.incomePerSecAnimalTotal + Visitors.incomePerSec) * 600, false, false);
            // timerRefresh is read again on each pass, so a change takes effect after the current
            // wait.
            yield return new WaitForSeconds(timerRefresh);
        }
    }
    public void CashWindfallUpdateStop()
    {
        StopCoroutine("CashWindfallUpdate");
    }
    public void StopMatingBoostTimer()
    {
        StopCoroutine("MatingBoostTimer");
    }
    public void TapJoyReadCheck()
    {
        int amount = Tapjoy.GetCurrencyBalance();
        // Nothing is added or spent when the balance is 0 or less.
        if (amount > 0)
        {
            Money.science += amount;
            Tapjoy.SpendCurrency(amount);
            money.GemUpdate();
        }
    }
}
