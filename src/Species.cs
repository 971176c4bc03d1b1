/*
 * Drives the alternate-tier panel for the animal at AnimalUpgradeSelector.toolTipInt. It records
 * which of tiers 1–3 each of 40 animals offers and which are unlocked, shows them with the
 * animal's stats, and lets the player switch tiers or buy them. Buying spends Money.science at a
 * fixed cost per tier, marks the tier unlocked, refreshes that animal's bonus and mating speed,
 * and redraws the panel and the summary animators. Start sets up availability, bonus totals, the
 * unlocked count and the summary animators. SpeciesPanelUpdate is the main redraw, and it restarts
 * a stats loop that runs once a second while the detail panel stays open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Species : MonoBehaviour
{
	public UIManager uiManager;
	public UIUpdates uiUpdates;
	public AudioUnit audioUnit;
	public ItemManager[] animal;
	public RareAnimals rareAnimals;
	public Events events;
	public Challenge challenge;
	public Money money; 
	public Boosts boosts;
	/// <summary>
	/// Per-animal multiplier from unlocked tiers, indexed like the rows of speciesUnlocked. It is
	/// at least 1 and at most 17.5 when all three tiers are unlocked.
	/// </summary>
	public float[] speciesBonusTotal = new float[40]; 
	public Stats stats;
	public bool alternateSpeciesAvailableBool;
	
  	//0 normie 1 rare 2 epic 3 legendary
	public int[] animalSpeciesInt;
	/// <summary>
	/// Rows are animals and columns are tiers. Only tiers 1–3 are ever set, because SwitchSpecies
	/// lets tier 0 be chosen without an unlock. Available means the tier's button is shown;
	/// unlocked means the tier can be selected.
	/// </summary>
	public bool[,] speciesAvailable = new bool[40, 4];
	public bool[,] speciesUnlocked = new bool[40, 4];
	/// <summary>
	/// Set by SpeciesUnlock from the selected tier just before the purchase check: 100 for tier 1,
	/// 200 for tier 2, 400 otherwise.
	/// </summary>
	public int speciesUnlockCost;
	/// <summary>
	/// Running total of Money.science paid in SpeciesUnlock. Tiers granted by the tutorial or the
	/// pack are not added.
	/// </summary>
	public int gemsSpentOnSpecies;
	public GameObject[] speciesButtonObject;
	public Image[] speciesButtonImage;
	public Animator speciesPanelAnimalAnimator;
	public Animator[] speciesPanelSpeciesAnimator;
	
	public GameObject noAlternateBreedsTextObject;
	public Text animalNameText;
	public Text biomeText;
	public GameObject badgeObject;
	public Text badgeText;
	public GameObject[] gemCostObject;
	public GameObject[] lockObject;
	/// <summary>
	/// Text for each stat slot, copied index for index into statDisplay. Slot 11 is written by
	/// SpeciesPanelUpdate and the rest by StatsUpdate.
	/// </summary>
	public string[] stat;
	public Text[] statDisplay;
	public GameObject shinigamiTextObject;
	public GameObject lockPanel;
	public Text totalBonusBottomText;

	public Animator[] animalSummaryAnimator;
	
	/// <summary>
	/// Count of unlocked tiers 1–3 across all animals. CalculateTotalSpeciesUnlocked rebuilds it
	/// from scratch, and each purchase or tutorial grant adds one.
	/// </summary>
	public int speciesUnlockedCountTotal;

	public bool animalDetailPanelOpenedOnceBool;
	public bool skinsTutorialCompleteBool;
	public bool skinsTutorialActiveBool;
	public GameObject skinsIntroPanel;
	public GameObject tutorialArrow1;
	public GameObject tutorialArrow2;
	public Sprite[] speciesSpriteArray;
	public Color greenColor, noColor;
	public Color[] biomeColor;
	/// <summary>
	/// Last values computed by StatsUpdate for the selected animal.
	/// </summary>
	public float valuePerSec, totalValue, popPerSec;
	
	public GameObject[] speciesPackRequiredTextObject;

	/// <summary>
	/// Availability is filled in first, then the totals are derived from speciesUnlocked, then each
	/// summary animator is set from its animal's current tier.
	/// </summary>
	void Start()
	{
		SpeciesInitialization();
		CalculateAllSpeciesBonuses();
		CalculateTotalSpeciesUnlocked();
		InitializeAnimatorsAndSprites();
	}
	
	/// <summary>
	/// Only sets entries to true and never clears any, so calling it again has no further effect.
	/// Every pair not listed stays false, and its tier button stays hidden.
	/// </summary>
	public void SpeciesInitialization()
	{
		speciesAvailable[0,1] = true; speciesAvailable[0,2] = true; //koala
		speciesAvailable[2,1] = true; //kangaroo
		speciesAvailable[3,1] = true; //wallaby
		speciesAvailable[5,1] = true; //colobus
		speciesAvailable[6,3] = true; //orangutan
		speciesAvailable[7,1] = true; //panther
		speciesAvailable[8,1] = true; //alligator
		speciesAvailable[9,2] = true; //crocodile
		speciesAvailable[10,1] = true; //axolotl
		speciesAvailable[11,3] = true; //hippo
		speciesAvailable[12,1] = true; //bear
		speciesAvailable[13,2] = true; //sloth
		speciesAvailable[15,1] = true; //numbat
		speciesAvailable[16,2] = true; //capuchin
		speciesAvailable[18,3] = true; //ostrich
		speciesAvailable[19,2] = true; //lemur
		speciesAvailable[20,1] = true; //wombat
		speciesAvailable[22,3] = true; //godzilla
		speciesAvailable[23,1] = true; //snake
		speciesAvailable[24,3] = true; //turtle
		speciesAvailable[25,1] = true; //camel
		speciesAvailable[27,2] = true; //penguin
		speciesAvailable[28,3] = true; //goat
		speciesAvailable[31,2] = true; //hyena
		speciesAvailable[32,2] = true; //moose
		speciesAvailable[34,1] = true; //liger
		speciesAvailable[36,1] = true; //chameleon
		speciesAvailable[37,3] = true; //fox
	}
	/// <summary>
	/// Redraws everything for the animal at AnimalUpgradeSelector.toolTipInt, so callers must set
	/// that index first. It runs after a successful switch or purchase, after a tutorial grant and
	/// after each forward or back step.
	/// </summary>
	public void SpeciesPanelUpdate()
	{
		if(skinsTutorialActiveBool == true)
		{
			skinsIntroPanel.SetActive(false);
			tutorialArrow1.SetActive(false);
			tutorialArrow2.SetActive(true);
			StartCoroutine("TutorialFunction");
		}
		
		// Alternate tiers stay behind the lock panel until three zoos are sold or the species pack
		// is bought.
		if(Stats.zoosSold >= 3 || stats.speciesPackPurchasedBool == true)
		{
			lockPanel.SetActive(false);
		}
		else
		{
			lockPanel.SetActive(true);
		}
		
		alternateSpeciesAvailableBool = false;
		// Tier 0 is skipped here; its button is shown further down only when at least one
		// alternate tier exists. Each tier image is reset to noColor so that only the current tier
		// ends up green.
		for(int i = 1; i < 4; i++)
		{
			if(speciesAvailable[AnimalUpgradeSelector.toolTipInt,i] == true)
			{
				speciesButtonObject[i].SetActive(true);
				alternateSpeciesAvailableBool = true;
				speciesPackRequiredTextObject[i].SetActive(false);
				
				if(speciesUnlocked[AnimalUpgradeSelector.toolTipInt,i] == true)
				{
					lockObject[i].SetActive(false);
					gemCostObject[i].SetActive(false);
				}
				else
				{
					lockObject[i].SetActive(true);
					gemCostObject[i].SetActive(true);
				}	
			}
			else
			{
				speciesButtonObject[i].SetActive(false);
			}
			
			speciesButtonImage[i].color = noColor;
		}
		
		// The loop only reset images 1–3, so image 0 is cleared here unless tier 0 is current, in
		// which case the next line turns it green. Example: with current tier 2, images 0, 1 and 3
		// get noColor and image 2 turns green.
		if(animalSpeciesInt[AnimalUpgradeSelector.toolTipInt] != 0)
		{
			speciesButtonImage[0].color = noColor;
		}
		speciesButtonImage[animalSpeciesInt[AnimalUpgradeSelector.toolTipInt]].color = greenColor;
		
		if(alternateSpeciesAvailableBool == false)
		{
			noAlternateBreedsTextObject.SetActive(true);
		}
		else
		{
			noAlternateBreedsTextObject.SetActive(false);
		}
		

		// Each biomeInt from 0 to 7 picks a label and its color from biomeColor. Any other value
		// leaves the previous animal's label in place.
		if(animal[AnimalUpgradeSelector.toolTipInt].biomeInt == 0)
		{
			biomeText.text = "Forest Biome";
			biomeText.color = biomeColor[0];
		}
		else if(animal[AnimalUpgradeSelector.toolTipInt].biomeInt == 1)
		{
			biomeText.text = "Swamp Biome";
			biomeText.color = biomeColor[1];
		}
		else if(animal[AnimalUpgradeSelector.toolTipInt].biomeInt == 2)
		{
			biomeText.text = "Outback Biome";
			biomeText.color = biomeColor[2];
		}
		else if(animal[AnimalUpgradeSelector.toolTipInt].biomeInt == 3)
		{
			biomeText.text = "Jungle Biome";
			biomeText.color = biomeColor[3];
		}
		else if(animal[AnimalUpgradeSelector.toolTipInt].biomeInt == 4)
		{
			biomeText.text = "Arctic Biome";
			biomeText.color = biomeColor[4];
		}
		else if(animal[AnimalUpgradeSelector.toolTipInt].biomeInt == 5)
		{
			biomeText.text = "Safari Biome";
			biomeText.color = biomeColor[5];
		}
		else if(animal[AnimalUpgradeSelector.toolTipInt].biomeInt == 6)
		{
			biomeText.text = "Sea Biome";
			biomeText.color = biomeColor[6];
		}
		else if(animal[AnimalUpgradeSelector.toolTipInt].biomeInt == 7)
		{
			biomeText.text = "Savanna Biome";
			biomeText.color = biomeColor[7];
		}

		animalNameText.text = animal[AnimalUpgradeSelector.toolTipInt].animalName;

		
		if(challenge.animalBadges[AnimalUpgradeSelector.toolTipInt] > 0)
		{
			badgeObject.SetActive(true);
			// The benefit is a fraction shown as a whole percent; for example 0.25 becomes 25%.
			badgeText.text = (challenge.animalBadgeBenefit[AnimalUpgradeSelector.toolTipInt]*100).ToString("f0") + "%";
		}
		else
		{
			badgeObject.SetActive(false);
		}
		
		if(alternateSpeciesAvailableBool == false)
		{
			noAlternateBreedsTextObject.SetActive(true);
			speciesButtonObject[0].SetActive(false);
		}
		else
		{
			noAlternateBreedsTextObject.SetActive(false);
			speciesButtonObject[0].SetActive(true);
		}
		
		// Tiers 0–2 each pick their own controller set. Any other value, including 3, falls
		// through to the legendary set.
		if(animalSpeciesInt[AnimalUpgradeSelector.toolTipInt] == 0)
		{
			speciesPanelAnimalAnimator.runtimeAnimatorController = events.animalControllers[AnimalUpgradeSelector.toolTipInt];
		}
		else if(animalSpeciesInt[AnimalUpgradeSelector.toolTipInt] == 1)
		{
			speciesPanelAnimalAnimator.runtimeAnimatorController = events.animalControllersRare[AnimalUpgradeSelector.toolTipInt];
		}

		else if(animalSpeciesInt[AnimalUpgradeSelector.toolTipInt] == 2)
		{
			speciesPanelAnimalAnimator.runtimeAnimatorController = events.animalControllersEpic[AnimalUpgradeSelector.toolTipInt];
		}
		
		else
		{
			speciesPanelAnimalAnimator.runtimeAnimatorController = events.animalControllersLegendary[AnimalUpgradeSelector.toolTipInt];
		}
		
		// Preview animators are assigned only for available tiers; hidden buttons keep whatever
		// controller they already had.
		if(alternateSpeciesAvailableBool == true)
		{
			speciesPanelSpeciesAnimator[0].runtimeAnimatorController = events.animalControllers[AnimalUpgradeSelector.toolTipInt];
			
			if(speciesAvailable[AnimalUpgradeSelector.toolTipInt,1] == true)
			{
				speciesPanelSpeciesAnimator[1].runtimeAnimatorController = events.animalControllersRare[AnimalUpgradeSelector.toolTipInt];
				Debug.Log("animal selected = "+AnimalUpgradeSelector.toolTipInt);
			}
			if(speciesAvailable[AnimalUpgradeSelector.toolTipInt,2] == true)
			{
				speciesPanelSpeciesAnimator[2].runtimeAnimatorController = events.animalControllersEpic[AnimalUpgradeSelector.toolTipInt];
			}
			
			if(speciesAvailable[AnimalUpgradeSelector.toolTipInt,3] == true)
			{
				speciesPanelSpeciesAnimator[3].runtimeAnimatorController = events.animalControllersLegendary[AnimalUpgradeSelector.toolTipInt];
			}
			
		}
		
		// Statue benefit is looked up by the animal's biome, not by the animal. It is refreshed
		// only here and not in the once-per-second loop.
		stat[11] = "+ " + (events.statueBenefit[animal[AnimalUpgradeSelector.toolTipInt].biomeInt]*100).ToString("f0") + "%" ;
		
		// Shows the multiplier with two decimals; for example, rare plus epic unlocked gives x
		// 7.50.
		totalBonusBottomText.text = "Total: x " + speciesBonusTotal[AnimalUpgradeSelector.toolTipInt].ToString("f2");
		
		//if player does not own gem pack and has not purchased alt species yet, then it should provide "requires gem pack"
		if(stats.speciesPackPurchasedBool == false)
		{
			// This runs after the tier loop, so it overrides the gem cost that the loop turned on.
			// For these three animals the pack-only tier shows the pack text instead of a price.
			if(AnimalUpgradeSelector.toolTipInt == 0) //non exu alt species (kan euro)
			{
				speciesPackRequiredTextObject[2].SetActive(true);
				gemCostObject[2].SetActive(false);
			}
			else if(AnimalUpgradeSelector.toolTipInt == 6) //ex human stage2
			{
				speciesPackRequiredTextObject[3].SetActive(true);
				gemCostObject[3].SetActive(false);
			}
			else if(AnimalUpgradeSelector.toolTipInt == 16) //non-exu alt species (sea turt)
			{
				speciesPackRequiredTextObject[2].SetActive(true);
				gemCostObject[2].SetActive(false);
			}
		}
		
		
		// The running loop is stopped first, so only one loop redraws the stats.
		StopCoroutine("UpdateFunction");
		StartCoroutine("UpdateFunction");
	}
	
	/// <summary>
	/// Refreshes the stats once a second while UIManager.animalDetailPanelBool stays true, and ends
	/// by itself once the flag turns false. The flag is checked before the first refresh, so a
	/// closed panel gets no update.
	/// </summary>
	public IEnumerator UpdateFunction()
	{
		while(UIManager.animalDetailPanelBool == true)
		{
			StatsUpdate();
			yield return new WaitForSeconds(1f);
		}
	}
	
	public void StatsUpdate()
	{
		
		// uiUpdates.i is pointed at the selected animal before its two single-animal rate updates
		// run. The birth and death rates read below therefore come after those updates.
		uiUpdates.i = AnimalUpgradeSelector.toolTipInt;
		uiUpdates.BirthRateUpdateSingleAnimal();
		uiUpdates.DeathRateUpdateSingleAnimal();
		
		// The format groups thousands: 1234567 shows as 1,234,567 and 0 shows as 0.
		stat[0] = animal[AnimalUpgradeSelector.toolTipInt].animalsBought.ToString("#,###0");
		stat[1] = animal[AnimalUpgradeSelector.toolTipInt].animalsSold.ToString("#,###0");
		stat[2] = animal[AnimalUpgradeSelector.toolTipInt].animalsBorn.ToString("#,###0");
		stat[3] = animal[AnimalUpgradeSelector.toolTipInt].animalsDead.ToString("#,###0");
		stat[4] = animal[AnimalUpgradeSelector.toolTipInt].matingSpeedVisible.ToString("f2") + "/s";
		// Net growth per second is (birth% − death%) × visible mating speed × (1 + badge benefit).
		// Example: birth 10, death 4, speed 2 and benefit 0.5 give 0.06 × 2 × 1.5 = 0.18/s. The
		// result goes negative when deaths outpace births.
		popPerSec = ((animal[AnimalUpgradeSelector.toolTipInt].birthRate/100) - (animal[AnimalUpgradeSelector.toolTipInt].deathRate/100))*(animal[AnimalUpgradeSelector.toolTipInt].matingSpeedVisible)*(1 + challenge.animalBadgeBenefit[AnimalUpgradeSelector.toolTipInt]);
		stat[12] = popPerSec.ToString("f2") + "/s"; /*dont need to add /repeatRate because visible mating speed accounts for that*/
		// Income per second and herd value both scale sellPrice down by
		// BuyMultiplier.buyMultiplier. For example, 0.18/s at price 100 with multiplier 1 gives
		// $18/s.
		valuePerSec = popPerSec*(animal[AnimalUpgradeSelector.toolTipInt].sellPrice)/BuyMultiplier.buyMultiplier;
		stat[5] = "$" + NumberConverter.Instance.GetNumberIntoString(valuePerSec,false,false) + "/s";
		totalValue = animal[AnimalUpgradeSelector.toolTipInt].count*(animal[AnimalUpgradeSelector.toolTipInt].sellPrice)/BuyMultiplier.buyMultiplier;
		stat[6] = "$" + NumberConverter.Instance.GetNumberIntoString(totalValue,false,false);
		
		// stat[7] is rewritten only while rare animal 8 is unlocked. Otherwise its text object is
		// hidden and the old string stays in place.
		if(rareAnimals.animalUnlockedBool[8] == true)
		{
			shinigamiTextObject.SetActive(true);
			stat[7] = "$" + NumberConverter.Instance.GetNumberIntoString(rareAnimals.cashEarnedFromShinigami[AnimalUpgradeSelector.toolTipInt],false,false);
		}
		else
		{
			shinigamiTextObject.SetActive(false);
		}
		
		stat[8] = animal[AnimalUpgradeSelector.toolTipInt].birthRate.ToString("f2") + "%" ;
		stat[9] = animal[AnimalUpgradeSelector.toolTipInt].deathRate.ToString("f2") + "%";
		stat[10] = animal[AnimalUpgradeSelector.toolTipInt].count.ToString("#,###0") + "/" + animal[AnimalUpgradeSelector.toolTipInt].maxCount.ToString("#,###0");
		
		// Copies as many slots as there are text fields, so stat must be at least as long as
		// statDisplay.
		for(int i = 0; i < statDisplay.Length; i++)
		{
			statDisplay[i].text = stat[i];
		}
	}
	
	/// <summary>
	/// Tier 0 can always be chosen, and another tier only once it is unlocked. A locked tier opens
	/// the gem store for the three pack-only cases and the unlock panel for all others, where
	/// SpeciesUnlock buys it.
	/// </summary>
	public void SwitchSpecies()
	{
		audioUnit.playClip1();
		
		if(speciesUnlocked[AnimalUpgradeSelector.toolTipInt,IntSelect.speciesInt] == true || IntSelect.speciesInt == 0)
		{
			animalSpeciesInt[AnimalUpgradeSelector.toolTipInt] = IntSelect.speciesInt;
			SpeciesPanelUpdate();
		
		//FOLLOWING IS FOR UPDATING THE LITTLE ANIMATOR IN THE SUMMARY PANEL!			
			if(animalSpeciesInt[AnimalUpgradeSelector.toolTipInt] == 0)
			{
				animalSummaryAnimator[AnimalUpgradeSelector.toolTipInt].runtimeAnimatorController = events.animalControllers[AnimalUpgradeSelector.toolTipInt];
			}
			else if(animalSpeciesInt[AnimalUpgradeSelector.toolTipInt] == 1)
			{
				animalSummaryAnimator[AnimalUpgradeSelector.toolTipInt].runtimeAnimatorController = events.animalControllersRare[AnimalUpgradeSelector.toolTipInt];
			}
			else if(animalSpeciesInt[AnimalUpgradeSelector.toolTipInt] == 2)
			{
				animalSummaryAnimator[AnimalUpgradeSelector.toolTipInt].runtimeAnimatorController = events.animalControllersEpic[AnimalUpgradeSelector.toolTipInt];
			}
			
			else
			{
				animalSummaryAnimator[AnimalUpgradeSelector.toolTipInt].runtimeAnimatorController = events.animalControllersLegendary[AnimalUpgradeSelector.toolTipInt];
			}
			
			// The first successful switch made while the skins tutorial runs ends the tutorial and
			// hides the second arrow.
			if(skinsTutorialActiveBool == true)
			{
				tutorialArrow2.SetActive(false);
				skinsTutorialActiveBool = false;
				skinsTutorialCompleteBool = true;
			}
		}
		
		else if(AnimalUpgradeSelector.toolTipInt == 0 && IntSelect.speciesInt == 2)
		{
			uiManager.GemStoreOpen();  //this is for if people open gem store from alt-species screen. works for exu exception too.
		}
		
		else if(AnimalUpgradeSelector.toolTipInt == 6 && IntSelect.speciesInt == 3)
		{
			uiManager.GemStoreOpen(); 
		}
		
		else if(AnimalUpgradeSelector.toolTipInt == 16 && IntSelect.speciesInt == 2)
		{
			uiManager.GemStoreOpen(); 
		}
		
		else
		{
			uiManager.SpeciesUnlockPanelOpen();
		}
			// This runs on every branch, including those that only open a panel.
			uiUpdates.ReplaceBGAnimatorsSpecies();
		
	}
	
	/// <summary>
	/// Buys the tier held in IntSelect.speciesInt for the selected animal. toolTip is read once at
	/// the start, while CalculateSingleSpeciesBonus reads AnimalUpgradeSelector.toolTipInt itself.
	/// </summary>
	public void SpeciesUnlock()
	{
		int toolTip = AnimalUpgradeSelector.toolTipInt;
		
		if(IntSelect.speciesInt == 1)
		{
			speciesUnlockCost = 100;
		}
		
		else if(IntSelect.speciesInt == 2)
		{
			speciesUnlockCost = 200;
		}
		
		else
		{
			speciesUnlockCost = 400;
		}
		
		// Example: 150 science buys tier 1 for 100 and leaves 50, but cannot buy tier 2 for 200.
		// With too little science nothing changes and the not-enough-gems panel opens.
		if(Money.science >= speciesUnlockCost)
		{
			animalSpeciesInt[toolTip] = IntSelect.speciesInt; 
			speciesUnlocked[toolTip,IntSelect.speciesInt] = true;
			
			Money.science = Money.science - speciesUnlockCost;
			money.GemUpdate();
			
			if(IntSelect.speciesInt == 1)
			{
				stats.RareSpeciesUnlockedAnalytic();
			}
			
			else if(IntSelect.speciesInt == 2)
			{
				stats.EpicSpeciesUnlockedAnalytic();
			}
			
			else
			{
				stats.LegendarySpeciesUnlockedAnalytic();
			}
			
			// The bonus is recomputed before the redraw because SpeciesPanelUpdate prints
			// speciesBonusTotal for this animal.
			CalculateSingleSpeciesBonus();
			animal[toolTip].MatingSpeedCalc();
			uiManager.SpeciesUnlockPanelClose();
			SpeciesPanelUpdate();
			uiUpdates.ReplaceBGAnimatorsSpecies();
			speciesUnlockedCountTotal ++;
			gemsSpentOnSpecies = gemsSpentOnSpecies + speciesUnlockCost;
			
			
			//FOLLOWING IS FOR UPDATING THE LITTLE ANIMATOR IN THE SUMMARY PANEL!			
			if(animalSpeciesInt[toolTip] == 0)
			{
				animalSummaryAnimator[toolTip].runtimeAnimatorController = events.animalControllers[toolTip];
			}
			else if(animalSpeciesInt[toolTip] == 1)
			{
				animalSummaryAnimator[toolTip].runtimeAnimatorController = events.animalControllersRare[toolTip];
			}
			else if(animalSpeciesInt[toolTip] == 2)
			{
				animalSummaryAnimator[toolTip].runtimeAnimatorController = events.animalControllersEpic[toolTip];
			}
			
			else
			{
				animalSummaryAnimator[toolTip].runtimeAnimatorController = events.animalControllersLegendary[toolTip];
			}
			
		}
		
		else
		{
			uiManager.NotEnoughGemsPanelOpen();
		}
	}
	
	/// <summary>
	/// Tier bonuses add rather than multiply: legendary 10, epic 5 and rare 2.5, so all three give
	/// 17.5. None unlocked gives 0, which is raised to the floor of 1. Mating speed is recalculated
	/// once, after all 40 entries are rebuilt.
	/// </summary>
	public void CalculateAllSpeciesBonuses()
	{
		for(int i = 0; i < 40; i++)
		{
			speciesBonusTotal[i] = 0;
			if(speciesUnlocked[i,3] == true){speciesBonusTotal[i] = speciesBonusTotal[i] + 10;}
			if(speciesUnlocked[i,2] == true){speciesBonusTotal[i] = speciesBonusTotal[i] + 5;}
			if(speciesUnlocked[i,1] == true){speciesBonusTotal[i] = speciesBonusTotal[i] + 2.5f;}
			if(speciesBonusTotal[i] < 1){speciesBonusTotal[i] = 1;}
		}	
		boosts.MatingSpeedCalc();	
	}
	
	/// <summary>
	/// Uses the same sums as CalculateAllSpeciesBonuses, but only for the selected animal, and it
	/// does not call boosts.MatingSpeedCalc. Callers recalculate that animal's mating speed
	/// themselves. Example: only epic unlocked gives 5.
	/// </summary>
	public void CalculateSingleSpeciesBonus()
	{
		int toolTip = AnimalUpgradeSelector.toolTipInt;
		speciesBonusTotal[toolTip] = 0;
		if(speciesUnlocked[toolTip,3] == true){speciesBonusTotal[toolTip] = speciesBonusTotal[toolTip] + 10;}
		if(speciesUnlocked[toolTip,2] == true){speciesBonusTotal[toolTip] = speciesBonusTotal[toolTip] + 5;}
		if(speciesUnlocked[toolTip,1] == true){speciesBonusTotal[toolTip] = speciesBonusTotal[toolTip] + 2.5f;}
			if(speciesUnlocked[toolTip,3] == false && speciesUnlocked[toolTip,2] == false && speciesUnlocked[toolTip,1] == false){speciesBonusTotal[toolTip] = speciesBonusTotal[toolTip] + 1f;} //if nothing is unlocked, bonus is 1.
		if(speciesBonusTotal[toolTip] < 1){speciesBonusTotal[toolTip] = 1;}
	}
	
	/// <summary>
	/// Counts tiers 1–3 only, so over the 40 rows the result lies between 0 and 120.
	/// </summary>
	public void CalculateTotalSpeciesUnlocked()
	{
		speciesUnlockedCountTotal = 0;
		for(int i = 0; i < 40; i++)
		{
			for(int c = 1; c < 4; c ++)
			{
				if(speciesUnlocked[i,c] == true)
				{
					speciesUnlockedCountTotal++;
				}
			}
		}
	}
	
	/// <summary>
	/// Each summary animator gets the controller set for its animal's current tier, and values
	/// other than 0–2 use the legendary set. animalSpeciesInt and animalSummaryAnimator must be at
	/// least as long as animal.
	/// </summary>
	public void InitializeAnimatorsAndSprites()
	{
		for(int i = 0; i < animal.Length; i++)
		{
			if(animalSpeciesInt[i] == 0)
			{
				animalSummaryAnimator[i].runtimeAnimatorController = events.animalControllers[i];
			}
			else if(animalSpeciesInt[i] == 1)
			{
				animalSummaryAnimator[i].runtimeAnimatorController = events.animalControllersRare[i];
			}
			else if(animalSpeciesInt[i] == 2)
			{
				animalSummaryAnimator[i].runtimeAnimatorController = events.animalControllersEpic[i];
			}
			
			else
			{
				animalSummaryAnimator[i].runtimeAnimatorController = events.animalControllersLegendary[i];
			}
		}
		
	}
	
	/// <summary>
	/// After a one-second pause, grants tier 1 of animal 0 during the skins tutorial. No science is
	/// taken and gemsSpentOnSpecies is left unchanged; the panel is then redrawn.
	/// </summary>
	public IEnumerator TutorialFunction()
	{
		yield return new WaitForSeconds(1f);
		// The redraw below starts this again while the tutorial runs; the tier is granted once.
		if(speciesUnlocked[0,1] == true) yield break;
		// The selected tier becomes 1, the tier being granted.
		IntSelect.speciesInt = 1;
		speciesUnlocked[0,1] = true;
		speciesUnlockedCountTotal ++;
		CalculateSingleSpeciesBonus();
		animal[0].MatingSpeedCalc();
		SpeciesPanelUpdate();
	}
	
	/// <summary>
	/// Marks the pack as bought, grants three tiers and adds 200 to Money.science. The lock panel
	/// and the pack-only labels go away on the next redraw. animalSpeciesInt is not changed, so the
	/// player still has to switch to a granted tier.
	/// </summary>
	public void SpeciesPackUnlock()
	{
		stats.speciesPackPurchasedBool = true;
		// These three grants match the exceptions in SpeciesPanelUpdate and SwitchSpecies. The
		// bonus totals and the unlocked count are recalculated as Start does.
		speciesUnlocked[0,2] = true;
		speciesUnlocked[6,3] = true;
		speciesUnlocked[16,2] = true;
		CalculateAllSpeciesBonuses();
		// The count is rebuilt rather than incremented, so a tier that was already unlocked is not
		// counted twice.
		CalculateTotalSpeciesUnlocked();
		Money.science = Money.science + 200;
		money.GemUpdate();
		
		uiManager.speciesPackPurchasedPanel.SetActive(true);
	}
	
	/// <summary>
	/// Steps to the next owned animal and wraps to 0 after the last one; for example, with 5 owned,
	/// index 4 goes to 0.
	/// </summary>
	public void SpeciesForwardButton()
	{
		if(AnimalUpgradeSelector.toolTipInt == Stats.speciesOwned - 1)
		{
				AnimalUpgradeSelector.toolTipInt = 0;
		}
		else
		{
			AnimalUpgradeSelector.toolTipInt ++;
		}
		SpeciesPanelUpdate();
	}
	
	/// <summary>
	/// Steps back one animal and wraps from 0 to the last owned animal, Stats.speciesOwned − 1.
	/// </summary>
	public void SpeciesBackwardButton()
	{
		if(AnimalUpgradeSelector.toolTipInt == 0)
		{
				AnimalUpgradeSelector.toolTipInt = Stats.speciesOwned - 1;
		}
		else
		{
			AnimalUpgradeSelector.toolTipInt -- ;
		}
		SpeciesPanelUpdate();
	}
}
