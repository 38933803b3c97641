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
	/// Message for command code 8 that carries a list of register pairs followed by a target.
	/// </summary>
	[Obsolete]
	[Sequence]
	internal class Ov5642WriteRegCommand : ValueRecord<Ov5642WriteRegCommand>
	{
		public const byte CommandCode = 8;

		private ItemList<ScoreRangePair> registers;

		private TransferMode target;

		/// <summary>
		/// The getter converts the stored ItemList to an array and the setter converts it back. The
		/// conversion is defined by ItemList.
		/// </summary>
		public ScoreRangePair[] Registers
		{
			get
			{
				return (ScoreRangePair[])this.registers;
			}
			set
			{
				this.registers = (ItemList<ScoreRangePair>)value;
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
				return "Ov5642WriteReg";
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
		/// Starts with an empty register list, so Write is valid on a new instance.
		/// </summary>
		public Ov5642WriteRegCommand()
		{
			this.registers = new ItemList<ScoreRangePair>();
			this.target = TransferMode.Idle;
		}

		public Ov5642WriteRegCommand(ItemList<ScoreRangePair> registers, TransferMode target)
		{
			this.registers = registers;
			this.target = target;
		}

		/// <summary>
		/// The register list goes first and the target second. Read decodes them in the same order.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.registers.Write(writer);
				SerializableObject.WriteObject<TransferMode>(this.target, writer);
			}
			catch (Exception exception)
			{
				throw;
			}
		}

		/// <summary>
		/// A failure in either read sets Kind to Faulted and rethrows. The Kind becomes Loaded only
		/// after both reads succeed.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<ItemList<ScoreRangePair>>(reader, out this.registers);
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
