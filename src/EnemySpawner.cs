/*
 * Spawns at most one enemy at this spawner's position on Awake. A random roll against the current
 * tier's generate chance decides whether to spawn, but a Boss entry marked true always spawns. The
 * type is then drawn at random among entries marked true.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[System.Serializable] public class EnemySpawnDictionary : SerializableDictionary<EnemyType, bool>
{}
public class EnemySpawner : MonoBehaviour
{
    [SerializeField] private EnemySpawnDictionary toSpawns;
    public int sight = 10;

    private void Awake()
    {
        // Hides the spawner's own sprite at runtime.
        GetComponent<SpriteRenderer>().enabled = false;
        StagePage stagePage = StagePage.GetInstance();
        int tier = stagePage.tier;
        TierDelta delta = EnemyDB.GetTierDelta(tier);
        float rndValue = "0~1".Random();
        // With generate 0.3, a roll of 0.2 spawns and 0.5 does not.
        bool isGenerated = rndValue < delta.generate
            || (toSpawns.ContainsKey(EnemyType.Boss) && toSpawns[EnemyType.Boss]);
        if (isGenerated)
        {
            Generate(null);
        }
    }

    private void Generate(TierDelta tierDelta)
    {
        List<EnemyType> enemyTypes = toSpawns.Keys.Where(key=> toSpawns[key]).ToList();
        // Casts a float drawn between 0 and the count of enabled types to an int to pick an index.
        int rnd = (int)("0~"+enemyTypes.Count).Random();
        if (enemyTypes.Count == 0)
            return;
        EnemyType enemyType = enemyTypes[rnd];
        Enemy copyPrefab = EnemyDB.GetEnemyInstance(enemyType, StagePage.GetInstance().tier);
        copyPrefab.transform.parent = transform;
        copyPrefab.transform.localPosition = Vector2.zero; //소환
        // Using sight as safetyDistance keeps the enemy still until the hero is this close
        // horizontally.
        copyPrefab.safetyDistance = sight;
        copyPrefab.gameObject.SetActive(true);
    }


}
