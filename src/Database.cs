/*
 * Serializable singleton holding a string-keyed object dictionary behind a read-only indexer; the
 * constructor runs Initialize, which defines a callback that stores a received dictionary and logs
 * its first key.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

[Serializable]
public class Database : SingleTon<Database>
{
    private Dictionary<string, object> dictionary;

    public Database()
    {
        Initialize();
    }

    public object this[string key]
    {
        get
        {
            return dictionary[key];
        }
    }

    private void Initialize() 
    {
        Action<Dictionary<string, object>> feedback = (dict) =>
        {
            dictionary = dict;
            Debug.Log(dictionary.Keys.ElementAt(0));
        };        
    }

}
