/*
 * Defines the request for command code 11, whose body is one UInt16Value stored as MessageType.
 * Write emits that value and Read replaces the field with the value read from the stream, marking
 * Kind Loaded on success and Faulted before rethrowing on failure. It shares code 11, its label
 * and descriptor 3 with GetClientInfoReply.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	class GetClientInfoRequest : ValueRecord<GetClientInfoRequest>
	{
		private UInt16Value _messageType;
		public const byte CommandCode = 11;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public GetClientInfoRequest()
		{
			
			// A fresh request holds a new UInt16Value, so Write has a non-null field to serialize.
			_messageType = new UInt16Value();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="messageType">The UInt16Value to be placed</param>
		public GetClientInfoRequest(UInt16Value messageType)
		{

			_messageType = messageType;

		}

		#region Properties
		
		public UInt16Value MessageType
		{
			get { return _messageType; }
			set { _messageType = value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "GetClientInfo"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
		#endregion

		#region Actions
		

		public override void Write(BinaryWriter writer)
		{
			try
			{
				_messageType.Write(writer);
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
				
				TypeCodes.ReadInstance(reader, out _messageType);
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
