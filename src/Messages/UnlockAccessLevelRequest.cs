/*
 * Defines the request for command code 16, whose body is an AccessLevel enum followed by a UInt32
 * session value. Write emits the enum through SerializableObject.WriteEnum and then the session,
 * and Read consumes them in the same order, setting Kind to Loaded or, on failure, to Faulted
 * before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	class UnlockAccessLevelRequest : ValueRecord<UnlockAccessLevelRequest>
	{
		private AccessLevel _accessLevel;
		private UInt32Value _session;
		public const byte CommandCode = 16;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public UnlockAccessLevelRequest()
		{
			
			// A default-built request asks for AccessLevel.User and holds a newly constructed
			// session value.
			_accessLevel = AccessLevel.User;
			
			_session = new UInt32Value();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="accessLevel">The AccessLevel to be placed</param>
		/// <param name="session">The UInt32Value to be placed</param>
		public UnlockAccessLevelRequest(AccessLevel accessLevel, UInt32Value session)
		{

			_accessLevel = accessLevel;
			_session = session;

		}

		#region Properties
		
		/// <summary>
		/// Level23 exposes the requested access level; it is separate from the inherited Level
		/// property, which always returns 255.
		/// </summary>
		public AccessLevel Level23
		{
			get { return _accessLevel; }
			set { _accessLevel = value; }
		}
		
		public UInt32Value Session
		{
			get { return _session; }
			set { _session = value; }
		}
		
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
			try
			{
				SerializableObject.WriteEnum<AccessLevel>(_accessLevel, writer);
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
				
				_accessLevel = (AccessLevel)SerializableObject.ReadEnum<AccessLevel>(reader);
				
				// If the session read fails, _accessLevel already holds the enum value just read.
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
