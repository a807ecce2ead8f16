/*
 * Seven matchmaking states valued 0 to 6; NotSearching is the zero default.
 */
using UnityEngine;

public enum MatchmakingState {
	NotSearching,
	Searching,
	SearchingServer,
	MatchFound,
	StartingSearch,
	StoppingSearch,
	LoggingOut,
}
