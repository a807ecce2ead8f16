// The start: the prefabs of the MainMenu scene: a games list row and a friends list row, each a
// text whose button opens what it names.
using UnityEngine;
using UnityEngine.UI;

static partial class Prefabs
{
	static void Menu()
	{
		Resources.RegisterPrefab("Sprite/Gui/mnu_fab_gameinfo", () =>
		{
			GameObject go = Ui.Obj("mnu_fab_gameinfo", null, typeof(Text));
			go.AddComponent<Button>().onClick.AddListener(go.AddComponent<MenuGameInfo>().LoadGame);
			return go;
		});
		Resources.RegisterPrefab("Sprite/Gui/mnu_fab_accountinfo", () =>
		{
			GameObject go = Ui.Obj("mnu_fab_accountinfo", null, typeof(Text));
			go.AddComponent<Button>().onClick.AddListener(go.AddComponent<MenuAccountInfo>().LoadAccountInfo);
			return go;
		});
	}
}
