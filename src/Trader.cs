/*
 * Runs a trading post with up to three offer slots, each asking for a number of one owned animal
 * species in exchange for either cash or science. Slot 1 opens when the post is bought, and slots
 * 2 and 3 are bought separately. An active slot holds a rolled species index, a required count and
 * two rewards. Taking a reward or cancelling ends the offer and starts a four-hour cooldown
 * coroutine, which rolls a fresh offer when the time has passed. Repeating coroutines refresh the
 * panels every second and the trade icon every five seconds, and the boost methods scale offers
 * already rolled.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

/// <summary>
/// Each slot's state lives in fields ending in 1, 2 or 3, and the methods come in matching triples,
/// so a change to one slot's logic has to be made in all three.
/// </summary>
public class Trader : MonoBehaviour {
	/// <summary>
	/// Labels for slot 1: both rewards, the required count, the player's current count, the
	/// cooldown countdown and the species name. Slots 2 and 3 repeat the same set.
	/// </summary>
	public Text scienceReward1Display;
	public Text cashReward1Display;
	public Text tradeCount1Display;
	public Text currentCount1Display;
	public Text timeRemaining1Display;
	public Text animalName1Display;

	public Text scienceReward2Display;
	public Text cashReward2Display;
	public Text tradeCount2Display;
	public Text currentCount2Display;
	public Text timeRemaining2Display;
	public Text animalName2Display;

	public Text scienceReward3Display;
	public Text cashReward3Display;
	public Text tradeCount3Display;
	public Text currentCount3Display;
	public Text timeRemaining3Display;
	public Text animalName3Display;

	/// <summary>
	/// Species list indexed by randomAnimal1..3. Each entry's count is what a trade consumes, and
	/// its sellPrice feeds the cash reward.
	/// </summary>
	public ItemManager[] animal;

	public UIManager uiManager;
	public UIUpdates uiUpdates;
	public RareAnimals rareAnimals;

	public Boosts boosts;

	/// <summary>
	/// Cached waits reused on every loop pass. One second paces the panel refresh and countdowns
	/// while the trader is open; five seconds paces the icon check and countdowns while it is
	/// closed.
	/// </summary>
	public WaitForSeconds traderRefreshTimer1 = new WaitForSeconds(1f);
	public WaitForSeconds traderRefreshTimer5 = new WaitForSeconds (5f);

	/// <summary>
	/// Index into both animal and boosts.animalSprite for the species each slot asks for.
	/// </summary>
	public int randomAnimal1;
	public int randomAnimal2;
	public int randomAnimal3;

	/// <summary>
	/// Difficulty tier from 1 to 5 picked by each roll. It selects which scaled requirement becomes
	/// the trade count and sets the base science reward.
	/// </summary>
	public int randomDif1;
	public int randomDif2;
	public int randomDif3;

	/// <summary>
	/// Required species count per slot. After a trade is taken or cancelled it is set to one
	/// billion until the next roll.
	/// </summary>
	public int tradeCount1;
	public int tradeCount2;
	public int tradeCount3;

	/// <summary>
	/// Science rewards are stored as floats and rounded to an int when paid.
	/// </summary>
	public float scienceReward1;
	public float scienceReward2;
	public float scienceReward3;

	public float cashReward1;
	public float cashReward2;
	public float cashReward3;

	/// <summary>
	/// For each slot, dif3 is the base requirement after the bracket discount, and dif1, dif2, dif4
	/// and dif5 are 0.6, 0.8, 1.2 and 1.4 times that base.
	/// </summary>
	public float dif1_1;
	public float dif2_1;
	public float dif3_1;
	public float dif4_1;
	public float dif5_1;
	public float dif6_1;

	public float dif1_2;
	public float dif2_2;
	public float dif3_2;
	public float dif4_2;
	public float dif5_2;
	public float dif6_2;

	public float dif1_3;
	public float dif2_3;
	public float dif3_3;
	public float dif4_3;
	public float dif5_3;
	public float dif6_3;

	/// <summary>
	/// Raw requirement before the bracket discount is applied in NewTrade1..3.
	/// </summary>
	public float dif3_1Fix;
	public float dif3_2Fix;
	public float dif3_3Fix;

	/// <summary>
	/// True while a slot shows an offer that can be taken.
	/// </summary>
	public bool tradeActive1 = false;
	public bool tradeActive2 = false;
	public bool tradeActive3 = false;

	/// <summary>
	/// Static, so the post's opened state can be read without a Trader reference. It is set when
	/// the post is bought.
	/// </summary>
	public static bool tradePostOpen = false;
	
	/// <summary>
	/// True while a slot's cooldown coroutine runs. NewTrade1..3 roll nothing while it is set.
	/// </summary>
	public bool tradeTimerActive1 = false;
	public bool tradeTimerActive2 = false;
	public bool tradeTimerActive3 = false;

	public int tradeCount = 0;
	public bool trade2Unlocked = false;
	public bool trade3Unlocked = false;

	public int i;

	public Button cashButton1;
	public Button scienceButton1;

	public Button cashButton2;
	public Button scienceButton2;

	public Button cashButton3;
	public Button scienceButton3;

	public GameObject tradePanel1;
	public GameObject tradePanelCover1;
	public GameObject tradeBottomButton1;
	public GameObject tradeBottomButton2;
	public GameObject tradePost;

	public GameObject tradeUnlock2;
	public Button tradeUnlock2Button;
	public GameObject tradePanel2;
	public GameObject tradePanelCover2;

	public GameObject tradeUnlock3;
	public Button tradeUnlock3Button;
	public GameObject tradePanel3;
	public GameObject tradePanelCover3;

	public GameObject clickOff;

	public GameObject animalImage;
	public GameObject animalImage2;
	public GameObject animalImage3;

	/// <summary>
	/// tradeCompleteTime holds when a slot's last offer closed, and tradeStartTime holds when its
	/// cooldown ends, four hours later.
	/// </summary>
	public DateTime tradeCompleteTime1;
	public DateTime tradeStartTime1;
	public DateTime tradeCompleteTime2;
	public DateTime tradeStartTime2;
	public DateTime tradeCompleteTime3;
	public DateTime tradeStartTime3;
	public TimeSpan timeRemaining1;
	public TimeSpan timeRemaining2;
	public TimeSpan timeRemaining3;

	public Image myImageComponent1;
	public Image myImageComponent2;
	public Image myImageComponent3;

	public Money money;
	public Help help;
	public Achievements achievements;
	public GameObject tradeIconBlack;
	public GameObject tradeIconOrange;
	/// <summary>
	/// Scratch flag for one pass of TradeAvailableChecker, reset at the end of each pass.
	/// </summary>
	public bool tradeAvailableBool = false;

	public int cancelledTradeCount = 0;

	/// <summary>
	/// Caches the Image components that the refresh methods set sprites on, then rolls offers for
	/// any slot whose cooldown has already passed.
	/// </summary>
	void Start () {
		myImageComponent1 = animalImage.GetComponent<Image>();
		myImageComponent2 = animalImage2.GetComponent<Image>();
		myImageComponent3 = animalImage3.GetComponent<Image>();

		TradeRenewChecker ();
	}

	/// <summary>
	/// Ends the offer of the slot chosen in AnimalUpgradeSelector.tradeNumberStatic without paying
	/// anything, and puts the slot on the same four-hour cooldown a completed trade gets. Any value
	/// other than 1 or 2 cancels slot 3.
	/// </summary>
	public void TradeCancel() {
		if (AnimalUpgradeSelector.tradeNumberStatic == 1) {
			tradeCompleteTime1 = DateTime.Now;
			tradeStartTime1 = tradeCompleteTime1.AddHours (4);
			tradePanelCover1.SetActive (true);
			tradePanel1.SetActive (false);
			tradeActive1 = false;
			// StartCoroutine runs the timer up to its first yield, so tradeTimerActive1 is already
			// true when TradeUIUpdatesOnce runs next. The refresh therefore shows the cover
			// instead of rolling a new offer.
			StartCoroutine (NewTradeTimer1 ());
			TradeUIUpdatesOnce ();
			// Set after the refresh. This sentinel keeps the interactability check in the timer's
			// expiry branch from enabling the buttons unless the count reaches one billion.
			tradeCount1 = 1000000000;
			cancelledTradeCount += 1;
		} else if (AnimalUpgradeSelector.tradeNumberStatic == 2) {
			tradeCompleteTime2 = DateTime.Now;
			tradeStartTime2 = tradeCompleteTime2.AddHours (4);
			tradePanelCover2.SetActive (true);
			tradePanel2.SetActive (false);
			tradeActive2 = false;
			StartCoroutine (NewTradeTimer2 ());
			TradeUIUpdatesOnce ();
			tradeCount2 = 1000000000;
			cancelledTradeCount += 1;
		} else {
			tradeCompleteTime3 = DateTime.Now;
			tradeStartTime3 = tradeCompleteTime3.AddHours (4);
			tradePanelCover3.SetActive (true);
			tradePanel3.SetActive (false);
			tradeActive3 = false;
			StartCoroutine (NewTradeTimer3 ());
			TradeUIUpdatesOnce ();
			tradeCount3 = 1000000000;
			cancelledTradeCount += 1;
		}
	}

	/// <summary>
	/// Starts the refresh loop by name so UIUpdatesStopper can stop it by name. It then re-shows
	/// the panels of active slots and restarts the cooldown timers whose flags are still set.
	/// </summary>
	public void UIUpdatesStarter() {
		StartCoroutine ("TradeUIUpdates");

		if (tradeActive1) {
			tradePanel1.SetActive (true);
		}

		if (trade2Unlocked && tradeActive2) {
			tradePanel2.SetActive (true);
		}

		if (trade3Unlocked && tradeActive3) {
			tradePanel3.SetActive (true);
		}

		if (tradeTimerActive1) {
			StartCoroutine ("NewTradeTimer1");
		}
		if (tradeTimerActive2) {
			StartCoroutine ("NewTradeTimer2");
		}
		if (tradeTimerActive3) {
			StartCoroutine ("NewTradeTimer3");
		}
	}

	/// <summary>
	/// Stops the named refresh loop and the named cooldown timers. The tradeTimerActive flags stay
	/// set, which tells UIUpdatesStarter which timers to restart.
	/// </summary>
	public void UIUpdatesStopper() {
		StopCoroutine ("TradeUIUpdates");

		if (tradeTimerActive1) {
			StopCoroutine ("NewTradeTimer1");
		}
		if (tradeTimerActive2) {
			StopCoroutine ("NewTradeTimer2");
		}
		if (tradeTimerActive3) {
			StopCoroutine ("NewTradeTimer3");
		}
	}

	public void TradeAvailableCheckerStart() {
		StartCoroutine ("TradeAvailableChecker");
	}

	/// <summary>
	/// Every five seconds, lights the orange icon if any active slot's species count has reached
	/// its requirement, and shows the black icon otherwise. Clearing the flag after each pass means
	/// a slot that has been taken stops counting on the next pass.
	/// </summary>
	public IEnumerator TradeAvailableChecker() {
		while (true) {
			if (tradeActive1 && animal [randomAnimal1].count >= tradeCount1) {
				tradeIconBlack.SetActive (false);
				tradeIconOrange.SetActive (true);
				tradeAvailableBool = true;
			}

			if (tradeActive2 && animal [randomAnimal2].count >= tradeCount2) {
				tradeIconBlack.SetActive (false);
				tradeIconOrange.SetActive (true);
				tradeAvailableBool = true;
			}

			if (tradeActive3 && animal [randomAnimal3].count >= tradeCount3) {
				tradeIconBlack.SetActive (false);
				tradeIconOrange.SetActive (true);
				tradeAvailableBool = true;
			}

			if (tradeAvailableBool == false) {
				tradeIconBlack.SetActive (true);
				tradeIconOrange.SetActive (false);
			}

			tradeAvailableBool = false;

			yield return traderRefreshTimer5;
		}
	}

	/// <summary>
	/// Buys the post for 50,000 cash. It opens the trader view, rolls slot 1, swaps the bottom
	/// buttons and starts the icon checker. Below that price nothing happens.
	/// </summary>
	public void openTradePost() {
		if (Money.cash >= 50000) {
			Money.cash -= 50000;
			uiManager.TraderOpen ();
			NewTrade1 ();
			tradeBottomButton1.SetActive (false);
			tradeBottomButton2.SetActive (true);
			tradePostOpen = true;
			uiManager.panelIsHiddenTrue4 ();

			// The trader help opens only while Stats.zoosSold is zero.
			if (Stats.zoosSold == 0) {
				help.OpenTraderHelp ();
			}

			StartCoroutine ("TradeAvailableChecker");
		}
	}

	/// <summary>
	/// One refresh pass. It first rolls offers for slots that are neither active nor cooling down.
	/// It then updates the counts, enables a slot's two reward buttons only when the species count
	/// meets the requirement, sets the unlock buttons from current cash, and shows either each
	/// panel or its cover according to the cooldown state.
	/// </summary>
	public void TradeUIUpdatesOnce() {
		// Slot 1 needs the post bought, while slots 2 and 3 need their own unlock.
		if (!tradeActive1 && !tradeTimerActive1 && tradePostOpen) {
			NewTrade1 ();
		}

		if (!tradeActive2 && !tradeTimerActive2 && trade2Unlocked) {
			NewTrade2 ();
		}

		if (!tradeActive3 && !tradeTimerActive3 && trade3Unlocked) {
			NewTrade3 ();
		}

		if (tradeActive1) {
			// The format "#,###0" groups thousands, so 44000 shows as 44,000 and zero shows as 0.
			tradeCount1Display.text = "" + tradeCount1.ToString ("#,###0");
			currentCount1Display.text = "" + animal[randomAnimal1].count.ToString("#,###0") + " /";

			// For example, a count of 599 against a requirement of 600 disables both buttons,
			// while 600 enables them.
			if (animal [randomAnimal1].count < tradeCount1) {
				scienceButton1.interactable = false;
				cashButton1.interactable = false;
			} else {
				scienceButton1.interactable = true;
				cashButton1.interactable = true;
			}
		}

		if (tradeActive2) {
			tradeCount2Display.text = "" + tradeCount2.ToString ("#,###0");
			currentCount2Display.text = "" + animal[randomAnimal2].count.ToString("#,###0") + " /";

			if (animal [randomAnimal2].count < tradeCount2) {
				scienceButton2.interactable = false;
				cashButton2.interactable = false;
			} else {
				scienceButton2.interactable = true;
				cashButton2.interactable = true;
			}
		}

		if (tradeActive3) {
			tradeCount3Display.text = "" + tradeCount3.ToString ("#,###0");
			currentCount3Display.text = "" + animal[randomAnimal3].count.ToString("#,###0") + " /";

			if (animal [randomAnimal3].count < tradeCount3) {
				scienceButton3.interactable = false;
				cashButton3.interactable = false;
			} else {
				scienceButton3.interactable = true;
				cashButton3.interactable = true;
			}
		}

		if (Money.cash < 1000000) {
			tradeUnlock2Button.interactable = false;
		} else {
			tradeUnlock2Button.interactable = true;
		}

		// The slot 3 button is disabled only when slot 2 is unlocked and cash is below one
		// billion; in every other case it is enabled.
		if (Money.cash < 1000000000 && trade2Unlocked) {
			tradeUnlock3Button.interactable = false;
		} else {
			tradeUnlock3Button.interactable = true;
		}

		// Slot 1's panel is toggled without checking tradePostOpen, whereas slots 2 and 3 are
		// touched only once unlocked.
		if (tradeTimerActive1) {
			tradePanelCover1.SetActive (true);
			tradePanel1.SetActive (false);
		} else {
			tradePanelCover1.SetActive (false);
			tradePanel1.SetActive (true);
		}

		if (trade2Unlocked) {
			if (tradeTimerActive2) {
				tradePanelCover2.SetActive (true);
				tradePanel2.SetActive (false);
			} else {
				tradePanelCover2.SetActive (false);
				tradePanel2.SetActive (true);
			}
		}

		if (trade3Unlocked) {
			if (tradeTimerActive3) {
				tradePanelCover3.SetActive (true);
				tradePanel3.SetActive (false);
			} else {
				tradePanelCover3.SetActive (false);
				tradePanel3.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Loop started by name from UIUpdatesStarter. Once a second it runs the single pass and then
	/// redraws the labels of each active slot.
	/// </summary>
	public IEnumerator TradeUIUpdates () {
		while (true) {
			TradeUIUpdatesOnce ();

			if (tradeActive1) {
				TraderUIUpdate ();
			}

			if (tradeActive2) {
				TraderUIUpdate2 ();
			}

			if (tradeActive3) {
				TraderUIUpdate3 ();
			}

			yield return traderRefreshTimer1;
		}
	}

	/// <summary>
	/// Writes slot 1's rewards, counts, species name and sprite, but only while
	/// UIManager.traderOpen is set. The sprite is looked up by the same index as animal, so
	/// boosts.animalSprite must list the species in the same order.
	/// </summary>
	public void TraderUIUpdate() {
		if (UIManager.traderOpen) {
			scienceReward1Display.text = "" + scienceReward1;
			cashReward1Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward1, false, false);
			tradeCount1Display.text = "" + tradeCount1.ToString ("#,###0");
			currentCount1Display.text = "" + animal[randomAnimal1].count.ToString("#,###0") + " /";
			animalName1Display.text = "" + animal [randomAnimal1].animalName;
			myImageComponent1.sprite = boosts.animalSprite [randomAnimal1];
		}
	}

	public void TraderUIUpdate2() {
		if (UIManager.traderOpen && trade2Unlocked) {
			scienceReward2Display.text = "" + scienceReward2;
			cashReward2Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward2, false, false);
			tradeCount2Display.text = "" + tradeCount2.ToString ("#,###0");
			currentCount2Display.text = "" + animal[randomAnimal2].count.ToString("#,###0") + " /";
			animalName2Display.text = "" + animal [randomAnimal2].animalName;
			myImageComponent2.sprite = boosts.animalSprite [randomAnimal2];
		}
	}

	public void TraderUIUpdate3() {
		if (UIManager.traderOpen && trade3Unlocked) {
			scienceReward3Display.text = "" + scienceReward3;
			cashReward3Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward3, false, false);
			tradeCount3Display.text = "" + tradeCount3.ToString ("#,###0");
			currentCount3Display.text = "" + animal[randomAnimal3].count.ToString("#,###0") + " /";
			animalName3Display.text = "" + animal [randomAnimal3].animalName;
			myImageComponent3.sprite = boosts.animalSprite [randomAnimal3];
		}
	}

	/// <summary>
	/// Rolls a new offer for each slot whose cooldown end has passed while its timer flag is still
	/// set. The flag is cleared before the roll, for the same reason the timers clear it.
	/// </summary>
	public void TradeRenewChecker() {
		if (DateTime.Now > tradeStartTime1 && tradeTimerActive1 && tradePostOpen) {
			tradeTimerActive1 = false;
			NewTrade1 ();
		}

		if (DateTime.Now > tradeStartTime2 && tradeTimerActive2 && trade2Unlocked) {
			tradeTimerActive2 = false;
			NewTrade2 ();
		}

		if (DateTime.Now > tradeStartTime3 && tradeTimerActive3 && trade3Unlocked) {
			tradeTimerActive3 = false;
			NewTrade3 ();
		}
	}

	/// <summary>
	/// Cooldown for slot 1. Each pass recomputes the time left until tradeStartTime1 and shows it
	/// while the trader is open. On expiry it reveals the panel, sets the buttons and rolls the
	/// next offer. Passes come every second while the trader is open and every five seconds while
	/// it is closed.
	/// </summary>
	public IEnumerator NewTradeTimer1 () {
		tradeTimerActive1 = true;

		while (true) {
			timeRemaining1 = tradeStartTime1 - DateTime.Now;

			if (timeRemaining1.Ticks > 0 && UIManager.traderOpen) {
				// The span becomes a DateTime with the same ticks so its time of day prints as the
				// countdown; 1 h 2 min 3 s left shows as 01:02:03. The four-hour cooldown keeps
				// the span under the day at which the hour field would wrap.
				timeRemaining1Display.text = "" + new DateTime (timeRemaining1.Ticks).ToString ("HH:mm:ss");
			}

			if (DateTime.Now > tradeStartTime1) {
				tradePanelCover1.SetActive (false);
				tradePanel1.SetActive (true);

				// This compares against the requirement left from before the roll, which after a
				// take or cancel is the one-billion sentinel.
				if (animal [randomAnimal1].count < tradeCount1) {
					scienceButton1.interactable = false;
					cashButton1.interactable = false;
				} else {
					scienceButton1.interactable = true;
					cashButton1.interactable = true;
				}

				// The flag is cleared first, since NewTrade1 rolls nothing while it is set.
				tradeTimerActive1 = false;
				NewTrade1 ();
				yield break;
			}

			if (!UIManager.traderOpen) {
				yield return traderRefreshTimer5;
			} else {
				yield return traderRefreshTimer1;
			}
		}
	}

	/// <summary>
	/// Same cooldown as NewTradeTimer1, for slot 2.
	/// </summary>
	public IEnumerator NewTradeTimer2 () {
		tradeTimerActive2 = true;

		while (true) {
			timeRemaining2 = tradeStartTime2 - DateTime.Now;

			if (timeRemaining2.Ticks > 0 && UIManager.traderOpen) {
				timeRemaining2Display.text = "" + new DateTime (timeRemaining2.Ticks).ToString ("HH:mm:ss");
			}

			if (DateTime.Now > tradeStartTime2) {
				tradePanelCover2.SetActive (false);
				tradePanel2.SetActive (true);

				if (animal [randomAnimal2].count < tradeCount2) {
					scienceButton2.interactable = false;
					cashButton2.interactable = false;
				} else {
					scienceButton2.interactable = true;
					cashButton2.interactable = true;
				}

				tradeTimerActive2 = false;
				NewTrade2 ();
				yield break;
			}

			if (!UIManager.traderOpen) {
				yield return traderRefreshTimer5;
			} else {
				yield return traderRefreshTimer1;
			}
		}
	}

	/// <summary>
	/// Same cooldown as NewTradeTimer1, for slot 3.
	/// </summary>
	public IEnumerator NewTradeTimer3 () {
		tradeTimerActive3 = true;

		while (true) {
			timeRemaining3 = tradeStartTime3 - DateTime.Now;

			if (timeRemaining3.Ticks > 0 && UIManager.traderOpen) {
				timeRemaining3Display.text = "" + new DateTime (timeRemaining3.Ticks).ToString ("HH:mm:ss");
			}

			if (DateTime.Now > tradeStartTime3) {
				tradePanelCover3.SetActive (false);
				tradePanel3.SetActive (true);

				if (animal [randomAnimal3].count < tradeCount3) {
					scienceButton3.interactable = false;
					cashButton3.interactable = false;
				} else {
					scienceButton3.interactable = true;
					cashButton3.interactable = true;
				}

				tradeTimerActive3 = false;
				NewTrade3 ();
				yield break;
			}

			if (!UIManager.traderOpen) {
				yield return traderRefreshTimer5;
			} else {
				yield return traderRefreshTimer1;
			}
		}
	}

	/// <summary>
	/// Rolls slot 1's offer unless its cooldown is running. It picks a species index, derives a
	/// requirement that grows the further the species sits below the newest, picks a tier, rounds
	/// the requirement and sets both rewards.
	/// </summary>
	public void NewTrade1() {
		if (tradeTimerActive1 == false) {
			tradeActive1 = true;

			// Integer Random.Range excludes its upper bound. With 20 species owned the index runs
			// from 6 to 17, which leaves out the two highest indices; with 14 or fewer owned it
			// starts at 0.
			if (Stats.speciesOwned > 14) {
				randomAnimal1 = UnityEngine.Random.Range ((Stats.speciesOwned - 14), (Stats.speciesOwned - 2));
			} else {
				randomAnimal1 = UnityEngine.Random.Range (0, (Stats.speciesOwned - 2));
			}

			// The raw requirement is 100 raised to (distance / 10 + 1.1), where distance is
			// speciesOwned - 1 - index. With 20 owned, index 15 gives 100^1.5 = 1,000, and index 6
			// gives 100^2.4, about 63,096.
			dif3_1Fix = Mathf.Pow (100f, ((Stats.speciesOwned - 1 - randomAnimal1) / 10.0f) + 1.1f);

			// Raw values of 5,000 and above are discounted by bracket, from 0.85 between 5,000 and
			// 10,000 down to 0.30 from 100,000; values below 5,000 are kept as they are. For
			// example, 63,096 falls in the 50,000 to 75,000 bracket and becomes about 31,548.
			if (dif3_1Fix >= 5000f && dif3_1Fix < 10000f) {
				dif3_1 = dif3_1Fix * 0.85f;
			} else if (dif3_1Fix >= 10000f && dif3_1Fix < 25000f) {
				dif3_1 = dif3_1Fix * 0.70f;
			} else if (dif3_1Fix >= 25000f && dif3_1Fix < 50000f) {
				dif3_1 = dif3_1Fix * 0.60f;
			} else if (dif3_1Fix >= 50000f && dif3_1Fix < 75000f) {
				dif3_1 = dif3_1Fix * 0.50f;
			} else if (dif3_1Fix >= 75000f && dif3_1Fix < 100000f) {
				dif3_1 = dif3_1Fix * 0.40f;
			} else if (dif3_1Fix >= 100000f) {
				dif3_1 = dif3_1Fix * 0.30f;
			} else {
				dif3_1 = dif3_1Fix;
			}

			dif1_1 = dif3_1 * 0.6f;
			dif2_1 = dif3_1 * 0.8f;
			dif4_1 = dif3_1 * 1.2f;
			dif5_1 = dif3_1 * 1.4f;

			// Integer Range(1, 6) yields tiers 1 to 5, and tier 5 falls through to the final else
			// branch.
			randomDif1 = UnityEngine.Random.Range (1, 6);

			// The requirement is rounded to the nearest 1,000 from 10,000 up, to the nearest 100
			// from 1,000 up, and to the nearest 10 otherwise. With a base of 1,000, tier 1 gives
			// 600 and tier 4 gives 1,200. With a base near 31,548, tier 5 gives 44,167, which
			// rounds to 44,000.
			if (randomDif1 == 1) {
				if (dif1_1 >= 10000f) {
					tradeCount1 = Mathf.RoundToInt (dif1_1 / 1000f) * 1000;
				} else if (dif1_1 >= 1000f) {
					tradeCount1 = Mathf.RoundToInt (dif1_1 / 100f) * 100;
				} else {
					tradeCount1 = Mathf.RoundToInt (dif1_1 / 10f) * 10;
				}

				// Tiers 1 to 5 pay 2, 3, 4, 4 and 5 science before the rare-animal gem bonus is
				// added.
				scienceReward1 = 2 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif1 == 2) {
				if (dif2_1 >= 10000f) {
					tradeCount1 = Mathf.RoundToInt (dif2_1 / 1000f) * 1000;
				} else if (dif2_1 >= 1000f) {
					tradeCount1 = Mathf.RoundToInt (dif2_1 / 100f) * 100;
				} else {
					tradeCount1 = Mathf.RoundToInt (dif2_1 / 10f) * 10;
				}

				scienceReward1 = 3 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif1 == 3) {
				if (dif3_1 >= 10000f) {
					tradeCount1 = Mathf.RoundToInt (dif3_1 / 1000f) * 1000;
				} else if (dif3_1 >= 1000f) {
					tradeCount1 = Mathf.RoundToInt (dif3_1 / 100f) * 100;
				} else {
					tradeCount1 = Mathf.RoundToInt (dif3_1 / 10f) * 10;
				}

				scienceReward1 = 4 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif1 == 4) {
				if (dif4_1 >= 10000f) {
					tradeCount1 = Mathf.RoundToInt (dif4_1 / 1000f) * 1000;
				} else if (dif4_1 >= 1000f) {
					tradeCount1 = Mathf.RoundToInt (dif4_1 / 100f) * 100;
				} else {
					tradeCount1 = Mathf.RoundToInt (dif4_1 / 10f) * 10;
				}

				scienceReward1 = 4 + rareAnimals.rareAnimalTradeGemBonus;
			} else {
				if (dif5_1 >= 10000f) {
					tradeCount1 = Mathf.RoundToInt (dif5_1 / 1000f) * 1000;
				} else if (dif5_1 >= 1000f) {
					tradeCount1 = Mathf.RoundToInt (dif5_1 / 100f) * 100;
				} else {
					tradeCount1 = Mathf.RoundToInt (dif5_1 / 10f) * 10;
				}

				scienceReward1 = 5 + rareAnimals.rareAnimalTradeGemBonus;
			}
				
			// The cash reward is the species' sell price divided by the buy multiplier, times the
			// requirement, times 1.5 plus the rare-animal cash bonus. A price of 100, a multiplier
			// of 2, a requirement of 600 and no bonus give 50 × 600 × 1.5 = 45,000.
			cashReward1 = ((animal [randomAnimal1].sellPrice / BuyMultiplier.buyMultiplier) * tradeCount1) * (1.5f + rareAnimals.rareAnimalTradeCashBonus);
			TraderUIUpdate ();
		}
	}

	/// <summary>
	/// Pays slot 1's cash, consumes the required animals, refreshes birth and death rates, records
	/// stats and starts the four-hour cooldown. It expects the species count to be at least
	/// tradeCount1, which the reward buttons enforce by being interactable only in that case.
	/// </summary>
	public void MoneyReward1() {
		Money.cash += cashReward1;
		animal [randomAnimal1].count -= tradeCount1;
		uiUpdates.BirthRateUpdate ();
		uiUpdates.DeathRateUpdate ();

		tradeCompleteTime1 = DateTime.Now;
		tradeStartTime1 = tradeCompleteTime1.AddHours (4);
		tradePanelCover1.SetActive (true);
		tradePanel1.SetActive (false);
		tradeActive1 = false;
		Stats.tradeCount += 1;
		Stats.tradeCash += cashReward1;
		// The timer is started before TradeUIUpdatesOnce so its flag is already set and no
		// replacement offer is rolled immediately.
		StartCoroutine (NewTradeTimer1 ());
		achievements.TradeCountAchievementCheck ();

		TradeUIUpdatesOnce ();
		// The sentinel is set after the refresh, as in TradeCancel.
		tradeCount1 = 1000000000;
	}

	/// <summary>
	/// Works like MoneyReward1, but pays rounded science, updates the gem display and adds to
	/// Stats.tradeGems instead of the cash totals.
	/// </summary>
	public void ScienceReward1() {
		Money.science += Mathf.RoundToInt (scienceReward1);
		money.GemUpdate ();
		animal [randomAnimal1].count -= tradeCount1;
		uiUpdates.BirthRateUpdate ();
		uiUpdates.DeathRateUpdate ();

		tradeCompleteTime1 = DateTime.Now;
		tradeStartTime1 = tradeCompleteTime1.AddHours (4);
		tradePanelCover1.SetActive (true);
		tradePanel1.SetActive (false);
		tradeActive1 = false;
		Stats.tradeCount += 1;
		Stats.tradeGems += Mathf.RoundToInt (scienceReward1);
		StartCoroutine (NewTradeTimer1 ());
		achievements.TradeCountAchievementCheck ();

		TradeUIUpdatesOnce ();
		tradeCount1 = 1000000000;
	}

	/// <summary>
	/// The price check pays at exactly 1,000,000, where the button in TradeUIUpdatesOnce enables.
	/// </summary>
	public void UnlockTrade2() {
		// On purchase it hides the unlock control, shows slot 2's panel, rolls the slot's first
		// offer and refreshes.
		if (Money.cash >= 1000000) {
			Money.cash -= 1000000;
			tradeUnlock2.SetActive (false);
			trade2Unlocked = true;
			tradePanel2.SetActive (true);
			NewTrade2 ();
			TradeUIUpdatesOnce ();
		}
	}

	/// <summary>
	/// The price check requires at least one billion cash.
	/// </summary>
	public void UnlockTrade3() {
		// Unlike UnlockTrade2, this does not show slot 3's panel directly. The refresh that
		// follows shows it, because trade3Unlocked is set and no cooldown is running.
		if (Money.cash >= 1000000000) {
			Money.cash -= 1000000000;
			tradeUnlock3.SetActive (false);
			trade3Unlocked = true;
			NewTrade3 ();
			TradeUIUpdatesOnce ();
		}
	}

	/// <summary>
	/// Same roll as NewTrade1, for slot 2, ending in TraderUIUpdate2.
	/// </summary>
	public void NewTrade2() {
		if (tradeTimerActive2 == false) {
			tradeActive2 = true;

			if (Stats.speciesOwned > 14) {
				randomAnimal2 = UnityEngine.Random.Range ((Stats.speciesOwned - 14), (Stats.speciesOwned - 2));
			} else {
				randomAnimal2 = UnityEngine.Random.Range (0, (Stats.speciesOwned - 2));
			}

			dif3_2Fix = Mathf.Pow (100f, ((Stats.speciesOwned - 1 - randomAnimal2) / 10.0f) + 1.1f);

			if (dif3_2Fix >= 5000f && dif3_2Fix < 10000f) {
				dif3_2 = dif3_2Fix * 0.85f;
			} else if (dif3_2Fix >= 10000f && dif3_2Fix < 25000f) {
				dif3_2 = dif3_2Fix * 0.70f;
			} else if (dif3_2Fix >= 25000f && dif3_2Fix < 50000f) {
				dif3_2 = dif3_2Fix * 0.60f;
			} else if (dif3_2Fix >= 50000f && dif3_2Fix < 75000f) {
				dif3_2 = dif3_2Fix * 0.50f;
			} else if (dif3_2Fix >= 75000f && dif3_2Fix < 100000f) {
				dif3_2 = dif3_2Fix * 0.40f;
			} else if (dif3_2Fix >= 100000f) {
				dif3_2 = dif3_2Fix * 0.30f;
			} else {
				dif3_2 = dif3_2Fix;
			}

			dif1_2 = dif3_2 * 0.6f;
			dif2_2 = dif3_2 * 0.8f;
			dif4_2 = dif3_2 * 1.2f;
			dif5_2 = dif3_2 * 1.4f;

			randomDif2 = UnityEngine.Random.Range (1, 6);

			if (randomDif2 == 1) {
				if (dif1_2 >= 10000f) {
					tradeCount2 = Mathf.RoundToInt (dif1_2 / 1000f) * 1000;
				} else if (dif1_2 >= 1000f) {
					tradeCount2 = Mathf.RoundToInt (dif1_2 / 100f) * 100;
				} else {
					tradeCount2 = Mathf.RoundToInt (dif1_2 / 10f) * 10;
				}

				scienceReward2 = 2 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif2 == 2) {
				if (dif2_2 >= 10000f) {
					tradeCount2 = Mathf.RoundToInt (dif2_2 / 1000f) * 1000;
				} else if (dif2_2 >= 1000f) {
					tradeCount2 = Mathf.RoundToInt (dif2_2 / 100f) * 100;
				} else {
					tradeCount2 = Mathf.RoundToInt (dif2_2 / 10f) * 10;
				}

				scienceReward2 = 3 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif2 == 3) {
				if (dif3_2 >= 10000f) {
					tradeCount2 = Mathf.RoundToInt (dif3_2 / 1000f) * 1000;
				} else if (dif3_2 >= 1000f) {
					tradeCount2 = Mathf.RoundToInt (dif3_2 / 100f) * 100;
				} else {
					tradeCount2 = Mathf.RoundToInt (dif3_2 / 10f) * 10;
				}

				scienceReward2 = 4 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif2 == 4) {
				if (dif4_2 >= 10000f) {
					tradeCount2 = Mathf.RoundToInt (dif4_2 / 1000f) * 1000;
				} else if (dif4_2 >= 1000f) {
					tradeCount2 = Mathf.RoundToInt (dif4_2 / 100f) * 100;
				} else {
					tradeCount2 = Mathf.RoundToInt (dif4_2 / 10f) * 10;
				}

				scienceReward2 = 4 + rareAnimals.rareAnimalTradeGemBonus;
			} else {
				if (dif5_2 >= 10000f) {
					tradeCount2 = Mathf.RoundToInt (dif5_2 / 1000f) * 1000;
				} else if (dif5_2 >= 1000f) {
					tradeCount2 = Mathf.RoundToInt (dif5_2 / 100f) * 100;
				} else {
					tradeCount2 = Mathf.RoundToInt (dif5_2 / 10f) * 10;
				}

				scienceReward2 = 5 + rareAnimals.rareAnimalTradeGemBonus;
			}

			cashReward2 = ((animal [randomAnimal2].sellPrice / BuyMultiplier.buyMultiplier) * tradeCount2) * (1.5f + rareAnimals.rareAnimalTradeCashBonus);
			TraderUIUpdate2 ();
		}
	}

	/// <summary>
	/// MoneyReward1 for slot 2.
	/// </summary>
	public void MoneyReward2() {
		Money.cash += cashReward2;
		animal [randomAnimal2].count -= tradeCount2;
		uiUpdates.BirthRateUpdate ();
		uiUpdates.DeathRateUpdate ();

		tradeCompleteTime2 = DateTime.Now;
		tradeStartTime2 = tradeCompleteTime2.AddHours (4);
		tradePanelCover2.SetActive (true);
		tradePanel2.SetActive (false);
		tradeActive2 = false;
		Stats.tradeCount += 1;
		Stats.tradeCash += cashReward2;
		StartCoroutine (NewTradeTimer2 ());
		achievements.TradeCountAchievementCheck ();

		TradeUIUpdatesOnce ();
		tradeCount2 = 1000000000;
	}

	/// <summary>
	/// ScienceReward1 for slot 2.
	/// </summary>
	public void ScienceReward2() {
		Money.science += Mathf.RoundToInt (scienceReward2);
		money.GemUpdate ();
		animal [randomAnimal2].count -= tradeCount2;
		uiUpdates.BirthRateUpdate ();
		uiUpdates.DeathRateUpdate ();

		tradeCompleteTime2 = DateTime.Now;
		tradeStartTime2 = tradeCompleteTime2.AddHours (4);
		tradePanelCover2.SetActive (true);
		tradePanel2.SetActive (false);
		tradeActive2 = false;
		Stats.tradeCount += 1;
		Stats.tradeGems += Mathf.RoundToInt (scienceReward2);
		StartCoroutine (NewTradeTimer2 ());
		achievements.TradeCountAchievementCheck ();

		TradeUIUpdatesOnce ();
		tradeCount2 = 1000000000;
	}

	/// <summary>
	/// Same roll as NewTrade1, for slot 3, ending in TraderUIUpdate3.
	/// </summary>
	public void NewTrade3() {
		if (tradeTimerActive3 == false) {
			tradeActive3 = true;

			if (Stats.speciesOwned > 14) {
				randomAnimal3 = UnityEngine.Random.Range ((Stats.speciesOwned - 14), (Stats.speciesOwned - 2));
			} else {
				randomAnimal3 = UnityEngine.Random.Range (0, (Stats.speciesOwned - 2));
			}

			dif3_3Fix = Mathf.Pow (100f, ((Stats.speciesOwned - 1 - randomAnimal3) / 10.0f) + 1.1f);

			if (dif3_3Fix >= 5000f && dif3_3Fix < 10000f) {
				dif3_3 = dif3_3Fix * 0.85f;
			} else if (dif3_3Fix >= 10000f && dif3_3Fix < 25000f) {
				dif3_3 = dif3_3Fix * 0.70f;
			} else if (dif3_3Fix >= 25000f && dif3_3Fix < 50000f) {
				dif3_3 = dif3_3Fix * 0.60f;
			} else if (dif3_3Fix >= 50000f && dif3_3Fix < 75000f) {
				dif3_3 = dif3_3Fix * 0.50f;
			} else if (dif3_3Fix >= 75000f && dif3_3Fix < 100000f) {
				dif3_3 = dif3_3Fix * 0.40f;
			} else if (dif3_3Fix >= 100000f) {
				dif3_3 = dif3_3Fix * 0.30f;
			} else {
				dif3_3 = dif3_3Fix;
			}

			dif1_3 = dif3_3 * 0.6f;
			dif2_3 = dif3_3 * 0.8f;
			dif4_3 = dif3_3 * 1.2f;
			dif5_3 = dif3_3 * 1.4f;

			randomDif3 = UnityEngine.Random.Range (1, 6);

			if (randomDif3 == 1) {
				if (dif1_3 >= 10000f) {
					tradeCount3 = Mathf.RoundToInt (dif1_3 / 1000f) * 1000;
				} else if (dif1_3 >= 1000f) {
					tradeCount3 = Mathf.RoundToInt (dif1_3 / 100f) * 100;
				} else {
					tradeCount3 = Mathf.RoundToInt (dif1_3 / 10f) * 10;
				}

				scienceReward3 = 2 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif3 == 2) {
				if (dif2_3 >= 10000f) {
					tradeCount3 = Mathf.RoundToInt (dif2_3 / 1000f) * 1000;
				} else if (dif2_3 >= 1000f) {
					tradeCount3 = Mathf.RoundToInt (dif2_3 / 100f) * 100;
				} else {
					tradeCount3 = Mathf.RoundToInt (dif2_3 / 10f) * 10;
				}

				scienceReward3 = 3 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif3 == 3) {
				if (dif3_3 >= 10000f) {
					tradeCount3 = Mathf.RoundToInt (dif3_3 / 1000f) * 1000;
				} else if (dif3_3 >= 1000f) {
					tradeCount3 = Mathf.RoundToInt (dif3_3 / 100f) * 100;
				} else {
					tradeCount3 = Mathf.RoundToInt (dif3_3 / 10f) * 10;
				}

				scienceReward3 = 4 + rareAnimals.rareAnimalTradeGemBonus;
			} else if (randomDif3 == 4) {
				if (dif4_3 >= 10000f) {
					tradeCount3 = Mathf.RoundToInt (dif4_3 / 1000f) * 1000;
				} else if (dif4_3 >= 1000f) {
					tradeCount3 = Mathf.RoundToInt (dif4_3 / 100f) * 100;
				} else {
					tradeCount3 = Mathf.RoundToInt (dif4_3 / 10f) * 10;
				}

				scienceReward3 = 4 + rareAnimals.rareAnimalTradeGemBonus;
			} else {
				if (dif5_3 >= 10000f) {
					tradeCount3 = Mathf.RoundToInt (dif5_3 / 1000f) * 1000;
				} else if (dif5_3 >= 1000f) {
					tradeCount3 = Mathf.RoundToInt (dif5_3 / 100f) * 100;
				} else {
					tradeCount3 = Mathf.RoundToInt (dif5_3 / 10f) * 10;
				}

				scienceReward3 = 5 + rareAnimals.rareAnimalTradeGemBonus;
			}

			cashReward3 = ((animal [randomAnimal3].sellPrice / BuyMultiplier.buyMultiplier) * tradeCount3) * (1.5f + rareAnimals.rareAnimalTradeCashBonus);
			TraderUIUpdate3 ();
		}
	}

	/// <summary>
	/// MoneyReward1 for slot 3.
	/// </summary>
	public void MoneyReward3() {
		Money.cash += cashReward3;
		animal [randomAnimal3].count -= tradeCount3;
		uiUpdates.BirthRateUpdate ();
		uiUpdates.DeathRateUpdate ();

		tradeCompleteTime3 = DateTime.Now;
		tradeStartTime3 = tradeCompleteTime3.AddHours (4);
		tradePanelCover3.SetActive (true);
		tradePanel3.SetActive (false);
		tradeActive3 = false;
		Stats.tradeCount += 1;
		Stats.tradeCash += cashReward3;
		StartCoroutine (NewTradeTimer3 ());
		achievements.TradeCountAchievementCheck ();

		TradeUIUpdatesOnce ();
		tradeCount3 = 1000000000;
	}

	/// <summary>
	/// ScienceReward1 for slot 3.
	/// </summary>
	public void ScienceReward3() {
		Money.science += Mathf.RoundToInt (scienceReward3);
		money.GemUpdate ();
		animal [randomAnimal3].count -= tradeCount3;
		uiUpdates.BirthRateUpdate ();
		uiUpdates.DeathRateUpdate ();

		tradeCompleteTime3 = DateTime.Now;
		tradeStartTime3 = tradeCompleteTime3.AddHours (4);
		tradePanelCover3.SetActive (true);
		tradePanel3.SetActive (false);
		tradeActive3 = false;
		Stats.tradeCount += 1;
		Stats.tradeGems += Mathf.RoundToInt (scienceReward3);
		StartCoroutine (NewTradeTimer3 ());
		achievements.TradeCountAchievementCheck ();

		TradeUIUpdatesOnce ();
		tradeCount3 = 1000000000;
	}

	/// <summary>
	/// Boosts offers already rolled. Each active slot's cash reward is multiplied by 1.25, and when
	/// rareAnimals.level[6] is odd its science reward also rises by 1. Repeated calls compound, so
	/// two calls turn 45,000 into 70,312.5. Slots without an offer are left unchanged, and new
	/// rolls do not carry this multiplier.
	/// </summary>
	public void TradeRewardFromRareAnimalUpdate() {
		if (tradeActive1) {
			cashReward1 *= 1.25f;
			if (rareAnimals.level [6] % 2 == 1) {
				scienceReward1 += 1;
			}

			scienceReward1Display.text = "" + scienceReward1;
			cashReward1Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward1, false, false);
		}

		if (tradeActive2) {
			cashReward2 *= 1.25f;
			if (rareAnimals.level [6] % 2 == 1) {
				scienceReward2 += 1;
			}

			scienceReward2Display.text = "" + scienceReward2;
			cashReward2Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward2, false, false);
		}

		if (tradeActive3) {
			cashReward3 *= 1.25f;
			if (rareAnimals.level [6] % 2 == 1) {
				scienceReward3 += 1;
			}

			scienceReward3Display.text = "" + scienceReward3;
			cashReward3Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward3, false, false);
		}
	}

	/// <summary>
	/// Raises each active slot's cash reward by half and its science reward by 1, then redraws
	/// those labels whether or not the trader is open. For example, 45,000 becomes 67,500. Slots
	/// without an offer are skipped.
	/// </summary>
	public void OgreInitialUnlock() {
		if (tradeActive1) {
			cashReward1 *= 1.5f;
			scienceReward1 += 1;

			scienceReward1Display.text = "" + scienceReward1;
			cashReward1Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward1, false, false);
		}

		if (tradeActive2) {
			cashReward2 *= 1.5f;
			scienceReward2 += 1;

			scienceReward2Display.text = "" + scienceReward2;
			cashReward2Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward2, false, false);
		}

		if (tradeActive3) {
			cashReward3 *= 1.5f;
			scienceReward3 += 1;

			scienceReward3Display.text = "" + scienceReward3;
			cashReward3Display.text = "$ " + NumberConverter.Instance.GetNumberIntoString (cashReward3, false, false);
		}
	}
}
