using System;

namespace Messages
{
	/// <summary>
	/// This command tells the XNP daemon which camera to forward to the remote UI.
	/// </summary>
    [Obsolete]
	[Sequence]
	internal class SetCameraTransformModeMessage2 : ValueRecord<SetCameraTransformModeMessage2>
	{
		#region Constructors
		/// <summary>
		/// A new instance defaults to SURVEYMODE rather than the enum's zero value.
		/// </summary>
		public SetCameraTransformModeMessage2()
			: base()
		{
			/* Mandatory properties. */
			this.cameraTransformMode = ScopeKind.SURVEYMODE;
		}

		/// <summary>
		/// Any ScopeKind value is accepted here without a range check.
		/// </summary>
		public SetCameraTransformModeMessage2(ScopeKind cameraTransformMode)
			: base()
		{
			this.cameraTransformMode = cameraTransformMode;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The camera type to operate on. [Mandatory]
		/// </summary>
		public ScopeKind CameraTransformMode
		{
			get { return this.cameraTransformMode; }
			set { this.cameraTransformMode = value; }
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
            get { return "SetCameraTransformMode"; }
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
				// The whole body is the enum, encoded by WriteEnum. Read must decode it with the
				// matching ReadEnum.
				SerializableObject.WriteEnum<ScopeKind>(this.cameraTransformMode, w);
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
				// The mode is only changed if ReadEnum returns. If it throws, the previous mode
				// stays in place.
				this.cameraTransformMode = (ScopeKind)SerializableObject.ReadEnum<ScopeKind>(stream);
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
		public const byte CommandCode = 32;

		/// <summary>
		/// The camera type to operate on. [Mandatory]
		/// </summary>
		private ScopeKind cameraTransformMode;
		#endregion
	}
}
