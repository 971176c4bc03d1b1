/*
 * Tracks trade-count goals: TradeCountAchievementCheck moves tradeGoalsReached past every goal the
 * static Stats.tradeCount has met and shows the achievement display. AchievementUIUpdate rewrites
 * the progress label once a second. Both loops run as coroutines started by name, and each Start
 * method stops a running copy first so that only one runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Achievements : MonoBehaviour
{
    // In rising order, so the goals reached are always the first tradeGoalsReached ones.
    public int[] tradeCountGoal = { 10, 50, 100, 500, 1000 };
    public int tradeGoalsReached;
    public UIManager uiManager;
    public Text tradeAchievementText;

    public void TradeCountAchievementCheck()
    {
        // A loop rather than a single test: with tradeGoalsReached at 1, a count of 120 passes 50
        // and 100 in one call and leaves it at 3.
        while (tradeGoalsReached < tradeCountGoal.Length && Stats.tradeCount >= tradeCountGoal[tradeGoalsReached])
        {
            tradeGoalsReached++;
            uiManager.achievementDisplay.SetActive(true);
        }
    }
    public void AchievementsMethod2Stop()
    {
        StopCoroutine("AchievementsMethod2");
    }
    public void AchievementsMethod3Start()
    {
        StopCoroutine("AchievementsMethod3");
        StartCoroutine("AchievementsMethod3");
    }
    public void AchievementsMethod3Stop()
    {
        StopCoroutine("AchievementsMethod3");
    }
    public IEnumerator AchievementsMethod3()
    {
        while (true)
        {
            TradeCountAchievementCheck();
            yield return new WaitForSeconds(1f);
        }
    }
    public void AchievementUIUpdateStart()
    {
        StopCoroutine("AchievementUIUpdate");
        StartCoroutine("AchievementUIUpdate");
    }
    public void AchievementUIUpdateStop()
    {
        StopCoroutine("AchievementUIUpdate");
    }
    public IEnumerator AchievementUIUpdate()
    {
        while (true)
        {
            // The next goal is the first one the trade count has not reached yet.
            int nextGoal = 0;
            // Depends on the rising order of tradeCountGoal, so the first goal above the count is
            // the nearest one.
            for (int k = 0; k < tradeCountGoal.Length; k++)
            {
                if (Stats.tradeCount < tradeCountGoal[k])
                {
                    nextGoal = tradeCountGoal[k];
                    break;
                }
            }
            // nextGoal stays 0 only when every goal is met, for example at 1,000 trades or more.
            if (nextGoal > 0)
            {
                // "#,###0" groups thousands and prints 0 for zero, so 1234 shows as "1,234".
                tradeAchievementText.text = "Trades: " + Stats.tradeCount.ToString("#,###0") + " / " + nextGoal.ToString("#,###0");
            }
            else
            {
                tradeAchievementText.text = "Trades: " + Stats.tradeCount.ToString("#,###0") + " (all done)";
            }
            yield return new WaitForSeconds(1f);
        }
    }
}
