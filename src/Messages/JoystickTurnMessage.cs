/*
 * Marked Obsolete, so the compiler warns at each use. The message has Id 22 and carries two
 * SByteValue values, horizontal then vertical. Write and Read keep that order, and Read records
 * success or failure in Kind. JoystickTurnStub shares the Id without a payload.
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
	[Obsolete]
	[Sequence]
	internal class JoystickTurnMessage : ValueRecord<JoystickTurnMessage>
	{
		/// <summary>
		/// Written and read before vertical; each value is a single SByteValue.
		/// </summary>
		private SByteValue horizontal;

		private SByteValue vertical;

		public const byte Id = 22;

		public SByteValue Horizontal
		{
			get
			{
				return this.horizontal;
			}
			set
			{
				this.horizontal = value;
			}
		}

		public SByteValue Vertical
		{
			get
			{
				return this.vertical;
			}
			set
			{
				this.vertical = value;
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
				return "JoystickTurn";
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
		/// Both values start as newly constructed SByteValue instances, so Write has a value for
		/// each field.
		/// </summary>
		public JoystickTurnMessage()
		{
			this.horizontal = new SByteValue();
			this.vertical = new SByteValue();
		}

		public JoystickTurnMessage(SByteValue horizontal, SByteValue vertical)
		{
			this.horizontal = horizontal;
			this.vertical = vertical;
		}

		/// <summary>
		/// Horizontal goes first; changing this order without changing Read would swap the two
		/// values on the receiving side.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.horizontal.Write(writer);
				this.vertical.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// If the vertical read throws, the new horizontal value stays in place while Kind is set
		/// to Faulted before the exception is rethrown.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				TypeCodes.ReadInstance<SByteValue>(reader, out this.horizontal);
				TypeCodes.ReadInstance<SByteValue>(reader, out this.vertical);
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
