using Brimeto.Core.FileTransfer;
using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Moves a folder or directory from one <see cref="T:Brimeto.Core.FileTransfer.FileArea" /> to a new <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
	[Sequence]
	internal class MoveFolderRequest : ValueRecord<MoveFolderRequest>
	{
		/// <summary>This parameter defines the existing file area name.</summary>
		private FileArea eFolderSourceArea;

		/// <summary>This parameter defines the existing directory path.</summary>
		private AsciiStringValue ocurFolderSourcePath;

		/// <summary>This parameter defines the new file area name.</summary>
		private FileArea eFolderDestinationArea;

		/// <summary>This parameter defines the new device path.</summary>
		private AsciiStringValue oCurFolderDestinationPath;

		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 15;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.MoveFolderRequest" /> class.</summary>
		public MoveFolderRequest()
		{
			// All four fields start with non-null values. A request built this way serializes as
			// None areas with empty paths.
			eFolderSourceArea = FileArea.None;
			ocurFolderSourcePath = new AsciiStringValue();
			eFolderDestinationArea = FileArea.None;
			oCurFolderDestinationPath = new AsciiStringValue();
		}

		/// <summary>Initializes a new instance of the <see cref="T:Messages.MoveFolderRequest" /> class.</summary>
		/// <param name="eFolderSourceArea">This parameter defines the existing file area name.</param>
		/// <param name="ocurFolderSourcePath">This parameter defines the existing device path.</param>
		/// <param name="eFolderDestinationArea">This parameter defines the new file area name.</param>
		/// <param name="oCurFolderDestinationPath">This parameter defines the new device path.</param>
		public MoveFolderRequest(FileArea eFolderSourceArea, AsciiStringValue ocurFolderSourcePath, FileArea eFolderDestinationArea, AsciiStringValue oCurFolderDestinationPath)
		{
			// The paths are stored by reference. Later edits to the passed objects affect what
			// Write sends.
			this.eFolderSourceArea = eFolderSourceArea;
			this.ocurFolderSourcePath = ocurFolderSourcePath;
			this.eFolderDestinationArea = eFolderDestinationArea;
			this.oCurFolderDestinationPath = oCurFolderDestinationPath;
		}

		/// <summary>Gets or sets the folder source <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
		public FileArea SourceArea
		{
			get
			{
				return eFolderSourceArea;
			}
			set
			{
				eFolderSourceArea = value;
			}
		}

		/// <summary>Gets or sets the folder source path.</summary>
		/// <value>The folder source path.</value>
		public AsciiStringValue SourceStream
		{
			get
			{
				return ocurFolderSourcePath;
			}
			set
			{
				ocurFolderSourcePath = value;
			}
		}

		/// <summary>Gets or sets the folder destination <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
		public FileArea DestinationArea
		{
			get
			{
				return eFolderDestinationArea;
			}
			set
			{
				eFolderDestinationArea = value;
			}
		}

		/// <summary>Gets or sets the destination device path.</summary>
		public AsciiStringValue DestinationStream
		{
			get
			{
				return oCurFolderDestinationPath;
			}
			set
			{
				oCurFolderDestinationPath = value;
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
		public override string Label => "MoveFolder";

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
				// The wire order is source area, source path, destination area, destination path,
				// the same layout as MoveFile.
				SerializableObject.WriteEnum<FileArea>(eFolderSourceArea, oBinaryWriter);
				ocurFolderSourcePath.Write(oBinaryWriter);
				SerializableObject.WriteEnum<FileArea>(eFolderDestinationArea, oBinaryWriter);
				oCurFolderDestinationPath.Write(oBinaryWriter);
			}
			catch (Exception)
			{
				// Rethrown without touching Kind.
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
				// Read must follow Write's exact field order, or the source and destination values
				// will be swapped or misaligned.
				eFolderSourceArea = (FileArea)SerializableObject.ReadEnum<FileArea>(oBinaryReader);
				TypeCodes.ReadInstance(oBinaryReader, out ocurFolderSourcePath);
				eFolderDestinationArea = (FileArea)SerializableObject.ReadEnum<FileArea>(oBinaryReader);
				TypeCodes.ReadInstance(oBinaryReader, out oCurFolderDestinationPath);
				// Loaded is reached only after all four fields have decoded.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Any field that failed to decode leaves the packet Faulted, and the error is
				// rethrown.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
