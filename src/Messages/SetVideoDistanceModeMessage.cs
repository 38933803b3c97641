using System;

namespace Messages
{
	/// <summary>
	/// This command sets the video distance mode.
	/// </summary>
	[Sequence]
	internal class SetVideoDistanceModeMessage : ValueRecord<SetVideoDistanceModeMessage>
	{
		#region Constructors
		/// <summary>
		/// The mode defaults to the zero value of LinkKind.
		/// </summary>
		public SetVideoDistanceModeMessage()
			: base()
		{
			/* Mandatory properties. */
			this.distanceMode = default(LinkKind);
		}

		/// <summary>
		/// Any LinkKind value is accepted here without a range check.
		/// </summary>
		public SetVideoDistanceModeMessage(LinkKind distanceMode)
			: base()
		{
			this.distanceMode = distanceMode;
		}
		#endregion

		#region Properties

		/// <summary>
		/// The measurement mode used to determine where the vide is looking. [Mandatory]
		/// </summary>
		public LinkKind DistanceMode
		{
			get { return this.distanceMode; }
			set { this.distanceMode = value; }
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
            get { return "SetVideoDistanceMode"; }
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
				SerializableObject.WriteEnum<LinkKind>(this.distanceMode, w);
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
				// The mode keeps its old value if ReadEnum throws.
				this.distanceMode = (LinkKind)SerializableObject.ReadEnum<LinkKind>(stream);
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
		public const byte CommandCode = 39;

		/// <summary>
		/// The measurement mode used to determine where the vide is looking. [Mandatory]
		/// </summary>
		private LinkKind distanceMode;
		#endregion
	}
}
