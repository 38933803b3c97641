/*
 * Defines the bodiless message for command code 12: Write emits nothing and Read consumes nothing
 * before marking Kind Loaded. It shares the TrafficLog label and descriptor 3 with
 * TrafficLogReply, but derives from ReadableValue with the Mapping attribute.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	class TrafficLogRequest : ReadableValue<TrafficLogRequest>
	{
		public const byte CommandCode = 12;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public TrafficLogRequest()
		{
			
		}

		#region Properties
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "TrafficLog"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		#endregion

		#region Actions


		public override void Write(BinaryWriter writer)
		{

		}

		public override void Read(BinaryReader reader, int dataLength)
		{
			try
			{
				
				// Reading succeeds whatever the stream holds, because no bytes are consumed.
				Kind = PacketKind.Loaded;
				
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion
	}
}
