using Brimeto.Core.FileTransfer;
using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Deletes a folder (i.e. directory) in the <see cref="T:Brimeto.Core.FileTransfer.FileArea" /></summary>
	[Sequence]
	internal class DeleteFolderRequest : ValueRecord<DeleteFolderRequest>
	{
		/// <summary>The file area name that this command applies to.</summary>
		private FileArea eFileArea;

		/// <summary>The folder path to be deleted.</summary>
		private AsciiStringValue ocurPath;

		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 16;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.DeleteFolderRequest" /> class.</summary>
		public DeleteFolderRequest()
		{
			// The default is the None area and an empty path, so Write never meets a null path.
			eFileArea = FileArea.None;
			ocurPath = new AsciiStringValue();
		}

		/// <summary>Initializes a new instance of the <see cref="T:Messages.DeleteFolderRequest" /> class.</summary>
		/// <param name="eFileArea">The file area.</param>
		/// <param name="ocurPath">The device path.</param>
		public DeleteFolderRequest(FileArea eFileArea, AsciiStringValue ocurPath)
		{
			// Arguments are stored as given, without copying or checking.
			this.eFileArea = eFileArea;
			this.ocurPath = ocurPath;
		}

		/// <summary>Gets or sets the file area.</summary>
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

		/// <summary>Gets or sets the path of the folder to be deleted.</summary>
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
		public override string Label => "DeleteFolder";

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
				// The area is sent before the path, and Read expects the same order.
				SerializableObject.WriteEnum<FileArea>(eFileArea, oBinaryWriter);
				ocurPath.Write(oBinaryWriter);
			}
			catch (Exception)
			{
				// Rethrown unchanged.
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
				// Fields are read in the order Write emits them.
				eFileArea = (FileArea)SerializableObject.ReadEnum<FileArea>(oBinaryReader);
				TypeCodes.ReadInstance(oBinaryReader, out ocurPath);
				// The packet is marked Loaded only after both fields have decoded.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The packet is marked Faulted, then the exception is rethrown.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
