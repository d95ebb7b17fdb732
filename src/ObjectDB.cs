/*
 * Maps each object type, here only HealPack, to its prefab GameObject, handed to the DB base
 * through GetDictionary.
 */
using UnityEngine;
using System;

public enum ObjectType { HealPack }

[System.Serializable] public class ObjectDBDictionary : SerializableDictionary<ObjectType, GameObject>
{}
public class ObjectDB : DB<ObjectDB, ObjectType, GameObject>
{
    [SerializeField] ObjectDBDictionary dictionary;
    protected override SerializableDictionary<ObjectType, GameObject> GetDictionary() => dictionary;
}
