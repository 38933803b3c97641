/*
 * Holds the reply for command code 9, whose body is a single UInt32Value stored as Session. Write
 * emits that value and Read replaces the field from the stream, marking Kind Loaded, or Faulted
 * before rethrowing on failure. IsDefault returns true here, unlike most of the message types
 * alongside it.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	class RegisterClientReply : ReadableValue<RegisterClientReply>
	{
		private UInt32Value _session;
		public const byte CommandCode = 9;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public RegisterClientReply()
		{
			
			// A new UInt32Value keeps Session non-null, so a default-built reply can be written.
			_session = new UInt32Value();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="session">The UInt32Value to be placed</param>
		public RegisterClientReply(UInt32Value session)
		{

			// The session value is stored as given, without a null check.
			_session = session;

		}

		#region Properties
		
		public UInt32Value Session
		{
			get { return _session; }
			set { _session = value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return true; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "RegisterClientToSupervisor"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		#endregion

		#region Actions

		public override void Write(BinaryWriter writer)
		{
			try
			{
				_session.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}

		}

		public override void Read(BinaryReader reader, int dataLength)
		{
			try
			{
				
				TypeCodes.ReadInstance(reader, out _session);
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
