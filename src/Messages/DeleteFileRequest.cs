using Brimeto.Core.FileTransfer;
using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Deletes a file from the <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
	[Sequence]
	internal class DeleteFileRequest : ValueRecord<DeleteFileRequest>
	{
		/// <summary>
		/// File area written ahead of the path in the request body.
		/// </summary>
		private FileArea eFileArea;

		/// <summary>
		/// Device path of the file to delete, written after the area.
		/// </summary>
		private AsciiStringValue ocurPath;

		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 13;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.DeleteFileRequest" /> class.</summary>
		public DeleteFileRequest()
		{
			// The default is the None area with an empty path, so Write always has a non-null path
			// to serialize.
			eFileArea = FileArea.None;
			ocurPath = new AsciiStringValue();
		}

		/// <summary>Initializes a new instance of the <see cref="T:Messages.DeleteFileRequest" /> class.</summary>
		/// <param name="eFileArea">The file area.</param>
		/// <param name="ocurPath">The device path.</param>
		public DeleteFileRequest(FileArea eFileArea, AsciiStringValue ocurPath)
		{
			// The path object is kept by reference, and a null argument is stored as null.
			this.eFileArea = eFileArea;
			this.ocurPath = ocurPath;
		}

		/// <summary>Gets or sets the <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
		public FileArea Area
		{
			get
			{
				return eFileArea;
			}
			set
			{
				eFileArea = value;
			}
		}

		/// <summary>Gets or sets the device path of the file to be deleted.</summary>
		public AsciiStringValue Path
		{
			get
			{
				return ocurPath;
			}
			set
			{
				ocurPath = value;
			}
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

		/// <summary>Gets the command version as a byte value.</summary>
		/// <value>The version.</value>
		public override byte Level => 16;

		/// <summary>Gets the descriptor.</summary>
		/// <value>The descriptor.</value>
		public override UInt16Value Descriptor => (UInt16Value)30;

		/// <summary>Serializes the specified object to raw bytes.</summary>
		/// <param name="oBinaryWriter">The object serializer.</param>
		public override void Write(BinaryWriter oBinaryWriter)
		{
			try
			{
				// The wire layout is the area followed by the path. Read relies on this same
				// order.
				SerializableObject.WriteEnum<FileArea>(eFileArea, oBinaryWriter);
				ocurPath.Write(oBinaryWriter);
			}
			catch (Exception)
			{
				// Rethrown as is, without changing Kind.
				throw;
			}
		}

		/// <summary>Deserializes the specified object from raw bytes.</summary>
		/// <param name="oBinaryReader">The object deserializer.</param>
		/// <param name="len">The length of the command.</param>
		public override void Read(BinaryReader oBinaryReader, int len)
		{
			try
			{
				// Read must consume the area before the path, matching the order Write uses.
				eFileArea = (FileArea)SerializableObject.ReadEnum<FileArea>(oBinaryReader);
				TypeCodes.ReadInstance(oBinaryReader, out ocurPath);
				// Loaded is set only once both fields have decoded.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The packet is marked Faulted before the error propagates to the caller.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
