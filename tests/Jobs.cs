/*
 * Plays each job of the game end to end on the scene that Play resets. Objects are built with Make
 * and time is stepped by Run or by single frames. Clicks, HUD buttons and keys are faked before
 * the game's static counters and object states are asserted. The internal static builders set up
 * scenes that Rules reuses for its edge cases, so a change to one of them moves both test classes.
 * Where a test does not set a stock, the expected totals rest on the starting values that the game
 * scripts supply.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// One test a job of the game.
public class Jobs : Play
{
	/// <summary>
	/// Builds a camera bounded to ±20 in x and z and to 10 to 30 in height, then steps one frame so
	/// the view has run once before the caller reads its position.
	/// </summary>
	internal static GameObject Camera(int velocidade, out PlayerView view)
	{
		GameObject camera = Make("MainCamera", 0, 0, typeof(PlayerView));
		view = Get<PlayerView>(camera);
		view.velocidade = velocidade;
		view.minX = view.minZ = -20;
		view.maxX = view.maxZ = 20;
		view.minY = 10;
		view.maxY = 30;
		view.initialX = 5;
		view.initialZ = -5;
		Scene.Frame();
		return camera;
	}

	[Fact]
	public void CameraStartsInPlaceAndMovesWithTheKeys()
	{
		PlayerView view;
		GameObject camera = Camera(10, out view);
		// A height of 20 lies midway between minY 10 and maxY 30, and x and z are the initial
		// values.
		Assert.Equal(new Vector3(5, 20, -5), camera.transform.position);
		// Each key is held for a single frame and only the sign of each axis is checked, so the
		// speed does not matter. W, A, S and D move along the diagonals of x and z, and Q and E
		// move up and down.
		foreach (var (key, x, y, z) in new[] { (KeyCode.Q, 0, 1, 0), (KeyCode.E, 0, -1, 0), (KeyCode.W, 1, 0, 1), (KeyCode.A, -1, 0, 1), (KeyCode.S, -1, 0, -1), (KeyCode.D, 1, 0, -1) })
		{
			Vector3 before = camera.transform.position;
			Input.keys.Add(key);
			Scene.Frame();
			Input.keys.Clear();
			Vector3 moved = camera.transform.position - before;
			Assert.Equal((x, y, z), (Math.Sign(moved.x), Math.Sign(moved.y), Math.Sign(moved.z)));
		}
	}

	[Fact]
	public void ClickingAUnitSelectsItsId()
	{
		Make("CityCenter", 0, 0, typeof(City_Center));
		Scene.Frame();
		// The city center has had its first frame before these villagers exist, and the assertion
		// requires ids 1 and 2 in the order they were made.
		GameObject first = Make("Villager", 2, 0, typeof(Ally_Move), typeof(Animator)), second = Make("Villager", 4, 0, typeof(Ally_Move), typeof(Animator));
		Scene.Frame();
		Assert.Equal((1, 2), (Get<Ally_Move>(first).id, Get<Ally_Move>(second).id));
		Click(second);
		Assert.Equal(2, PlayerView.selected);
	}

	[Fact]
	public void RightClickPlacesAMarkerThatTheSelectedUnitWalksTo()
	{
		// Right clicks copy this prefab, and the copies are found by the name PathFinder(Clone).
		GameObject marker = GameObject.Prefab("PathFinder");
		marker.AddComponent<SphereCollider>();
		marker.AddComponent<PathFinder>();
		GameObject camera = Make("MainCamera", 0, 0, typeof(Camera), typeof(Pather));
		camera.transform.position = new Vector3(0, 10, 0);
		// This is a 90 degree turn about x, so the camera at height 10 looks straight down: the
		// centre pixel's local ray (0,0,1) becomes (0,-1,0) and hits the ground at the origin.
		camera.transform.rotation = new Quaternion(0.70710678f, 0, 0, 0.70710678f);
		Get<Pather>(camera).c = marker;
		GameObject unit = Make("Villager", 0, -4, typeof(Ally_Move), typeof(Animator), typeof(SphereCollider));
		Scene.Frame();
		PlayerView.selected = Get<Ally_Move>(unit).id;
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		Input.buttonsDown.Add(1);
		Scene.Frame();
		Vector3 placed = GameObject.Find("PathFinder(Clone)").transform.position;
		Assert.True(placed.magnitude < 0.01f);
		// Delete removes the marker; the next right click reuses the centred mouse to place a new
		// one.
		Press(KeyCode.Delete);
		Assert.Null(GameObject.Find("PathFinder(Clone)"));
		Input.buttonsDown.Add(1);
		// In 4 s the unit walks from z -4 to about z -1, where its 0.5 radius collider meets the
		// marker's at the origin, and the marker is gone by then.
		Run(4);
		Assert.Null(GameObject.Find("PathFinder(Clone)"));
		Assert.InRange(unit.transform.position.z, -1.2f, -0.9f);
		Assert.Equal(0, unit.transform.position.x, 3);
	}

	/// <summary>
	/// Runs one worker beside one source and checks the whole job. It clears the scene itself
	/// because a single test calls it for each ore, and the statics are not reset between those
	/// calls.
	/// </summary>
	internal static void WorksTheSource(string worker, string source, Type script, string carried)
	{
		Scene.Clear();
		// The second source, at (9, 9) and without a collider, is out of reach and serves as the
		// unchanged reference.
		GameObject ore = Make(source, 0, 0, script, typeof(SphereCollider)), other = Make(source, 9, 9, script);
		Component worked = ore.GetComponent(script), spare = other.GetComponent(script);
		// The worker at (0, 1) touches the ore at once, since centres 1 apart equal the two 0.5
		// radii.
		Ally_Move unit = Get<Ally_Move>(Make(worker, 0, 1, typeof(Ally_Move), typeof(Animator), typeof(SphereCollider)));
		// left is the first public field the script reports, read as the amount still in the
		// source; held is the worker's carried field of the given name.
		FieldInfo left = script.GetFields()[0], held = typeof(Ally_Move).GetField(carried);
		// After 25 frames one item is carried, and reading the untouched spare here gives the
		// source's starting amount.
		Run(2.5f);
		int full = (int)left.GetValue(spare);
		Assert.Equal(1, (int)held.GetValue(unit));
		// After 220 more frames the worker holds 10 and has stopped mining, and only the worked
		// source has lost those 10.
		Run(22);
		Assert.Equal((10, full - 10, full, false), ((int)held.GetValue(unit), (int)left.GetValue(worked), (int)left.GetValue(spare), unit.mining));
		// An emptied source leaves the scene on the next frame, while the spare stays.
		left.SetValue(worked, 0);
		Scene.Frame();
		Assert.DoesNotContain(ore, Scene.objects);
		Assert.Contains(other, Scene.objects);
	}

	[Fact]
	public void AMinerMinesTenOfEachOreAndAnEmptyOreGoes()
	{
		WorksTheSource("Miner", "OreStone", typeof(StoneOre), "Stone");
		WorksTheSource("Miner", "OreCoal", typeof(CoalOre), "Coal");
		WorksTheSource("Miner", "OreIron", typeof(IronOre), "iron");
		WorksTheSource("Miner", "OreGold", typeof(GoldOre), "Gold");
	}

	[Fact]
	public void ALumberjackCutsTenWoodAndAnEmptyForestGoes()
	{
		WorksTheSource("Lumberjack", "Forest", typeof(Arvore), "wood");
	}

	[Fact]
	public void WorkersHandTheirLoadToTheCity()
	{
		Make("CityCenter", 0, 0, typeof(City_Center), typeof(SphereCollider));
		GameObject lumberjack = Make("Lumberjack", 0, 5, typeof(Ally_Move), typeof(Animator), typeof(SphereCollider));
		GameObject miner = Make("Miner", 5, 0, typeof(Ally_Move), typeof(Animator), typeof(SphereCollider));
		Scene.Frame();
		Ally_Move l = Get<Ally_Move>(lumberjack), m = Get<Ally_Move>(miner);
		// The loads are set after the first frame. The workers are then moved half a unit from the
		// city, inside its collider, so a single frame hands everything over.
		l.wood = 7;
		m.Stone = 1;
		m.Coal = 2;
		m.iron = 3;
		m.Gold = 4;
		lumberjack.transform.position = new Vector3(0, 0, 0.5f);
		miner.transform.position = new Vector3(0.5f, 0, 0);
		Scene.Frame();
		// Each total is the load plus the city's own stock, which these numbers put at 110 wood,
		// 30 stone, 20 coal, 0 iron and 500 gold.
		Assert.Equal((117, 31, 22, 3, 504), (City_Center.wood, City_Center.stone, City_Center.coal, City_Center.iron, City_Center.gold));
		Assert.Equal(0, l.wood + m.Stone + m.Coal + m.iron + m.Gold);
	}

	[Fact]
	public void AVillagerAtTheSchoolBecomesAStudent()
	{
		Make("school", 0, 0, typeof(School), typeof(SphereCollider));
		GameObject villager = Make("Villager", 0, 1, typeof(Ally_Move), typeof(Animator), typeof(SphereCollider));
		Scene.Frame();
		// A plain villager touching the school leaves the scene and counts as one trainee.
		Assert.Equal(1, Hud.villagers);
		Assert.DoesNotContain(villager, Scene.objects);
	}

	/// <summary>
	/// Builds the HUD with a villager prefab and a city center at the origin, ready for the city
	/// panel.
	/// </summary>
	internal static Hud CityPanel(out GameObject city)
	{
		Hud hud = MakeHud();
		hud.Unit = GameObject.Prefab("Villager");
		city = Make("CityCenter", 0, 0, typeof(City_Center));
		return hud;
	}

	[Fact]
	public void TheCityCenterPanelMakesVillagersAndShortensTheCooldown()
	{
		GameObject city;
		Hud hud = CityPanel(out city);
		Click(city);
		Assert.Equal(1, Mouse.selectedBuilding);
		Assert.Contains("Centro da Cidade", GUI.labels);
		// This waits out the cooldown; Rules shows that a press before these 5 s makes nothing.
		Run(5);
		Button(4, 80);
		// The left button spends food, leaving 90, and sets the timer to 60.
		Assert.Equal((90, 60f), (City_Center.food, City_Center.timer));
		Assert.NotNull(GameObject.Find("Villager(Clone)"));
		Scene.Frame();
		// One 0.1 s frame takes the timer to 59.9, which the panel shows as 59.
		Assert.Contains("59", GUI.labels);
		Button(10, 80);
		// The second button spends 20 of the 500 gold and halves the HUD's villager timer to 30.
		Assert.Equal((480, 30), (City_Center.gold, hud.VilagerTimer));
	}

	/// <summary>
	/// Sets up the school panel, number 2, with costs of 10, 20, 30 and 40 and exactly 100 gold,
	/// the sum of all four.
	/// </summary>
	internal static Hud SchoolPanel()
	{
		Hud hud = MakeHud();
		Make("school", 10, 10, typeof(School));
		hud.faz1 = new GameObject("Farm");
		hud.builder = new GameObject("Builder");
		hud.faz1.SetActive(false);
		hud.builder.SetActive(false);
		hud.lumber = GameObject.Prefab("Lumberjack");
		hud.miner = GameObject.Prefab("Miner");
		hud.vlr_fazendeiro = 10;
		hud.vlr_lenhador = 20;
		hud.vlr_mineiro = 30;
		hud.vlr_construtor = 40;
		Mouse.selectedBuilding = 2;
		City_Center.gold = 100;
		Scene.Frame();
		return hud;
	}

	[Fact]
	public void TheSchoolPanelTrainsEachKindOfWorker()
	{
		Hud hud = SchoolPanel();
		Hud.villagers = 4;
		// The buttons at 4, 10, 16 and 22 per cent train a farmer, lumberjack, miner and builder.
		// The farmer and builder switch on scene objects, and the other two copy prefabs.
		Button(4, 80);
		Button(10, 80);
		Button(16, 80);
		Button(22, 80);
		Assert.True(hud.faz1.activeSelf && hud.builder.activeSelf);
		// Trained units appear at (8, 0, 8), two units short of the school at (10, 0, 10) in both
		// x and z.
		Assert.Equal(new Vector3(8, 0, 8), GameObject.Find("Lumberjack(Clone)").transform.position);
		Assert.Equal(new Vector3(8, 0, 8), GameObject.Find("Miner(Clone)").transform.position);
		// Four trainees and the four costs use up both the villagers and the gold.
		Assert.Equal((0, 0), (Hud.villagers, City_Center.gold));
	}

	/// <summary>
	/// Both buildings and their smoke start hidden, and the barrack sits one unit below the ground
	/// so that its rise can be measured.
	/// </summary>
	internal static Hud BuilderPanel()
	{
		Hud hud = MakeHud();
		hud.BuildSound = new AudioClip();
		hud.barrack = Make("Build", 0, 0, typeof(Buildings));
		hud.ArcherCamp = Make("Build", 5, 0, typeof(Buildings));
		hud.barrackSmoke = Make("Smoke", 0, 0, typeof(SmokeOfBuilds), typeof(ParticleEmitter));
		hud.ArcherCampSmoke = Make("Smoke", 5, 0, typeof(SmokeOfBuilds), typeof(ParticleEmitter));
		foreach (GameObject o in new[] { hud.barrack, hud.ArcherCamp, hud.barrackSmoke, hud.ArcherCampSmoke }) o.SetActive(false);
		hud.barrack.transform.position = new Vector3(0, -1, 0);
		Mouse.selectedBuilding = 5;
		return hud;
	}

	[Fact]
	public void TheBuilderPanelRaisesBarracksAndArcherCampWithSmoke()
	{
		Hud hud = BuilderPanel();
		City_Center.wood = 220;
		City_Center.stone = 60;
		Button(4, 80);
		Assert.True(hud.barrack.activeSelf && hud.barrackSmoke.activeSelf);
		Assert.Same(hud.BuildSound, Get<AudioSource>(hud.gameObject).played);
		// The barrack costs 50 wood and 10 stone.
		Assert.Equal((170, 50), (City_Center.wood, City_Center.stone));
		Button(4, 90);
		Assert.True(hud.ArcherCamp.activeSelf && hud.ArcherCampSmoke.activeSelf);
		// The archer camp costs 60 wood and 20 stone.
		Assert.Equal((110, 30), (City_Center.wood, City_Center.stone));
		Run(2);
		// Two seconds raise the barrack from -1 to about -0.5.
		Assert.InRange(hud.barrack.transform.position.y, -0.6f, -0.4f);
		Run(3.3f);
		Assert.True(Get<ParticleEmitter>(hud.barrackSmoke).emit);
		// At 5.3 s the barrack has stopped just above the ground while its smoke still runs; 0.3 s
		// later the smoke is off.
		Assert.InRange(hud.barrack.transform.position.y, 0.0009f, 0.03f);
		Run(0.3f);
		Assert.False(Get<ParticleEmitter>(hud.barrackSmoke).emit);
		Button(4, 80);
		Button(4, 90);
		// Buildings that are already raised are not bought again.
		Assert.Equal((110, 30), (City_Center.wood, City_Center.stone));
	}

	[Fact]
	public void TheBonfireIsLitOnceFor20Coal()
	{
		Hud hud = MakeHud();
		hud.Fire = new GameObject("Bonfire");
		hud.Fire.SetActive(false);
		City_Center.coal = 40;
		Click(Make("FirePlace", 0, 0, typeof(FireSelect)));
		Assert.Equal(6, Mouse.selectedBuilding);
		Button(4, 80);
		Button(4, 80);
		Assert.True(hud.Fire.activeSelf);
		// 40 coal minus one lighting at 20 leaves 20; the second press costs nothing.
		Assert.Equal(20, City_Center.coal);
	}

	[Fact]
	public void TheHudDrawsTheCitysResourcesEveryFrame()
	{
		MakeHud();
		City_Center.food = 1;
		City_Center.wood = 2;
		City_Center.coal = 3;
		City_Center.stone = 4;
		City_Center.iron = 5;
		City_Center.gold = 6;
		Scene.Frame();
		// The first six labels are food, wood, coal, stone, iron and gold in that order, and every
		// drawn item after the first lies in the bottom third of the screen.
		Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, GUI.labels.Take(6));
		Assert.All(GUI.drawn.Skip(1), icon => Assert.InRange(icon.rect.y + icon.rect.height, Screen.height / 3 * 2, Screen.height));
		City_Center.food = 7;
		Scene.Frame();
		Assert.Equal("7", GUI.labels[0]);
	}

	[Fact]
	public void EachWorkingFarmAddsOneFoodEvery12Seconds()
	{
		Make("Farm", 0, 0, typeof(Fazendeiro));
		// The inactive farm adds nothing. After 119 frames food is still 0, and two more frames,
		// 12.1 s in all, bring one.
		Make("Farm", 5, 0, typeof(Fazendeiro)).SetActive(false);
		Run(11.9f);
		Assert.Equal(0, City_Center.food);
		Run(0.2f);
		Assert.Equal(1, City_Center.food);
	}

	[Fact]
	public void TheSunTurnsFor90SecondsThenTheZombiesWake()
	{
		GameObject zombie = new GameObject("Zombie");
		zombie.SetActive(false);
		Atmosfera01 sun = Get<Atmosfera01>(Make("Sun", 0, 0, typeof(Atmosfera01)));
		sun.speed = 10;
		sun.Inimigo = new[] { zombie };
		// At speed 10 the sun has turned by 89.5 s while the zombie still sleeps; it wakes by 90.5
		// s.
		Run(89.5f);
		Assert.False(zombie.activeSelf);
		Assert.NotEqual(Quaternion.identity, sun.transform.rotation);
		Run(1);
		Assert.True(zombie.activeSelf);
	}

	internal static GameObject Zombie(GameObject city, float x, float z)
	{
		GameObject zombie = Make("Enemy", x, z, typeof(ZombieScript), typeof(DetectorZ), typeof(AtackAreaZ), typeof(Animator), typeof(Rigidbody), typeof(SphereCollider));
		Get<ZombieScript>(zombie).CityCenter = city;
		return zombie;
	}

	[Fact]
	public void AZombieWalksToTheCityAndWearsItDown()
	{
		GameObject zombie = Zombie(Make("CityCenter", 0, 0, typeof(City_Center), typeof(SphereCollider)), 0, 10);
		Run(5);
		// Starting from z 10, the zombie covers about half the way in 5 s.
		Assert.InRange(zombie.transform.position.z, 4.8f, 5.2f);
		Run(5);
		// Hitting has begun by 10 s with the city still at 20 Hp, and four more seconds cost it 2.
		Assert.True(Get<Animator>(zombie).GetBool("Hiting"));
		Assert.Equal(20, City_Center.Hp);
		Run(4);
		Assert.Equal(18, City_Center.Hp);
	}

	[Fact]
	public void AtZeroHpTheGameIsOverAndQuits4SecondsLater()
	{
		MakeHud();
		GameObject city = Make("CityCenter", 0, 0, typeof(City_Center));
		Scene.Frame();
		City_Center.Hp = 0;
		Scene.Frame();
		Assert.DoesNotContain(city, Scene.objects);
		// Game over removes the city, stops game time and sets the panel number to 666.
		Assert.Equal((0f, 666), (Time.timeScale, Mouse.selectedBuilding));
		Assert.Contains("GAME OVER", GUI.labels);
		// Run counts unscaled frames, so the quit delay still passes with the time scale at 0:
		// there is no quit at 3.8 s, and one is requested by 4.1 s.
		Run(3.8f);
		Assert.False(Application.quitRequested);
		Run(0.3f);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ClickingABuildingSelectsItsPanelWithItsSound()
	{
		// Pairs each selector script with the panel number it must set. TerrainSelector sets 0,
		// and City_Center selects the city panel by itself.
		foreach (var (script, panel) in new[] { (typeof(CenterCitySelector), 1), (typeof(SchoolSelector), 2), (typeof(BarracksSelector), 3), (typeof(ArcherCampSelector), 4),
			(typeof(BuilderSelector), 5), (typeof(FireSelect), 6), (typeof(TerrainSelector), 0), (typeof(City_Center), 1) })
		{
			// Starting from -1 means every click must write its panel, even the terrain's 0.
			Mouse.selectedBuilding = -1;
			GameObject building = Make("Building", 0, 0, script, typeof(AudioSource));
			AudioClip clip = new AudioClip();
			// The sound field is optional; for scripts without one, only the panel is checked.
			FieldInfo sound = script.GetField("sound");
			if (sound != null) sound.SetValue(building.GetComponent(script), clip);
			Click(building);
			Assert.Equal(panel, Mouse.selectedBuilding);
			if (sound != null) Assert.Same(clip, Get<AudioSource>(building).played);
		}
	}

	[Fact]
	public void TheMainMenuLightsUpAndStartsOrQuits()
	{
		foreach (Type script in new[] { typeof(NewStory), typeof(LoadGame), typeof(QuitGame) })
		{
			GameObject item = Make("Menu", 0, 0, script, typeof(Renderer), typeof(AudioSource));
			Material dark = new Material(), lit = new Material();
			AudioClip clip = new AudioClip();
			// text1 is the unlit material and text2 the lit one, swapped on mouse enter and exit.
			foreach (var (field, value) in new (string, object)[] { ("text1", dark), ("text2", lit), ("sound", clip) })
				script.GetField(field).SetValue(item.GetComponent(script), value);
			item.SendMessage("OnMouseEnter");
			Assert.Same(lit, Get<Renderer>(item).material);
			Assert.Same(clip, Get<AudioSource>(item).played);
			item.SendMessage("OnMouseExit");
			Assert.Same(dark, Get<Renderer>(item).material);
			// After the loop, one item has loaded Rising 01 and another has requested quitting.
			Click(item);
		}
		Assert.Equal("Rising 01", Application.loadedLevelName);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void TheIntroShowsItsPicturesThenLoadsTheNextScene()
	{
		foreach (var (script, next) in new[] { (typeof(FirstIntro), "Intro 02"), (typeof(SecondIntro), "Menu") })
		{
			Scene.Clear();
			GameObject screen = Make("Screen", 0, 0, script, typeof(Renderer));
			Material shown = Get<Renderer>(screen).material = new Material();
			Texture[] pictures = { new Texture(), new Texture() };
			script.GetField("Imagens").SetValue(screen.GetComponent(script), pictures);
			Scene.Frame();
			// The first picture shows by 2.8 s and the second from 3.2 s with no scene loaded yet;
			// the next scene loads by 6.4 s.
			Run(2.8f);
			Assert.Same(pictures[0], shown.mainTexture);
			Run(0.4f);
			Assert.Same(pictures[1], shown.mainTexture);
			Assert.Null(Application.loadedLevelName);
			Run(3.2f);
			Assert.Equal(next, Application.loadedLevelName);
			// Cleared so that the second script's load is seen on its own.
			Application.loadedLevelName = null;
		}
	}

	[Fact]
	public void TheMKeyTogglesTheMinimap()
	{
		// M switches the minimap camera's viewport to the full screen and back to its corner.
		Camera minimap = Get<Camera>(Make("Minimap", 0, 0, typeof(Camera), typeof(Mapa)));
		minimap.rect = new Rect(0.75f, 0, 0.25f, 0.3f);
		Press(KeyCode.M);
		Assert.Equal(new Rect(0, 0, 1, 1), minimap.rect);
		Press(KeyCode.M);
		Assert.Equal(new Rect(0.75f, 0, 0.25f, 0.3f), minimap.rect);
	}

	[Fact]
	public void TheGamesCursorIsDrawnAtTheMouse()
	{
		Texture cursor = Get<Mouse>(Make("MainCamera", 0, 0, typeof(Mouse))).normalCursor = new Texture2D();
		Input.mousePosition = new Vector3(100, 700, 0);
		Scene.Frame();
		// GUI rows run down from the top while mouse rows run up, so a mouse y of 700 puts the 32
		// by 32 cursor at GUI y 20.
		Assert.False(Screen.showCursor);
		Assert.Equal((new Rect(100, 20, 32, 32), cursor), GUI.drawn.Single());
	}

	[Fact]
	public void DraggingDrawsTheRectangle()
	{
		Get<Selector>(Make("MainCamera", 0, 0, typeof(Selector))).rectangle = new Texture2D();
		Input.mousePosition = new Vector3(100, 700, 0);
		Input.buttonsDown.Add(0);
		// Holding from (100, 700) to (300, 600) gives a 200 by 100 rectangle whose top, GUI row
		// 20, is the higher point.
		Scene.Frame();
		Input.buttons.Add(0);
		Input.mousePosition = new Vector3(300, 600, 0);
		Scene.Frame();
		Assert.Equal(new Rect(100, 20, 200, 100), GUI.drawn.Single().rect);
	}

	[Fact]
	public void TheWalkAnimationFollowsTheVelocity()
	{
		GameObject unit = Make("Villager", 0, 0, typeof(VillagerAnimator), typeof(Animator), typeof(Rigidbody));
		Get<Rigidbody>(unit).velocity = new Vector3(3, 0, 4);
		Scene.Frame();
		// The speed is the velocity's magnitude, sqrt(9 + 16) = 5.
		Assert.Equal(5, Get<Animator>(unit).GetFloat("Speed"));
	}

	[Fact]
	public void ARightClickAtTimer30MakesAUnitBesideTheCityCenter()
	{
		Get<VillagerButton>(Make("UI", 0, 0, typeof(VillagerButton))).Unit = GameObject.Prefab("Villager");
		Make("CityCenter", 10, 10, typeof(City_Center));
		Scene.Frame();
		// At a timer of exactly 30, a right click makes a villager one unit short of the city
		// center in z and 0.2 above the ground.
		City_Center.timer = 30;
		Input.buttonsDown.Add(1);
		Scene.Frame();
		Assert.Equal(new Vector3(10, 0.2f, 9), GameObject.Find("Villager(Clone)").transform.position);
	}
}
