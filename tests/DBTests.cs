/*
 * Checks that the lookup tables EnemyDB, HeroDB, TierDB and QuestDB return the values set up in
 * the shared scene. Each test starts from the fresh scene that SceneTest builds.
 */
using UnityEngine;
using Xunit;

public class DBTests : SceneTest
{
    [Fact]
    public void EnemyDBFeedsPrefabsAndScalesCopiesByTier()
    {
        Assert.Equal((20, 4f), (scene.dronePrefab.defaultMaxHp, scene.dronePrefab.defaultSpeed));
        Enemy drone = EnemyDB.GetEnemyInstance(EnemyType.Drone, 1);
        // The returned drone must be a new object rather than the prefab, and it must start
        // inactive.
        Assert.False(drone == scene.dronePrefab || Shown(drone));
        Assert.Equal((11, 5, 2f), (drone.hp, drone.damage, drone.speed));
    }

    [Fact]
    public void HeroDBNamesHeroesAndFeedsPrefabs()
    {
        // The prefab value is overwritten and the engine stepped once. HeroDB is expected to write
        // 100 back, so the prefab's default comes from the database.
        genji.defaultMaxHp = 1;
        Engine.Step();
        Assert.Equal(100, genji.defaultMaxHp);
        Assert.Equal(new[] { "Genji" }, HeroDB.HeroNames);
    }

    [Fact]
    public void TierDBReadsTiersAndTierZeroAsOne()
    {
        // Tier icons are zero-based, so tier 2 reads index 1.
        Assert.Same(scene.tierIcons[1], TierDB.GetSprite(2));
        Assert.Equal((2, 1f, 0.8f, 15), (TierDB.GetMaxTier(), TierDB.GetPoisonTick(2), TierDB.GetCoinDropRate(2), TierDB.GetPlatformCount(2)));
        // Tier 0 is passed in to check that it reads as tier 1, giving 10 platforms and 4 easy
        // ones.
        Assert.Equal((10, 4), (TierDB.GetPlatformCount(0), TierDB.GetEasyPlatformCount(0)));
    }

    [Fact]
    public void QuestDBIsFilledByTheInspector()
        => Assert.Equal("Reach tier 2", QuestDB.GetCondition("FirstClear"));
}
