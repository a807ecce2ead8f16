/*
 * Shows one creature the player can pick while summoning. Init displays the creature's name and
 * summon cost in its first element's color, and enables the button only when the local player
 * holds enough of that element. OnClick records the creature in the shared abilityCurrent, applies
 * stats with ElementType.Null, hides the mouse box and moves the turn to target selection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SummonCreatureButton : MonoBehaviour
{
	public CreatureSpecies creatureName;

	public static CreatureSpecies creatureToSummon;

	public void Init()
	{
		ElementType energyType = (ElementType)GameData.dictCreatureTypes[creatureName][0];
		transform.GetChild(0).GetComponent<Text>().text = Main.Decode(creatureName + string.Empty, showSpaces: true);
		transform.GetChild(0).GetComponent<Text>().color = GameData.energyColors[energyType];
		transform.GetChild(1).GetComponent<Text>().text = GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureSummonCost[creatureName]) + string.Empty;
		transform.GetChild(1).GetComponent<Text>().color = GameData.energyColors[energyType];
		GuiHelper.SetImageToEnergyTypeSprite(transform.GetChild(2).GetComponent<Image>(), energyType);
		// Checks the local player's pool (Player.playerYou). An amount equal to the cost is
		// enough.
		if (Player.playerYou.GetEnergyAmount(energyType) < GameGlobals.Game.currentGame.ValueOfMaxKeyUpToVersion(GameData.dictCreatureSummonCost[creatureName]))
		{
			GetComponent<Button>().interactable = false;
		}
		else
		{
			GetComponent<Button>().interactable = true;
		}
	}

	public void UpdateMouseBoxVisible(bool a)
	{
		LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(a);
	}

	public void UpdateMouseBoxStepButton()
	{
		// A creature with no entry in the player's ability map is shown with an empty ability
		// list.
		GameGlobals.Game.gui.UpdateMouseBoxCreatureInfo(creatureName, Player.playerYou.creatureAbilities.ContainsKey(creatureName) ? Player.playerYou.creatureAbilities[creatureName] : new List<AbilityName>());
	}

	public void OnClick()
	{
		MusicPlayer.Instance.PlaySFXMenu(SoundEffect.MenuClick);
		// At tutorial step Turn4, only the Dragon can be summoned.
		if (GameGlobals.Game.currentGame.id == -1 && LoadingScreen.loadingScreen.currentStep == TutorialStep.Turn4 && creatureName != CreatureSpecies.Dragon)
		{
			return;
		}
		GameGlobals.Game.abilityCurrent.creatureToSummon = creatureName;
		GameGlobals.Game.abilityCurrent.ApplyAbilityStats(ElementType.Null);
		GameGlobals.Game.gui.UpdateMouseBoxVisible(a: false);
		GameGlobals.Game.currentTurn.HandleTurnPhase(TurnPhase.SelectTargetOrigin);
	}
}
