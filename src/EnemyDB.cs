/*
 * Enemy configuration: per-type prefab and base stats, plus per-tier multipliers. Update copies
 * each type's base stats onto its prefab's defaults. GetEnemyInstance clones a prefab, scales it
 * with the tier's TierDelta and returns it inactive. Tiers are 1-based, so tier n reads
 * tierDeltas[n-1].
 */
using UnityEngine;

public enum EnemyType { Drone, Boss }

[System.Serializable] public class EnemyDBData
{
    public Enemy prefab;
    public int hp;
    public int damage;
    public float speed;
}

[System.Serializable] public class TierDelta
{
    /// <summary>
    /// Fractions from 0 to 1 that multiply prefab defaults; generate is the spawn chance
    /// EnemySpawner rolls against.
    /// </summary>
    [Range(0, 1.0f)] public float hp;
    [Range(0, 1.0f)] public float speed;
    [Range(0, 1.0f)] public float damage;
    [Range(0, 1.0f)] public float generate;
}
[System.Serializable] public class EnemyDBDictionary : SerializableDictionary<EnemyType, EnemyDBData>
{

}
[System.Serializable] public class EnemyDB : DB<EnemyDB, EnemyType, EnemyDBData>
{
    [SerializeField] private TierDelta[] tierDeltas;
    [SerializeField] private EnemyDBDictionary dictionary;
    public static TierDelta GetTierDelta(int tier)
    {
        return instance.tierDeltas[tier - 1];
    }
    protected override void Update()
    {
        Debug.Log("Update...");
        foreach(EnemyType enemyType in dictionary.Keys)
        {
            EnemyDBData data = dictionary[enemyType];
            if (data.prefab == null)
                continue;
            data.prefab.defaultMaxHp = data.hp;
            data.prefab.defaultDamage = data.damage;
            data.prefab.defaultSpeed = data.speed;
        }
    }
    public static Enemy GetEnemyInstance(EnemyType type, int tier)
    {
        EnemyDBData enemyData = instance.dictionary[type];
        Enemy prefab = enemyData.prefab;
        Enemy enemy = Instantiate(prefab);
        enemy.SetTierDelta(instance.tierDeltas[tier - 1]);
        // Left inactive; EnemySpawner parents and positions the clone before activating it.
        enemy.gameObject.SetActive(false);
        return enemy;
    }
    protected override void Initialize() 
    {
        base.Initialize();
        // Sizes the table to TierDB's tier count, so valid tiers run from 1 to that count.
        tierDeltas = new TierDelta[TierDB.GetMaxTier()];
    }
    protected override SerializableDictionary<EnemyType, EnemyDBData> GetDictionary()
        => dictionary;
}
