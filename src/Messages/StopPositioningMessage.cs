/*
 * Defines the bodiless StopPositioning message on port 33, with level 48 and descriptor 0. It
 * derives from the same readable base as the request types.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class StopPositioningMessage : ReadableValue<StopPositioningMessage>
	{
		public const byte OpCode = 33;

		public StopPositioningMessage()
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
				return "StopPositioning";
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
		/// There are no fields, so nothing is written.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				// With no body to read, size is ignored and the instance is just marked Loaded.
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
