/*
 * Defines the bodiless StopMeasurement message on port 34, with level 48 and descriptor 0.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class StopMeasurementMessage : ValueRecord<StopMeasurementMessage>
	{
		public const byte OpCode = 34;

		public StopMeasurementMessage()
		{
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
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "StopMeasurement";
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
		/// The message has no fields, so nothing is written, and Read takes nothing back.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				// No bytes are read, regardless of size; reaching this line marks the message
				// Loaded.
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
