/*
 * Opens the zoo for 500 cash. When cash is high enough, OpenZooFunction deducts the cost and sets
 * the static zooIsOpen flag. It then resets the static visitor income and bonus values, swaps the
 * improvement buttons and shows the visitor objects. Last, it restarts the visitor and help timers
 * and refreshes the related UI. With less than 500 cash nothing changes, and WelcomeScreenDone
 * only sets a static flag.
 */
using System;
using UnityEngine;

public class OpenZoo : MonoBehaviour {

    public GameObject improvementButton;
    public GameObject improvementButton2;
    public GameObject improvementPanel;
    public GameObject visitors;
    public GameObject visitorIcon;
    public GameObject visitorDisplay;
    public static bool welcomeScreenDone;
    public Visitors visitorRestart;
    public Help help;
    public Stats stats;
    public UIManager uiManager;
    public UIUpdates uiUpdates;
    public GameObject buyMultiplier;
    public static bool zooIsOpen;

    public void OpenZooFunction()
    {
        if (Money.cash >= 500)
        {
            uiManager.ClickOffFunction();
            uiManager.panelIsHiddenTrue1();
            Money.cash -= 500;
            zooIsOpen = true;
            // These visitor values are set before VisitorRestart and VisitorUIUpdate are called
            // below.
            Visitors.visitorsBonus = 0f;
            Visitors.visitorsBoost = 1f;
            Visitors.visitorIncome = 0.1f;
            Visitors.visitorIncomeBonus = 0f;
            improvementPanel.SetActive(true);
            improvementButton.SetActive(false);
            improvementButton2.SetActive(true);
            uiManager.panelIsHiddenFalse();
            visitors.SetActive(true);
            visitorDisplay.SetActive(true);
            visitorRestart.VisitorRestart();
            uiUpdates.StartImprovementUIUpdate();
            UIManager.improvementsOpen = true;
            visitorRestart.VisitorUIUpdate();
            // nextCommentTime is set to now before HelpCommentTimerStart is called.
            Help.nextCommentTime = DateTime.Now;
            help.HelpCommentTimerStart();
            help.OpenZooHelp();
            uiManager.bottomPanelButtonImage[1].color = uiManager.orangeColor;
            uiUpdates.ZooGateOpenClose();
            stats.OpenZooAnalytic();
        }
    }
    public void WelcomeScreenDone()
    {
        welcomeScreenDone = true;
    }
}
