/*
 * Per-tier settings in serialized order: icon, platform counts, poison tick and coin drop rate.
 * Tiers are 1-based and read by position, so tier 3 reads the third entry whatever its key.
 * GetMaxTier is the entry count.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable] public class TierDBData
{
    [SerializeField] public Sprite icon;
    [SerializeField] public int easyPlatformCount;
    [SerializeField] public int platformCount;
    [SerializeField] public float poisonTick;
    /// <summary>
    /// The drop chance from 0 to 1 returned by GetCoinDropRate.
    /// </summary>
    [SerializeField, Range(0,1.0f)] public float coin;
}

[System.Serializable] public class TierDBDictionary : SerializableDictionary<string, TierDBData>
{
}
public class TierDB : DB<TierDB, string, TierDBData>
{
    [SerializeField]
    private TierDBDictionary dictionary;
    protected override SerializableDictionary<string, TierDBData> GetDictionary() => dictionary;
    public static Sprite GetSprite(int tier)
        => instance.dictionary.Values[tier - 1].icon;
    public static int GetMaxTier()
    {
        return instance.dictionary.Count;
    }
    public static float GetPoisonTick(int tier)
    {
        return Dictionary[tier - 1].Value.poisonTick;
    }
    public static float GetCoinDropRate(int tier)
        => Dictionary[tier - 1].Value.coin;
    public static int GetPlatformCount(int tier)
    {
        // Tier 0 falls back to tier 1's entry for both platform counts.
        if (tier == 0)
            tier = 1;
        return Dictionary[tier - 1].Value.platformCount;
    }
    public static int GetEasyPlatformCount(int tier)
    {
        if (tier == 0)
            tier = 1;
        return Dictionary[tier - 1].Value.easyPlatformCount;
    }
}
