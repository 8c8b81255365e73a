/*
 * Checks the limits behind the jobs: camera bounds, refusals for a full load, the wrong unit,
 * short funds or a cap, and which targets zombies pick. It reuses the scene builders in Jobs, so
 * each test starts from its job's setup and changes only the input or stocks under test.
 */
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class Rules : Play
{
	[Fact]
	public void TheCameraStopsAtEachBound()
	{
		PlayerView view;
		GameObject camera = Jobs.Camera(10, out view);
		foreach (KeyCode key in new[] { KeyCode.Q, KeyCode.E, KeyCode.W, KeyCode.A, KeyCode.S, KeyCode.D })
		{
			Input.keys.Add(key);
			// Ten seconds of holding reach the bound, and the extra second must not move the
			// camera; the bounds are checked with a little slack.
			Run(10);
			Vector3 held = camera.transform.position;
			Run(1);
			Input.keys.Clear();
			Assert.Equal(held, camera.transform.position);
			Assert.InRange(held.y, view.minY - 0.2f, view.maxY + 0.2f);
			Assert.InRange(held.x, view.minX - 1, view.maxX + 1);
			Assert.InRange(held.z, view.minZ - 1, view.maxZ + 1);
		}
	}

	[Fact]
	public void AFullMinerDoesNotMineAndOnlyVillagersGoToSchool()
	{
		StoneOre ore = Get<StoneOre>(Make("OreStone", 0, 0, typeof(StoneOre), typeof(SphereCollider)));
		Make("school", 10, 0, typeof(School), typeof(SphereCollider));
		GameObject full = Make("Miner", 0, 5, typeof(Ally_Move), typeof(Animator), typeof(SphereCollider));
		GameObject other = Make("Miner", 10, 5, typeof(Ally_Move), typeof(Animator), typeof(SphereCollider));
		Scene.Frame();
		// The first miner is filled after its first frame and moved to touch the ore, and the
		// second miner is moved onto the school.
		Get<Ally_Move>(full).Stone = 10;
		full.transform.position = new Vector3(0, 0, 1);
		other.transform.position = new Vector3(10, 0, 1);
		Run(3);
		// The ore keeps its full 50, and a miner is not taken in as a student.
		Assert.Equal((false, 50), (Get<Ally_Move>(full).mining, ore.Stone));
		Assert.Equal(0, Hud.villagers);
		Assert.Contains(other, Scene.objects);
	}

	[Fact]
	public void AMarkerGoesOnATaggedObjectAndStaysOnAnyOther()
	{
		GameObject marker = Make("Untagged", 0, 0, typeof(PathFinder), typeof(SphereCollider));
		// An untagged collider half a unit away leaves the marker in place, but a tagged one at
		// the same distance removes it.
		Make("Untagged", 0, 0.5f, typeof(SphereCollider));
		Scene.Frame();
		Assert.Contains(marker, Scene.objects);
		Make("school", 0, -0.5f, typeof(SphereCollider));
		Scene.Frame();
		Assert.DoesNotContain(marker, Scene.objects);
	}

	[Fact]
	public void TheVillagerButtonWaitsForTheCooldownAndTheCosts()
	{
		GameObject city;
		Hud hud = Jobs.CityPanel(out city);
		Click(city);
		// A press before the cooldown makes nothing.
		Button(4, 80);
		Assert.Null(GameObject.Find("Villager(Clone)"));
		Run(5);
		// Each stock is one below its cost: 10 food for a villager and 20 gold to shorten the
		// timer.
		City_Center.food = 9;
		City_Center.gold = 19;
		Button(4, 80);
		Button(10, 80);
		Assert.Null(GameObject.Find("Villager(Clone)"));
		Assert.Equal((9, 19, 60), (City_Center.food, City_Center.gold, hud.VilagerTimer));
	}

	[Fact]
	public void TheSchoolNeedsAStudentAndTheGoldAndMakesOneBuilder()
	{
		Hud hud = Jobs.SchoolPanel();
		// With no trainee yet, no miner is made.
		Button(16, 80);
		Assert.Null(GameObject.Find("Miner(Clone)"));
		Hud.villagers = 2;
		// 29 gold is one short of the miner's 30.
		City_Center.gold = 29;
		Button(16, 80);
		Assert.Null(GameObject.Find("Miner(Clone)"));
		City_Center.gold = 100;
		Button(22, 80);
		Button(22, 80);
		// Two builder presses train a single builder, and at a farm count of 5 the farmer button
		// is refused, leaving 1 villager and 60 gold.
		hud.faznumber = 5;
		Button(4, 80);
		Assert.Equal((1, 60), (Hud.villagers, City_Center.gold));
	}

	[Fact]
	public void BuildingsWaitForTheirWoodAndStone()
	{
		Hud hud = Jobs.BuilderPanel();
		// Each stock is one short for one building, 49 wood for the barrack and 19 stone for the
		// archer camp, so nothing is built and no sound plays.
		City_Center.wood = 49;
		City_Center.stone = 100;
		Button(4, 80);
		City_Center.wood = 100;
		City_Center.stone = 19;
		Button(4, 90);
		Assert.False(hud.barrack.activeSelf || hud.ArcherCamp.activeSelf);
		Assert.Null(Get<AudioSource>(hud.gameObject).played);
	}

	[Fact]
	public void EachZombieHitsItsOwnAllyWithItsOwnAnimatorAndOnlyTheCityLosesHp()
	{
		// This city has no City_Center, so its Hp is set to 20 by hand.
		City_Center.Hp = 20;
		// The ally, half a unit from the near zombie, draws that zombie away from the city, while
		// the far zombie keeps the city as its target.
		GameObject city = Make("CityCenter", 0, 0, typeof(SphereCollider)), ally = Make("Ally", 0, 9.5f, typeof(SphereCollider));
		ZombieScript near = Get<ZombieScript>(Jobs.Zombie(city, 0, 10)), far = Get<ZombieScript>(Jobs.Zombie(city, 20, 10));
		GameObject area = Make("AttackArea", 0, 5, typeof(AtackAreaZ), typeof(Animator), typeof(SphereCollider));
		Run(3);
		Assert.Equal((ally.transform, city.transform, 20), (near.Alvo, far.Alvo, City_Center.Hp));
		Assert.Equal((true, false, false), (Get<Animator>(near.gameObject).GetBool("Hiting"), Get<Animator>(far.gameObject).GetBool("Hiting"), Get<Animator>(area).GetBool("Hiting")));
		// Once moved to touch the city, the separate attack area sets its own animator to hitting.
		area.transform.position = new Vector3(0, 0, 0.5f);
		Scene.Frame();
		Assert.True(Get<Animator>(area).GetBool("Hiting"));
	}
}
