using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Reply to creating a new directory ( i.e. folder) in a file area.</summary>
	[Mapping]
	internal class CreateFolderDescriptor : ReadableValue<CreateFolderDescriptor>
	{
		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 14;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.CreateFolderDescriptor" /> class.</summary>
		public CreateFolderDescriptor()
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
		public override string Label => "CreateFolder";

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
			// The reply to CreateFolder has no payload, so len and the reader are ignored.
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The packet is marked Faulted for symmetry with requests that do parse a body.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
