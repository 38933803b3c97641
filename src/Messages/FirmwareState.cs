/*
 * Holds a firmware state record made of an ASCII mode string and two unsigned 32-bit counters.
 * Equality compares those three fields, and serialization writes and reads them in the same order.
 * It derives from SerializableValue and reports TypeCodeValue as its TypeId, where the message
 * types report a Code through Port.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class FirmwareState : SerializableValue
	{
		private AsciiStringValue mode;
		private UInt32Value firstCounter;
		private UInt32Value secondCounter;
		public const ushort TypeCodeValue = 12803;

		public FirmwareState()
		{
			mode = new AsciiStringValue("None");
			firstCounter = new UInt32Value(0u);
			secondCounter = new UInt32Value(0u);
		}

		public FirmwareState(AsciiStringValue mode, UInt32Value firstCounter, UInt32Value secondCounter)
		{
			this.mode = mode;
			this.firstCounter = firstCounter;
			this.secondCounter = secondCounter;
		}

		public AsciiStringValue Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public UInt32Value FirstCounter
		{
			get
			{
				return firstCounter;
			}
			set
			{
				firstCounter = value;
			}
		}

		public UInt32Value SecondCounter
		{
			get
			{
				return secondCounter;
			}
			set
			{
				secondCounter = value;
			}
		}

		public override ushort TypeId => TypeCodeValue;

		/// <summary>
		/// Every instance hashes to zero, so two instances that Equals treats as equal always share
		/// a hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only an object of exactly the FirmwareState type gets a field-by-field comparison. A
			// subclass or any other type falls back to base.Equals.
			if (obj.GetType() == typeof(FirmwareState))
			{
				FirmwareState other = (FirmwareState)obj;
				if (mode.Equals(other.mode))
				{
					if (firstCounter.Equals(other.firstCounter))
					{
						if (secondCounter.Equals(other.secondCounter))
						{
							return true;
						}
						return false;
					}
					return false;
				}
				return false;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Two null references compare equal, and a null left side against a non-null right is
		/// unequal. Otherwise the result is left.Equals(right), so a null right side reaches Equals
		/// and yields false.
		/// </summary>
		public static bool operator ==(FirmwareState left, FirmwareState right)
		{
			if ((object)left == null)
			{
				if ((object)right == null)
				{
					return true;
				}
			}
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(FirmwareState left, FirmwareState right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				mode.Write(writer);
				firstCounter.Write(writer);
				secondCounter.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Kind is Loaded only after the mode and both counters are read. Any failure sets Faulted
		/// and rethrows.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<AsciiStringValue>(reader, out mode);
				TypeCodes.ReadInstance<UInt32Value>(reader, out firstCounter);
				TypeCodes.ReadInstance<UInt32Value>(reader, out secondCounter);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
