/*
 * Obsolete, payload-free form of Id 22 with the same Label and Level as JoystickTurnMessage. Write
 * sends nothing, Read reads nothing, and Read leaves Kind set to Loaded.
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
	[Mapping]
	internal class JoystickTurnStub : ReadableValue<JoystickTurnStub>
	{
		public const byte Id = 22;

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

		public JoystickTurnStub()
		{
		}

		/// <summary>
		/// Nothing is written, in contrast to the two SByteValue fields of JoystickTurnMessage.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <summary>
		/// The reader is never touched, so the stream position is unchanged after this call.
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
