/*
 * Carries a position and a status flag. Write emits Position then Status, and Read consumes them
 * in that same order, so the two methods must change together or a reader will misparse the
 * stream.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Element()]
	internal class FocusAbsCompleteMessage : ValueKindTwo<FocusAbsCompleteMessage>
	{
		private DoubleValue m_Position;
		private BoolValue m_Status;
		/// <summary>
		/// Port returns this value. FocusAbsMessage and FocusAbsDescriptor also use 1, so Label is
		/// what tells them apart.
		/// </summary>
		public const byte Code = 1;

		public FocusAbsCompleteMessage()
		{
			this.m_Position =  new DoubleValue();
			this.m_Status =  new BoolValue();
		}

		public FocusAbsCompleteMessage(DoubleValue position, BoolValue status)
		{
			this.m_Position = position;
			this.m_Status = status;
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

		public BoolValue Status
		{
			get
			{
				return this.m_Status;
			}
			set
			{
				this.m_Status = value;
			}
		}

		public override byte Port
		{
			get
			{
				return Code;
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

		public override string Label
		{
			get
			{
				return "FocusAbsComplete";
			}
		}

		public override byte Level
		{
			get
			{
				return 22;
			}
		}

		public override void Write(BinaryWriter w)
		{
			try
			{
				this.m_Position.Write(w);
				this.m_Status.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// dataRemaining is not consulted. If either read throws, Kind is set to Faulted before the
		/// exception propagates, so the failure is also recorded on the instance.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<DoubleValue>(r, out this.m_Position);
				TypeCodes.ReadInstance<BoolValue>(r, out this.m_Status);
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
