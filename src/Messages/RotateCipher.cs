namespace Messages
{
	internal static class RotateCipher
	{
		private static uint RotateLeft(uint value, byte shift)
		{
			return value << (int)shift % 32 | value >> 32 - shift % 32;
		}

		private static uint RotateRight(uint value, byte shift)
		{
			return value >> (int)shift % 32 | value << 32 - shift % 32;
		}

		private static uint SwapBitGroups(uint value)
		{
			return (value & 0xFFC00000u) >> 22 | (value & 0xFC00) << 6 | (value & 0x3F0000) >> 6 | (value & 0x3FF) << 22;
		}

		public static uint Encrypt(byte key, uint value)
		{
			uint num = SwapBitGroups(RotateLeft(value, key));
			return ((uint)key << 24 | (uint)key << 16 | (uint)key << 8 | key) ^ num;
		}

		public static uint Decrypt(byte key, uint value)
		{
			uint swapped = SwapBitGroups(((uint)key << 24 | (uint)key << 16 | (uint)key << 8 | key) ^ value);
			return RotateRight(swapped, key);
		}

		public static uint Transform(AccessLevel level, uint value)
		{
			if ((byte)level > 20u)
			{
				switch (level)
				{
				case AccessLevel.Value50:
				case AccessLevel.Value100:
					return Encrypt((byte)level, value);
				}
			}
			else
			{
				switch (level)
				{
				case AccessLevel.Value18:
					return Encrypt((byte)level, value);
				case AccessLevel.Value20:
					return Encrypt((byte)level, value);
				}
			}
			return 0u;
		}
	}
}
