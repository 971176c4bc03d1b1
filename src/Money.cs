/*
 * Holds cash, science and prestige points as static totals shared by every instance. A coroutine
 * started in Start redraws the cash label every 0.1 seconds, so cash changes made anywhere show up
 * shortly after. The science and prestige labels change only when GemUpdate or PrestigePointUpdate
 * is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Money : MonoBehaviour
{
    public Text cashDisplay;
    public Text scienceDisplay;
    public Text prestigePointsDisplay;

    public ItemManager[] items;

    public static float cash;
    public static int science;
    public static int prestigePoints;
    public WaitForSeconds moneyRefreshTime = new WaitForSeconds(0.1f);
    void Start()
    {
        StartCoroutine(MoneyFunction());
    }
    public IEnumerator MoneyFunction()
    {
        while (true)
        {
            cashDisplay.text = "$ " + NumberConverter.Instance.GetNumberIntoString(cash, false, false);
            yield return moneyRefreshTime;
        }
    }
    public void GemUpdate()
    {
        scienceDisplay.text = science.ToString("#,###0");
    }
    public void PrestigePointUpdate()
    {
        prestigePointsDisplay.text = prestigePoints.ToString("#,###0");
    }
    
}
