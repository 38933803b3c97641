using System;

namespace Messages
{
	/// <summary>
	/// Calibrates the tilt offset based on the sent calibration face.
	/// </summary>
	[Sequence]
	class CalibrateTiltOffsetMessage : ValueRecord<CalibrateTiltOffsetMessage>
	{
		#region Constructors
		public CalibrateTiltOffsetMessage()
			: base()
		{
			// The face defaults to the zero value of FeatureFlags3.
			this.tiltOffsetValue = default(FeatureFlags3);
		}

		/// <summary>
		/// Any FeatureFlags3 value is accepted here without validation.
		/// </summary>
		public CalibrateTiltOffsetMessage(FeatureFlags3 tiltOffsetValue)
			: base()
		{
			this.tiltOffsetValue = tiltOffsetValue;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The face to calibrate with. [Mandatory]
		/// </summary>
		public FeatureFlags3 TiltOffsetValue
		{
			get { return this.tiltOffsetValue; }
			set { this.tiltOffsetValue = value; }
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
	        get { return "CalibrateTiltOffset"; }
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
				// The body is this single enum. It must be decoded with the matching ReadEnum.
				SerializableObject.WriteEnum<FeatureFlags3>(this.tiltOffsetValue, w);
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
				// The field keeps its old value if ReadEnum throws.
				this.tiltOffsetValue = (FeatureFlags3)SerializableObject.ReadEnum<FeatureFlags3>(stream);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the message is marked Faulted before the exception is rethrown.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#region Data Members
		/// <summary>
		/// The command identifier.
		/// </summary>
		public const byte CommandCode = 35;

		/// <summary>
		/// The face to calibrate with. [Mandatory]
		/// </summary>
		private FeatureFlags3 tiltOffsetValue;
		#endregion
	}
}
