/*
 * Defines the bodiless request for command code 15: Write writes no bytes and Read only marks the
 * packet Loaded. Its label and descriptor match GetCapabilitiesReply.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence][Obsolete]
	class GetCapabilitiesRequest2 : ValueRecord<GetCapabilitiesRequest2>
	{
		/// <summary>
		/// Port returns this code, so changing it changes the port the request reports, which would
		/// then differ from the 15 that GetCapabilitiesReply reports.
		/// </summary>
		public const byte CommandCode = 15;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public GetCapabilitiesRequest2()
		{
			
		}

		#region Properties
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "GetCapabilities"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
		#endregion

		#region Actions
		

		public override void Write(BinaryWriter writer)
		{
			
		}

		public override void Read(BinaryReader reader, int dataLength)
		{
			try
			{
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
