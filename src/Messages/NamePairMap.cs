using System.Collections.Generic;

namespace Messages
{
	/// <summary>
	/// Maps a uint key to a NamePair; Add throws on a duplicate key, while the indexer overwrites.
	/// </summary>
	internal class NamePairMap : Dictionary<uint, NamePair>
	{
	}
}
