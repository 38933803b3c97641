/*
 * Defines the request for command code 14, which carries no body: Write emits nothing and Read
 * consumes no bytes. Its command code, label, level and descriptor are the same values
 * CollectLogDataReply reports.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence][Obsolete]
	class CollectLogDataRequest : ValueRecord<CollectLogDataRequest>
	{
		public const byte CommandCode = 14;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public CollectLogDataRequest()
		{
			
		}

		#region Properties
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "CollectLogData"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)30; } }
		#endregion

		#region Actions
		

		public override void Write(BinaryWriter writer)
		{
			
		}

		public override void Read(BinaryReader reader, int dataLength)
		{
			try
			{
				// With no fields to read, Read only marks the packet Loaded and leaves the reader
				// position unchanged.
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
