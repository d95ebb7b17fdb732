/*
 * Defines the save data types and the player's live data. Player.GetInstance loads the player once
 * through FileManager and keeps it. VersionSaveData turns an older PlayerSaveData into SaveData,
 * keeping its coins, and ToSaveData packs the current values back.
 */
using System;

[Serializable] public class Stat
{
    public int value;
}

[Serializable] public class HeroInventory
{
    public int Tier = 1;
    public Stat healPackDrop = new Stat { value = 100 };
}

[Serializable] public class SaveData
{
    public int coin;
    public HeroInventory heroInventory;
}

[Serializable] public class PlayerSaveData
{
    public int coin;
}

public static class VersionSaveData
{
    public static SaveData Convert(PlayerSaveData old)
        => new SaveData { coin = old.coin, heroInventory = new HeroInventory() };
}

public class Player
{
    static Player instance;
    public int coin;
    public HeroInventory heroInventory;

    public static Player GetInstance()
    {
        if (instance == null)
            instance = FileManager.GetInstance().Load();
        return instance;
    }
    public Player() : this(new SaveData { heroInventory = new HeroInventory() })
    {
    }
    public Player(SaveData data)
    {
        coin = data.coin;
        heroInventory = data.heroInventory;
    }
    /// <summary>
    /// heroInventory is passed as the same object, not a copy.
    /// </summary>
    public SaveData ToSaveData()
        => new SaveData { coin = coin, heroInventory = heroInventory };
}
