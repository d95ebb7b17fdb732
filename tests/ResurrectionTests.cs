/*
 * Follows the hero's death in a tier 2 game: the continue popup, resurrection by video or coins,
 * and the game over popup that keeps the best tier. The constructor starts each test in that game
 * with zero coins.
 */
using Xunit;

public class ResurrectionTests : SceneTest
{
    ContinuePopup popup => scene.continuePopup;

    public ResurrectionTests()
    {
        scene.gameManager.GameStart(new GameOption { tier = 2 });
        player.coin = 0;
    }

    [Fact]
    public void DeathFloatsTheContinuePopupAndVideoResurrects()
    {
        genji.Hited(100);
        // With 0 coins only the video button shows. The body sprite stays hidden while the hero is
        // dead.
        Assert.True(Shown(popup) && Shown(popup.btn_video) && !Shown(popup.btn_coin) && !genji.bodySpriteRenderer.enabled);
        // A life costs 100 coins, and both of the 2 resurrections remain.
        Assert.Equal(("100", "2/2"), (popup.txt_lifePrice.text, popup.txt_resurrectionCount.text));
        popup.btn_video.onClick.Invoke();
        Assert.True(!genji.isDeath && genji.hp == 100 && genji.bodySpriteRenderer.enabled && !Shown(popup));
    }

    [Fact]
    public void CoinResurrectionPaysTheLifePrice()
    {
        player.coin = 150;
        genji.Hited(100);
        popup.btn_coin.onClick.Invoke();
        // 150 coins minus the price of 100 leaves 50, and the remaining count drops from 2 to 1.
        Assert.Equal((50, 1, false), (player.coin, scene.stagePage.remainResurrectionCount, genji.isDeath));
    }

    [Fact]
    public void NoCountLeftIsGameOverKeepingTheBestTier()
    {
        player.heroInventory.Tier = 1;
        scene.stagePage.remainResurrectionCount = 0;
        genji.Hited(100);
        Assert.True(!Shown(popup) && Shown(scene.gameOverPopup));
        // Game over at tier 2 raises the stored tier from 1 to 2.
        Assert.Equal(2, player.heroInventory.Tier);
        genji.Resurrection();
        scene.stagePage.tier = 1;
        genji.Hited(100);
        // A later game over at tier 1 leaves the best tier at 2. The popup shows tier 1's icon as
        // the current tier and tier 2's as the best.
        Assert.Equal(2, player.heroInventory.Tier);
        Assert.Same(scene.tierIcons[0], scene.gameOverPopup.img_tear.sprite);
        Assert.Same(scene.tierIcons[1], scene.gameOverPopup.img_bestTear.sprite);
    }
}
