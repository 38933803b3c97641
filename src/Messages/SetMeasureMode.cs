/*
 * Sends a single PanelKind mode value as a sequence message with type code 11, written and read as
 * one enum through SerializableObject. The mode defaults to MFD and Descriptor reports 0. Read
 * sets Kind to Loaded on success, or to Faulted before it rethrows a read error.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class SetMeasureMode : ValueRecord<SetMeasureMode>
	{
		private PanelKind mode;

		public const byte TypeCode = 11;

		public PanelKind Mode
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

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeCode;

		public override string Label => "SetMeasureMode";

		public override byte Level => 11;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public SetMeasureMode()
		{
			mode = PanelKind.MFD;
		}

		public SetMeasureMode(PanelKind mode)
		{
			this.mode = mode;
		}

		public override void Write(BinaryWriter outStrm)
		{
			try
			{
				SerializableObject.WriteEnum<PanelKind>(mode, outStrm);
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
				mode = (PanelKind)SerializableObject.ReadEnum<PanelKind>(inStrm);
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
