/*
 * Defines the request for command code 30, which has no body: Write writes nothing and Read
 * consumes nothing before marking the packet Loaded. Its label GetCapabilitiesV2 and descriptor 3
 * match GetCapabilitiesV2Reply.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	class GetCapabilitiesV2Request : ValueRecord<GetCapabilitiesV2Request>
	{
		public const byte CommandCode = 30;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public GetCapabilitiesV2Request()
		{
			
		}

		#region Properties
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "GetCapabilitiesV2"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
		#endregion

		#region Actions
		

		/// <summary>
		/// No bytes are written, so the serialized body of this request is empty.
		/// </summary>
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
