using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Contracts;
using Brimeto.Core.FileTransfer;
using TorvaDor.Core;
using TorvaDor.Interfaces.Vision;

namespace Messages
{
	/// <summary>
	/// Message for command code 6. Unlike the others, its Descriptor is 2 rather than 10.
	/// </summary>
	[Sequence]
	internal class ZoomVideoCommand : ValueRecord<ZoomVideoCommand>
	{
		public const byte CommandCode = 6;

		private UInt32Value settings;

		private TransferMode target;

		public UInt32Value Settings
		{
			get
			{
				return this.settings;
			}
			set
			{
				this.settings = value;
			}
		}

		public TransferMode Target
		{
			get
			{
				return this.target;
			}
			set
			{
				this.target = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public override byte Port
		{
			get
			{
				return CommandCode;
			}
		}

		public override string Label
		{
			get
			{
				return "ZoomVideo";
			}
		}

		public override byte Level
		{
			get
			{
				return 27;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)2;
			}
		}

		public ZoomVideoCommand()
		{
			this.settings = new UInt32Value();
			this.target = TransferMode.Idle;
		}

		public ZoomVideoCommand(UInt32Value settings, TransferMode target)
		{
			this.settings = settings;
			this.target = target;
		}

		/// <summary>
		/// Settings come first, then the target. Read follows the same order, so both methods must
		/// change together.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.settings.Write(writer);
				SerializableObject.WriteObject<TransferMode>(this.target, writer);
			}
			catch (Exception exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// If either read throws, the packet is marked Faulted, and a settings value
				// already read stays in place.
				TypeCodes.ReadInto<UInt32Value>(reader, out this.settings);
				this.target = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
				base.Kind = PacketKind.Loaded;
			}
			catch (Exception exception)
			{
				base.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
