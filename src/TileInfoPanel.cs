/*
 * Fills the shared mouseover popup with a description of one stat of a tile or of the creature on
 * it. UpdateMouseBoxTileInfoPanel hides the popup and resets its icon tint. It then takes the tile
 * named by panelType from the game globals and picks the creature to describe. Finally it passes a
 * title, text and icon to the game GUI. The remaining methods only switch the popup's visibility
 * on or off.
 */
using UnityEngine; 
using System.Collections.Generic;
using UnityEngine.UI; //necessary for GUI
using System.Linq; 

public class TileInfoPanel : MonoBehaviour
{
	/// <summary>
	/// Chooses which of the game's three tracked tiles (active, clicked or hovered) this panel
	/// describes; it is read on every popup update.
	/// </summary>
	public InteractionState panelType;
	/// <summary>
	/// Overwritten on each popup update from the tile chosen by panelType; for any other panelType
	/// value it keeps whatever tile it held before.
	/// </summary>
	public Tile TargetTile;

	//Text for mouseover popup

	public void UpdateMouseBoxVisible(bool visible){
		LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);
	}

	/// <summary>
	/// statIndex is cast straight to CreatureStat, so it must be the integer value of one of that
	/// enum's members; a value matching no case writes nothing.
	/// </summary>
	public void UpdateMouseBoxTileInfoPanel(int statIndex){
		// The popup is hidden first, so when no case writes content (no tile, or no creature for a
		// creature stat) this method leaves it hidden.
		LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(false);
		
		// Child index 2 of the popup is expected to carry an Image; its tint is reset to white
		// before new content is written, so this depends on the popup's child order.
		LobbyManager.lobbyManager.mouseTextBox.GetChild(2).GetComponent<Image>().color = Color.white;

		CreatureStat type = (CreatureStat)statIndex;
		
		switch(panelType){
		case InteractionState.Active: TargetTile = GameGlobals.Game.tileActive; break;
		case InteractionState.Clicked: TargetTile = GameGlobals.Game.tileClicked; break;
		case InteractionState.Hovered: TargetTile = GameGlobals.Game.tileHovered; break;
		}

		// Null when there is no tile or the tile is empty; a creature owned by anyone other than
		// the local player is swapped for its creSoulSwap, which may itself be null and then
		// blocks every creature stat below.
		Creature creature = TargetTile==null || TargetTile.creature==null ? null : TargetTile.creature.player!=Player.playerYou ? TargetTile.creature.creSoulSwap : TargetTile.creature;
		
		if(TargetTile!=null){
			switch(type){
			// Terrain needs only the tile, so it is the one case that still shows text on an empty
			// tile.
			case CreatureStat.Terrain: 
				// For a landable tile the text joins the cost from GetTerrainCost with the
				// dictTerrainInfo entry, and that dictionary indexer throws if the terrain type
				// has no entry; unlandable tiles get a fixed message instead.
				GameGlobals.Game.gui.UpdateMouseBox(TargetTile.terrainType.ToString(),
				                       TargetTile.canLandOn ? "Moving onto " + TargetTile.terrainType.ToString() + " costs " + TargetTile.GetTerrainCost() + "\nmovement points.\n\n" +  GameData.dictTerrainInfo[TargetTile.terrainType] : "Creatures cannot move onto this tile.",
				                       Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconterrain")) ;
				break;
			case CreatureStat.Strength: 
				// Each creature stat case loads its icon from Resources by path on every call;
				// Resources.Load returns null when nothing exists at that path.
				if(creature!=null){GameGlobals.Game.gui.UpdateMouseBox("Strength",
				                                          "\n\n\nIncreases the power of " + creature.nameString + "'s contact attacks.  The Strength value is added to the damage of the " +
				                                          "contact attack a certain number of times.",
				                                          Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconstrength"));}
				break;
			case CreatureStat.Armor: 
				if(creature!=null){GameGlobals.Game.gui.UpdateMouseBox("Armor",
				                                          "\n\n\nLowers the damage " + creature.nameString + " takes from most attacks.  The damage of every hit is decreased by the " +
				                                          "Armor value, unless the attack ignores armor.",
				                                          Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconarmor"));}
				break;
			case CreatureStat.Movement: 
				if(creature!=null){GameGlobals.Game.gui.UpdateMouseBox("Movement",
				                                          "\n\n\nThe amount of movement points that " + creature.nameString + " can spend during their movement step.  " +
				                                          "Different types of terrain have different movement costs.",
				                                          Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconmovement"));}
				break;
			case CreatureStat.Alarm: 
				if(creature!=null){GameGlobals.Game.gui.UpdateMouseBox("Next Turn", "\n\n\nThe number of clock ticks until " +  creature.nameString + "'s next turn.  " +
				                                          "This determines " + creature.nameString + "'s placement in the turn queue on the upper left.", 
				                                          Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconalarm"));}
				break;
			case CreatureStat.Delay: 
				if(creature!=null){GameGlobals.Game.gui.UpdateMouseBox("Base Delay", 
				                                          "\n\n\nThe minimum number of clock ticks that " + creature.nameString + " must wait between turns.  The delay is increased by moving" +
				                                          " and using abilities.", 
				                                          Resources.Load<Sprite>("Sprite/Gui/gui_spr_icondelay"));}
				break;
			case CreatureStat.Health: 
				if(creature!=null){GameGlobals.Game.gui.UpdateMouseBox("Health", 
				                                          "\n\n\n" + creature.nameString + 
				                                          " will die upon reaching 0 health.",
				                                          Resources.Load<Sprite>("Sprite/Gui/gui_spr_iconhealth"));}
				break;
				
			// Shows the creature info box instead of a plain text box. The ability list comes from
			// the owning player's creatureAbilities keyed by species, with an empty list when that
			// species has no entry.
			case CreatureStat.Name: 
				if(creature!=null){
					GameGlobals.Game.gui.UpdateMouseBoxCreatureInfo(creature.creatureName, creature.player.creatureAbilities.ContainsKey(creature.creatureName) ? creature.player.creatureAbilities[creature.creatureName] : new List<AbilityName>());
					// For the Player species, LobbyManager.UpdateMouseBox is called after the
					// creature info box, passing the player's name and nulls for the other two
					// arguments.
					if(creature.creatureName==CreatureSpecies.Player){
						LobbyManager.lobbyManager.UpdateMouseBox(creature.player.playerName, null, null);
					}

				}
				break;
			}
		}	

	}


	//For mouseover popup box
	public void SetMouseBoxVisible9(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	/// <summary>
	/// Like the method just above it, each numbered method in this run only sets the shared popup's
	/// active state to the given value.
	/// </summary>
	public void SetMouseBoxVisible10(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible11(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible12(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible13(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible14(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible15(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible16(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible17(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible18(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible19(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible20(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible21(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible22(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible23(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
	public void SetMouseBoxVisible24(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
}
