using System;

namespace Messages
{
	/// <summary>
	/// Reesponse data which contains the current tilt offsets.
	/// </summary>
	[Mapping]
	internal class GetTiltCalibrationOffsetReply : ReadableValue<GetTiltCalibrationOffsetReply>
	{
		#region Constructors
		/// <summary>
		/// The offset starts as an empty pair, so a new reply can be written without a null field.
		/// </summary>
		public GetTiltCalibrationOffsetReply()
			: base()
		{
			/* Mandatory properties. */
			this.tiltCalibrationOffset = new MeasurePair();
		}

		/// <summary>
		/// The given pair is stored as it is. A null argument makes Write throw.
		/// </summary>
		public GetTiltCalibrationOffsetReply(MeasurePair tiltCalibrationOffset)
			: base()
		{
			this.tiltCalibrationOffset = tiltCalibrationOffset;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The current tilt calibration offset. [Mandatory]
		/// </summary>
		public MeasurePair TiltCalibrationOffset
		{
			get { return this.tiltCalibrationOffset; }
			set { this.tiltCalibrationOffset = value; }
		}
		#endregion

		#region ImplementationBase Impl
        /// <summary>
        /// Always false for this command.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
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
            get { return "GetTiltCalibrationOffset"; }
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
				// The body is this single pair, in its own encoding.
				tiltCalibrationOffset.Write(w);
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
				// The field is replaced by the pair read from the stream. The reply is marked
				// Loaded only after that succeeds.
				TypeCodes.ReadInstance<MeasurePair>(stream, out this.tiltCalibrationOffset);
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
		public const byte CommandCode = 38;

		/// <summary>
		/// The current tilt calibration offset. [Mandatory]
		/// </summary>
		private MeasurePair tiltCalibrationOffset;
		#endregion
	}
}
