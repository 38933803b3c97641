/*
 * Defines the request for command code 13, which has no body: Write writes nothing and Read only
 * marks the packet Loaded. It reports the same label and descriptor 1 as GetTrafficSettingsReply.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	class GetTrafficSettingsRequest : ValueRecord<GetTrafficSettingsRequest>
	{
		public const byte CommandCode = 13;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public GetTrafficSettingsRequest()
		{
			
		}

		#region Properties
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "GetTrafficSettings"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)1; } }
		#endregion

		#region Actions
		

		public override void Write(BinaryWriter writer)
		{
			
		}

		public override void Read(BinaryReader reader, int dataLength)
		{
			try
			{
				// No bytes are consumed, so the reader is left where the caller positioned it.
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
