// The start: the MainMenu scene.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static partial class Scenes
{
	static void MainMenu()
	{
	}
}
