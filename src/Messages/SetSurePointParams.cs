/*
 * Request for opcode 26 carrying one MarkKind point, written and read as a single enum. A default
 * instance sends default(MarkKind), the enum's zero value. The matching reply,
 * SetSurePointMessage2, carries no fields.
 */
using System;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class SetSurePointParams : ValueRecord<SetSurePointParams>
	{
		private MarkKind point;

		public const byte OpCode = 26;

		public MarkKind Point
		{
			get
			{
				return point;
			}
			set
			{
				point = value;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "SetSurePoint";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public SetSurePointParams()
		{
			point = default(MarkKind);
		}

		public SetSurePointParams(MarkKind point)
		{
			this.point = point;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<MarkKind>(point, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				point = (MarkKind)SerializableObject.ReadEnum<MarkKind>(reader);
				// Loaded is recorded only after the enum read returns. A failed read sets Faulted
				// and rethrows.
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
