/*
 * Defines the message with Id 9 whose payload is a single DoubleValue angle. Write emits the
 * angle, and Read restores it and then records in Kind whether loading succeeded. ChangeFaceStub
 * uses the same Id, Label and Level but carries no payload.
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
	internal class ChangeFaceMessage : ValueRecord<ChangeFaceMessage>
	{
		/// <summary>
		/// Payload field and the only value on the wire. The parameterless constructor sets it to
		/// 0.0, so a freshly built message writes an angle of zero.
		/// </summary>
		private DoubleValue angle;

		public const byte Id = 9;

		public DoubleValue Angle
		{
			get
			{
				return this.angle;
			}
			set
			{
				this.angle = value;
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
				return "ChangeFace";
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

		public ChangeFaceMessage()
		{
			this.angle = new DoubleValue(0.0);
		}

		public ChangeFaceMessage(DoubleValue angle)
		{
			this.angle = angle;
		}

		/// <summary>
		/// The angle is the only field, so the bytes written here are exactly the bytes Read
		/// consumes.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.angle.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Kind becomes Loaded only after the angle has been read. Any exception from the reader
		/// sets Kind to Faulted and is rethrown, so the caller gets both the state and the
		/// exception.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.angle);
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
