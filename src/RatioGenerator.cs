/*
 * On Awake a subclass sets generateRatio. If the random draw falls below that ratio, the ObjectDB
 * prefab for objectType is spawned at this position.
 */
using UnityEngine;

public abstract class RatioGenerator : MonoBehaviour
{
    public ObjectType objectType;
    public float defaultGenerateRatio;
    public float generateRatio;

    protected abstract void UpdateGenerateRatio();
    protected virtual void Awake()
    {
        UpdateGenerateRatio();
        if ("0~1".Random() < generateRatio)
            Instantiate(ObjectDB.Dictionary[objectType]).transform.position = transform.position;
    }
}
