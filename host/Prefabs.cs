// The start: the prefabs the scripts instantiate, with the components and children they read,
// and the placeholder clips the music player loads. Other art is a blank placeholder.
using System;
using System.Linq;
using UnityEngine;

static partial class Prefabs
{
	public static void Register()
	{
		Resources.RegisterPrefab("Sprite/Ability/abi_fab_database", () => Ui.Tagged("abi_fab_database", "Database", null, typeof(Database)));
		foreach (string folder in new[] { "Music/Game", "Music/Menu", "SoundFX/Hits" })
			Clips(folder, 1);
		Clips("SoundFX/Game", Enum.GetNames(typeof(GameEventType)).Length);
		Clips("SoundFX/Menu", Enum.GetNames(typeof(SoundEffect)).Length);
		Clips("SoundFX/Cry1", Enum.GetNames(typeof(CreatureSpecies)).Length);
		Clips("SoundFX/Cry2", Enum.GetNames(typeof(CreatureSpecies)).Length);
		Menu();
		Game();
	}

	// The music player indexes these folders by enum value: one clip for each value.
	static void Clips(string folder, int count)
	{
		Resources.RegisterFolder(folder, Enumerable.Range(0, count).Select(i => Resources.Placeholder(typeof(AudioClip), folder + "/clip" + i)).ToArray());
	}
}
