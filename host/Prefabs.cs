// The start: the prefabs the scripts instantiate, with the components and children they read,
// and the placeholder clips the music player loads. Other art is a blank placeholder.
using UnityEngine;

static partial class Prefabs
{
	public static void Register()
	{
		Resources.RegisterPrefab("Sprite/Ability/abi_fab_database", () => Ui.Tagged("abi_fab_database", "Database", null, typeof(Database)));
		foreach (string folder in new[] { "Music/Game", "Music/Menu", "SoundFX/Hits", "SoundFX/Game", "SoundFX/Menu", "SoundFX/Cry1", "SoundFX/Cry2" })
			Resources.RegisterFolder(folder, Resources.Placeholder(typeof(AudioClip), folder + "/clip"));
		Menu();
		Game();
	}
}
