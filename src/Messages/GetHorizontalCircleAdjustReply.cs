using System;

namespace Messages
{
	/// <summary>
	/// Reponds with the current button status of the horizontal adjust screen.
	/// </summary>
	[Mapping]
	class GetHorizontalCircleAdjustReply : ReadableValue<GetHorizontalCircleAdjustReply>
	{
		#region Constructors
		/// <summary>
		/// The adjustment starts as an empty value, so a new reply can be written without a null
		/// field.
		/// </summary>
		public GetHorizontalCircleAdjustReply()
			: base()
		{
			/* Mandatory properties. */
			this.adjustment = new DoubleValue();
		}

		/// <summary>
		/// The given value is stored as it is. A null argument makes Write throw.
		/// </summary>
		public GetHorizontalCircleAdjustReply(DoubleValue adjustment)
			: base()
		{
			this.adjustment = adjustment;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The current horizontal adjust button state. [Mandatory]
		/// </summary>
		public DoubleValue Adjustment
		{
			get { return this.adjustment; }
			set { this.adjustment = value; }
		}
		#endregion

		#region ImplementationBase Impl
        /// <summary>
        /// Always false for this command.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

		/// <summary>
		/// The id of this command for the command message.
		/// </summary>
		public override byte Port
		{
			get { return CommandCode; }
		}

        /// <summary>
        /// This command's name.
        /// </summary>
        public override string Label
        {
            get { return "GetHorizontalCircleAdjust"; }
        }

		/// <summary>
		/// The version that this serialized command is supported in.
		/// </summary>
		public override byte Level
		{
			get { return 14; }
		}

		/// <summary>
		/// This command's category identifier.
		/// </summary>
		public override UInt16Value Descriptor
		{
			get { return (UInt16Value)0; }
		}

		/// <summary>
		/// Writes the command to the message stream.
		/// </summary>
		/// <param name="w">The writer that can be used to stream this command.</param>
		public override void Write(System.IO.BinaryWriter w)
		{
			try
			{
				// This is the single body field, in the same layout as
				// SetHorizontalCircleAdjustMessage2.
				adjustment.Write(w);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Reads the command from the message. This method assumes that the command
		/// id has been read from the stream, but nothing else.
		/// </summary>
		/// <param name="stream">The packet to parse the command from.</param>
		/// <param name="length">The data length.</param>
		public override void Read(System.IO.BinaryReader stream, Int32 length)
		{
			try
			{
				// The value is read in the position Write puts it. The reply is marked Loaded only
				// after this read succeeds.
				TypeCodes.ReadInstance<DoubleValue>(stream, out adjustment);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the reply is marked Faulted and the exception propagates.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#region Data Members
		/// <summary>
		/// The command identifier.
		/// </summary>
		public const byte CommandCode = 29;

		/// <summary>
		/// The current horizontal adjust button state. [Mandatory]
		/// </summary>
		private DoubleValue adjustment;
		#endregion
	}
}
