/*
 * Extends Dictionary with add operations that report through a bool whether a value was stored.
 * The TValue : class constraint limits values to reference types.
 */
namespace Messages
{
    using System.Collections.Generic;

    internal class OverwritableDictionary<TKey, TValue> : Dictionary<TKey, TValue> where TValue : class
    {
        public OverwritableDictionary()
        {
        }

        public OverwritableDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary)
        {
        }

        public OverwritableDictionary(IEqualityComparer<TKey> comparer) : base(comparer)
        {
        }

        public OverwritableDictionary(int capacity) : base(capacity)
        {
        }

        public OverwritableDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer) : base(dictionary, comparer)
        {
        }

        public OverwritableDictionary(int capacity, IEqualityComparer<TKey> comparer) : base(capacity, comparer)
        {
        }

        public bool TryAdd(TKey key, TValue value)
        {
            // Passes overwrite as true, so an existing key's value is replaced and the result is
            // true whenever no exception is thrown.
            return this.SetOrAdd(key, value, true);
        }

        public bool SetOrAdd(TKey key, TValue value, bool overwrite)
        {
            // With overwrite false an existing key is left untouched and false is returned; a new
            // key is added in either case. A null key makes the dictionary throw
            // ArgumentNullException.
            if (base.ContainsKey(key))
            {
                if (overwrite)
                {
                    base[key] = value;
                    return true;
                }
                return false;
            }
            base.Add(key, value);
            return true;
        }

        public bool RemoveKey(TKey key)
        {
            return base.Remove(key);
        }
    }
}
