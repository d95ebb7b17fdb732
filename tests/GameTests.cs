/*
 * Covers the game manager's switch between the title and stage pages, and saving and loading
 * through FileManager in the per-test persistent data folder. An older save format is written with
 * BinaryFormatter to check that Load converts it.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    /// <summary>
    /// This is the file written by the periodic save; the tests only check whether it exists.
    /// </summary>
    string path => Application.persistentDataPath + "/versionSaveData.data";

    [Fact]
    public void TitleThenGameThenTitle()
    {
        Assert.True(Shown(scene.statusPage) && !Shown(scene.stagePage));
        scene.gameManager.GameStart(new GameOption { tier = 2 });
        Assert.True(!Shown(scene.statusPage) && Shown(scene.stagePage));
        Assert.Equal(2, scene.stagePage.tier);
        Assert.Same(player.heroInventory, scene.stagePage.heroInventory);
        scene.gameManager.TitlePage();
        Assert.True(Shown(scene.statusPage) && !Shown(scene.stagePage));
    }

    [Fact]
    public void NoSaveGivesAFreshPlayerAndAnOlderSaveConverts()
    {
        // With no save file in the fresh folder, Load gives a player with 0 coins.
        Assert.Equal(0, FileManager.GetInstance().Load().coin);
        // Only the older playerData file is written. Load must keep its coin value and default the
        // tier to 1 and the heal pack drop to 100.
        using (FileStream file = File.Create(Application.persistentDataPath + "/playerData.data"))
            new BinaryFormatter().Serialize(file, new PlayerSaveData { coin = 5 });
        Player loaded = FileManager.GetInstance().Load();
        Assert.Equal((5, 1, 100), (loaded.coin, loaded.heroInventory.Tier, loaded.heroInventory.healPackDrop.value));
    }

    [Fact]
    public void GameSavesEachCycleUntilTitlePage()
    {
        scene.gameManager.GameStart(new GameOption { tier = 1 });
        // There is no save after 5 steps but there is one after 11, so the first save falls
        // between them.
        Engine.Step(5);
        Assert.False(File.Exists(path));
        Engine.Step(6);
        Assert.True(File.Exists(path));
        scene.gameManager.TitlePage();
        // The file is deleted and 30 steps pass without a new one, showing that saving stopped at
        // the title page.
        File.Delete(path);
        Engine.Step(30);
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void QuitSavesWhatLoadGivesBack()
    {
        player.coin = 7;
        player.heroInventory.Tier = 2;
        // Quit must write a save that Load reads back with the same coin and tier.
        scene.gameManager.Quit();
        Player loaded = FileManager.GetInstance().Load();
        Assert.Equal((7, 2), (loaded.coin, loaded.heroInventory.Tier));
    }
}
