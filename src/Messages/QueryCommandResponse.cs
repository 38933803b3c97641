/*
 * Models the reply to a query request: a payload, a CompletionStatus and a DeviceConfig2 header.
 * Write serializes them as payload, status, header, and Read restores them in the same sequence.
 * Read leaves Kind as Loaded on success, or sets it to Faulted when a step throws and then
 * rethrows. It has the same field layout as CloseCommandWithStatus and the same port 3, label,
 * level and descriptor as QueryCommand.
 */
using System;
using System.ComponentModel;
using System.IO;
namespace Messages
{
   
    [Mapping]
    internal class QueryCommandResponse : ReadableValue<QueryCommandResponse>
    {
        #region Properties and member variables
        private UInt32Value _payload;

        /// <summary>A query handle which maches the QueryId in the corresponding command.
        /// </summary>
        
        public UInt32Value Payload 
        { 
            get { return _payload; } 
            set { _payload = value; }
        } 
        private CompletionStatus _status;

        /// <summary>Whether the Query execution was a success or what went wrong.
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

        /// <summary>
        /// This is the same value as QueryCommand.CommandId. Port returns it, so the query request
        /// and its response both carry 3.
        /// </summary>
        public const byte CommandId =  3; 
		[DefaultValue(false)]
		public override bool IsDefault { get {return false;} }
		public override byte Port { get { return CommandId; } }
		public override String Label { get { return "QueryCommand"; } }
		public override byte Level { get { return 251; } }
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        
        #endregion Properties and member variables
        #region  Constructors
        public QueryCommandResponse()
        {
		   _payload = new UInt32Value();
		   // Status starts as Success, so a response built with the default constructor reports
		   // success unless Status is changed.
		   _status = CompletionStatus.Success;
		   _header = new DeviceConfig2();
        }
         
         public QueryCommandResponse(UInt32Value _payload, 
           CompletionStatus _status, 
           DeviceConfig2 _header)
        {
            this._payload = _payload;
            this._status = _status;
            this._header = _header;
        }
        #endregion Constructors
        #region Serialization
		public override void Write(BinaryWriter bw) // throws IOException
		{ 
			try{
			
				// The enum is written between payload and header. Its position must match the
				// ReadEnum call in Read, or the header would be read from the wrong bytes.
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
			TypeCodes.ReadInstance<UInt32Value>(br, out _payload);
			//enum fields
			_status = (CompletionStatus) SerializableObject.ReadEnum<CompletionStatus>(br);
			//Object fields
			TypeCodes.ReadInstance<DeviceConfig2>(br, out _header);
			// Reaching this line means all three fields were read.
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
