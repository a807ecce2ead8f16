using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Database : Coroutines
{
	// Adds a NEW turn to the database, assigns ID to given "newTurn" object
	private IEnumerator addTurn(Turn newTurn)
	{
		// Only turns that belong to a game (gameID of 0 or more) are sent; otherwise the coroutine
		// ends without contacting the server and newTurn.id is left unchanged.
		if (newTurn.gameID > -1) {
			// Construct data dictionary
			Dictionary<string, string> turnData = new Dictionary<string, string>();
			turnData.Add ("id", newTurn.id.ToString());
			turnData.Add ("gameID", newTurn.gameID.ToString());
			turnData.Add ("turnFinished", newTurn.turnFinished ? "1" : "0");
			string phaseOrder = string.Empty;
			foreach (AbilityCategory p in newTurn.phaseOrder)
				phaseOrder += ((int)p).ToString () + ",";
			if (phaseOrder.Length > 0)
				phaseOrder = phaseOrder.Trim (new char[]{','});
			turnData.Add ("phaseOrder", phaseOrder);
			// A missing ability or movement is sent as id -1.
			turnData.Add ("abilityAttributeID", (newTurn.abilityAttribute != null) ? newTurn.abilityAttribute.id.ToString() : "-1");
			turnData.Add ("abilityElementalID", (newTurn.abilityElemental != null) ? newTurn.abilityElemental.id.ToString() : "-1");
			turnData.Add ("movementID", (newTurn.movement != null) ? newTurn.movement.id.ToString() : "-1");
			// Create datalist (with callback option)
			List<string> dataCallback = new List<string>();
			// Call AddTurn command
			yield return StartCoroutine(CreateServerRequestRoutine ("AddTurn", turnData, dataCallback));
			// Now pull out any returns from the AddTurn call
			newTurn.id = int.Parse(dataCallback[0]);
		}
	}
	
	private IEnumerator getAbility(int abilityID)
	{
		// Construct data dictionary
		Dictionary<string, string> abilityDat = new Dictionary<string, string>();
		abilityDat.Add("id", abilityID.ToString());
		// Create datalist (with callback option)
		List<string> dataCallback = new List<string>();
		// Call GetAbility command
		yield return StartCoroutine(CreateServerRequestRoutine ("GetAbility", abilityDat, dataCallback));
		// Now pull out any returns from the GetAbility call
		// Create the new ability result
		getAbilityResult = new AbilityCast();
		// Reply fields are read by position: type, species, tiles, energy; index 1 is read only
		// for Summon_Creature, but the reply must hold at least four entries.
		AbilityName typeAbility = (AbilityName)int.Parse(dataCallback[0]);
		if (typeAbility == AbilityName.Summon_Creature)
			getAbilityResult.creatureToSummon = (CreatureSpecies)int.Parse(dataCallback[1]);
		// creatureToSummon is assigned before SetAbility, so SetAbility already sees the species
		// when it is called.
		getAbilityResult.SetAbility (typeAbility);
		getAbilityResult.id = abilityID;
		getAbilityResult.targetedTiles = decodeTileCoordList(dataCallback[2]);
		getAbilityResult.energyType = (ElementType)int.Parse(dataCallback[3]);
	}
	
	// Adds a NEW ability to the database, assigns ID to given "newAbility" object
	private IEnumerator addAbility(AbilityCast newAbility)
	{
		// Construct data dictionary
		Dictionary<string, string> abilityDat = new Dictionary<string, string>();
		abilityDat.Add("id", newAbility.id.ToString());
		abilityDat.Add("abilityName", ((int)newAbility.abilityName).ToString());
		// Non-summon abilities always send CreatureSpecies.Null, so any leftover creatureToSummon
		// value is not stored.
		abilityDat.Add("creatureToSummon", ((int)(newAbility.abilityName == AbilityName.Summon_Creature ? newAbility.creatureToSummon : CreatureSpecies.Null)).ToString());
		abilityDat.Add("targetedTiles", encodeTileCoordList(newAbility.targetedTiles));
		abilityDat.Add("energyType", ((int)newAbility.energyType).ToString());
		// Create datalist (with callback option)
		List<string> dataCallback = new List<string>();
		// Call AddAbility command
		yield return StartCoroutine(CreateServerRequestRoutine ("AddAbility", abilityDat, dataCallback));
		// Now pull out any returns from the AddAbility call
		newAbility.id = int.Parse(dataCallback[0]);
	}
	
	private IEnumerator getMovement(int movementID)
	{
		// Construct data dictionary
		Dictionary<string, string> movementData = new Dictionary<string, string>();
		movementData.Add("id", movementID.ToString());
		// Create datalist (with callback option)
		List<string> dataCallback = new List<string>();
		// Call GetMovement command
		yield return StartCoroutine(CreateServerRequestRoutine ("GetMovement", movementData, dataCallback));
		// Now pull out any returns from the GetMovement call
		// Create the new movement result
    	getMovementResult = new CreatureMove();
		// Reply field 0 is the encoded path and field 1 an integer passed to SetMovePath alongside
		// it.
		getMovementResult.SetMovePath(decodeTileCoordList(dataCallback[0]), int.Parse(dataCallback[1]));
		getMovementResult.id = movementID;
		// Path indicator objects are scene objects, so they are not loaded; the list starts empty.
		getMovementResult.pathIndicators = new List<GameObject>();
	}
}
