/*
 * Defines the message with Id 1 whose payload is a StateFlag enum followed by a PairRecord8
 * record. Write emits the enum through SerializableObject.WriteEnum and then calls the record's
 * own Write. Read mirrors that order and then sets Kind. The enum is exposed as Kind13, which is
 * separate from the inherited Kind state that Read sets.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using TorvaDor.Core;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.Vision;

namespace Messages
{
	[Sequence]
	internal class MeasureMessage : ValueRecord<MeasureMessage>
	{
		/// <summary>
		/// Exposed as Kind13 and set to the enum's zero value by the parameterless constructor.
		/// </summary>
		private StateFlag measureKind;

		/// <summary>
		/// Written after the enum and serialized by its own Write method.
		/// </summary>
		private PairRecord8 data;

		public const byte Id = 1;

		public StateFlag Kind13
		{
			get
			{
				return this.measureKind;
			}
			set
			{
				this.measureKind = value;
			}
		}

		public PairRecord8 Data
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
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
				return Id;
			}
		}

		public override string Label
		{
			get
			{
				return "Measure";
			}
		}

		public override byte Level
		{
			get
			{
				return 48;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}

		public MeasureMessage()
		{
			this.measureKind = default(StateFlag);
			this.data = new PairRecord8();
		}

		public MeasureMessage(StateFlag measureKind, PairRecord8 data)
		{
			this.measureKind = measureKind;
			this.data = data;
		}

		/// <summary>
		/// The enum precedes the record; Read relies on this order.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<StateFlag>(this.measureKind, writer);
				this.data.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The enum must be read first because Write puts it ahead of the record; reading the
		/// PairRecord8 first would treat the enum bytes as record data. A failure in either read
		/// sets Kind to Faulted and rethrows.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				this.measureKind = (StateFlag)SerializableObject.ReadEnum<StateFlag>(reader);
				TypeCodes.ReadInstance<PairRecord8>(reader, out this.data);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
