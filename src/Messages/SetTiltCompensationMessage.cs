/*
 * Defines the message with Id 6 carrying a single MarkKind value. The value is written with
 * SerializableObject.WriteEnum and read back with ReadEnum, and Read then records in Kind whether
 * loading succeeded. TiltCompensationReply carries the same enum type under Id 7, and
 * SetTiltCompensationStub shares Id 6 without a payload.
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
	internal class SetTiltCompensationMessage : ValueRecord<SetTiltCompensationMessage>
	{
		/// <summary>
		/// Whole payload of the message. The parameterless constructor sets it to the enum's zero
		/// value.
		/// </summary>
		private MarkKind compensation;

		public const byte Id = 6;

		public MarkKind Compensation
		{
			get
			{
				return this.compensation;
			}
			set
			{
				this.compensation = value;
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
				return "SetTiltCompensation";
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

		public SetTiltCompensationMessage()
		{
			this.compensation = default(MarkKind);
		}

		public SetTiltCompensationMessage(MarkKind compensation)
		{
			this.compensation = compensation;
		}

		/// <summary>
		/// Only the enum is written, so the payload size is whatever WriteEnum emits for MarkKind.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<MarkKind>(this.compensation, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The result of ReadEnum is cast back to MarkKind. On any exception Kind becomes Faulted
		/// and the exception is rethrown.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				this.compensation = (MarkKind)SerializableObject.ReadEnum<MarkKind>(reader);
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
