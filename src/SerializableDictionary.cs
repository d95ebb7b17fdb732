/*
 * A dictionary kept as two parallel lists that Unity can serialize. Lookup is a linear search, a
 * missing key throws through index -1, and a duplicate key gives its first value.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable] public class SerializableDictionary<K, V>
{
    [SerializeField] List<K> keys = new List<K>();
    [SerializeField] List<V> values = new List<V>();

    public List<K> Keys => keys;
    public List<V> Values => values;
    public int Count => keys.Count;
    public bool ContainsKey(K key) => keys.Contains(key);
    public V this[K key] => values[keys.IndexOf(key)];
    public KeyValuePair<K, V> this[int index] => new KeyValuePair<K, V>(keys[index], values[index]);
}
