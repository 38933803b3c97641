using System.Collections.Generic;

namespace Messages
{
	internal class ShortKeyMap : Dictionary<ushort, BinaryRecord>
	{
		public ShortKeyMap()
		{
		}

		/// <summary>
		/// Copies every entry of other; a null other throws when enumerated.
		/// </summary>
		public ShortKeyMap(ShortKeyMap other)
		{
			foreach (KeyValuePair<ushort, BinaryRecord> item in other)
			{
				Add(item.Key, item.Value);
			}
		}
	}
}
