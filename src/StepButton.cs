/*
 * Builds and runs one ability button in the turn's action bar. Init reads the ability's delay,
 * damage and energy cost through the current game's ValueOfMaxKeyUpToVersion, shows the matching
 * child widgets, and sets the button's colors and interactable state from the turn creature's
 * statuses and from what the current turn has already used. OnClick replaces the game's shared
 * abilityCurrent with a fresh cast and advances the turn phase. For abilities that need an energy
 * choice, OnClickEnergy then applies stats for the picked element and moves on to target
 * selection. The hover handlers fill the mouse box and toggle whether it shows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StepButton : MonoBehaviour
{
	/// <summary>
	/// Init sets these three fields, and OnClick, OnClickEnergy and the mouse box read them back,
	/// so Init must run before any of those handlers.
	/// </summary>
	public ActionType type;

	public Creature creature;

	public AbilityName abilityName;

	public void Init(ActionType actionType, Creature turnCreature, AbilityName ability = AbilityName.Basic_Attack)
	{
		type = actionType;
		creature = turnCreature;
		abilityName = ability;

		// Resets the children to a default layout: only the delay widgets 2 and 3 are visible, and
		// every cost, energy-pick and damage widget is hidden. This keeps a reused button from
		// showing widgets left over from another ability. Children 0 and 1 (name and icon) are
		// overwritten below rather than toggled.
		transform.GetChild(2).gameObject.SetActive(value: true);
		transform.GetChild(3).gameObject.SetActive(value: true);
		transform.GetChild(4).gameObject.SetActive(value: false);
		transform.GetChild(5).gameObject.SetActive(value: false);
		transform.GetChild(7).gameObject.SetActive(value: false);
		transform.GetChild(8).gameObject.SetActive(value: false);
		transform.GetChild(9).gameObject.SetActive(value: false);
		transform.GetChild(10).gameObject.SetActive(value: false);
		transform.GetChild(11).gameObject.SetActive(value: false);
		transform.GetChild(13).gameObject.SetActive(value: false);
		transform.GetChild(14).gameObject.SetActive(value: false);
		transform.GetChild(15).gameObject.SetActive(value: false);
		transform.GetChild(16).gameObject.SetActive(value: false);
		transform.GetChild(17).gameObject.SetActive(value: false);
		transform.GetChild(12).gameObject.SetActive(value: false);
		transform.GetChild(6).gameObject.SetActive(value: false);
		transform.GetChild(18).gameObject.SetActive(value: false);
		transform.GetChild(19).gameObject.SetActive(value: false);
		transform.GetChild(20).gameObject.SetActive(value: false);

		transform.GetChild(0).GetComponent<Text>().text = Main.Decode(ability + string.Empty, showSpaces: true);
		transform.GetChild(1).GetComponent<Image>().sprite = GameData.dictAbilitySprite[ability];
		// A negative delay value is shown as "?" instead of the number.
		transform.GetChild(2).GetComponent<Text>().text = ((GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityDelay[ability]) >= 0) ? (GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityDelay[ability]) + string.Empty) : "?");
		Player player = GameGlobals.Game.currentTurn.TurnCreature.player;
		// Starts true only when the listed energy cost is zero or below. Otherwise one of the
		// energy branches below must find an element the player can pay for.
		bool isAffordable = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[ability]) <= 0;
		switch (ability)
		{
		case AbilityName.Movement:
			break;
		// Checks each of Earth, Sky, Fire and Water against the player's energy pool. The ability
		// counts as affordable if any single element is payable, and each element's pick button
		// (children 13 to 16) is enabled on its own result. The element icons go in children 9 to
		// 12.
		case AbilityName.Infuse_Fount:
		{
			ElementType energyType = ElementType.Earth;
			int cost = AbilityCast.CalculateEnergyCost(ability, energyType, turnCreature.types[0], CreatureSpecies.Null);
			if (cost <= player.GetEnergyAmount(energyType))
			{
				isAffordable = true;
				transform.GetChild(13).GetComponent<Button>().interactable = true;
			}
			else
			{
				transform.GetChild(13).GetComponent<Button>().interactable = false;
			}
			transform.GetChild(9).gameObject.SetActive(value: true);
			GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(9).GetComponent<Image>(), energyType);
			energyType = ElementType.Sky;
			cost = AbilityCast.CalculateEnergyCost(ability, energyType, turnCreature.types[0], CreatureSpecies.Null);
			if (cost <= player.GetEnergyAmount(energyType))
			{
				isAffordable = true;
				transform.GetChild(14).GetComponent<Button>().interactable = true;
			}
			else
			{
				transform.GetChild(14).GetComponent<Button>().interactable = false;
			}
			transform.GetChild(10).gameObject.SetActive(value: true);
			GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(10).GetComponent<Image>(), energyType);
			energyType = ElementType.Fire;
			cost = AbilityCast.CalculateEnergyCost(ability, energyType, turnCreature.types[0], CreatureSpecies.Null);
			if (cost <= player.GetEnergyAmount(energyType))
			{
				isAffordable = true;
				transform.GetChild(15).GetComponent<Button>().interactable = true;
			}
			else
			{
				transform.GetChild(15).GetComponent<Button>().interactable = false;
			}
			transform.GetChild(11).gameObject.SetActive(value: true);
			GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(11).GetComponent<Image>(), energyType);
			energyType = ElementType.Water;
			cost = AbilityCast.CalculateEnergyCost(ability, energyType, turnCreature.types[0], CreatureSpecies.Null);
			if (cost <= player.GetEnergyAmount(energyType))
			{
				isAffordable = true;
				transform.GetChild(16).GetComponent<Button>().interactable = true;
			}
			else
			{
				transform.GetChild(16).GetComponent<Button>().interactable = false;
			}
			transform.GetChild(12).gameObject.SetActive(value: true);
			GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(12).GetComponent<Image>(), energyType);
			transform.GetChild(6).gameObject.SetActive(value: true);
			// The single cost label is computed for the last element checked (Water) with
			// TraitType.None, so one figure stands for all four choices.
			transform.GetChild(6).GetComponent<Text>().text = AbilityCast.CalculateEnergyCost(ability, energyType, TraitType.None, CreatureSpecies.Null).ToString();
			break;
		}
		// Swaps the delay display for the name of the ability stored for the turn creature in
		// dictCreatureAutomateAbility, or shows "[disabled]" when no ability is stored.
		case AbilityName.Automate:
			transform.GetChild(2).gameObject.SetActive(value: false);
			transform.GetChild(3).gameObject.SetActive(value: false);
			transform.GetChild(4).gameObject.SetActive(value: true);
			if (GameGlobals.Game.dictCreatureAutomateAbility.ContainsKey(GameGlobals.Game.currentTurn.TurnCreature))
			{
				transform.GetChild(4).GetComponent<Text>().text = Main.Decode(GameGlobals.Game.dictCreatureAutomateAbility[GameGlobals.Game.currentTurn.TurnCreature] + string.Empty, showSpaces: true);
			}
			else
			{
				transform.GetChild(4).GetComponent<Text>().text = "[disabled]";
			}
			break;
		case AbilityName.Basic_Attack:
			transform.GetChild(19).gameObject.SetActive(value: true);
			transform.GetChild(20).gameObject.SetActive(value: true);
			// Damage is flat plus strength ratio times the creature's strength, prefixed by the
			// hit count only when that count is not 1. For example, 2 hits, flat 3, ratio 2 and
			// strength 5 give "2x13".
			transform.GetChild(20).GetComponent<Text>().text = ((GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityNumHits[ability]) != 1) ? (GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityNumHits[ability]) + "x") : string.Empty) + (GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityFlat[ability]) + GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityStrengthRatio[ability]) * turnCreature.GetStrength());
			break;
		default:
			// The damage line appears only when the ability has a flat or a strength part, and a
			// negative ratio shows "?". The energy block after it runs in every default case.
			if (GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityStrengthRatio[ability]) != 0 || GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityFlat[ability]) != 0)
			{
				transform.GetChild(19).gameObject.SetActive(value: true);
				transform.GetChild(20).gameObject.SetActive(value: true);
				transform.GetChild(20).GetComponent<Text>().text = ((GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityStrengthRatio[ability]) >= 0) ? (((GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityNumHits[ability]) != 1) ? (GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityNumHits[ability]) + "x") : string.Empty) + (GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityFlat[ability]) + GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityStrengthRatio[ability]) * turnCreature.GetStrength())) : "?");
			}
			{
				// The creature's first type, cast to ElementType, is the element charged. Child 13
				// is enabled when the player holds enough of that element, and a negative cost is
				// shown as "?".
				ElementType energyType = (ElementType)turnCreature.types[0];
				int cost = AbilityCast.CalculateEnergyCost(ability, energyType, turnCreature.types[0], CreatureSpecies.Null);
				if (cost <= player.GetEnergyAmount(energyType))
				{
					isAffordable = true;
					transform.GetChild(13).GetComponent<Button>().interactable = true;
				}
				else
				{
					transform.GetChild(13).GetComponent<Button>().interactable = false;
				}
				transform.GetChild(5).gameObject.SetActive(value: true);
				GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(5).GetComponent<Image>(), energyType);
				transform.GetChild(18).gameObject.SetActive(value: true);
				transform.GetChild(18).GetComponent<Text>().text = ((cost >= 0) ? (cost + string.Empty) : "?");
			}
			break;
		// Summon_Creature, like Movement, keeps only the reset layout and the zero-or-below cost
		// check.
		case AbilityName.Summon_Creature:
			break;
		}

		// The first matching rule decides the button's state, in this order: ghost mode enables;
		// blocking statuses disable; an elemental or attribute slot already used this turn
		// disables; movement already taken disables; Automate applies its own checks; otherwise
		// affordability decides. ColorBlock is a struct copy, so it has to be assigned back to the
		// button afterwards.
		ColorBlock colors = transform.GetComponent<Button>().colors;
		if (GameGlobals.Game.isGhostMode)
		{
			colors.normalColor = new Color(0f, 0.375f, 0.375f);
			GetComponent<Button>().interactable = true;
		}
		else if ((actionType == ActionType.Movement && turnCreature.HasStatus(StatusEffect.Immobilized)) || ((actionType == ActionType.Attribute_Ability || actionType == ActionType.Elemental_Ability) && (turnCreature.HasStatus(StatusEffect.Confused) || turnCreature.HasStatus(StatusEffect.Mirage))))
		{
			colors.disabledColor = new Color(0.5f, 0f, 0f);
			GetComponent<Button>().interactable = false;
		}
		else if (actionType == ActionType.Elemental_Ability && GameGlobals.Game.currentTurn.abilityElemental != null)
		{
			// If this same ability is the one already cast, or if this is Automate and the
			// elemental cast used Steam, the button gets a different disabled color than when
			// another ability filled the slot.
			if (GameGlobals.Game.currentTurn.abilityElemental.abilityName == ability || (ability == AbilityName.Automate && GameGlobals.Game.currentTurn.abilityElemental.energyType == ElementType.Steam))
			{
				colors.disabledColor = new Color(0.5f, 0.5f, 0f);
			}
			else
			{
				colors.disabledColor = new Color(0.6f, 0.3f, 0f);
			}
			GetComponent<Button>().interactable = false;
		}
		else if (actionType == ActionType.Attribute_Ability && GameGlobals.Game.currentTurn.abilityAttribute != null)
		{
			if (GameGlobals.Game.currentTurn.abilityAttribute.abilityName == ability)
			{
				colors.disabledColor = new Color(0.5f, 0.5f, 0f);
			}
			else
			{
				colors.disabledColor = new Color(0f, 0.5f, 0f);
			}
			GetComponent<Button>().interactable = false;
		}
		else if (actionType == ActionType.Movement && GameGlobals.Game.currentTurn.movement != null)
		{
			colors.disabledColor = new Color(0.5f, 0.5f, 0f);
			GetComponent<Button>().interactable = false;
		}
		else if (ability == AbilityName.Automate)
		{
			// Automate is usable only when the creature has a stored ability and the Steam status,
			// and that ability's energy cost does not exceed the status's num. For example, a cost
			// of 3 with Steam num 2 disables the button. Short-circuit order means the dictionary
			// is indexed only after ContainsKey succeeds.
			if (!GameGlobals.Game.dictCreatureAutomateAbility.ContainsKey(turnCreature) || !turnCreature.HasStatus(StatusEffect.Steam) || GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictAbilityEnergyCost[GameGlobals.Game.dictCreatureAutomateAbility[turnCreature]]) > turnCreature.FindStatus(StatusEffect.Steam).num)
			{
				colors.disabledColor = new Color(0.5f, 0f, 0f);
				GetComponent<Button>().interactable = false;
			}
			else
			{
				colors.normalColor = new Color(0f, 0f, 0.5f);
				GetComponent<Button>().interactable = true;
			}
		}
		else if (!isAffordable)
		{
			colors.disabledColor = new Color(0.5f, 0f, 0f);
			GetComponent<Button>().interactable = false;
		}
		else
		{
			colors.normalColor = new Color(0f, 0f, 0.5f);
			GetComponent<Button>().interactable = true;
		}
		transform.GetComponent<Button>().colors = colors;
		// During energy selection for this ability, shows the pick buttons 13 to 15. Button 16
		// also shows for Infuse_Fount's fourth element, or when the creature's element has more
		// than two related energies.
		if (GameGlobals.Game.turnPhase == TurnPhase.SelectEnergy && GameGlobals.Game.abilityCurrent.abilityName == ability && ability != AbilityName.Summon_Creature)
		{
			transform.GetChild(13).gameObject.SetActive(value: true);
			transform.GetChild(14).gameObject.SetActive(value: true);
			transform.GetChild(15).gameObject.SetActive(value: true);
			if (ability == AbilityName.Infuse_Fount || GameData.energyRelated[(ElementType)GameGlobals.Game.currentTurn.TurnCreature.types[0]].Count > 2)
			{
				transform.GetChild(16).gameObject.SetActive(value: true);
			}
			else
			{
				transform.GetChild(16).gameObject.SetActive(value: false);
			}
		}
	}

	public void OnClick()
	{
		// Checks the Button component's enabled flag, not interactable, so a non-interactable
		// button still passes this test.
		if (GameGlobals.Game.gui.timerRanOut || !GetComponent<Button>().enabled)
		{
			return;
		}
		MusicPlayer.Instance.PlaySFXMenu(SoundEffect.MenuClick);
		// Game id -1 is the tutorial: before FINISHED_SETUP only movement on Turn2 and summoning on Turn4
		// are accepted.
		if (GameGlobals.Game.currentGame.id == -1 && !((LoadingScreen.loadingScreen.currentStep == TutorialStep.Turn2 && abilityName == AbilityName.Movement) || (LoadingScreen.loadingScreen.currentStep == TutorialStep.Turn4 && abilityName == AbilityName.Summon_Creature) || LoadingScreen.loadingScreen.currentStep >= LoadingAction.FINISHED_SETUP))
		{
			return;
		}
		// Clears the target and movement highlights and refreshes fog before a new cast replaces
		// the shared abilityCurrent, so nothing from an earlier click carries over.
		GameGlobals.Game.ResetTileTargetLists();
		GameGlobals.Game.ResetTileMovementLists();
		GameGlobals.Game.SetFog();
		GameGlobals.Game.abilityCurrent = new AbilityCast();
		if (abilityName == AbilityName.Automate)
		{
			// Automate casts the creature's stored ability rather than itself. The dictionary
			// indexer needs an entry, which Init's Automate rule checks before it enables the
			// button.
			GameGlobals.Game.abilityCurrent.SetAbility(GameGlobals.Game.dictCreatureAutomateAbility[creature]).WithTurn(GameGlobals.Game.currentTurn);
		}
		else
		{
			GameGlobals.Game.abilityCurrent.SetAbility(abilityName).WithTurn(GameGlobals.Game.currentTurn);
		}
		switch (abilityName)
		{
		case AbilityName.Movement:
			GameGlobals.Game.abilityCurrent.energyType = ElementType.Null;
			// Movement uses no energy and goes straight to choosing where to move from.
			GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectMoveStart);
			break;
		case AbilityName.Summon_Creature:
			// Summoning stops at SelectEnergy. Stats are applied later, when
			// SummonCreatureButton.OnClick picks a creature.
			GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectEnergy);
			break;
		case AbilityName.Infuse_Fount:
			// Sets the four pick buttons' element icons before entering SelectEnergy, the phase in
			// which Init shows those buttons.
			GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(13).GetChild(0).GetComponent<Image>(), ElementType.Earth);
			GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(14).GetChild(0).GetComponent<Image>(), ElementType.Sky);
			GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(15).GetChild(0).GetComponent<Image>(), ElementType.Fire);
			GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(16).GetChild(0).GetComponent<Image>(), ElementType.Water);
			GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectEnergy);
			break;
		case AbilityName.Automate:
			GameGlobals.Game.abilityCurrent.ApplyAbilityStats((ElementType)creature.types[0]);
			// Assigned after ApplyAbilityStats, so Steam is the element the cast keeps.
			GameGlobals.Game.abilityCurrent.energyType = ElementType.Steam;
			GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectTargetOrigin);
			break;
		default:
			// In ghost mode no stats are applied before target selection.
			if (GameGlobals.Game.isGhostMode)
			{
				GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectTargetOrigin);
			}
			else
			{
				GameGlobals.Game.abilityCurrent.ApplyAbilityStats((ElementType)creature.types[0]);
				GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectTargetOrigin);
			}
			break;
		}
	}

	/// <summary>
	/// The argument a identifies the chosen energy button. For Infuse_Fount, element a + 1 is
	/// applied directly. Otherwise -1 means the creature's own element, and 0 and up index its
	/// energyRelated list.
	/// </summary>
	public void OnClickEnergy(int a)
	{
		MusicPlayer.Instance.PlaySFXMenu(SoundEffect.MenuClick);
		if (abilityName == AbilityName.Infuse_Fount)
		{
			GameGlobals.Game.abilityCurrent.ApplyAbilityStats((ElementType)(a + 1));
		}
		else if (a == -1)
		{
			GameGlobals.Game.abilityCurrent.ApplyAbilityStats((ElementType)GameGlobals.Game.currentTurn.TurnCreature.types[0]);
		}
		else
		{
			GameGlobals.Game.abilityCurrent.ApplyAbilityStats(GameData.energyRelated[(ElementType)GameGlobals.Game.currentTurn.TurnCreature.types[0]][a]);
		}
		GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectTargetOrigin);
	}

	public void UpdateMouseBoxVisible(bool a)
	{
		// Forwards hover visibility to the lobby manager's mouse box.
		LobbyManager.lobbyManager.UpdateMouseBoxVisible(a);
	}

	public void UpdateMouseBoxStepButton()
	{
		// GetAbilityInfo must return at least two strings, because the box text uses entries 0 and
		// 1 beneath the decoded ability type.
		List<string> abilityInfo = Main.GetAbilityInfo(abilityName, creature.creatureName);
		GameGlobals.Game.gui.UpdateMouseBox(Main.Decode(abilityName + string.Empty, showSpaces: true), "Type: " + Main.Decode(GameData.dictAbilityType[abilityName] + string.Empty, showSpaces: true) + "\n" + abilityInfo[0] + "\n\n" + abilityInfo[1], GameData.dictAbilitySprite[abilityName]);
	}

	public void HoverSound()
	{
		MusicPlayer.Instance.PlaySFXMenu(SoundEffect.MenuHover);
	}
}
