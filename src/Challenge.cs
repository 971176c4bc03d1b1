/*
 * Holds per-animal badge counts and challenge timing, and renders them. The summary shows a badge
 * marker only for animals that have badges, and the badge list shows each count with its bonus. A
 * coroutine rewrites the countdown label every second until it is stopped. ChallengeSellZooCalc
 * runs the two Stats calculations, in order, before reading Stats.zooSellPrice.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class Challenge : MonoBehaviour
{
    /// <summary>
    /// Indexed by animal, so the loops below need every badge UI array to have at least as many
    /// entries.
    /// </summary>
    public int[] animalBadges = new int[40];
    public float[] animalBadgeBenefit = new float[40];

    public int challengesCompleted, bestChallengeTier;
    public bool challengeActiveBool, challengeRewardReady, doubleFossilsBool;
    public Button doubleFossilsButton;
    public DateTime nextChallengeAvailableTime;
    public TimeSpan timespanUntilNextChallengeAvailable;

    public Stats stats;
    public GameObject[] animalSummaryBadgeObject;
    public Text[] animalSummaryBadgeText, badgeText;
    public Text challengeProgressText, challengeSellZooText;

    public void AnimalSummaryBadgeUpdate()
    {
        for (int k = 0; k < animalBadges.Length; k++)
        {
            if (animalBadges[k] > 0)
            {
                animalSummaryBadgeObject[k].SetActive(true);
                animalSummaryBadgeText[k].text = animalBadges[k].ToString("#,###0");
            }
            else
            {
                animalSummaryBadgeObject[k].SetActive(false);
            }
        }
    }
    public void BadgeUIUpdate()
    {
        for (int k = 0; k < animalBadges.Length; k++)
        {
            // Each badge adds 20%.
            badgeText[k].text = animalBadges[k].ToString("#,###0") + " Badges  + " + (animalBadges[k] * 20).ToString("f0") + "%";
        }
    }
    public void ChallengeProgressPanelUpdateStart()
    {
        StopCoroutine("ChallengeProgressPanelUpdate");
        StartCoroutine("ChallengeProgressPanelUpdate");
    }
    public void ChallengeProgressPanelUpdateStop()
    {
        StopCoroutine("ChallengeProgressPanelUpdate");
    }
    public IEnumerator ChallengeProgressPanelUpdate()
    {
        while (true)
        {
            // Recomputed on each pass from the stored time and the local clock, so the field holds
            // the latest gap.
            timespanUntilNextChallengeAvailable = nextChallengeAvailableTime - DateTime.Now;
            // An active challenge takes precedence over the countdown, and a gap of zero or less
            // shows "Now!".
            if (challengeActiveBool)
            {
                challengeProgressText.text = "Challenge In Progress";
            }
            else if (timespanUntilNextChallengeAvailable.Ticks <= 0)
            {
                challengeProgressText.text = "Next Challenge In: Now!";
            }
            else
            {
                // Only days, hours and minutes print, so a gap of 1 day, 2 hours, 30 minutes and
                // 45 seconds shows "1 Days 2 Hrs 30 Min".
                challengeProgressText.text = "Next Challenge In: " + timespanUntilNextChallengeAvailable.Days + " Days "
                    + timespanUntilNextChallengeAvailable.Hours + " Hrs " + timespanUntilNextChallengeAvailable.Minutes + " Min";
            }
            yield return new WaitForSeconds(1f);
        }
    }
    public void ChallengeSellZooCalc()
    {
        stats.TotalZooValueCalc();
        stats.BaseFossilValueCalc();
        challengeSellZooText.text = "Starting the challenge sells your zoo for " + Stats.zooSellPrice.ToString("#,###0") + " fossils";
    }
}
