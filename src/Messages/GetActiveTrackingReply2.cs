using System;

namespace Messages
{
	/// <summary>
	/// Active tracking data returned from the request.
	/// </summary>
	[Mapping]
	internal class GetActiveTrackingReply2 : ReadableValue<GetActiveTrackingReply2>
	{
		#region Constructors
		/// <summary>
		/// All three fields are filled even though they are marked optional, because Write always
		/// emits all three.
		/// </summary>
		public GetActiveTrackingReply2()
			: base()
		{
			/* Optional properties. */
			this.trackingSettings = new BoolValue();
			// The mode uses the enum's default value, while the state is set to None explicitly.
			this.trackingMode = default(TrackingModeKind);
			this.trackingState = TierKind.None;
		}

		/// <summary>
		/// A null trackingSettings makes Write throw at its first step.
		/// </summary>
		public GetActiveTrackingReply2(BoolValue trackingSettings, TrackingModeKind trackingMode, TierKind trackingState)
			: base()
		{
			this.trackingSettings = trackingSettings;
			this.trackingMode = trackingMode;
			this.trackingState = trackingState;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The tracking settings. [Optional]
		/// </summary>
		public BoolValue TrackingSettings
		{
			get { return this.trackingSettings; }
			set { this.trackingSettings = value; }
		}

		/// <summary>
		/// The tracking mode. [Optional]
		/// </summary>
		public TrackingModeKind TrackingMode
		{
			get { return this.trackingMode; }
			set { this.trackingMode = value; }
		}

		/// <summary>
		/// The tracking state. [Optional]
		/// </summary>
		public TierKind TrackingState
		{
			get { return this.trackingState; }
			set { this.trackingState = value; }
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
            get { return "GetActiveTracking"; }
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
				// The order is the settings value, then the mode enum, then the state enum. Read
				// decodes them in this same order.
				trackingSettings.Write(w);
				SerializableObject.WriteEnum<TrackingModeKind>(this.trackingMode, w);
				SerializableObject.WriteEnum<TierKind>(this.trackingState, w);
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
				// Fields are replaced one by one. If a later read fails, the earlier ones already
				// hold the new values.
				TypeCodes.ReadInstance<BoolValue>(stream, out trackingSettings);
				this.trackingMode = (TrackingModeKind)SerializableObject.ReadEnum<TrackingModeKind>(stream);
				this.trackingState = (TierKind)SerializableObject.ReadEnum<TierKind>(stream);
				// The reply is marked Loaded only after all three fields have been read.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the reply is marked Faulted and the exception is rethrown.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#region Data Members
		/// <summary>
		/// The command identifier.
		/// </summary>
		public const byte CommandCode = 34;

		/// <summary>
		/// The tracking settings. [Optional]
		/// </summary>
		private BoolValue trackingSettings;

		/// <summary>
		/// The tracking mode. [Optional]
		/// </summary>
		private TrackingModeKind trackingMode;

		/// <summary>
		/// The tracking state. [Optional]
		/// </summary>
		private TierKind trackingState;
		#endregion
	}
}
