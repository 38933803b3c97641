/*
 * A request with code 24 whose whole body is a single ByteValue, exposed as Payload. Write emits
 * that value, and Read replaces it from the stream, then marks the packet Loaded, or Faulted if
 * reading throws. The request shares its code, label and descriptor with FirmwareBankInfoReply, so
 * within this code only the base type and the attribute tell the two apart.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    // Get information about the firmware currently loaded in each of the banks
    [Sequence]
    internal class FirmwareBankInfoRequest
        : ValueRecord<FirmwareBankInfoRequest>
    {
        private ByteValue m_payload;
        /// <summary>
        /// This is identical to FirmwareBankInfoReply.CommandCode, and Port returns it.
        /// </summary>
        public const byte CommandCode = 24;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public FirmwareBankInfoRequest()
        {
            m_payload = new ByteValue();
        }
		
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public FirmwareBankInfoRequest( ByteValue payload)
        {
            m_payload = payload;
        }
                        
        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public ByteValue Payload
        {
            get { return m_payload; }
            set { m_payload = value; }
        }


        public override byte Port
        {
            get { return CommandCode; }
        }
    
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label
        {
            get { return "FirmwareBankInfo"; }
        }

        public override byte Level
        {
            get { return 50; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        /// <summary>
        /// The body is only the payload, and nothing else is written before or after it.
        /// </summary>
        public override void Write(System.IO.BinaryWriter w)
        {
            try
            {
                m_payload.Write(w);
            }
            catch(System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader r, int bodyLength)
        {
            try
            {
                TypeCodes.ReadInstance(r, out m_payload);
                
                // Kind becomes Loaded only after the payload has been read. On failure the catch
                // below sets Faulted and rethrows.
                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
