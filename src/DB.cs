/*
 * Base class for data components. Awake stores the object as its subclass's static instance, and
 * the static Dictionary reads through that instance, so it fails before one has woken.
 */
using UnityEngine;

[ExecuteInEditMode]
public abstract class DB<T, K, V> : MonoBehaviour where T : DB<T, K, V>
{
    protected static T instance;
    public static SerializableDictionary<K, V> Dictionary => instance.GetDictionary();

    protected virtual void Awake()
    {
        instance = (T)this;
    }
    protected virtual void Update()
    {
    }
    [ContextMenu("Initialize")]
    protected virtual void Initialize()
    {
    }
    protected abstract SerializableDictionary<K, V> GetDictionary();
}
