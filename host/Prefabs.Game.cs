// The start: the prefabs of the game scene.
using UnityEngine;

static partial class Prefabs
{
	static void Game()
	{
	}
}
