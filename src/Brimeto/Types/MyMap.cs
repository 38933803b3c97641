/*
 * A Dictionary with reference-type values, adding AddOrAssign. AddOrAssign adds a missing key, and
 * for an existing key it either overwrites the value or leaves it alone, depending on replace.
 * Remove forwards to the base.
 */
using System.Collections.Generic;

namespace Brimeto.Types
{
    class MyMap<TKey, TValue> : Dictionary<TKey, TValue> where TValue : class
    {
        #region ctors
        public MyMap()
            : base()
        {
        }

        public MyMap(IDictionary<TKey, TValue> dictionary)
            : base(dictionary)
        {
        }

        public MyMap(IEqualityComparer<TKey> comparer)
            : base(comparer)
        {
        }

        public MyMap(int capacity)
            : base(capacity)
        {
        }

        public MyMap(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer)
            : base(dictionary, comparer)
        {
        }

        public MyMap(int capacity, IEqualityComparer<TKey> comparer)
            : base(capacity, comparer)
        {
        } 
        #endregion

        public bool AddOrAssign(TKey key, TValue value)
        {
            // Overwrites existing entries, so this overload returns true whenever Dictionary
            // accepts the key.
            return AddOrAssign(key, value, true);
        }

        public bool AddOrAssign(TKey key, TValue value, bool replace)
        {
            // Returns false only when the key exists and replace is false, keeping the old value.
            if (this.ContainsKey(key))
            {
                if (replace == true)
                    this[key] = value;
                else
                    return false;
            }
            else
                this.Add(key, value);
            return true;
        }

        /// <summary>
        /// Declared with new, so a call through a Dictionary reference goes straight to the base
        /// method, with the same result.
        /// </summary>
        new public bool Remove(TKey key)
        {
                return base.Remove(key);
        }
    }
}
