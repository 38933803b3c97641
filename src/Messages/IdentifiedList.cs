using System;
using System.Collections.Generic;
using System.Linq;

namespace Messages
{
	internal class IdentifiedList : List<SerializableValue>
	{
		private readonly string identifier = string.Empty;

		private readonly Dictionary<int, SerializableValue> indexMap = new Dictionary<int, SerializableValue>();

		public string Identifier
		{
			get
			{
				return identifier;
			}
		}

		public Dictionary<int, SerializableValue> IndexMap
		{
			get
			{
				return indexMap;
			}
		}

		public IdentifiedList(string name)
		{
			identifier = name;
		}

		public IdentifiedList(string name, IEnumerable<SerializableValue> items)
			: base(items)
		{
			identifier = name;
		}

		public IdentifiedList(string name, int capacity)
			: base(capacity)
		{
			identifier = name;
		}

		private void RemoveFromIndex(SerializableValue item)
		{
			if (indexMap.ContainsKey(item.TypeId))
			{
				indexMap.Remove(item.TypeId);
			}
		}

		public SerializableValue CloneByKey(int key)
		{
			if (!indexMap.ContainsKey(key))
			{
				return null;
			}
			object obj = Activator.CreateInstance(indexMap[key].GetType());
			return obj as SerializableValue;
		}

		public Type GetTypeByKey(int key)
		{
			if (!indexMap.ContainsKey(key))
			{
				return null;
			}
			return indexMap[key].GetType();
		}

		public void ClearAll()
		{
			indexMap.Clear();
			Clear();
		}

		public void AddIndexed(SerializableValue item)
		{
			if (!indexMap.ContainsKey(item.TypeId))
			{
				Add(item);
				indexMap.Add(item.TypeId, item);
			}
		}

		public void AddIndexedRange(IEnumerable<SerializableValue> items)
		{
			using (IEnumerator<SerializableValue> enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SerializableValue current = enumerator.Current;
					AddIndexed(current);
				}
			}
		}

		public bool RemoveItem(SerializableValue item)
		{
			RemoveFromIndex(item);
			return Remove(item);
		}

		public void RemoveKeyAt(int index)
		{
			if (index >= 0 && index < base.Count)
			{
				SerializableValue item = base[index];
				RemoveFromIndex(item);
				RemoveAt(index);
			}
		}

		public void RemoveSpan(int index, int count)
		{
			int num = index + count;
			if (index >= 0 && index < base.Count)
			{
				if (num > base.Count)
				{
					num = base.Count;
				}
				for (int i = index; i < num; i++)
				{
					SerializableValue item = base[i];
					RemoveFromIndex(item);
				}
			}
			RemoveRange(index, count);
		}
	}
}
