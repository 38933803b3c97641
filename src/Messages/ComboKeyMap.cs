using System.Collections.Generic;

namespace Messages
{
	internal class ComboKeyMap : Dictionary<uint, ValueWrapper>
	{
		public static uint Combine(ushort high, ushort low)
		{
			return (uint)high << 16 | low;
		}

		public static ushort GetHigh(uint key)
		{
			return (ushort)((key & 4294901760u) >> 16);
		}

		public static ushort GetLow(uint key)
		{
			return (ushort)(key & 65535u);
		}
	}
}
