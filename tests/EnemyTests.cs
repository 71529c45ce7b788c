/*
 * Checks enemy counts and spawning. The count methods are called by name through reflection
 * against a table of levels and expected counts. A remembered last count is returned for levels of
 * zero or less. The spawner's placement order and repeat timing are read back from the tagged
 * enemies in the scene.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	[Theory]
	[InlineData("SoLuongDich1", 10, 4)]
	[InlineData("SoLuongDich1", 11, 0)]
	[InlineData("SoLuongDich2", 2, 15)]
	[InlineData("SoLuongDich2", 1, 0)]
	[InlineData("SoLuongDich3", 3, 11)]
	[InlineData("SoLuongDich3", 2, 0)]
	[InlineData("SoLuongDich4", 9, 23)]
	[InlineData("SoLuongDich4", 10, 10)]
	[InlineData("SoLuongDich4", 3, 0)]
	[InlineData("SoLuongDich5", 20, 25)]
	[InlineData("SoLuongDich5", 4, 0)]
	[InlineData("SoLuongDich6", 8, 13)]
	[InlineData("SoLuongDich6", 7, 0)]
	[InlineData("SoLuongDich7", 11, 21)]
	[InlineData("SoLuongDich7", 9, 0)]
	[InlineData("SoLuongDich8", 14, 24)]
	[InlineData("SoLuongDich8", 13, 0)]
	[InlineData("SoLuongD1", 1, 2)]
	[InlineData("SoLuongD1", 10, 6)]
	[InlineData("SoLuongD2", 4, 2)]
	[InlineData("SoLuongD3", 4, 1)]
	[InlineData("SoLuongD3", 10, 3)]
	[InlineData("SoLuongD4", 7, 2)]
	public void CountsFollowTheFormulasAndTables(string method, int level, int expected)
	{
		GameObject go = new GameObject("Level");
		// Names starting with SoLuongDich belong to IS_GameCountEnemy, the others to
		// IS_GameCountEnemyNew.
		object count = method.StartsWith("SoLuongDich") ? go.AddComponent<IS_GameCountEnemy>() : go.AddComponent<IS_GameCountEnemyNew>();
		// Invoke returns the int boxed, so the comparison is made as objects through Equals.
		Assert.Equal(expected, count.GetType().GetMethod(method).Invoke(count, new object[] { level }));
	}

	[Fact]
	public void LevelZeroOrBelowGivesTheLastCountAgain()
	{
		IS_GameCountEnemyNew count = new GameObject("Level").AddComponent<IS_GameCountEnemyNew>();
		// D1(1) returns 2, then D4(0) repeats that 2; D3(4) returns 1, then D2(-5) repeats that 1,
		// so the remembered count is shared by all the methods on one instance.
		Assert.Equal(2, count.SoLuongD1(1));
		Assert.Equal(2, count.SoLuongD4(0));
		Assert.Equal(1, count.SoLuongD3(4));
		Assert.Equal(1, count.SoLuongD2(-5));
	}

	[Fact]
	public void SpawnsVisitTheSpawnPointsInListPosionOrderAndWrap()
	{
		// The value is set on one IS_GameGetSet and read by the spawner through others, so it is
		// stored outside the instance.
		new IS_GameGetSet().PositionCreate = 7;
		IS_GameCreateEnemyNew spawner = IS_GameExample.Spawner();
		Engine.Run(Engine.Step);
		for (int i = 0; i < 12; i++)
			spawner.CreateEnemyD1();
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		int[] order = new IS_GameGetSet().ListPosion;
		Assert.Equal(12, enemies.Length);
		for (int i = 0; i < 12; i++)
		{
			Assert.Equal("EnemyD1(Clone)", enemies[i].name);
			// Spawn i uses the point at ListPosion[i % length], so after the last entry it starts
			// over.
			Near(spawner.PositionCreate[order[i % order.Length]].transform.position, enemies[i].transform.position);
		}
	}

	static int Count(string name)
	{
		return System.Array.FindAll(GameObject.FindGameObjectsWithTag("Enemy"), e => e.name == name).Length;
	}

	[Fact]
	public void RepeatsRunUntilCancelledAndThoseOfTheFirstSecondStopAt1s()
	{
		IS_GameCreateEnemyNew spawner = IS_GameExample.Spawner();
		Engine.Run(Engine.Step);
		spawner.CreateEnemyD1Repeat(3);
		Engine.Run(1.5f);
		spawner.CreateEnemyD2Repeat(3);
		Engine.Run(5);
		spawner.CancelRepeatingCreateEnemyD2();
		Engine.Run(4);
		spawner.CreateEnemyD3Repeat(1);
		spawner.CreateEnemyD4WithTime(0);
		Engine.Run(2.5f);
		// Only one D1 clone appears although its repeat was started seconds earlier, while the D2
		// repeat keeps going until it is cancelled.
		Assert.Equal(1, Count("EnemyD1(Clone)"));
		Assert.Equal(3, Count("EnemyD2(Clone)"));
		Assert.Equal(3, Count("EnemyD3(Clone)"));
		Assert.Equal(3, Count("EnemyD4(Clone)"));
	}
}
