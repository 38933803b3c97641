using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;
using TorvaDor.Core;
using TorvaDor.Interfaces.Vision;

namespace Messages
{
	/// <summary>
	/// Message for command code 2. Info is sent before Body, and Read expects them in the same
	/// order, so the two fields cannot be reordered on one side alone.
	/// </summary>
	[Obsolete]
	[Mapping]
	internal class StartVideoCommand : ReadableValue<StartVideoCommand>
	{
		public const byte CommandCode = 2;

		private BlobValue info;

		private TenFieldRecord body;

		public BlobValue Info
		{
			get
			{
				return this.info;
			}
			set
			{
				this.info = value;
			}
		}

		public TenFieldRecord Body
		{
			get
			{
				return this.body;
			}
			set
			{
				this.body = value;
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
				return "StartVideo";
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
				return (UInt16Value)10;
			}
		}

		public StartVideoCommand()
		{
			this.info = new BlobValue();
			this.body = new TenFieldRecord();
		}

		public StartVideoCommand(BlobValue info, TenFieldRecord body)
		{
			this.info = info;
			this.body = body;
		}

		/// <summary>
		/// Writes Info and then Body with no length prefix or separator, so the receiver relies on
		/// each value to know its own size.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.info.Write(writer);
				this.body.Write(writer);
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
				// Order must match Write. A failure in either read marks the packet Faulted and
				// rethrows.
				TypeCodes.ReadInto<BlobValue>(reader, out this.info);
				TypeCodes.ReadInto<TenFieldRecord>(reader, out this.body);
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
