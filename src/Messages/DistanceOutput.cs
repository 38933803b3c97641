/*
 * Carries a message made of a header record, four 32-bit unsigned values and a boolean, and moves
 * it to and from a binary stream. Write emits the six fields in declaration order through each
 * field's own Write. Read fills them back in the same order through TypeCodes.ReadInstance and
 * then marks the instance Loaded, so both methods must keep one order or every later field is
 * taken from the wrong bytes. When a read throws, Kind becomes Faulted, the fields read so far
 * stay replaced, and the exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	internal class DistanceOutput : ValueKindTwo<DistanceOutput>
	{
		private DataPairRecord header;

		private UInt32Value primary;

		private UInt32Value secondary;

		private UInt32Value tertiary;

		private UInt32Value quaternary;

		private BoolValue settings;

		public const byte TypeCode = 10;

		public DataPairRecord Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		public UInt32Value Primary
		{
			get
			{
				return primary;
			}
			set
			{
				primary = value;
			}
		}

		public UInt32Value Secondary
		{
			get
			{
				return secondary;
			}
			set
			{
				secondary = value;
			}
		}

		public UInt32Value Tertiary
		{
			get
			{
				return tertiary;
			}
			set
			{
				tertiary = value;
			}
		}

		public UInt32Value Quaternary
		{
			get
			{
				return quaternary;
			}
			set
			{
				quaternary = value;
			}
		}

		public BoolValue Settings
		{
			get
			{
				return settings;
			}
			set
			{
				settings = value;
			}
		}

		/// <summary>
		/// Port reports type code 10, the same value that StartDataOutput and StartDataOutputSignal
		/// use.
		/// </summary>
		public override byte Port => TypeCode;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "DistanceOutput";

		public override byte Level => 11;

		/// <summary>
		/// Every field starts as a fresh empty value, so Write can run on a new instance without
		/// meeting a null field.
		/// </summary>
		public DistanceOutput()
		{
			header = new DataPairRecord();
			primary = new UInt32Value();
			secondary = new UInt32Value();
			tertiary = new UInt32Value();
			quaternary = new UInt32Value();
			settings = new BoolValue();
		}

		public DistanceOutput(DataPairRecord header, UInt32Value primary, UInt32Value secondary, UInt32Value tertiary, UInt32Value quaternary, BoolValue settings)
		{
			this.header = header;
			this.primary = primary;
			this.secondary = secondary;
			this.tertiary = tertiary;
			this.quaternary = quaternary;
			this.settings = settings;
		}

		public override void Write(BinaryWriter outStrm)
		{
			try
			{
				header.Write(outStrm);
				primary.Write(outStrm);
				secondary.Write(outStrm);
				tertiary.Write(outStrm);
				quaternary.Write(outStrm);
				settings.Write(outStrm);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader inStrm, int msgLenBytes)
		{
			try
			{
				TypeCodes.ReadInstance(inStrm, out header);
				TypeCodes.ReadInstance(inStrm, out primary);
				TypeCodes.ReadInstance(inStrm, out secondary);
				TypeCodes.ReadInstance(inStrm, out tertiary);
				TypeCodes.ReadInstance(inStrm, out quaternary);
				TypeCodes.ReadInstance(inStrm, out settings);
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
