/*
 * Holds one line-stretch request and converts it to and from bytes. The request is a transfer
 * mode, an on/off flag and five unsigned stretch values: horizontal, vertical, offset, gain and
 * limit. Write emits the seven fields in declaration order, and Read consumes them in that same
 * order. Any reorder, insertion or removal therefore has to be made in both methods at once, or
 * every later field is misread. Read sets Kind to Loaded on success, or to Faulted before
 * rethrowing. Code 9 and the label are shared with LineStretchDescriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class LineStretchCommand : ValueRecord<LineStretchCommand>
	{
		private TransferMode source;
		private BoolValue enable;
		private UInt32Value stretchHorizontal;
		private UInt32Value stretchVertical;
		private UInt32Value stretchOffset;
		private UInt32Value stretchGain;
		private UInt32Value stretchLimit;
		public const byte CommandCodeValue = 9;
		public TransferMode Source
		{
			get
			{
				return source;
			}
			set
			{
				source = value;
			}
		}
		public BoolValue Enable
		{
			get
			{
				return enable;
			}
			set
			{
				enable = value;
			}
		}
		public UInt32Value StretchHorizontal
		{
			get
			{
				return stretchHorizontal;
			}
			set
			{
				stretchHorizontal = value;
			}
		}
		public UInt32Value StretchVertical
		{
			get
			{
				return stretchVertical;
			}
			set
			{
				stretchVertical = value;
			}
		}
		public UInt32Value StretchOffset
		{
			get
			{
				return stretchOffset;
			}
			set
			{
				stretchOffset = value;
			}
		}
		public UInt32Value StretchGain
		{
			get
			{
				return stretchGain;
			}
			set
			{
				stretchGain = value;
			}
		}
		public UInt32Value StretchLimit
		{
			get
			{
				return stretchLimit;
			}
			set
			{
				stretchLimit = value;
			}
		}
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => CommandCodeValue;
		public override string Label => "SetLineStretch";
		public override byte Level => 51;
		public override UInt16Value Descriptor => (UInt16Value)0;
		public LineStretchCommand()
		{
			source = TransferMode.Idle;
			// A command built with no arguments has stretching enabled, together with the fixed
			// numeric defaults below.
			enable = new BoolValue(true);
			stretchHorizontal = new UInt32Value(15360u);
			stretchVertical = new UInt32Value(512u);
			stretchOffset = new UInt32Value(15000u);
			stretchGain = new UInt32Value(15000u);
			stretchLimit = new UInt32Value(32u);
		}
		/// <summary>
		/// Each argument is stored as given, with no range or consistency checks between the
		/// stretch values.
		/// </summary>
		public LineStretchCommand(TransferMode source, BoolValue enable, UInt32Value stretchHorizontal, UInt32Value stretchVertical, UInt32Value stretchOffset, UInt32Value stretchGain, UInt32Value stretchLimit)
		{
			this.source = source;
			this.enable = enable;
			this.stretchHorizontal = stretchHorizontal;
			this.stretchVertical = stretchVertical;
			this.stretchOffset = stretchOffset;
			this.stretchGain = stretchGain;
			this.stretchLimit = stretchLimit;
		}
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(source, writer);
				enable.Write(writer);
				stretchHorizontal.Write(writer);
				stretchVertical.Write(writer);
				stretchOffset.Write(writer);
				stretchGain.Write(writer);
				stretchLimit.Write(writer);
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
				// The length argument is never consulted; the seven field types alone decide how
				// many bytes are consumed.
				source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
				TypeCodes.ReadInstance<BoolValue>(reader, out enable);
				TypeCodes.ReadInstance<UInt32Value>(reader, out stretchHorizontal);
				TypeCodes.ReadInstance<UInt32Value>(reader, out stretchVertical);
				TypeCodes.ReadInstance<UInt32Value>(reader, out stretchOffset);
				TypeCodes.ReadInstance<UInt32Value>(reader, out stretchGain);
				TypeCodes.ReadInstance<UInt32Value>(reader, out stretchLimit);
				// If a later field fails to read, the fields read before it keep their new values
				// even though Kind becomes Faulted.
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
