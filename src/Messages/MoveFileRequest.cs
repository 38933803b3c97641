using Brimeto.Core.FileTransfer;
using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Moves a file from one <see cref="T:Brimeto.Core.FileTransfer.FileArea" /> to a new <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
	[Sequence]
	internal class MoveFileRequest : ValueRecord<MoveFileRequest>
	{
		/// <summary>This parameter defines the existing File Area name.</summary>
		private FileArea eFileSourceArea;

		/// <summary>This parameter defines the existing directory path.</summary>
		private AsciiStringValue ocurFileSourcePath;

		/// <summary>This parameter defines the new File Area name.</summary>
		private FileArea eFileDestinationArea;

		/// <summary>
		/// Destination device path, written last on the wire after the destination area.
		/// </summary>
		private AsciiStringValue oCurFileDestinationPath;

		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 12;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.MoveFileRequest" /> class.</summary>
		public MoveFileRequest()
		{
			// Both areas start as None and both paths as empty strings, so a default-built request
			// writes a complete four-field body rather than failing on a null path.
			eFileSourceArea = FileArea.None;
			ocurFileSourcePath = new AsciiStringValue();
			eFileDestinationArea = FileArea.None;
			oCurFileDestinationPath = new AsciiStringValue();
		}

		/// <summary>Initializes a new instance of the <see cref="T:Messages.MoveFileRequest" /> class.</summary>
		/// <param name="eFileSourceArea">This parameter defines the existing file area name.</param>
		/// <param name="ocurFileSourcePath">This parameter defines the existing device path.</param>
		/// <param name="eFileDestinationArea">This parameter defines the new file area name.</param>
		/// <param name="oCurFileDestinationPath">This parameter defines the new device path.</param>
		public MoveFileRequest(FileArea eFileSourceArea, AsciiStringValue ocurFileSourcePath, FileArea eFileDestinationArea, AsciiStringValue oCurFileDestinationPath)
		{
			// The path objects are stored as given, not copied, so later changes to them show up
			// in what Write sends.
			this.eFileSourceArea = eFileSourceArea;
			this.ocurFileSourcePath = ocurFileSourcePath;
			this.eFileDestinationArea = eFileDestinationArea;
			this.oCurFileDestinationPath = oCurFileDestinationPath;
		}

		/// <summary>Gets or sets the source <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
		public FileArea SourceArea
		{
			get
			{
				return eFileSourceArea;
			}
			set
			{
				eFileSourceArea = value;
			}
		}

		/// <summary>Gets or sets the source device path.</summary>
		public AsciiStringValue SourceStream
		{
			get
			{
				return ocurFileSourcePath;
			}
			set
			{
				ocurFileSourcePath = value;
			}
		}

		/// <summary>Gets or sets the destination <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
		public FileArea DestinationArea
		{
			get
			{
				return eFileDestinationArea;
			}
			set
			{
				eFileDestinationArea = value;
			}
		}

		/// <summary>Gets or sets the destination device path.</summary>
		public AsciiStringValue DestinationStream
		{
			get
			{
				return oCurFileDestinationPath;
			}
			set
			{
				oCurFileDestinationPath = value;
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
		public override string Label => "MoveFile";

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
				// The field order here is the wire layout: source area, source path, destination
				// area, destination path. Read must consume the same order, or the areas and paths
				// will be paired wrongly.
				SerializableObject.WriteEnum<FileArea>(eFileSourceArea, oBinaryWriter);
				ocurFileSourcePath.Write(oBinaryWriter);
				SerializableObject.WriteEnum<FileArea>(eFileDestinationArea, oBinaryWriter);
				oCurFileDestinationPath.Write(oBinaryWriter);
			}
			catch (Exception)
			{
				// The exception is rethrown unchanged, and Kind is not touched here. A failed
				// write leaves the packet state as it was.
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
				// The fields are read in exactly the order Write emits them. Each read depends on
				// the reader sitting just past the previous field.
				eFileSourceArea = (FileArea)SerializableObject.ReadEnum<FileArea>(oBinaryReader);
				TypeCodes.ReadInstance(oBinaryReader, out ocurFileSourcePath);
				eFileDestinationArea = (FileArea)SerializableObject.ReadEnum<FileArea>(oBinaryReader);
				TypeCodes.ReadInstance(oBinaryReader, out oCurFileDestinationPath);
				// Kind is set to Loaded only after all four fields have decoded. A partial body
				// therefore never reports as loaded.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A decode failure marks the packet Faulted and rethrows. Callers see both the
				// state and the exception, and any fields read before the failure keep their new
				// values.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
