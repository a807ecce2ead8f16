/*
 * Holds one side's energy and its encoded ability loadout. Four base element counters feed six
 * combined pools. Each pool is worth twice the smaller of its two elements, plus one if that
 * pool's half-point flag is set. GetEnergyAmount derives pools on demand, and SpendEnergy turns a
 * pool cost back into equal deductions from both elements, using the flag to absorb odd costs.
 * CollectFountEnergy sums fount income for this player's side and reports per-element gains and
 * pool changes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Player
{
	public static Player playerYou;
	public int id;
	public int accountID;
	public int[] energy; //earth, sky (air), fire, water
	/// <summary>
	/// One flag per combined pool in Forest to Astral order, indexed by the pool's ElementType
	/// minus 4; a set flag adds one point to that pool.
	/// </summary>
	public bool[] extraEnergy; //forest, decay, machine, frost, desert, astral
	public float timerBank;
	public int lastViewedTurnID;
	public Dictionary<CreatureSpecies, List<AbilityName>> creatureAbilities;
	public string playerName;
	public Creature playerCreature;

	public Player(int _accountID, float timeBankRemaining, int mostRecentTurn, string _creatureAbilities)
	{
		accountID = _accountID;
		// Each element starts at 50, so every pool starts at 100 with no flags set.
		energy = new int[] {50, 50, 50, 50};
		extraEnergy = new bool[6];
		timerBank = timeBankRemaining;
		lastViewedTurnID = mostRecentTurn;
		creatureAbilities = ParseCreatureAbilities(_creatureAbilities);
	}

	public static Dictionary<CreatureSpecies, List<AbilityName>> ParseCreatureAbilities(string _creatureAbilities)
	{
		Dictionary<CreatureSpecies, List<AbilityName>> _output = new Dictionary<CreatureSpecies, List<AbilityName>>();
		_output.Add(CreatureSpecies.Player, new List<AbilityName>());
		_output.Add(CreatureSpecies.Opponent, new List<AbilityName>());
		
		List<AbilityName> creatureAbilitySingle;
		for (int creature = 0; creature < 30; creature++)
		{
			creatureAbilitySingle = new List<AbilityName>();
			for (int abilitySlot = 0; abilitySlot < 4; abilitySlot++)
			{
				// Each ability is two hex digits at offset (creature*4 + slot)*2, so the string
				// needs at least 240 characters; creature 2, slot 1 reads characters 18 and 19.
				// Species keys run from 1 to 30.
				creatureAbilitySingle.Add((AbilityName)(System.Convert.ToInt32("" + _creatureAbilities[(creature * 4 + abilitySlot)*2] + _creatureAbilities[((creature * 4 + abilitySlot)*2)+1], 16)));
			}
			_output.Add((CreatureSpecies)(creature+1), creatureAbilitySingle);
		}

		return _output;
	}

	public static string EncodeCreatureAbilities(Dictionary<CreatureSpecies, List<AbilityName>> _creatureAbilities)
	{
		string _output = string.Empty;
		string partialString = string.Empty;
		foreach (KeyValuePair<CreatureSpecies, List<AbilityName>> kvp in _creatureAbilities)
		{
			foreach (AbilityName ability in kvp.Value)
			{
				// Uppercase hex, padded below to the two-character fields ParseCreatureAbilities
				// reads; empty lists such as Player and Opponent write nothing.
				partialString = ((int)ability).ToString("X");
				if (partialString.Length == 1)
				{
					partialString = "0" + partialString;
				}
				_output += partialString;
			}
		}
		return _output;
	}

	public int GetEnergyAmount(ElementType _energy)
	{
		switch (_energy)
		{
		case ElementType.Earth:
		case ElementType.Sky:
		case ElementType.Fire:
		case ElementType.Water:
				return energy[(int) _energy];
		case ElementType.Forest:
			// Forest with earth 50, water 30 and its flag set gives min(50,30)*2+1 = 61; the other
			// pools follow the same rule with their own pair and flag.
			return (Mathf.Min(energy[0], energy[3]) * 2) + (extraEnergy[0] ? 1 : 0);
		case ElementType.Decay:
			return (Mathf.Min(energy[0], energy[2]) * 2) + (extraEnergy[1] ? 1 : 0);
		case ElementType.Machine:
			return (Mathf.Min(energy[2], energy[3]) * 2) + (extraEnergy[2] ? 1 : 0);
		case ElementType.Frost:
			return (Mathf.Min(energy[1], energy[3]) * 2) + (extraEnergy[3] ? 1 : 0);
		case ElementType.Desert:
			return (Mathf.Min(energy[0], energy[1]) * 2) + (extraEnergy[4] ? 1 : 0);
		case ElementType.Astral:
			return (Mathf.Min(energy[1], energy[2]) * 2) + (extraEnergy[5] ? 1 : 0);
		}
		return 0;
	}

	public void SpendEnergy(int energyUsed, ElementType _energy, Creature steamCreature = null)
	{
		switch (_energy)
		{
		case ElementType.Earth:
		case ElementType.Sky:
		case ElementType.Fire:
		case ElementType.Water:
			energy[(int)_energy] -= energyUsed;
			break;
		case ElementType.Forest:
		case ElementType.Decay:
		case ElementType.Machine:
		case ElementType.Frost:
		case ElementType.Desert:
		case ElementType.Astral:
			int combinationIndex;
			combinationIndex = (int)_energy - 4;
			// An odd cost is evened with the flag: cost 3 with the flag clear becomes 4, sets the
			// flag and takes 2 from each element, so the pool falls from 2m to 2(m-2)+1, exactly
			// 3; with the flag set, 3 becomes 2, clears it and takes 1 from each.
			if (energyUsed%2 == 1)
			{
				energyUsed += extraEnergy[combinationIndex] ? -1 : 1;
				extraEnergy[combinationIndex] = !extraEnergy[combinationIndex] ? true : false;
			}
			energy[(int)GameData.energyCombo1[(ElementType)(combinationIndex + 4)]] -= energyUsed / 2;
			energy[(int)GameData.energyCombo2[(ElementType)(combinationIndex + 4)]] -= energyUsed / 2;
			break;
		case ElementType.Steam:
				// Steam is paid from the given creature's Steam status, so steamCreature must be
				// non-null here.
				steamCreature.FindStatus(StatusEffect.Steam).num -= energyUsed;
			break;
		}
	}

	public int[] CollectFountEnergy()
	{
		int[] fountGainLoss = new int[10];
		FountStatus thisFountStatus;

		foreach (Tile fountTile in GameGlobals.Game.currentGame.fountTiles)
		{
			thisFountStatus = fountTile.GetFountStatus();
			// Left founts pay player1 and right founts pay player2; type mod 4 picks the element,
			// with 0 meaning the fourth.
			if((thisFountStatus.type >= FountState.Left_Earth_Fount && thisFountStatus.type <= FountState.Left_Water_Fount && this == GameGlobals.Game.currentGame.player1) || (thisFountStatus.type >= FountState.Right_Earth_Fount && thisFountStatus.type <= FountState.Right_Water_Fount && this == GameGlobals.Game.currentGame.player2))
			{
				switch ((int)thisFountStatus.type % 4)
				{
				case 1:
					fountGainLoss[0] += thisFountStatus.num;
					break;
				case 2:
					fountGainLoss[1] += thisFountStatus.num;
					break;
				case 3:
					fountGainLoss[2] += thisFountStatus.num;
					break;
				case 0:
					fountGainLoss[3] += thisFountStatus.num;
					break;
				}
			}
		}

		for(int i = 4; i < 10; i ++)
		{
			// Records each pool's value before fount income is applied.
			fountGainLoss[i] = this.GetEnergyAmount((ElementType)i);
		}

		//for elements, just accumulate
		for(int i = 0; i < 4; i ++)
		{
			this.energy[i] += fountGainLoss[i];
		}

		//for combos, calculate energy after - energy before
		for(int i = 4; i < 10; i ++)
		{
			// After minus before: earth 10, water 20 and +5 earth income take Forest from 20 to
			// 30, so index 4 holds 10.
			fountGainLoss[i] = this.GetEnergyAmount((ElementType)i) - fountGainLoss[i];
		}

		//for elements in the combos, subtract out their change from combos
		for(int i = 0; i < 4; i ++)
		{
			this.energy[i] -= fountGainLoss[i];
		}

		// Indexes 0 to 3 hold income in earth, sky, fire, water order; 4 to 9 hold pool changes in
		// Forest to Astral order.
		return fountGainLoss;
	}
}
