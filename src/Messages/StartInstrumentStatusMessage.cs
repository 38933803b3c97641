/*
 * Defines the message with Id 20 carrying a single AlignKind value. The value is serialized with
 * SerializableObject.WriteEnum and restored with ReadEnum, and Read records the outcome in Kind.
 * StopInstrumentStatusMessage uses the neighbouring Id 21 with no payload, and
 * StartInstrumentStatusStub shares Id 20 without one.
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
	internal class StartInstrumentStatusMessage : ValueRecord<StartInstrumentStatusMessage>
	{
		/// <summary>
		/// Only payload field; the parameterless constructor sets it to AlignKind's zero value.
		/// </summary>
		private AlignKind status;

		public const byte Id = 20;

		public AlignKind Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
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
				return "StartInstrumentStatus";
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

		public StartInstrumentStatusMessage()
		{
			this.status = default(AlignKind);
		}

		public StartInstrumentStatusMessage(AlignKind status)
		{
			this.status = status;
		}

		/// <summary>
		/// The single enum is the whole payload, matching what Read expects.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<AlignKind>(this.status, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Kind is set to Loaded only after the enum is read. An exception sets Kind to Faulted and
		/// is rethrown.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				this.status = (AlignKind)SerializableObject.ReadEnum<AlignKind>(reader);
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
