/*
 * A button tied to one creature that acts only for the local player's creatures or ones flagged
 * currentlyVisibleByEnemy. Clicking pans the camera there and selects the creature's tile.
 * Hovering highlights that tile and pauses the game's own tile-hover detection until OnExit
 * restores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class QueueButton : MonoBehaviour {

	public Creature creature;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void OnClick()
	{
		if (creature.player == Player.playerYou || creature.currentlyVisibleByEnemy)
		{
			GameGlobals.Game.AutoMoveCamera(creature.transform.position, 0.3f);
			GameGlobals.Game.currentGame.GetTile(creature.tileCoord).SetToTileClicked();
		}
		
	}
	
	public void OnEnter()
	{
		GameGlobals.Game.detectTileHover = false;
		if (creature.player == Player.playerYou || creature.currentlyVisibleByEnemy)
		{
			GameGlobals.Game.currentGame.GetTile(creature.tileCoord).SetToTileHovered();
		}
	}
	
	public void OnExit()
	{
		GameGlobals.Game.detectTileHover = true;
	}
}
