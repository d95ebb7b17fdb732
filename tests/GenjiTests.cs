/*
 * Exercises Genji through the scene's game pad: running, jumping and the three skills. Boss
 * prefabs are placed left or right of the hero. A hit shows as a boss dropping from 100 to 90 hp.
 */
using UnityEngine;
using Xunit;

public class GenjiTests : SceneTest
{
    [Fact]
    public void GamePadMovesAndJumps()
    {
        scene.gamePad.PressRight();
        Engine.Step();
        // Holding right gives a run speed of 3, and releasing it stops the hero on the next step.
        Assert.Equal(3, Velocity(genji));
        scene.gamePad.ReleaseRight();
        Engine.Step();
        Assert.Equal(0, Velocity(genji));
        scene.gamePad.PressLeft();
        scene.gamePad.PressDownJump();
        Engine.Step();
        // Pressing left and jump within one step gives a velocity of (-3, 5).
        Assert.Equal(new Vector2(-3, 5), genji.GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void SkillAThrowsAShurikenTheFacingWayThatHitsOnce()
    {
        // No direction is pressed, and the shuriken must fly at -10, toward the boss at -3.
        Enemy boss = Place(scene.bossPrefab, -3);
        scene.gamePad.PressSkillA();
        Shuriken shuriken = Assert.Single(Object.FindObjectsOfType<Shuriken>());
        Assert.Equal((-10f, LayerMask.NameToLayer("Hero Bullet")), (Velocity(shuriken), shuriken.gameObject.layer));
        Hit(shuriken, "OnTriggerEnter2D", boss.GetComponent<Collider2D>());
        // A second trigger on the same boss deals no more damage, and the shuriken is gone after
        // its hit.
        Hit(shuriken, "OnTriggerEnter2D", boss.GetComponent<Collider2D>());
        Assert.Equal(90, boss.hp);
        Assert.Empty(Object.FindObjectsOfType<Shuriken>());
    }

    [Fact]
    public void SkillBActivesTheDragonSwordWhileUltimatesLastAndASlashesInFront()
    {
        Enemy front = Place(scene.bossPrefab, -3);
        Enemy behind = Place(scene.bossPrefab, 3);
        Skill_DragonSword dragonSword = genji.GetComponent<Skill_DragonSword>();
        scene.gamePad.PressSkillB();
        scene.gamePad.PressSkillA();
        // Activating the sword spends the ultimate count down to 0. Skill A then slashes the front
        // boss only and throws no shuriken.
        Assert.True(dragonSword.isActived && genji.ultimateCount == 0);
        Assert.Equal((90, 100), (front.hp, behind.hp));
        Assert.Empty(Object.FindObjectsOfType<Shuriken>());
        // After 31 steps, pressing B again leaves the sword inactive because the ultimate count is
        // spent.
        Engine.Step(31);
        scene.gamePad.PressSkillB();
        Assert.False(dragonSword.isActived);
    }

    [Fact]
    public void SkillCDashesTheFacingWayHittingWhatItPasses()
    {
        Enemy passed = Place(scene.bossPrefab, 2);
        Enemy beyond = Place(scene.bossPrefab, 6);
        // One step of running right turns the hero right before the dash.
        scene.gamePad.PressRight();
        Engine.Step();
        scene.gamePad.PressSkillC();
        // The dash ends at x 4. It hits the boss at 2 and misses the one at 6.
        Assert.Equal((4f, 90, 100), (genji.transform.position.x, passed.hp, beyond.hp));
    }
}
