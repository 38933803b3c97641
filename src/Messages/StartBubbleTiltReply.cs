using System;

namespace Messages
{
	/// <summary>
	/// Standard success/fail response for the start bubble tilt.
	/// </summary>
	[Mapping]
	class StartBubbleTiltReply : ReadableValue<StartBubbleTiltReply>
	{
		#region Constructors
		/// <summary>
		/// This reply has no fields. Its arrival alone reports the result.
		/// </summary>
		public StartBubbleTiltReply()
			: base()
		{
		}

		#endregion

		#region Properties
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
            get { return "StartBubbleTilt"; }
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
		}
		
		/// <summary>
		/// Reads the command from the message. This method assumes that the command
		/// id has been read from the stream, but nothing else.
		/// </summary>
		/// <param name="stream">The packet to parse the command from.</param>
		/// <param name="length">The data length.</param>
		public override void Read(System.IO.BinaryReader stream, Int32 length)
		{
			// No bytes are read. The reply is marked Loaded immediately.
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The reply is marked Faulted only if setting Kind throws, and the exception is
				// rethrown.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#region Data Members
		/// <summary>
		/// The command identifier.
		/// </summary>
		public const byte CommandCode = 30;
		#endregion
	}
}
