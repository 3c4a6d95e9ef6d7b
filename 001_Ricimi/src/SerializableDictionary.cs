/*
 * A serializable key-value entry type and a dictionary wrapper that hooks Unity's serialization
 * callbacks, with an indexer and a conversion to Dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SerializableDictionaryEntry<TKey, TValue>
{
    public TKey Key;
    public TValue Value;
}

/// <summary>
/// Unity calls OnBeforeSerialize before writing this object and OnAfterDeserialize after reading
/// it.
/// </summary>
[Serializable]
public class SerializableDictionary<TKey, TValue> : ISerializationCallbackReceiver
{
    public void OnBeforeSerialize() { }

    public void OnAfterDeserialize() { }

    public TValue this[TKey key]
    {
        get { return default; }
        set { }
    }

    public Dictionary<TKey, TValue> ToDictionary() => null;
}
