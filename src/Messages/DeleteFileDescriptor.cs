using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Reply to deleting a file from the <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
	[Mapping]
	internal class DeleteFileDescriptor : ReadableValue<DeleteFileDescriptor>
	{
		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 13;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.DeleteFileDescriptor" /> class.</summary>
		public DeleteFileDescriptor()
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
		public override string Label => "DeleteFile";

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
			// An empty reply body: the reply only acknowledges the delete, so decoding just marks
			// the packet Loaded.
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Failure marking is kept for consistency with the other messages.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
