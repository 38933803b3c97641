/*
 * Defines the reply for command code 16, which carries no body: Write writes nothing and Read only
 * marks the packet Loaded. Its label and descriptor 3 match UnlockAccessLevelRequest, whose body
 * holds the access level and session.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	class UnlockAccessLevelReply : ReadableValue<UnlockAccessLevelReply>
	{
		public const byte CommandCode = 16;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public UnlockAccessLevelReply()
		{
			
		}

		#region Properties
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "UnlockAccessLevel"; } }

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
				
				// Nothing is read, so Kind becomes Loaded as soon as Read is called.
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
