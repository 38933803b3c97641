using Brimeto.Core.FileTransfer;
using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>List all the folders (i.e. directories) in the <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
	[Sequence]
	internal class ListFoldersRequest : ValueRecord<ListFoldersRequest>
	{
		/// <summary>
		/// File area whose folders are listed, sent first.
		/// </summary>
		private FileArea eFileArea;

		/// <summary>
		/// Path within the area whose folders are listed, sent after the area.
		/// </summary>
		private AsciiStringValue ocurPath;

		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 17;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.ListFoldersRequest" /> class.</summary>
		public ListFoldersRequest()
		{
			// The default is the None area and an empty path, which keeps Write from meeting a
			// null path.
			eFileArea = FileArea.None;
			ocurPath = new AsciiStringValue();
		}

		/// <summary>Initializes a new instance of the <see cref="T:Messages.ListFoldersRequest" /> class.</summary>
		/// <param name="eFileArea">The file area.</param>
		/// <param name="ocurPath">The device path.</param>
		public ListFoldersRequest(FileArea eFileArea, AsciiStringValue ocurPath)
		{
			// Both values are stored by reference.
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

		/// <summary>Gets or sets the device path whose folders are listed.</summary>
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
		public override string Label => "ListFolders";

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
				// Area first, then path. This is the same request layout as the other single-path
				// commands.
				SerializableObject.WriteEnum<FileArea>(eFileArea, oBinaryWriter);
				ocurPath.Write(oBinaryWriter);
			}
			catch (Exception)
			{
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
				// Read must consume the area before the path.
				eFileArea = (FileArea)SerializableObject.ReadEnum<FileArea>(oBinaryReader);
				TypeCodes.ReadInstance(oBinaryReader, out ocurPath);
				// Loaded is set only once both fields have been read.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The packet is marked Faulted and the error is propagated.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
