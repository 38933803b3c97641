using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Reply to moving a folder or directory from one <see cref="T:Brimeto.Core.FileTransfer.FileArea" /> to a new <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
	[Mapping]
	internal class MoveFolderDescriptor : ReadableValue<MoveFolderDescriptor>
	{
		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 15;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.MoveFolderDescriptor" /> class.</summary>
		public MoveFolderDescriptor()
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
		public override string Label => "MoveFolder";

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
			// The MoveFolder reply has no body to decode, so this only records success.
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The failure path is kept for consistency with the other messages.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
