/*
 * Checks that a heal pack heals once, whether reached by trigger or collision, and never past max
 * hp. Also checks that the generator creates packs according to the player's heal pack drop value.
 */
using UnityEngine;
using Xunit;

public class HealPackTests : SceneTest
{
    [Fact]
    public void TouchHealsOnceUpToMaxHp()
    {
        genji.Hited(50);
        HealPack healPack = Place(scene.healPackPrefab, 0);
        Hit(healPack, "OnTriggerEnter2D", hero);
        Hit(healPack, "OnTriggerEnter2D", hero);
        // From 50 hp one pack heals 30, reaching 80, and a second message to the same pack adds
        // nothing. The next pack is capped at the max of 100, and each heal plays one sound.
        Assert.Equal(80, genji.hp);
        Hit(Place(scene.healPackPrefab, 0), "OnCollisionEnter2D", new Collision2D(hero));
        Assert.Equal(100, genji.hp);
        Assert.Equal(2, Object.FindObjectsOfType<AudioSource>()[0].played.Count);
    }

    [Fact]
    public void GeneratorMakesAPackByTheDropValue()
    {
        scene.gameManager.GameStart(new GameOption { tier = 1 });
        // A drop value of 0 gives no pack and 100 gives exactly one, so both ends of the value are
        // deterministic.
        player.heroInventory.healPackDrop.value = 0;
        Object.Instantiate(scene.healPackGeneratorPrefab);
        Assert.Empty(Object.FindObjectsOfType<HealPack>());
        player.heroInventory.healPackDrop.value = 100;
        Object.Instantiate(scene.healPackGeneratorPrefab);
        Assert.Single(Object.FindObjectsOfType<HealPack>());
    }
}
