/*
 * Defines the request for command code 10, which has no body: Write writes nothing and Read only
 * sets Kind to Loaded. It carries no session value, unlike UnlockAccessLevelRequest, and reports
 * IsDefault as false.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	class UnregisterClientRequest2 : ValueRecord<UnregisterClientRequest2>
	{
		public const byte CommandCode = 10;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public UnregisterClientRequest2()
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
		

		/// <summary>
		/// An empty Write leaves the body of this request at zero bytes.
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
