/*
 * Runs a creature's ability editing page. Potential-ability buttons and current-slot buttons share
 * one static selection and one scene object named abilitySelected, which serves as a highlight.
 * Clicking a potential button sets the selection, reparents the highlight and fills the details
 * through SetHover. Clicking a current slot then runs SelectActiveAbility, which swaps the chosen
 * ability in, writes it to the account's creatureAbilities, saves it through the Database
 * coroutine AddAccountSettings and clears the selection. SetAbility must run on each button first,
 * because it sets the ability, species and slot that the others read.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MenuAbilityButton : MonoBehaviour {

	private bool isActive;
	
	private AbilityName abilityName;
	private CreatureSpecies creatureName;
	private int pos;
	
	/// <summary>
	/// This is shared by every instance, so only one ability is selected at a time. Null means
	/// nothing is selected, and then SelectActiveAbility does nothing.
	/// </summary>
	private static MenuAbilityButton clickedAbilityButton;
	
	private void Start() {

	}

	private void Update() {
		
	}
	
	/// <summary>
	/// Child 31 of the parent always gets text: entry 1 of GetAbilityInfo when state is true, or
	/// the fixed instructions otherwise. Children 24 to 30 are toggled together but are only filled
	/// when state is true, and the list then needs at least two entries.
	/// </summary>
	public void SetHover(bool state) {
		if(transform.childCount > 0) transform.GetChild(0).gameObject.SetActive(state);
		
		List<string> abilityInfo = Main.GetAbilityInfo(abilityName, creatureName);

		Transform page = GameObject.Find("journal_creaturepage").transform;

		((Text)transform.parent.GetChild(31).GetComponent("Text")).text = state ? abilityInfo[1] : "Change this creature's attribute abilities by clicking a Potential attribute ability, and then clicking one of the Current attribute abilities to move the selected Potential attribute ability to that slot.";
		
		transform.parent.GetChild(24).gameObject.SetActive(state);
		transform.parent.GetChild(25).gameObject.SetActive(state);
		transform.parent.GetChild(26).gameObject.SetActive(state);
		transform.parent.GetChild(27).gameObject.SetActive(state);
		transform.parent.GetChild(28).gameObject.SetActive(state);
		transform.parent.GetChild(30).gameObject.SetActive(state);
		transform.parent.GetChild(29).gameObject.SetActive(state);

		// A negative energy cost from ValueOfMaxKey shows as "?" and an empty entry 0 shows as
		// "None". The delay is shown unchecked.
		if(state) {
			((Text)transform.parent.GetChild(24).GetComponent("Text")).text = Main.Decode(abilityName.ToString(),true,false);
			((Text)transform.parent.GetChild(25).GetComponent("Text")).text = GameBoard.ValueOfMaxKey(GameData.dictAbilityEnergyCost[abilityName]) >= 0 ? GameBoard.ValueOfMaxKey(GameData.dictAbilityEnergyCost[abilityName]).ToString() : "?";
			((Text)transform.parent.GetChild(26).GetComponent("Text")).text = GameBoard.ValueOfMaxKey(GameData.dictAbilityDelay[abilityName]).ToString();
			((Text)transform.parent.GetChild(27).GetComponent("Text")).text = (abilityInfo[0]) == string.Empty ? "None" : abilityInfo[0];
		}
	}

	public void SelectPotentialAbility() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(0,0);
		clickedAbilityButton = this;
		SetHover(true);
	}
	
	/// <summary>
	/// The loop checks the slot buttons at parent children 11 to 14. A slot already holding the
	/// selected ability gets this slot's old one, so the two swap and nothing appears twice. For
	/// example, with slots A,B,C,D, this slot at 2 and D selected, slot 4 becomes B and this
	/// becomes D, giving A,D,C,B.
	/// </summary>
	public void SelectActiveAbility() {
		if(clickedAbilityButton != null) {
			// Picking the ability this slot already holds changes nothing and keeps the selection.
			if(clickedAbilityButton.abilityName == abilityName) return;
			for(int i = 1; i < 5; i++) {
				MenuAbilityButton slotButton = transform.parent.GetChild((11-1)+i).GetComponent<MenuAbilityButton>();
				if(slotButton.abilityName == clickedAbilityButton.abilityName) slotButton.SetAbility(abilityName, creatureName, i);
			}
			SetAbility(clickedAbilityButton.abilityName, creatureName, pos);
			// The settings are saved only after both slots are updated.
			Database.dbObj.GetComponent<Database>().StartCoroutine("AddAccountSettings", Account.myAccount.accountSettings);
			ResetPotentialAbility();
		}
	}

	/// <summary>
	/// A position above 0 also stores the ability at creatureAbilities[species][position-1], so
	/// position 1 writes index 0. With position 0 only the fields and sprite change, and pos keeps
	/// its old value.
	/// </summary>
	public void SetAbility(AbilityName ability, CreatureSpecies species, int position = 0) {
		abilityName = ability;
		creatureName = species;
		GetComponent<Image>().sprite = GameData.dictAbilitySprite[ability];
		if(position > 0) {
			pos = position;
			Account.myAccount.accountSettings.creatureAbilities[species][pos-1] = ability;
		}
	}

	public void ResetPotentialAbility() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(0,1000);
		clickedAbilityButton = null;
	}
	
	/// <summary>
	/// The Set and Hide methods move the highlight to a fixed world position and keep the
	/// selection. Reset, Return and Clear also clear it.
	/// </summary>
	public void SetSelectorPositionTopRight() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(983,1385);
	}

	public void SetSelectorPositionRight() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(1360,1000);
	}

	public void SetSelectorPositionMiddle() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(626,1000);
	}

	/// <summary>
	/// The Attach methods reparent the highlight to this button and leave the selection alone. All
	/// of them except AttachSelectorToParent also set a local offset.
	/// </summary>
	public void AttachSelectorToSlot43x720() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(43,720);
	}
	
	public void ReturnSelectorToOrigin() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(866,339);
		clickedAbilityButton = null;
	}

	public void SetSelectorPositionFarRight() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(1273,1151);
	}

	public void AttachSelectorToCenter() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(0,0);
	}
	
	public void SetSelectorPosition1263() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(1263,1000);
	}

	public void SelectAbilityAtRight() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(796,714);
		clickedAbilityButton = this;
		SetHover(true);
	}

	public void AttachSelectorToParent() {
		GameObject.Find("abilitySelected").transform.parent = transform;
	}

	/// <summary>
	/// This selects the button like the others but hides the details instead of showing them.
	/// </summary>
	public void SelectAbilityAtBottomLeft() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(83,480);
		clickedAbilityButton = this;
		SetHover(false);
	}

	public void ClearSelectorFarAway() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(1382,1854);
		clickedAbilityButton = null;
	}
	
	public void HideSelector() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(0,1000);
	}
	
	public void SelectAbilityAtTop() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(328,205);
		clickedAbilityButton = this;
		SetHover(true);
	}
	
	public void AttachSelectorToHome() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(0,0);
	}
	
	public void ReturnSelectorToSlot804() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(804,695);
		clickedAbilityButton = null;
	}
	
	public void AttachSelectorToLowerSlot() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(236,1496);
	}

	public void HideSelectorUpper() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(0,1000);
	}
	
	public void HideSelectorLower() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(0,1000);
	}
	
	public void AttachSelectorToHomeSlot() {
		GameObject.Find("abilitySelected").transform.parent = transform;
		GameObject.Find("abilitySelected").transform.localPosition = new Vector3(0,0);
	}

	public void SetSelectorPosition38() {
		GameObject.Find("abilitySelected").transform.position = new Vector3(38,1000);
	}
}
