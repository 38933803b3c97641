using System;
using System.Collections.Generic;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    /// <summary>
    /// A class that holds a collection of devices value types.
    /// </summary>
    internal class TypeCollection : List<DeviceValueType>
    {
        #region Members

        /// <summary>
        /// The dictionary containing the device value types.
        /// </summary>
        private readonly Dictionary<int, DeviceValueType> _types = new Dictionary<int, DeviceValueType>();

        /// <summary>
        /// A string containing the name of this TypeCollection.
        /// </summary>
        private readonly string _name = string.Empty;

        #endregion Members

        #region

        /// <summary>
        /// Construct an instance of the <see cref="TypeCollection"/> class and set the name of this object.
        /// </summary>
        /// <param name="name">The name to set as the name of this TypeCollection.</param>
        public TypeCollection(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Construct an instance of the <see cref="TypeCollection"/> class and set the name of this object.
        /// </summary>
        /// <param name="name">The name to set as the name of this TypeCollection.</param>
        /// <param name="collection">The initial value types of the collection.</param>
        public TypeCollection(string name, IEnumerable<DeviceValueType> collection)
            : base(collection)
        {
            _name = name;
        }

        /// <summary>
        /// Construct an instance of the <see cref="TypeCollection"/> class and set the name and capacity of this object.
        /// </summary>
        /// <param name="name">The name to set as the name of this TypeCollection.</param>
        /// <param name="capacity">The collection capacity.</param>
        public TypeCollection(string name, int capacity)
            : base(capacity)
        {
            _name = name;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of this TypeCollection.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the collection of device value types associated with this TypeCollection.
        /// </summary>
        public Dictionary<int, DeviceValueType> Types
        {
            get { return _types; }
        }

        #endregion

        /// <summary>
        /// Remove the specified type from the type dictionary.
        /// </summary>
        /// <param name="type">The type to remove.</param>
        private void Dump(DeviceValueType type)
        {
            // This removes only the dictionary entry, and the calling methods remove the list
            // element afterwards.
            if(_types.ContainsKey((int)type.Type_Id))
            {
                _types.Remove((int)type.Type_Id);
            }
        }

        /// <summary>
        /// Get the item that matches the supplied ID.
        /// </summary>
        /// <param name="id">The ID to look for.</param>
        /// <returns>The <see cref="DeviceValueType"/> for the specified ID.</returns>
        public DeviceValueType GetItem(int id)
        {
            // Returns a new default instance of the registered item's runtime type, not the stored
            // item. That type needs a public parameterless constructor.
            if(_types.ContainsKey(id))
            {
                object obj = Activator.CreateInstance(_types[id].GetType());
                if(obj is DeviceValueType)
                {
                    return obj as DeviceValueType;
                }
            }

            return null;
        }

        /// <summary>
        /// Get the runtime system type that matches the supplied ID.
        /// </summary>
        /// <param name="id">The ID to look for.</param>
        /// <returns>The <see cref="Type"/> for the specified ID.</returns>
        public Type GetItemType(int id)
        {
            // Gives null for an unknown id, the same as GetItem.
            return _types.ContainsKey(id) ? _types[id].GetType() : (Type)null;
        }

        #region List<DeviceValueType> Overloads

        /// <summary>
        /// Clear the collections dictionary and the internal list.
        /// </summary>
        public new void Clear()
        {
            _types.Clear();
            base.Clear();
        }

        /// <summary>
        /// Add a new <see cref="DeviceValueType"/> to the collection.
        /// </summary>
        /// <param name="item">The instance of the <see cref="DeviceValueType"/> to add.</param>
        public new void Add(DeviceValueType item)
        {
            // The first item with a given Type_Id wins; later items with the same id are silently
            // ignored, in both the list and the dictionary.
            if(!_types.ContainsKey((int)item.Type_Id))
            {
                base.Add(item);
                _types.Add((int)item.Type_Id, item);
            }
        }

        /// <summary>
        /// Add a list of device value types to this collection.
        /// </summary>
        /// <param name="collection">The instance of the <see cref="IEnumerable{T}"/> object that contains the collection of <see cref="DeviceValueType"/>s to add.</param>
        public new void AddRange(IEnumerable<DeviceValueType> collection)
        {
            // Each item goes through Add, so duplicate ids are dropped here as well.
            foreach(DeviceValueType item in collection)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Remove the specified value type from the collection.
        /// </summary>
        /// <param name="item">The value type to remove.</param>
        /// <returns>True if the value type was removed from the list; otherwise false.</returns>
        public new bool Remove(DeviceValueType item)
        {
            // The dictionary entry is removed by Type_Id even if this exact item is not in the
            // list.
            Dump(item);
            return base.Remove(item);
        }

        /// <summary>
        /// Remove the value type at the specified index for the collection.
        /// </summary>
        /// <param name="index">The index to remove the value type at.</param>
        public new void RemoveAt(int index)
        {
            // An out-of-range index is ignored instead of throwing.
            if(index < Count && 0 <= index)
            {
                DeviceValueType value = this[index];
                Dump(value);
                base.RemoveAt(index);
            }
        }

        /// <summary>
        /// Remove the specified range of items from the collection.
        /// </summary>
        /// <param name="index">The starting index for the range to remove.</param>
        /// <param name="count">The number of items to remove from the collection within that range.</param>
        public new void RemoveRange(int index, int count)
        {
            int countCount = index + count;
            // The count is clamped only for the dictionary cleanup; the list call below still
            // throws if index or count is out of range. In that case the dictionary entries have
            // already been removed.
            if(index < Count && 0 <= index)
            {
                if(countCount > Count)
                {
                    countCount = Count;
                }

                for(int i = index; i < countCount; i++)
                {
                    DeviceValueType value = this[i];
                    Dump(value);
                }
            }

            base.RemoveRange(index, count);
        }

        #endregion List<DeviceValueType> Overloads
    }
}
