/*
 * Holds one position value sent with the FocusAbs label. Write serializes Position and Read
 * restores it, setting Kind to Loaded on success or Faulted when the read throws. Its Port, Label,
 * Level and Descriptor match FocusAbsDescriptor.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class FocusAbsMessage : ValueRecord<FocusAbsMessage>
	{
		private DoubleValue m_Position;
		public const byte Code = 1;

		/// <summary>
		/// The parameterless constructor fills Position with a new DoubleValue, so a default-built
		/// instance has a field to write.
		/// </summary>
		public FocusAbsMessage()
		{
			this.m_Position =  new DoubleValue();
		}

		public FocusAbsMessage(DoubleValue position)
		{
			this.m_Position = position;
		}

		public DoubleValue Position
		{
			get
			{
				return this.m_Position;
			}
			set
			{
				this.m_Position = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public override byte Port
		{
			get
			{
				return Code;
			}
		}

		public override string Label
		{
			get
			{
				return "FocusAbs";
			}
		}

		public override byte Level
		{
			get
			{
				return 22;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return ((UInt16Value)2);
			}
		}

		public override void Write(BinaryWriter w)
		{
			try
			{
				this.m_Position.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<DoubleValue>(r, out this.m_Position);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
