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
	/// Message for command code 3 that carries only the transfer target.
	/// </summary>
	[Sequence]
	internal class StopVideoCommand : ValueRecord<StopVideoCommand>
	{
		public const byte CommandCode = 3;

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
				return "StopVideo";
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

		public StopVideoCommand()
		{
			// A new instance defaults to the Idle target until a caller sets one.
			this.target = TransferMode.Idle;
		}

		public StopVideoCommand(TransferMode target)
		{
			this.target = target;
		}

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
		/// The length argument is not used. Exactly one TransferMode is read, and the Kind becomes
		/// Loaded only after it succeeds.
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
