using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;
using TorvaDor.Core;

namespace Messages
{
	/// <summary>
	/// Shares code 11 and the label "CaptureImageAuto" with CaptureImageAutoCommand, but its
	/// payload has four fields.
	/// </summary>
	[Obsolete]
	[Mapping]
	internal class CaptureImageAutoDetailedCommand : ReadableValue<CaptureImageAutoDetailedCommand>
	{
		public const byte CommandCode = 11;

		private AsciiStringValue header;

		private FileArea area;

		private TenFieldRecord body;

		private SessionState details;

		public AsciiStringValue Header
		{
			get
			{
				return this.header;
			}
			set
			{
				this.header = value;
			}
		}

		public FileArea Area
		{
			get
			{
				return this.area;
			}
			set
			{
				this.area = value;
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

		public SessionState Details
		{
			get
			{
				return this.details;
			}
			set
			{
				this.details = value;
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
				return "CaptureImageAuto";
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

		/// <summary>
		/// Every field gets a value, so Write does not hit a null on a new instance. The area
		/// starts as FileArea.None.
		/// </summary>
		public CaptureImageAutoDetailedCommand()
		{
			this.header = new AsciiStringValue();
			this.area = FileArea.None;
			this.body = new TenFieldRecord();
			this.details = new SessionState();
		}

		public CaptureImageAutoDetailedCommand(AsciiStringValue header, FileArea area, TenFieldRecord body, SessionState details)
		{
			this.header = header;
			this.area = area;
			this.body = body;
			this.details = details;
		}

		/// <summary>
		/// The field order is header, area, body, then details. Read mirrors this order, and
		/// changing it on one side breaks decoding.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.header.Write(writer);
				SerializableObject.WriteObject<FileArea>(this.area, writer);
				this.body.Write(writer);
				this.details.Write(writer);
			}
			catch (Exception exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Fields read before a failure keep their new values, but Kind still becomes Faulted.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.header);
				this.area = (FileArea)SerializableObject.ReadObject<FileArea>(reader);
				TypeCodes.ReadInto<TenFieldRecord>(reader, out this.body);
				TypeCodes.ReadInto<SessionState>(reader, out this.details);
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
