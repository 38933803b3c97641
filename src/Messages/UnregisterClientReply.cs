/*
 * Defines the reply for command code 10, which has no body: Write writes nothing and Read marks
 * Kind Loaded without consuming bytes. Its label UnregisterClientFromSupervisor and descriptor 3
 * match UnregisterClientRequest2.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	class UnregisterClientReply : ReadableValue<UnregisterClientReply>
	{
		public const byte CommandCode = 10;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public UnregisterClientReply()
		{
			
		}

		#region Properties
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "UnregisterClientFromSupervisor"; } }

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
				
				// No bytes are consumed, so the reader position is unchanged when Read returns.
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
