/*
 * Holds a single MarkKind mode under Id 7 and Label GetTiltCompensation, the same pair used by the
 * empty GetTiltCompensationMessage. Unlike that request, it carries the Mapping attribute, derives
 * from ReadableValue and has a payload. The mode is written with SerializableObject.WriteEnum and
 * read with ReadEnum, and Read records the outcome in Kind.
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
	[Mapping]
	internal class TiltCompensationReply : ReadableValue<TiltCompensationReply>
	{
		/// <summary>
		/// Only payload field, of the same enum type that SetTiltCompensationMessage sends. The
		/// parameterless constructor sets it to the enum's zero value.
		/// </summary>
		private MarkKind mode;

		public const byte Id = 7;

		public MarkKind Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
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
				// Matches GetTiltCompensationMessage, so the Label does not distinguish this class
				// from that one.
				return "GetTiltCompensation";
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

		public TiltCompensationReply()
		{
			this.mode = default(MarkKind);
		}

		public TiltCompensationReply(MarkKind mode)
		{
			this.mode = mode;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<MarkKind>(this.mode, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Kind becomes Loaded only after the mode is read. On failure it becomes Faulted and the
		/// exception is rethrown.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				this.mode = (MarkKind)SerializableObject.ReadEnum<MarkKind>(reader);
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
