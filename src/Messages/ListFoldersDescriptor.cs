using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
	/// <summary>Reply listing all the folders (i.e. directories) in the <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
	[Mapping]
	internal class ListFoldersDescriptor : ReadableValue<ListFoldersDescriptor>
	{
		/// <summary>The folders in the <see cref="T:Brimeto.Core.FileTransfer.FileArea" />.</summary>
		private ItemList<AsciiStringValue> tDevicePath;

		/// <summary>The operation code of this command.</summary>
		public const byte OpCodeValue = 17;

		/// <summary>Initializes a new instance of the <see cref="T:Messages.ListFoldersDescriptor" /> class.</summary>
		public ListFoldersDescriptor()
		{
			// Starts as an empty list, so a reply built by default writes an empty folder list
			// rather than failing on null.
			tDevicePath = new ItemList<AsciiStringValue>();
		}

		/// <summary>Initializes a new instance of the <see cref="T:Messages.ListFoldersDescriptor" /> class.</summary>
		/// <param name="tDevicePath">The list of folders.</param>
		public ListFoldersDescriptor(ItemList<AsciiStringValue> tDevicePath)
		{
			// The list is stored by reference. A null argument makes Write fail later.
			this.tDevicePath = tDevicePath;
		}

		/// <summary>Gets or sets the folders that are in the file area.</summary>
		/// <value>The folders.</value>
		public AsciiStringValue[] Entries
		{
			get
			{
				// The list is converted to an array through ItemList's explicit cast each time the
				// property is read.
				return (AsciiStringValue[])tDevicePath;
			}
			set
			{
				// Setting the property replaces the whole list through the cast; it does not
				// append to the existing entries.
				tDevicePath = (ItemList<AsciiStringValue>)value;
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
			try
			{
				// The whole body is the serialized folder list. Nothing else follows it in this
				// reply.
				tDevicePath.Write(oBinaryWriter);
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
				// The entire reply body is decoded as one list, replacing any previous entries.
				TypeCodes.ReadInstance(oBinaryReader, out tDevicePath);
				// Loaded is set only after the list has decoded in full.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the packet is marked Faulted and the exception is rethrown.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
