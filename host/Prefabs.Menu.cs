// The start: the prefabs of the MainMenu scene.
using UnityEngine;

static partial class Prefabs
{
	static void Menu()
	{
	}
}
