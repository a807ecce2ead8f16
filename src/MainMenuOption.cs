/*
 * Nine main menu options, valued 0 to 8 in listed order.
 */
using UnityEngine;
using UnityEngine.UI;

public enum MainMenuOption {
	FindOpponentQuick,
	Community,
	Credits,
	BattlesInProgress,
	ObservationalNotes,
	Tutorial,
	Refresh,
	FindOpponentDaily,
	SearchingForMatch,
}
