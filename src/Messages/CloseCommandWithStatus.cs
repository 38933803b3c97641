/*
 * Models the reply to a close request: a 32-bit payload, a completion status and a DeviceConfig2
 * header, written and read in exactly that order. Read records the outcome in Kind. Kind is Loaded
 * once all three fields are read, or Faulted when any step throws, after which the exception is
 * rethrown. It reuses port 2, the CloseCommand label, level 251 and descriptor 3 from
 * CloseCommand2. Its default constructor fills every field, so a new instance can be written at
 * once.
 */
using System;
using System.ComponentModel;
using System.IO;
namespace Messages
{

    
    [Mapping]
    internal class CloseCommandWithStatus : ReadableValue<CloseCommandWithStatus>
    {
        #region Properties and member variables
        private UInt32Value _payload;

        public UInt32Value Payload
        {
            get { return _payload; }
            set { _payload = value; }
        }

        private CompletionStatus _status;

        /// <summary>OK or error status of the Query.
        /// </summary>
        public CompletionStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private DeviceConfig2 _header;

        public DeviceConfig2 Header
        {
            get { return _header; }
            set { _header = value; }
        }
        public const byte CommandId = 2;
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override byte Port { get { return CommandId; } }
        public override String Label { get { return "CloseCommand"; } }
        public override byte Level { get { return 251; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        #endregion Properties and member variables
        #region  Constructors
        public CloseCommandWithStatus()
        {
            _payload = new UInt32Value();
            // A new reply reports Success until Status is set or Read replaces it.
            _status = CompletionStatus.Success;
            _header = new DeviceConfig2();
        }
         
         public CloseCommandWithStatus(UInt32Value _payload, CompletionStatus _status, DeviceConfig2 _header)
        {
            this._payload = _payload;
            this._status = _status;
            // The three values are stored as given, with no checks.
            this._header = _header;
        }
        #endregion Constructors
        #region Serialization
		public override void Write(BinaryWriter bw) // throws IOException
		{ 
			try{
			_payload.Write(bw);
			//enum fields
			SerializableObject.WriteEnum<CompletionStatus>(_status, bw);
			//Object fields
            _header.Write(bw);
			}
			catch (Exception)
			{
				 throw;
			}
		}
		public override void Read(BinaryReader br, Int32 packetLength) // throws IOException
		{
			try {
			// Read must take the fields in the order Write emits them (payload, status, header),
			// because each read continues where the previous one stopped in the stream.
			TypeCodes.ReadInstance<UInt32Value>(br, out _payload);
			//enum fields
			_status = (CompletionStatus) SerializableObject.ReadEnum<CompletionStatus>(br);
			//Object fields
			TypeCodes.ReadInstance<DeviceConfig2>(br, out _header);
			this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
        #endregion Serialization

	} 
}
