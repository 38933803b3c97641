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
	/// Shares code 9 with Ov5642ReadRegCommand but carries only the register list, without a
	/// target. It is therefore not wire-compatible with that class.
	/// </summary>
	[Obsolete]
	[Mapping]
	internal class Ov5642ReadRegBareCommand : ReadableValue<Ov5642ReadRegBareCommand>
	{
		public const byte CommandCode = 9;

		private ItemList<ScoreRangePair> registers;

		/// <summary>
		/// The list is stored as an ItemList and exposed as an array through conversions in both
		/// directions.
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
		/// Starts with an empty list, so Write works without any setup.
		/// </summary>
		public Ov5642ReadRegBareCommand()
		{
			this.registers = new ItemList<ScoreRangePair>();
		}

		public Ov5642ReadRegBareCommand(ItemList<ScoreRangePair> registers)
		{
			this.registers = registers;
		}

		/// <summary>
		/// Only the register list is written, with no trailing target.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.registers.Write(writer);
			}
			catch (Exception exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads exactly one register list and then marks the packet Loaded.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<ItemList<ScoreRangePair>>(reader, out this.registers);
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
