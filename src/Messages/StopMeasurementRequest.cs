/*
 * Defines the bodiless StopMeasurement request. It shares port 34, level 48 and descriptor 0 with
 * the message of the same label.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class StopMeasurementRequest : ReadableValue<StopMeasurementRequest>
	{
		public const byte OpCode = 34;

		public StopMeasurementRequest()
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
		/// Writes nothing, which keeps the encoded body zero bytes long.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				// Read ignores size and consumes nothing, so it only sets Kind to Loaded.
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
