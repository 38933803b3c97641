/*
 * Defines the RelativeTurnTo counterpart with no body. It shares port 35, level 48 and descriptor
 * 0 with the message type of the same label.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class RelativeTurnToRequest : ReadableValue<RelativeTurnToRequest>
	{
		public const byte OpCode = 35;

		public RelativeTurnToRequest()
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
				return "RelativeTurnTo";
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
		/// Nothing is written, so the encoded body is empty.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				// Read consumes no bytes and only marks the instance Loaded, whatever size says.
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
