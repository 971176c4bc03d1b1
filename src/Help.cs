/*
 * Shows help tips on a timer and opens a few fixed help panels. HelpCommentTimer checks once a
 * second whether the static nextCommentTime has passed; when it has, it shows the next tip, moves
 * the time five minutes ahead and sets settingsGiftBool after the last tip. The index is private
 * and only grows, so within one instance's life no tip repeats. NotificationsChecker mirrors
 * notificationsBool onto two objects.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class Help : MonoBehaviour
{
    // Reminders allowed; Notifications reads it.
    public bool notificationsBool = true;
    // A gift waits behind the settings button.
    public bool settingsGiftBool;
    /// <summary>
    /// Shared by every Help instance; its default value is the earliest date, so the first tip
    /// shows on the first check.
    /// </summary>
    public static DateTime nextCommentTime;

    public GameObject helpCommentObject;
    public Text helpCommentText;
    public string[] helpComment = { "Visitors pay you every second while the zoo is open.", "Complete trades at the trading post to earn gems.", "Tap the settings button for a gift!" };
    public GameObject helpPanel;
    public Text helpPanelText;
    public GameObject notificationsOnObject, notificationsOffObject, cthulhuHelpPanel;

    private int helpCommentIndex;

    public void HelpCommentTimerStart()
    {
        // Stopping first keeps two loops from advancing the index at once.
        StopCoroutine("HelpCommentTimer");
        StartCoroutine("HelpCommentTimer");
    }
    public IEnumerator HelpCommentTimer()
    {
        // Once the last tip has been shown the loop ends, and a later start ends at once.
        while (helpCommentIndex < helpComment.Length)
        {
            if (DateTime.Now >= nextCommentTime)
            {
                helpCommentObject.SetActive(true);
                helpCommentText.text = helpComment[helpCommentIndex];
                helpCommentIndex++;
                nextCommentTime = DateTime.Now.AddMinutes(5);
                // True right after the last tip, which with the default three tips is the third.
                if (helpCommentIndex == helpComment.Length)
                {
                    settingsGiftBool = true;
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }
    public void OpenZooHelp()
    {
        helpPanel.SetActive(true);
        helpPanelText.text = "Your zoo is open! Visitors come to see your animals and pay you every second.";
    }
    public void OpenTraderHelp()
    {
        helpPanel.SetActive(true);
        helpPanelText.text = "Traders ask for animals. Complete a trade for cash or gems; a new one comes 4 hours later.";
    }
    public void NotificationsChecker()
    {
        // Exactly one of the two objects is active at a time.
        notificationsOnObject.SetActive(notificationsBool);
        notificationsOffObject.SetActive(!notificationsBool);
    }
    public void CthulhuOKButtonClick()
    {
        cthulhuHelpPanel.SetActive(false);
    }
}
