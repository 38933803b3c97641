using System;

namespace Messages
{
	/// <summary>
	/// Running tasks return from the request.
	/// </summary>
	[Mapping]
	internal class GetRunningTasksReply2 : ReadableValue<GetRunningTasksReply2>
	{
		#region Constructors
		/// <summary>
		/// The list starts empty rather than null, so a new reply writes an empty list instead of
		/// throwing.
		/// </summary>
		public GetRunningTasksReply2()
			: base()
		{
			/* Optional list properties. */
			this.tasks = new ItemList<TaggedPreferences>();
		}

		/// <summary>
		/// The given list is stored as it is. A null list makes Write throw.
		/// </summary>
		public GetRunningTasksReply2(ItemList<TaggedPreferences> tasks)
			: base()
		{
			this.tasks = tasks;
		}
		#endregion

		#region Properties

		/// <summary>
		/// List of tasks that are running.
		/// </summary>
		public TaggedPreferences[] Tasks
		{
			// The property exposes an array through the ItemList conversions, while the field
			// keeps the list type used on the wire.
			get { return (TaggedPreferences[])this.tasks; }
			set { this.tasks = (ItemList<TaggedPreferences>)value; }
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
            get { return "GetRunningTasks"; }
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
				// The whole body is the list, written in its own encoding.
				this.tasks.Write(w);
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
				// The field is replaced by the list read from the stream. The reply is marked
				// Loaded only after that succeeds.
				TypeCodes.ReadInstance<ItemList<TaggedPreferences>>(stream, out this.tasks);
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
		public const byte CommandCode = 33;

		/// <summary>
		/// List of tasks that are running.
		/// </summary>
		private ItemList<TaggedPreferences> tasks;
		#endregion
	}
}
