/*
 * Sends a list of calibration records with type code 2 as a single ItemList field. Write hands the
 * whole list to its own Write, and Read replaces the field through TypeCodes.ReadInstance before
 * setting Kind to Loaded, or to Faulted if it throws.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class StoreSweeps : ValueRecord<StoreSweeps>
	{
		private ItemList<CalibrationRecord> sweeps;

		public const byte TypeCode = 2;

		/// <summary>
		/// The Sweeps property casts between the stored ItemList and an array on every get and set.
		/// </summary>
		public CalibrationRecord[] Sweeps
		{
			get
			{
				return (CalibrationRecord[])sweeps;
			}
			set
			{
				sweeps = (ItemList<CalibrationRecord>)value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeCode;

		public override string Label => "StoreSweeps";

		public override byte Level => 11;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public StoreSweeps()
		{
			sweeps = new ItemList<CalibrationRecord>();
		}

		public StoreSweeps(ItemList<CalibrationRecord> sweeps)
		{
			this.sweeps = sweeps;
		}

		public override void Write(BinaryWriter outStrm)
		{
			try
			{
				sweeps.Write(outStrm);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader inStrm, int msgLenBytes)
		{
			try
			{
				TypeCodes.ReadInstance(inStrm, out sweeps);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
