/// <summary>
/// Tutorial steps that the game waits for. The scripted opponent takes its turns once the player
/// has been set free to play, the step from which every button is allowed.
/// </summary>
public static class LoadingAction {
	public const TutorialStep FINISHED_SETUP = TutorialStep.Freedom1;
}
