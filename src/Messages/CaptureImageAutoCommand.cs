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
	/// Message for command code 11 that carries only a transfer target.
	/// </summary>
	[Sequence]
	[Obsolete]
	internal class CaptureImageAutoCommand : ValueRecord<CaptureImageAutoCommand>
	{
		public const byte CommandCode = 11;

		private TransferMode target;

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
		/// Defaults to the Idle target.
		/// </summary>
		public CaptureImageAutoCommand()
		{
			this.target = TransferMode.Idle;
		}

		public CaptureImageAutoCommand(TransferMode target)
		{
			this.target = target;
		}

		/// <summary>
		/// Writes only the target, so Read must consume exactly one TransferMode.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteObject<TransferMode>(this.target, writer);
			}
			catch (Exception exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The length argument is ignored. A failed read marks the packet Faulted and rethrows.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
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
