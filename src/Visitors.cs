using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Visitors : MonoBehaviour
{
    public static int visitors;
    public static float visitorsBonus;
    public static float visitorsBoost = 1f;
    public static float visitorIncome = 0.1f;
    public static float visitorIncomeBonus;
    public static float visitorIncomeTotal;
    public static float incomePerSec;

    public ItemManager[] animal;
    public Text visitorsDisplay, visitorIncomeDisplay;

    public void VisitorRestart()
    {
        StopCoroutine("VisitorIncome");
        StartCoroutine("VisitorIncome");
    }
    public IEnumerator VisitorIncome()
    {
        while (true)
        {
            // The wait comes first, so the first payment arrives one second after a start.
            yield return new WaitForSeconds(1f);
            if (OpenZoo.zooIsOpen)
            {
                // One visitor for each animal held in the owned species.
                float animalsHeld = 0;
                // Only the first speciesOwned animals count, capped at the array length.
                for (int k = 0; k < Stats.speciesOwned && k < animal.Length; k++)
                {
                    animalsHeld += animal[k].count;
                }
                // For example, 100 animals with a 0.2 bonus and boost 1 give 120 visitors. At 0.1
                // each that is 12 per second.
                visitors = Mathf.RoundToInt(animalsHeld * (1 + visitorsBonus) * visitorsBoost);
                visitorIncomeTotal = visitorIncome * (1 + visitorIncomeBonus);
                incomePerSec = visitors * visitorIncomeTotal;
                // Income is paid only while the zoo is open. When it is closed, the static values
                // keep their last figures.
                Money.cash += incomePerSec;
                Stats.visitorsTotalIncome += incomePerSec;
                VisitorUIUpdate();
            }
        }
    }
    public void VisitorUIUpdate()
    {
        visitorsDisplay.text = visitors.ToString("#,###0");
        visitorIncomeDisplay.text = "$ " + NumberConverter.Instance.GetNumberIntoString(incomePerSec, false, false) + " /sec";
    }
}
