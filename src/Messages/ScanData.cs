/*
 * Holds a message made of a header, a list of settings records, a 32-bit summary value and a
 * boolean status, and writes and reads them in that order. The public Points property exposes the
 * list as an array. Read marks the instance Loaded only after all four fields are read; any
 * exception sets Faulted and is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	internal class ScanData : ValueKindTwo<ScanData>
	{
		private DataPairRecord header;

		private ItemList<SettingsRecord> points;

		private UInt32Value summary;

		private BoolValue status;

		public const byte TypeCode = 1;

		public DataPairRecord Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		/// <summary>
		/// Each get and set casts between the stored ItemList and an array, and assigning an array
		/// replaces the stored list field.
		/// </summary>
		public SettingsRecord[] Points
		{
			get
			{
				return (SettingsRecord[])points;
			}
			set
			{
				points = (ItemList<SettingsRecord>)value;
			}
		}

		public UInt32Value Summary
		{
			get
			{
				return summary;
			}
			set
			{
				summary = value;
			}
		}

		public BoolValue Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public override byte Port => TypeCode;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "ScanData";

		public override byte Level => 11;

		public ScanData()
		{
			header = new DataPairRecord();
			points = new ItemList<SettingsRecord>();
			summary = new UInt32Value();
			status = new BoolValue();
		}

		public ScanData(DataPairRecord header, ItemList<SettingsRecord> points, UInt32Value summary, BoolValue status)
		{
			this.header = header;
			this.points = points;
			this.summary = summary;
			this.status = status;
		}

		public override void Write(BinaryWriter outStrm)
		{
			try
			{
				header.Write(outStrm);
				points.Write(outStrm);
				summary.Write(outStrm);
				status.Write(outStrm);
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
				TypeCodes.ReadInstance(inStrm, out header);
				TypeCodes.ReadInstance(inStrm, out points);
				TypeCodes.ReadInstance(inStrm, out summary);
				TypeCodes.ReadInstance(inStrm, out status);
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
