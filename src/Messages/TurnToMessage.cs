/*
 * Defines the message with Id 8 carrying three DoubleValue fields in fixed order: heading, pitch,
 * roll. Write calls each value's own Write in that order, and Read fills the fields through
 * TypeCodes.ReadInstance in the same order before setting Kind. TurnToStub shares the Id without a
 * payload.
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
	internal class TurnToMessage : ValueRecord<TurnToMessage>
	{
		/// <summary>
		/// First of three values on the wire; pitch and roll follow.
		/// </summary>
		private DoubleValue heading;

		private DoubleValue pitch;

		private DoubleValue roll;

		public const byte Id = 8;

		public DoubleValue Heading
		{
			get
			{
				return this.heading;
			}
			set
			{
				this.heading = value;
			}
		}

		public DoubleValue Pitch
		{
			get
			{
				return this.pitch;
			}
			set
			{
				this.pitch = value;
			}
		}

		public DoubleValue Roll
		{
			get
			{
				return this.roll;
			}
			set
			{
				this.roll = value;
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
				return "TurnTo";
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

		/// <summary>
		/// All three values start as newly constructed DoubleValue instances, so Write has
		/// something to emit for each field.
		/// </summary>
		public TurnToMessage()
		{
			this.heading = new DoubleValue();
			this.pitch = new DoubleValue();
			this.roll = new DoubleValue();
		}

		public TurnToMessage(DoubleValue heading, DoubleValue pitch, DoubleValue roll)
		{
			this.heading = heading;
			this.pitch = pitch;
			this.roll = roll;
		}

		/// <summary>
		/// Order is heading, pitch, roll. If pitch and roll were swapped here but not in Read, a
		/// receiver given pitch 10 and roll 2 would load pitch 2 and roll 10.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.heading.Write(writer);
				this.pitch.Write(writer);
				this.roll.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Each read stores straight into its field. If the roll read fails, heading and pitch
		/// already hold the new values when Kind is set to Faulted and the exception is rethrown.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.heading);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.pitch);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.roll);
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
