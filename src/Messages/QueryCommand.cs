/*
 * Models the query request: a 32-bit payload, a 32-bit criteria value and a DeviceConfig2 header.
 * Write emits the three fields in that order and Read takes them back in the same order, so the
 * two methods must change together whenever a field is added or moved. Kind reports the read
 * outcome: Loaded after the header is read, or Faulted if any read throws, and the exception is
 * rethrown. The port, label, level and descriptor match those of QueryCommandResponse.
 */
using System;
using System.IO;
using System.ComponentModel;
namespace Messages
{
   
       
    [Sequence]
    internal class QueryCommand : ValueRecord<QueryCommand>
    {
        #region Properties and member variables
        private UInt32Value _payload;

        /// <summary>For the server: A handle to one query context.
        /// </summary>
        
        public UInt32Value Payload 
        { 
            get { return _payload; } 
            set { _payload = value; }
        } 
        private UInt32Value _criteria;

        public UInt32Value Criteria 
        { 
            get { return _criteria; } 
            set { _criteria = value; }
        } 
        private DeviceConfig2 _header;

        public DeviceConfig2 Header 
        { 
            get { return _header; } 
            set { _header = value; }
        } 
        /// <summary>
        /// CommandId 3 is shared with QueryCommandResponse, so the command and its result use the
        /// same port.
        /// </summary>
        public const byte CommandId =  3; 
        /// <summary>COMMAND bit is not set
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault {get {return false;}} 
		public override byte Port { get { return CommandId; } }
		public override String Label { get { return "QueryCommand"; } }
 
		public override byte Level { get { return 251; } }
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		
        #endregion Properties and member variables
        #region  Constructors
        public QueryCommand()
        {
		   _payload = new UInt32Value();
		   _criteria = new UInt32Value();
		   // Every field gets a fresh object, so a default request can be written immediately.
		   _header = new DeviceConfig2();
        }
        public QueryCommand(UInt32Value _payload, UInt32Value _criteria, DeviceConfig2 _header)
        {
            this._payload = _payload;
            this._criteria = _criteria;
            this._header = _header;
        }
        #endregion Constructors
        #region Serialization
		public override void Write(BinaryWriter bw) // throws IOException
		{ 
			 try { 
			// Payload goes first, then criteria, then header. A reader expecting any other order
			// would put each value into the wrong field.
			_payload.Write(bw);
       
			_criteria.Write(bw); 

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
			// Payload and criteria have the same type. Swapping these two lines would raise no
			// error but would silently exchange their values.
			TypeCodes.ReadInstance<UInt32Value>(br, out _payload);
			TypeCodes.ReadInstance<UInt32Value>(br, out _criteria);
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
