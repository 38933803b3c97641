/*
 * Defines the message with Id 7 that has no payload: Write emits nothing, and Read consumes
 * nothing before setting Kind to Loaded. TiltCompensationReply uses the same Id and Label but
 * carries a MarkKind value.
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
	internal class GetTiltCompensationMessage : ValueRecord<GetTiltCompensationMessage>
	{
		/// <summary>
		/// Same value as TiltCompensationReply.Id, so these two classes cannot be told apart by Id
		/// alone.
		/// </summary>
		public const byte Id = 7;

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

		public GetTiltCompensationMessage()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		/// <summary>
		/// There are no fields to read, so Kind is set to Loaded without consulting the reader.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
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
