/*
 * Shows the description of a status icon in the shared mouseover popup. A creature status is used
 * when set; otherwise a tile (fount) status is used. The popup is hidden and its icon tint reset
 * before GUI.UpdateMouseBox writes the title, text and sprite. The other methods only toggle the
 * popup's visibility.
 */
using UnityEngine; 
using System;
using UnityEngine.UI; //necessary for GUI

public class VarStatus : MonoBehaviour
{
	public CreatureStatus creatureStatus;
	public FountStatus tileStatus;

	

	private void OnMouseOver(){
	}

	public void UpdateMouseBoxStatus(){
		LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(false);
		
		LobbyManager.lobbyManager.mouseTextBox.GetChild(2).GetComponent<Image>().color = Color.white;
		
		// The "Ends in" line appears only while the absolute endTick is under 9999999, counting
		// endTick minus the GUI clock: endTick 120 at clock 100 reads "Ends in 20 ticks." Each "$"
		// in the description becomes the decoded creature name.
		if(creatureStatus != null){
			GameGlobals.Game.gui.UpdateMouseBox(
				Main.Decode(creatureStatus.type.ToString(), true, false),
				(Mathf.Abs(creatureStatus.endTick) < 9999999 ? "Ends in " + (creatureStatus.endTick - GameGlobals.Game.gui.clock) + " ticks." : string.Empty) + 
				"\n\n\n" + 
				GameData.dictCreatureStatusDescription[creatureStatus.type].Replace("$",Main.Decode(creatureStatus.creature.creatureName.ToString(), true, false)),
				Resources.Load<Sprite>("Sprite/Status/sta_spr_" + Main.Decode(creatureStatus.type.ToString(), false, true))
			);
		}
		else if(tileStatus != null){
			// Because == binds tighter than ^, the test is (type before Right_Earth_Fount) XOR
			// (local player is player2). For example, an earlier type with the local player not
			// player2 gives true XOR false, so "$" becomes "you".
			GameGlobals.Game.gui.UpdateMouseBox(
				Main.Decode(tileStatus.type.ToString(), true, false),
				(Mathf.Abs(tileStatus.endTick+1) < 9999999 ? "Ends in " + (tileStatus.endTick - GameGlobals.Game.gui.clock) + " ticks." : string.Empty) + 
				"\n\n\n" + 
				GameData.dictTileStatusDescription[tileStatus.type].Replace("$", (tileStatus.type < FountState.Right_Earth_Fount) ^ Player.playerYou == GameGlobals.Game.currentGame.player2 ? "you" : "the opponent")
				, Resources.Load<Sprite>("Sprite/Status/sta_spr_tile_" + Main.Decode(tileStatus.type.ToString(), false, true))
				);
		}
	}

	public void UpdateMouseBoxVisible(bool visible){
		LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);
	}

	/// <summary>
	/// Each numbered method here only sets the shared popup's active state to the given value.
	/// </summary>
	public void SetMouseBoxVisible2(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}

	public void SetMouseBoxVisible3(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}

	public void SetMouseBoxVisible4(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}

	public void SetMouseBoxVisible5(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}

	public void SetMouseBoxVisible6(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}

	public void SetMouseBoxVisible7(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}

	public void SetMouseBoxVisible8(bool visible){LobbyManager.lobbyManager.mouseTextBox.gameObject.SetActive(visible);}
}
