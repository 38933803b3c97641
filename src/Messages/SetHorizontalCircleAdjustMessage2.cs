using System;

namespace Messages
{
	/// <summary>
	/// Queue command for setting the current adjust status based on the user pressing the up, down, or both buttons.
	/// </summary>
	[Sequence]
	class SetHorizontalCircleAdjustMessage2 : ValueRecord<SetHorizontalCircleAdjustMessage2>
	{
		#region Constructors
		/// <summary>
		/// The default adjustment is a fresh empty value, so Write never meets a null field on a
		/// new instance.
		/// </summary>
		public SetHorizontalCircleAdjustMessage2()
			: base()
		{
			this.adjustment = new DoubleValue();
		}

		/// <summary>
		/// The given value is stored as it is. A null argument makes Write throw.
		/// </summary>
		public SetHorizontalCircleAdjustMessage2(DoubleValue adjustment)
			: base()
		{
			this.adjustment = adjustment;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The horizontal adjust button state. [Mandatory]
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
	        get { return "SetHorizontalCircleAdjust"; }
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
				// The body is this single value. The matching reply carries no body at all.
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
				// This is the only field, read in the same position Write puts it.
				TypeCodes.ReadInstance<DoubleValue>(stream, out adjustment);
				// Loaded is set only after the value has been read successfully.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the message is marked Faulted before the exception is rethrown to the
				// caller.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#region Data Members
		/// <summary>
		/// The command identifier.
		/// </summary>
		public const byte CommandCode = 28;

		/// <summary>
		/// The horizontal adjust button state. [Mandatory]
		/// </summary>
		private DoubleValue adjustment;
		#endregion
	}
}
