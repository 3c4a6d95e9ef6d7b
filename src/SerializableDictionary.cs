/*
 * Lets Unity serialize a dictionary. Before serialization it copies the dictionary into a list of
 * key-value entries hidden from the inspector, and after deserialization it rebuilds the
 * dictionary from that list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class SerializableDictionaryEntry<TKey,TValue>
{
    public TKey Key;
    public TValue Value;
}

[Serializable]
public class SerializableDictionary<TKey,TValue> : ISerializationCallbackReceiver
{
    [HideInInspector]
    [SerializeField]
    private List<SerializableDictionaryEntry<TKey,TValue>> dictionaryEntry = null;

    Dictionary<TKey,TValue> dictionary = new Dictionary<TKey, TValue>();

    public void OnAfterDeserialize()
    {
        dictionary = new Dictionary<TKey, TValue>();

        if (dictionaryEntry == null)
            return;

        // Indexer assignment means a duplicate key keeps the last entry's value instead of
        // throwing.
        foreach (SerializableDictionaryEntry<TKey,TValue> kvp in dictionaryEntry)
            dictionary[kvp.Key] = kvp.Value;
    }

    public void OnBeforeSerialize()
    {
        if (dictionaryEntry == null)
            dictionaryEntry = new List<SerializableDictionaryEntry<TKey, TValue>>();
        else
            dictionaryEntry.Clear();

        foreach (KeyValuePair<TKey,TValue> kvp in dictionary)
            dictionaryEntry.Add(new SerializableDictionaryEntry<TKey, TValue> { Key = kvp.Key, Value = kvp.Value });
    }

    public TValue this[TKey key]
    {
        // Reading a missing key throws KeyNotFoundException.
        get => dictionary[key];
        set => dictionary[key] = value;
    }

    /// <summary>
    /// Returns the live dictionary, not a copy, so changes made through it are saved at the next
    /// OnBeforeSerialize.
    /// </summary>
    public Dictionary<TKey,TValue> ToDictionary()
    {
        return dictionary;
    }
}
