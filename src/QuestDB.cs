/*
 * Maps quest names to condition strings; GetCondition looks a name up through the base class's
 * static Dictionary.
 */
using UnityEngine;

[System.Serializable] public class QuestDBDictionary : SerializableDictionary<string, string>
{}
public class QuestDB : DB<QuestDB, string, string>
{
    [SerializeField] QuestDBDictionary dictionary;
    public static string GetCondition(string questName) => Dictionary[questName];
    protected override SerializableDictionary<string, string> GetDictionary() => dictionary;
}
