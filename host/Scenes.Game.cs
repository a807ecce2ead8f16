// The start: the game scene ("testscene"): the camera with Main, the holders of the board, the
// game canvas that GuiHelper reads by child index, and the results screen.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static partial class Scenes
{
	static void Game()
	{
		new GameObject("EventSystem", typeof(EventSystem));
		GameObject camera = new GameObject("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0f, 0f, -10f);
		new GameObject("TileHolder");
		new GameObject("GridHolder");
		new GameObject("TargetIndicatorHolder");
		// main and gui start null and are set only at the end; the click lambdas read the
		// variables when clicked, so by then they hold the components.
		Main main = null;
		GuiHelper gui = null;

		// The canvas children in order: the three info panels 0 to 2, StepButtons 3, Energies 4,
		// Queue 5, Timer 6, Summon 7, MouseText 8.
		Transform canvas = Ui.Obj("CanvasGame", null).transform;
		InfoPanel("ActiveInfo", canvas, InteractionState.Active);
		InfoPanel("ClickedInfo", canvas, InteractionState.Clicked);
		InfoPanel("HoveredInfo", canvas, InteractionState.Hovered);
		Ui.Obj("StepButtons", canvas);
		Ui.Obj("Energies", canvas);

		// Queue children: GhostButton 0, Back 1, Creatures 2, Landing 3, the four placeholders 4
		// to 7 and GhostTurn 8.
		Transform queue = Ui.Obj("Queue", canvas, typeof(Image)).transform;
		Button ghost = Ui.Btn("GhostButton", queue, null, () => main.ToggleGhostTurn());
		Ui.Obj("Ghost", ghost.transform, typeof(Image));
		Ui.Children(queue, "Back:I", "Creatures");
		Ui.Hidden(Ui.Obj("Landing", queue, typeof(Image)));
		// Plain objects named by their index, which keep GhostTurn at index 8.
		Ui.Children(queue, "4", "5", "6", "7");
		Ui.Hidden(Ui.Label("GhostTurn", queue, "Ghost turn").gameObject);

		Transform timer = Ui.Btn("Timer", canvas, null, () => gui.EndTurnClicked()).transform;
		Transform delays = Ui.Hidden(Ui.Obj("Delays", timer)).transform;
		Ui.Children(delays, "Row0:T", "Row1:T", "Row2:T", "Row3:T", "Total:T", "Line:I");
		Ui.Obj("Hand", timer, typeof(Image));
		Ui.Hidden(Ui.Label("Time", timer).gameObject);
		Ui.Hidden(Ui.Label("Bank", timer).gameObject);
		Ui.Hidden(Ui.Btn("EndTurn", timer, "End turn", () => gui.EndTurnClicked()).gameObject);
		Ui.Hidden(Ui.Btn("Confirm", timer, "Confirm end of turn", () => gui.EndTurnClicked()).gameObject);
		Ui.Hidden(Ui.Label("EnemyTurn", timer, "Opponent's turn").gameObject);
		Ui.Hidden(Ui.Label("Saving", timer, "Saving...").gameObject);

		Transform summon = Ui.Hidden(Ui.Obj("Summon", canvas)).transform;
		// Species values 1 to 30, each a button named by its enum name with Name, Cost and Energy
		// as children 0 to 2.
		for (int i = 1; i <= 30; i++)
		{
			Button button = Ui.Btn(((CreatureSpecies)i).ToString(), summon, null, null);
			SummonCreatureButton species = button.gameObject.AddComponent<SummonCreatureButton>();
			species.creatureName = (CreatureSpecies)i;
			button.onClick.AddListener(species.OnClick);
			Ui.Children(button.transform, "Name:T", "Cost:T", "Energy:I");
		}
		Ui.Label("MouseText", canvas);

		// ResultsScreen is its own root, outside the canvas; its hidden Panel holds Win, Lose and
		// the exit button.
		Transform results = Ui.Hidden(Ui.Obj("Panel", Ui.Obj("ResultsScreen", null).transform)).transform;
		Ui.Hidden(Ui.Label("Win", results, "Victory!").gameObject);
		Ui.Hidden(Ui.Label("Lose", results, "Defeat").gameObject);
		Ui.Btn("ExitButton", results, "Back to menu", () => main.ExitGame());

		// Added last, so the canvas and camera already hold everything these components look up.
		gui = canvas.gameObject.AddComponent<GuiHelper>();
		main = camera.AddComponent<Main>();
	}

	// A tile info panel: creature, name, health, the stats with their icons, terrain and the
	// status cards (child 25), at the indices DrawTileInfoPanel writes.
	static void InfoPanel(string name, Transform canvas, InteractionState state)
	{
		GameObject panel = Ui.Obj(name, canvas, typeof(Image));
		panel.AddComponent<TileInfoPanel>().panelType = state;
		// Counting from 0 puts Strength at 8, Armor at 11, Movement at 14, Delay at 17, Alarm at
		// 20, Terrain at 24 and Cards at 25.
		Ui.Children(panel.transform, "Creature:I", "Name:T", "2", "3", "Health:I", "HealthText:T", "6",
			"StrengthIcon:I", "Strength:T", "9", "ArmorIcon:I", "Armor:T", "12", "MovementIcon:I", "Movement:T", "15",
			"DelayIcon:I", "Delay:T", "18", "AlarmIcon:I", "Alarm:T", "21", "TerrainIcon:I", "TerrainCost:T", "Terrain:T", "Cards");
	}
}
