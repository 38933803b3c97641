using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Reply to deleting a folder (i.e. directory) in the <see cref="T:Brimeto.Core.FileTransfer.FileArea" /></summary>
	[Mapping]
	internal class DeleteFolderDescriptor : ReadableValue<DeleteFolderDescriptor>
	{
		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 16;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.DeleteFolderDescriptor" /> class.</summary>
		public DeleteFolderDescriptor()
		{
		}

		/// <summary>Gets a value indicating whether this instance is customized.</summary>
		/// <value>
		///   <c>true</c> if this instance is customized; otherwise, <c>false</c>.</value>
		[DefaultValue(false)]
		public override bool IsDefault => false;

		/// <summary>Gets the type of the command.</summary>
		/// <value>The type of the command.</value>
		public override byte Port => OpCodeValue;

		/// <summary>Gets the name of the command.</summary>
		/// <value>The name of the command.</value>
		public override string Label => "DeleteFolder";

		/// <summary>Gets the version.</summary>
		/// <value>The version.</value>
		public override byte Level => 16;

		/// <summary>Gets the descriptor.</summary>
		/// <value>The descriptor.</value>
		public override UInt16Value Descriptor => (UInt16Value)30;

		/// <summary>Serializes the specified object to raw bytes.</summary>
		/// <param name="oBinaryWriter">The object serializer.</param>
		public override void Write(BinaryWriter oBinaryWriter)
		{
		}

		/// <summary>Deserializes the specified object from raw bytes.</summary>
		/// <param name="oBinaryReader">The object deserializer.</param>
		/// <param name="len">The length of the command.</param>
		public override void Read(BinaryReader oBinaryReader, int len)
		{
			// The DeleteFolder reply carries no fields, so reading it only records success.
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The packet is marked Faulted for symmetry with the other messages.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
