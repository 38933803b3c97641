using System.Collections.Generic;

namespace TorvaDor.DriverCommon
{
    /// <summary>
    /// A two-way table between the values of two types (for example a public enum and its native
    /// counterpart). Each derived table fills itself in Fill; the shared instance is Map.
    /// </summary>
    /// <typeparam name="TSelf">The derived table type.</typeparam>
    /// <typeparam name="TKey">The key type.</typeparam>
    /// <typeparam name="TValue">The value type.</typeparam>
    public abstract class MappingTable<TSelf, TKey, TValue> where TSelf : MappingTable<TSelf, TKey, TValue>, new()
    {
        /// <summary>
        /// The shared instance of the table.
        /// </summary>
        public static readonly TSelf Map = new TSelf();

        private readonly Dictionary<TKey, TValue> _keyToValue = new Dictionary<TKey, TValue>();
        private readonly Dictionary<TValue, TKey> _valueToKey = new Dictionary<TValue, TKey>();

        /// <summary>
        /// Fills the table.
        /// </summary>
        protected MappingTable()
        {
            Fill();
        }

        /// <summary>
        /// Adds the pairs of the table; a table without pairs leaves it empty.
        /// </summary>
        protected virtual void Fill()
        {
        }

        /// <summary>
        /// Adds a pair. When a value is added for a second key, looking the value up gives the first key.
        /// </summary>
        protected void Add(TKey key, TValue value)
        {
            _keyToValue.Add(key, value);
            if (!_valueToKey.ContainsKey(value))
            {
                _valueToKey.Add(value, key);
            }
        }

        /// <summary>
        /// Gets the value of a key; throws KeyNotFoundException when the key has none.
        /// </summary>
        public TValue MapKeyToValue(TKey key)
        {
            return _keyToValue[key];
        }

        /// <summary>
        /// Gets the key of a value; throws KeyNotFoundException when the value has none.
        /// </summary>
        public TKey MapValueToKey(TValue value)
        {
            return _valueToKey[value];
        }

        /// <summary>
        /// Tells whether the key has a value.
        /// </summary>
        public bool HasValueForKey(TKey key)
        {
            return _keyToValue.ContainsKey(key);
        }

        /// <summary>
        /// Tells whether the value has a key.
        /// </summary>
        public bool HasKeyForValue(TValue value)
        {
            return _valueToKey.ContainsKey(value);
        }
    }
}
