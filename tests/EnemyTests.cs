/*
 * Drives enemies through the scene engine: tier-based spawning, moving toward the hero, attacking,
 * dying once, and the drone's contact hit. Place sets a prefab's position before cloning it, and
 * Engine.Step advances the simulation by the given count of steps.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
    [Fact]
    public void SpawnerPlacesAnActiveEnemyScaledToTheTierByChanceOrAsBoss()
    {
        scene.gameManager.GameStart(new GameOption { tier = 2 });
        Place(scene.spawnerPrefab, 3);
        Engine.Step();
        Drone drone = Assert.Single(Object.FindObjectsOfType<Drone>());
        // At tier 2 the drone's hp is scaled to 21, and a negative x velocity means it moves
        // toward negative x.
        Assert.True(drone.hp == 21 && Velocity(drone) < 0);
        // The tier 2 generate value is zeroed, and Engine.Set writes the private toSpawns field.
        // The second spawner is then left with a single Boss entry marked true.
        EnemyDB.GetTierDelta(2).generate = 0;
        Engine.Set(scene.spawnerPrefab, "toSpawns", StageScene.Fill(new EnemySpawnDictionary(), (EnemyType.Boss, true)));
        Object.Instantiate(scene.spawnerPrefab);
        // One more enemy appears even though generate is zero, so the boss entry spawns regardless
        // of chance.
        Assert.Equal(2, Object.FindObjectsOfType<Enemy>().Length);
    }

    [Fact]
    public void EnemyApproachesOnlyWithinSightAndOnceInsideSafetyDistance()
    {
        Enemy boss = Place(scene.bossPrefab, 8);
        Engine.Step();
        // At x 8 the boss stands still, and at -5 it moves at 2. At -11, starting from a zeroed
        // velocity, it stays stopped.
        Assert.Equal(0, Velocity(boss));
        boss.transform.position = new Vector3(-5, 0);
        Engine.Step();
        Assert.Equal(2, Velocity(boss));
        boss.transform.position = new Vector3(-11, 0);
        boss.velocity = 0;
        Engine.Step();
        Assert.Equal(0, boss.velocity);
    }

    [Fact]
    public void EnemyAttacksWithinRangeOncePerDelay()
    {
        Enemy boss = Place(scene.bossPrefab, 0.5f);
        // One Attack trigger after 5 steps and a second only by 12 bound the delay between
        // attacks.
        Engine.Step(5);
        Assert.Single(boss.GetComponent<Animator>().triggers, "Attack");
        Engine.Step(7);
        Assert.Equal(new[] { "Attack", "Attack" }, boss.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void EnemyDiesOnce()
    {
        Enemy boss = Place(scene.bossPrefab, 20);
        // The second hit on the dead boss must change nothing. Only one sound is played and the
        // collider stays off.
        boss.Hited(100);
        boss.Hited(100);
        Assert.False(boss.GetComponent<Collider2D>().enabled);
        Assert.True(Shown(boss.GetComponent<HitEffector>().explosion.transform));
        Assert.Single(Object.FindObjectsOfType<AudioSource>()[0].played);
        // After nine more steps the boss object is deactivated.
        Engine.Step(9);
        Assert.False(Shown(boss));
    }

    [Fact]
    public void DroneHitsTheHeroOnTouchOrWhenClose()
    {
        Drone touching = Place(scene.dronePrefab, 5);
        // Hit delivers the collision message directly, so no physics step is needed. The drone
        // dies and takes 10 hp from the hero.
        Hit(touching, "OnCollisionEnter2D", new Collision2D(hero));
        Assert.True(touching.isDeath && genji.hp == 90);
        // This drone is placed 0.2 right and 0.5 up with no collision message, yet it must still
        // hit on its first step.
        Drone close = Place(scene.dronePrefab, 0.2f, 0.5f);
        Engine.Step();
        Assert.True(close.isDeath && genji.hp == 80);
    }
}
