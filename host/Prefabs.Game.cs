// The start: the prefabs of the game scene, with the components and children the scripts read.
using UnityEngine;
using UnityEngine.UI;

static partial class Prefabs
{
	static void Game()
	{
		// The creature prefab comes from CreatureBody, the only factory here that gives its object
		// children one level deeper.
		Resources.RegisterPrefab("Sprite/Creature/cre_fab_default", CreatureBody);
		// A terrain tile has a SpriteRenderer and a Tile, with no children.
		Resources.RegisterPrefab("Sprite/Terrain/ter_fab_terrain", () => new GameObject("ter_fab_terrain", typeof(SpriteRenderer), typeof(Tile)));
		Resources.RegisterPrefab("Sprite/Gui/gui_pnl_stepbutton", Step);
		Resources.RegisterPrefab("Sprite/Gui/gui_pnl_creaturequeue", QueuePanel);
		Resources.RegisterPrefab("Sprite/Gui/gui_pnl_creatureinfostatus", () =>
		{
			// The status card's one child, the "Num" label, sits at index 0.
			GameObject card = Ui.Obj("gui_pnl_creatureinfostatus", null, typeof(Image), typeof(VarStatus));
			Ui.Label("Num", card.transform);
			return card;
		});
		Resources.RegisterPrefab("Sprite/Gui/gui_fab_fieldtext", () =>
		{
			// The field text has its own TextMesh and a 2D rigidbody, and one child, "Outline",
			// that carries a second TextMesh.
			GameObject text = new GameObject("gui_fab_fieldtext", typeof(TextMesh), typeof(Rigidbody2D), typeof(MeshRenderer));
			new GameObject("Outline", typeof(TextMesh), typeof(MeshRenderer)).transform.SetParent(text.transform, false);
			return text;
		});
		// Each foreach iteration has its own path variable, so each lambda names its object after
		// its own path: "Sprite/Gui/gui_fab_grid" gives "gui_fab_grid".
		foreach (string path in new[] { "Sprite/Status/sta_fab_status", "Sprite/Gui/gui_fab_grid", "Sprite/Gui/gui_fab_healthbackally", "Sprite/Gui/gui_fab_healthfrontally", "Sprite/Terrain/nat_fab_pitfall" })
			Resources.RegisterPrefab(path, () => new GameObject(Last(path), typeof(SpriteRenderer)));

		string[] particles = { "Gui/gui_par_active", "Gui/gui_par_activeghost", "Gui/gui_par_clicked", "Gui/gui_par_hovered", "Gui/gui_par_select",
			"Terrain/ter_par_summon", "Terrain/ter_par_burning", "Terrain/ter_par_fount", "Terrain/ter_par_fountleft", "Terrain/ter_par_fountright", "Terrain/ter_par_sandstorm" };
		foreach (string path in particles) Particles("Sprite/" + path);
		// Directions 0 to 5 are appended to the path, so "Gui/gui_par_path" becomes
		// "Sprite/Gui/gui_par_path0" through "Sprite/Gui/gui_par_path5": 18 prefabs from the three
		// names.
		for (int direction = 0; direction < 6; direction++)
			foreach (string path in new[] { "Gui/gui_par_path", "Gui/gui_par_pathghost", "Terrain/ter_par_gale" })
				Particles("Sprite/" + path + direction);

		// Variants count from 1 up to the given number: ("mountain", 4) gives mountain1 to
		// mountain4 and ("marshpuddle", 1) only marshpuddle1, 26 prefabs in all.
		foreach (var nature in new[] { ("foresttree", 6), ("snowtree", 6), ("swamptree", 6), ("prairiegrass", 2), ("marshpuddle", 1), ("swamppuddle", 1), ("mountain", 4) })
			for (int variant = 1; variant <= nature.Item2; variant++)
			{
				// Declared inside the loop, so each factory keeps its own name and not the last
				// one built.
				string name = nature.Item1 + variant;
				Resources.RegisterPrefab("Sprite/Terrain/nat_fab_" + name, () =>
				{
					GameObject go = new GameObject("nat_fab_" + name);
					// The sprite path mirrors the prefab path with nat_spr_ in place of nat_fab_,
					// e.g. "Sprite/Terrain/nat_spr_foresttree1".
					go.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprite/Terrain/nat_spr_" + name);
					return go;
				});
			}
	}

	/// <summary>
	/// With no '/', LastIndexOf gives -1, so Substring(0) returns the whole string.
	/// </summary>
	static string Last(string path) { return path.Substring(path.LastIndexOf('/') + 1); }

	static void Particles(string path)
	{
		// Particle prefabs are named by Last, so "Sprite/Gui/gui_par_select" makes
		// "gui_par_select".
		Resources.RegisterPrefab(path, () => new GameObject(Last(path), typeof(ParticleSystem), typeof(ParticleSystemRenderer)));
	}

	// The creature: child 0 holds the face and its backing; Init adds the health bars as children 1, 2.
	static GameObject CreatureBody()
	{
		GameObject body = new GameObject("cre_fab_default", typeof(Creature));
		// "Sprites" is the first child added, which makes it child 0; Face and Back are its
		// children 0 and 1.
		GameObject sprites = new GameObject("Sprites");
		sprites.transform.SetParent(body.transform, false);
		new GameObject("Face", typeof(SpriteRenderer)).transform.SetParent(sprites.transform, false);
		new GameObject("Back", typeof(SpriteRenderer)).transform.SetParent(sprites.transform, false);
		return body;
	}

	// A step button: name, icon, delay, cost and damage; children 13-16 pay with the creature's
	// own energy (-1) or a related one (0-2), or for Infuse Fount with Earth, Sky, Fire, Water.
	static GameObject Step()
	{
		GameObject go = Ui.Obj("gui_pnl_stepbutton", null, typeof(Image));
		StepButton step = go.AddComponent<StepButton>();
		go.AddComponent<Button>().onClick.AddListener(step.OnClick);
		Ui.Children(go.transform, "Name:T", "Icon:I", "Delay:T", "3", "Automate:T", "Energy:I", "InfuseCost:T", "7", "8",
			"Earth:I", "Sky:I", "Fire:I", "Water:I");
		for (int i = 0; i < 4; i++)
		{
			// Copied into a local because the lambdas would otherwise share i, which ends at 4,
			// and every button would pay with 3; this way Pay1 to Pay4 send -1, 0, 1, 2.
			int pick = i - 1;
			Button pay = Ui.Btn("Pay" + (i + 1), go.transform, null, () => step.OnClickEnergy(pick));
			Ui.Obj("Energy", pay.transform, typeof(Image));
		}
		// After the 13 children above and Pay1 to Pay4 at 13 to 16, these take indices 17 to 20,
		// so Cost is child 18 and Damage child 20.
		Ui.Children(go.transform, "17", "Cost:T", "19", "Damage:T");
		return go;
	}

	static GameObject QueuePanel()
	{
		GameObject go = Ui.Obj("gui_pnl_creaturequeue", null, typeof(Image));
		QueueButton queue = go.AddComponent<QueueButton>();
		go.AddComponent<Button>().onClick.AddListener(queue.OnClick);
		// Face, Health and Ticks are children 0, 1 and 2.
		Ui.Children(go.transform, "Face:I", "Health:I", "Ticks:T");
		return go;
	}
}
