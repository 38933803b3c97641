/*
 * Describes a request made of a header record and two 32-bit unsigned values, range then offset,
 * under type code 10. Write emits them in that order and Read restores them in the same order
 * through TypeCodes.ReadInstance, so reordering either method breaks the byte layout the other
 * expects. Kind becomes Loaded after the third field is read, or Faulted if any read throws.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class StartDataOutput : ValueRecord<StartDataOutput>
	{
		private DataPairRecord header;

		private UInt32Value range;

		private UInt32Value offset;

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

		public UInt32Value Range
		{
			get
			{
				return range;
			}
			set
			{
				range = value;
			}
		}

		public UInt32Value Offset
		{
			get
			{
				return offset;
			}
			set
			{
				offset = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeCode;

		public override string Label => "StartDataOutput";

		public override byte Level => 11;

		public override UInt16Value Descriptor => (UInt16Value)0;

		/// <summary>
		/// Each field starts as a new empty value, so a fresh request can be written without nulls.
		/// </summary>
		public StartDataOutput()
		{
			header = new DataPairRecord();
			range = new UInt32Value();
			offset = new UInt32Value();
		}

		public StartDataOutput(DataPairRecord header, UInt32Value range, UInt32Value offset)
		{
			this.header = header;
			this.range = range;
			this.offset = offset;
		}

		public override void Write(BinaryWriter outStrm)
		{
			try
			{
				header.Write(outStrm);
				range.Write(outStrm);
				offset.Write(outStrm);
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
				TypeCodes.ReadInstance(inStrm, out range);
				TypeCodes.ReadInstance(inStrm, out offset);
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
