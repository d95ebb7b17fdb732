/*
 * Runs a stage's life cycle. SetGameOption records the tier and the player's inventory and refills
 * the resurrection count. OnHeroDeath offers the continue popup while resurrections remain and
 * otherwise ends the game, and GameOver records the tier as the best if it is higher.
 */
using UnityEngine;

public class GameOption
{
    public int tier;
}

public class StagePage : GamePage
{
    static StagePage instance;
    public int tier;
    public HeroInventory heroInventory;
    public int maxResurrectionCount;
    public int remainResurrectionCount;
    public int lifePrice;
    public bool canResurrectionAsVideo;
    public bool canResurrectionAsCoin;
    public ContinuePopup continuePopup;
    public GameOverPopup gameOverPopup;

    public static StagePage GetInstance()
        => instance;
    void Awake()
    {
        instance = this;
    }
    public void SetGameOption(GameOption option)
    {
        tier = option.tier;
        heroInventory = Player.GetInstance().heroInventory;
        remainResurrectionCount = maxResurrectionCount;
    }
    public void UpdateCanResurrection()
    {
        canResurrectionAsVideo = remainResurrectionCount > 0;
        // Paying with coins needs both a remaining resurrection and enough coins. With 1 left, 150
        // coins and a price of 100, both options are allowed; with 0 left, neither is.
        canResurrectionAsCoin = canResurrectionAsVideo && Player.GetInstance().coin >= lifePrice;
    }
    public void OnHeroDeath()
    {
        UpdateCanResurrection();
        if (canResurrectionAsVideo)
            continuePopup.Float();
        else
            GameOver();
    }
    public void Resurrection(bool asCoin)
    {
        if (asCoin)
            Player.GetInstance().coin -= lifePrice;
        // Each resurrection, paid or not, uses up one of the remaining count.
        remainResurrectionCount--;
        Hero.instance.Resurrection();
        continuePopup.gameObject.SetActive(false);
    }
    void GameOver()
    {
        if (heroInventory.Tier < tier)
            heroInventory.Tier = tier;
        gameOverPopup.Float();
    }
}
