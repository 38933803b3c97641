using System;

namespace Messages
{

	/// <summary>
	/// Data used for reporting the current status of the instrument.
	/// </summary>
	[Mapping]
	class GetSurveyInstrumentDataMessage2 : ReadableValue<GetSurveyInstrumentDataMessage2>
	{
		#region Constructors
		/// <summary>
		/// The parameterless constructor fills every field with a fresh empty value, so Write can
		/// run on a new instance without any field being null.
		/// </summary>
		public GetSurveyInstrumentDataMessage2()
			: base()
		{
			/* Mandatory properties. */
			this.angleData = new MeasureBundle();
			this.distanceData = new MeasureBundle();
			this.tiltData = new MeasureBundle();
			this.extras = new MeasureBundle();
			this.status = new DoubleValue();
			this.flags = new DoubleValue();
			this.timestamp = new DoubleValue();
			this.checksum = new DoubleValue();
		}

		/// <summary>
		/// This constructor stores the given references as they are. Passing null for any of them
		/// makes Write throw when it reaches that field.
		/// </summary>
		public GetSurveyInstrumentDataMessage2(MeasureBundle angleData,
												MeasureBundle distanceData,
												MeasureBundle tiltData,
												MeasureBundle extras,
												DoubleValue status,
												DoubleValue flags,
												DoubleValue timestamp,
												DoubleValue checksum)
			: base()
		{
			this.angleData = angleData;
			this.distanceData = distanceData;
			this.tiltData = tiltData;
			this.extras = extras;
			this.status = status;
			this.flags = flags;
			this.timestamp = timestamp;
			this.checksum = checksum;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The angle data. [Mandatory]
		/// </summary>
		public MeasureBundle AngleData
		{
			get { return this.angleData; }
			set { this.angleData = value; }
		}
		/// <summary>
		/// The distance data. [Mandatory]
		/// </summary>
		public MeasureBundle DistanceData
		{
			get { return this.distanceData; }
			set { this.distanceData = value; }
		}
		/// <summary>
		/// The tilt data. [Mandatory]
		/// </summary>
		public MeasureBundle TiltData
		{
			get { return this.tiltData; }
			set { this.tiltData = value; }
		}
		/// <summary>
		/// Additional data. [Mandatory]
		/// </summary>
		public MeasureBundle Extras
		{
			get { return this.extras; }
			set { this.extras = value; }
		}
		/// <summary>
		/// The status value. [Mandatory]
		/// </summary>
		public DoubleValue Status
		{
			get { return this.status; }
			set { this.status = value; }
		}
		/// <summary>
		/// The flags value. [Mandatory]
		/// </summary>
		public DoubleValue Flags
		{
			get { return this.flags; }
			set { this.flags = value; }
		}
		/// <summary>
		/// The timestamp value. [Mandatory]
		/// </summary>
		public DoubleValue Timestamp
		{
			get { return this.timestamp; }
			set { this.timestamp = value; }
		}
		/// <summary>
		/// The checksum value. [Mandatory]
		/// </summary>
		public DoubleValue Checksum
		{
			get { return this.checksum; }
			set { this.checksum = value; }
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
			get { return SurveyDataCommandCode; }
		}

		/// <summary>
		///此命令的名称。
		/// </summary>
		public override string Label
		{
			get { return "GetSurveyInstrumentData"; }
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
			// The field order here is the wire layout: four measure bundles, then status, flags,
			// timestamp and checksum. Read must consume them in exactly this order, or every later
			// field will be misaligned.
			try
			{
				angleData.Write(w);
				distanceData.Write(w);
				tiltData.Write(w);
				extras.Write(w);
				status.Write(w);
				flags.Write(w);
				timestamp.Write(w);
				checksum.Write(w);
			}
			catch (Exception)
			{
				// The exception is rethrown unchanged. Bytes already written before the failure
				// stay in the writer.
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
				// The reads follow the same order as Write. If one bundle is added or moved, both
				// methods must change together.
				TypeCodes.ReadInstance<MeasureBundle>(stream, out angleData);
				TypeCodes.ReadInstance<MeasureBundle>(stream, out distanceData);
				TypeCodes.ReadInstance<MeasureBundle>(stream, out tiltData);
				TypeCodes.ReadInstance<MeasureBundle>(stream, out extras);
				TypeCodes.ReadInstance<DoubleValue>(stream, out status);
				TypeCodes.ReadInstance<DoubleValue>(stream, out flags);
				TypeCodes.ReadInstance<DoubleValue>(stream, out timestamp);
				TypeCodes.ReadInstance<DoubleValue>(stream, out checksum);
				// The message is marked Loaded only after all eight fields have been read. A
				// partial read never reaches this line.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On any read failure the message is marked Faulted before the exception is
				// rethrown. Fields read before the failure keep their new values.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#region Data Members
		/// <summary>
		/// The command identifier.
		/// </summary>
		public const byte SurveyDataCommandCode = 27;

		/// <summary>
		/// The angle data. [Mandatory]
		/// </summary>
		private MeasureBundle angleData;
		/// <summary>
		/// The distance data. [Mandatory]
		/// </summary>
		private MeasureBundle distanceData;
		/// <summary>
		/// The tilt data. [Mandatory]
		/// </summary>
		private MeasureBundle tiltData;
		/// <summary>
		/// Additional data. [Mandatory]
		/// </summary>
		private MeasureBundle extras;
		/// <summary>
		/// The status value. [Mandatory]
		/// </summary>
		private DoubleValue status;
		/// <summary>
		/// The flags value. [Mandatory]
		/// </summary>
		private DoubleValue flags;
		/// <summary>
		/// The timestamp value. [Mandatory]
		/// </summary>
		private DoubleValue timestamp;
		/// <summary>
		/// The checksum value. [Mandatory]
		/// </summary>
		private DoubleValue checksum;
		#endregion
	}
}
