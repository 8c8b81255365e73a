// The start: builds the level "Rising 01" from the game's scripts and plays it, doing the engine's part (frames of
// 0.1 s) and the player's (clicks and keys). What happens is the scripts' own doing; this prints what the HUD draws.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	const float Height = 20;		// where PlayerView puts the camera: (minY + maxY) / 2, looking straight down
	/// <summary>
	/// played sums each frame's time in seconds; shown is when the HUD line last printed, and Step
	/// sets it to -5 so the next frame prints at once.
	/// </summary>
	static float played, shown;

	/// <summary>
	/// Puts the object on the ground at y = 0 with a sphere collider, then adds the given
	/// components in order; returns the same object, so prefabs and scene objects go through it
	/// alike.
	/// </summary>
	static GameObject Thing(GameObject o, string tag, float x, float z, float radius, params Type[] types)
	{
		o.tag = tag;
		o.transform.position = new Vector3(x, 0, z);
		o.AddComponent<SphereCollider>().radius = radius;
		foreach (Type type in types) o.AddComponent(type);
		return o;
	}

	static void Step(string what)
	{
		Console.WriteLine("== " + what);
		shown = -5;
	}

	static void Frame()
	{
		Scene.Frame();
		played += Time.unscaledDeltaTime;
		// About one line per 5 s, or 50 frames of 0.1 s; the bound sits just under 5 because a
		// float sum of 0.1 steps can fall a hair short.
		if (played - shown < 4.99f) return;
		shown = played;
		string[] resources = { "food", "wood", "coal", "stone", "iron", "gold" };
		// The first six labels of this frame pair in order with the resource names, Zip stopping
		// at the shorter list; any later labels follow the bar.
		Console.WriteLine("{0,6:0.0} s  {1}  | {2}", played, string.Join("  ", resources.Zip(GUI.labels, (r, n) => r + " " + n)),
			string.Join(" | ", GUI.labels.Skip(6)));
	}

	/// <summary>
	/// The condition is checked before each frame, so nothing runs if it already holds; false means
	/// 300 s of played time, about 3000 frames, passed first.
	/// </summary>
	static bool RunUntil(Func<bool> done)
	{
		while (!done())
		{
			if (played > 300) return false;
			Frame();
		}
		return true;
	}

	// the pixel over a place on the ground, for the camera above (0, 0)
	static void Point(float x, float z)
	{
		// h is half the ground height in view with a 60 degree camera: 20 × tan 30° ≈ 11.55, so on
		// 1280 × 720 the half width is about 20.53 and x = 6, z = 0 gives the pixel (827, 360).
		float h = Height * (float)Math.Tan(Math.PI / 6);
		Input.mousePosition = new Vector3(Screen.width / 2f * (1 + x / (h * Screen.width / Screen.height)), Screen.height / 2f * (1 + z / h), 0);
	}

	static void Click(GameObject o)
	{
		Point(o.transform.position.x, o.transform.position.z);
		Input.buttonsDown.Add(0);
		// OnMouseOver is sent by hand, as nothing here finds what lies under the mouse; button 0
		// is already marked down, so that message sees the click, and the frame after clears it.
		o.SendMessage("OnMouseOver");
		Frame();
	}

	static void ClickButton(float x, float y)
	{
		// GUI y counts from the top, mouse y from the bottom; the extra pixel lands just inside a
		// corner there, so (48, 560) reads as GUI (49, 561).
		Input.mousePosition = new Vector3(x + 1, Screen.height - y - 1, 0);
		Input.buttonsDown.Add(0);
		Frame();
	}

	// a right click on the ground 3 units beyond the target, so that the unit's way leads into it
	static void Order(GameObject unit, GameObject target)
	{
		Vector3 to = target.transform.position, way = to - unit.transform.position;
		// A unit at (0, 0) sent to the school at (6, 0) has a way of length 6, so the click lands
		// at (9, 0).
		Vector3 beyond = to + way * (3 / way.magnitude);
		Point(beyond.x, beyond.z);
		Input.buttonsDown.Add(1);
		Frame();
	}

	static void Press(KeyCode key)
	{
		Input.keysDown.Add(key);
		Frame();
	}

	static int Main()
	{
		Time.unscaledDeltaTime = 0.1f;

		// prefabs
		GameObject villager = Thing(GameObject.Prefab("Villager"), "Villager", 0, 0, 0.5f, typeof(Ally_Move), typeof(Animator));
		GameObject miner = Thing(GameObject.Prefab("Miner"), "Miner", 0, 0, 0.5f, typeof(Ally_Move), typeof(Animator));
		GameObject marker = Thing(GameObject.Prefab("PathFinder"), "Untagged", 0, 0, 0.5f, typeof(PathFinder));

		// the level
		GameObject city = Thing(new GameObject("CityCenter"), "CityCenter", 0, 0, 1.5f, typeof(City_Center));
		GameObject school = Thing(new GameObject("School"), "school", 6, 0, 1.5f, typeof(School), typeof(SchoolSelector), typeof(AudioSource));
		GameObject ore = Thing(new GameObject("Stone"), "OreStone", -6, -6, 1, typeof(StoneOre));
		GameObject zombie = Thing(new GameObject("Zombie"), "Enemy", 12, -8, 0.5f, typeof(ZombieScript), typeof(DetectorZ), typeof(AtackAreaZ), typeof(Animator), typeof(Rigidbody));
		((ZombieScript)zombie.GetComponent(typeof(ZombieScript))).CityCenter = city;
		// Inactive, the zombie is passed over by Find and by each frame until something sets it
		// active.
		zombie.SetActive(false);
		Atmosfera01 sun = new GameObject("Sun").AddComponent<Atmosfera01>();
		sun.speed = 2;
		sun.Inimigo = new[] { zombie };

		GameObject main = new GameObject("Main Camera");
		// 90 degrees about x: the camera's forward is world -y and screen up is world +z, as Point
		// assumes.
		main.transform.rotation = new Quaternion(0.70710678f, 0, 0, 0.70710678f);
		main.AddComponent<Camera>();
		PlayerView view = main.AddComponent<PlayerView>();
		view.velocidade = 5;
		view.minX = view.minZ = -30;
		view.maxX = view.maxZ = 30;
		view.minY = 10;
		view.maxY = 30;
		main.AddComponent<Pather>().c = marker;
		main.AddComponent<Mouse>().normalCursor = new Texture2D();
		main.AddComponent<AudioSource>();
		Hud hud = main.AddComponent<Hud>();
		hud.icofood = hud.icowood = hud.icocoal = hud.icostone = hud.icoiron = hud.icogold = hud.BackGUI = new Texture();
		hud.Unit = villager;
		hud.miner = miner;
		hud.vilposz = -1.5f;
		hud.vlr_villager = 10;
		hud.vlr_fazendeiro = 30;
		hud.vlr_lenhador = 40;
		hud.vlr_mineiro = 50;
		hud.vlr_construtor = 100;

		Step("the city center: its villager button, once the cooldown allows");
		Click(city);
		RunUntil(() => City_Center.create);
		// Integer division: 1280 / 100 * 4 = 48 and 720 / 100 * 80 = 560.
		ClickButton(Screen.width / 100 * 4, Screen.height / 100 * 80);
		GameObject student = GameObject.Find("Villager(Clone)");
		Frame();

		Step("the villager, sent into the school");
		Click(student);
		Order(student, school);
		// The program returns 1 when a wait runs past 300 s, and 0 only once the game asks to
		// quit.
		if (!RunUntil(() => GameObject.Find("Villager(Clone)") == null)) return 1;
		Press(KeyCode.Delete);

		Step("the school: train a miner, send it into the stone ore");
		Click(school);
		ClickButton(Screen.width / 100 * 16, Screen.height / 100 * 80);
		GameObject digger = GameObject.Find("Miner(Clone)");
		Ally_Move carrying = (Ally_Move)digger.GetComponent(typeof(Ally_Move));
		Frame();
		Click(digger);
		Order(digger, ore);
		if (!RunUntil(() => carrying.Stone == 10)) return 1;

		Step("the miner, sent home to the city center");
		Press(KeyCode.Delete);
		Order(digger, city);
		if (!RunUntil(() => carrying.Stone == 0)) return 1;

		Step("nothing more: the zombie comes at 90 s");
		if (!RunUntil(() => Application.quitRequested)) return 1;
		Console.WriteLine("the game quit at {0:0.0} s", played);
		return 0;
	}
}
