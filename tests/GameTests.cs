using Xunit;

public class GameTests : SceneTest
{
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
}
