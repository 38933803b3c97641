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
	/// Message for command code 9 with the same layout as the write-register message: a register
	/// list followed by a target.
	/// </summary>
	[Obsolete]
	[Sequence]
	internal class Ov5642ReadRegCommand : ValueRecord<Ov5642ReadRegCommand>
	{
		public const byte CommandCode = 9;

		private ItemList<ScoreRangePair> registers;

		private TransferMode target;

		/// <summary>
		/// The getter converts the stored ItemList to an array and the setter converts it back.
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
				return "Ov5642ReadReg";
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
		/// Starts with an empty register list and the Idle target.
		/// </summary>
		public Ov5642ReadRegCommand()
		{
			this.registers = new ItemList<ScoreRangePair>();
			this.target = TransferMode.Idle;
		}

		public Ov5642ReadRegCommand(ItemList<ScoreRangePair> registers, TransferMode target)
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
		/// A failure in either read sets Kind to Faulted and rethrows.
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
