/*
 * Models the close request as a message whose body is a single 32-bit payload value. Write puts
 * that value on the stream and Read takes it back, setting Kind to Loaded on success or to Faulted
 * before rethrowing any failure. Port 2, the CloseCommand label, level 251 and descriptor 3 are
 * the same as in CloseCommandWithStatus, so these values alone do not tell the two types apart.
 */
using System;
using System.IO;
using System.ComponentModel;
namespace Messages
{
   
       
    /// <summary>This is the command to close a query.
    /// </summary>
    [Sequence]
    internal class CloseCommand2 : ValueRecord<CloseCommand2>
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
        /// <summary>
        /// Port returns this constant. Changing it here alone would give this message a different
        /// port from CloseCommandWithStatus, which also uses 2.
        /// </summary>
        public const byte CommandId =  2; 
        /// <summary>COMMAND bit is not set
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault {get {return false;}} 
		public override byte Port { get { return CommandId; } }
		public override String Label { get { return "CloseCommand"; } }
 
		public override byte Level { get { return 251; } }
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		
        #endregion Properties and member variables
        #region  Constructors
        public CloseCommand2()
        {
		   // Because the payload starts as a fresh value rather than null, Write works on a
		   // command built with no arguments.
		   _payload = new UInt32Value();
        }
        public CloseCommand2(UInt32Value _payload)
        {
            this._payload = _payload;
        }
        #endregion Constructors
        #region Serialization
		public override void Write(BinaryWriter bw) // throws IOException
		{ 
			 try { 
			
				_payload.Write(bw); 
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
			// Kind becomes Loaded only after the payload read returns. On any exception Kind
			// becomes Faulted and the exception still reaches the caller.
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
