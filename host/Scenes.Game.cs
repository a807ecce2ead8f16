// The start: the game scene ("testscene").
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static partial class Scenes
{
	static void Game()
	{
	}
}
