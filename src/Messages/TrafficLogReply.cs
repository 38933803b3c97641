/*
 * Holds the message for command code 12, which carries a seven-field body: a byte header, a UInt16
 * message type, a UInt32 session, a flag, an ExtraPayload enum, a UInt32 trailer and a second
 * flag. Write emits the fields in exactly that order and Read consumes them in the same order, so
 * adding, removing or reordering a field means changing both methods together. Unlike the other
 * replies it derives from ValueRecord with the Sequence attribute, while its request uses
 * ReadableValue and Mapping.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	class TrafficLogReply : ValueRecord<TrafficLogReply>
	{
		private ByteValue _header;
		private UInt16Value _messageType;
		private UInt32Value _session;
		private BoolValue _details;
		private ExtraPayload _channel;
		private UInt32Value _trailer;
		private BoolValue _extraDetails;
		public const byte CommandCode = 12;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public TrafficLogReply()
		{
			
			_header = new ByteValue();
			
			_messageType = new UInt16Value();
			
			_session = new UInt32Value();
			
			_details = new BoolValue();
			
			// The enum field has no object to construct, so a default-built reply starts with
			// ExtraPayload.Connected.
			_channel = ExtraPayload.Connected;
			
			_trailer = new UInt32Value();
			
			_extraDetails = new BoolValue();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="header">The ByteValue to be placed</param>
		/// <param name="messageType">The UInt16Value to be placed</param>
		/// <param name="session">The UInt32Value to be placed</param>
		/// <param name="details">The BoolValue to be placed</param>
		/// <param name="channel">The ExtraPayload to be placed</param>
		/// <param name="trailer">The UInt32Value to be placed</param>
		/// <param name="extraDetails">The BoolValue to be placed</param>
		public TrafficLogReply(ByteValue header, UInt16Value messageType, UInt32Value session, BoolValue details, ExtraPayload channel, UInt32Value trailer, BoolValue extraDetails)
		{

			// All arguments are stored as given; a null for any argument other than channel makes
			// Write throw NullReferenceException at that field, after the earlier fields have
			// already been passed to the writer.
			_header = header;
			_messageType = messageType;
			_session = session;
			_details = details;
			_channel = channel;
			_trailer = trailer;
			_extraDetails = extraDetails;

		}

		#region Properties
		
		public ByteValue Header
		{
			get { return _header; }
			set { _header = value; }
		}
		
		public UInt16Value MessageType
		{
			get { return _messageType; }
			set { _messageType = value; }
		}
		
		public UInt32Value Session
		{
			get { return _session; }
			set { _session = value; }
		}
		
		public BoolValue Details
		{
			get { return _details; }
			set { _details = value; }
		}
		
		public ExtraPayload Channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		
		public UInt32Value Trailer
		{
			get { return _trailer; }
			set { _trailer = value; }
		}
		
		public BoolValue ExtraDetails
		{
			get { return _extraDetails; }
			set { _extraDetails = value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "TrafficLog"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
		#endregion

		#region Actions
		

		public override void Write(BinaryWriter writer)
		{
			try
			{
				_header.Write(writer);
				_messageType.Write(writer);
				_session.Write(writer);
				_details.Write(writer);
				// The enum goes through SerializableObject.WriteEnum rather than a Write method,
				// and Read mirrors this with ReadEnum at the same position.
				SerializableObject.WriteEnum<ExtraPayload>(_channel, writer);
				_trailer.Write(writer);
				_extraDetails.Write(writer);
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
				
				TypeCodes.ReadInstance(reader, out _header);
				
				TypeCodes.ReadInstance(reader, out _messageType);
				
				TypeCodes.ReadInstance(reader, out _session);
				
				TypeCodes.ReadInstance(reader, out _details);
				
				_channel = (ExtraPayload)SerializableObject.ReadEnum<ExtraPayload>(reader);
				
				TypeCodes.ReadInstance(reader, out _trailer);
				
				TypeCodes.ReadInstance(reader, out _extraDetails);
				Kind = PacketKind.Loaded;
				
			}
			catch (Exception)
			{
				// Fields read before a failure keep their new values, so a Faulted reply can mix
				// fresh and old data; for example, a failure while reading _session leaves _header
				// and _messageType already updated.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		
	}
}
