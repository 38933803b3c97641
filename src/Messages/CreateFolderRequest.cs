using Brimeto.Core.FileTransfer;
using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Creates a new directory ( i.e. folder) in a file area.</summary>
	[Sequence]
	internal class CreateFolderRequest : ValueRecord<CreateFolderRequest>
	{
		/// <summary>
		/// File area in which the folder is created, sent first.
		/// </summary>
		private FileArea eFileArea;

		/// <summary>
		/// Path of the folder to create, sent after the area.
		/// </summary>
		private AsciiStringValue ocurPath;

		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 14;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.CreateFolderRequest" /> class.</summary>
		public CreateFolderRequest()
		{
			// The default is the None area and an empty path, which keeps Write from meeting a
			// null path.
			eFileArea = FileArea.None;
			ocurPath = new AsciiStringValue();
		}

		/// <summary>Initializes a new instance of the <see cref="T:Messages.CreateFolderRequest" /> class.</summary>
		/// <param name="eFileArea">The file area.</param>
		/// <param name="ocurPath">The device path.</param>
		public CreateFolderRequest(FileArea eFileArea, AsciiStringValue ocurPath)
		{
			// Arguments are stored by reference, without validation.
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

		/// <summary>Gets or sets the device path of the folder to be created.</summary>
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
		public override string Label => "CreateFolder";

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
				// The area is sent before the path. Changing this order breaks the Read side and
				// the device's parsing.
				SerializableObject.WriteEnum<FileArea>(eFileArea, oBinaryWriter);
				ocurPath.Write(oBinaryWriter);
			}
			catch (Exception)
			{
				// Rethrown unchanged, and the packet state is left as it was.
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
				// Fields are read in the same order Write sends them: area, then path.
				eFileArea = (FileArea)SerializableObject.ReadEnum<FileArea>(oBinaryReader);
				TypeCodes.ReadInstance(oBinaryReader, out ocurPath);
				// The packet is marked Loaded only after both fields have been read.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The packet is marked Faulted, and the exception still reaches the caller.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
