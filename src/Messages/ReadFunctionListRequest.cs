/*
 * A request with code 101 and descriptor 2 whose body is one ByteValue, exposed as Payload. Write
 * emits the value, and Read replaces it and marks the packet Loaded, or Faulted before rethrowing.
 * ReadFunctionListReply begins its body with the same ByteValue type and follows it with a list.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    //Read Function list
    [Sequence]
    internal class ReadFunctionListRequest
        : ValueRecord<ReadFunctionListRequest>
    {
        private ByteValue m_classfilter;
        /// <summary>
        /// This is the same value as ReadFunctionListReply.CommandCode, and Port returns it.
        /// </summary>
        public const byte CommandCode = 101;

                        
		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public ReadFunctionListRequest()
        {
            // The default starts from a fresh ByteValue, so the request can be written before
            // Payload is set.
            m_classfilter = new ByteValue();
        }
		
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public ReadFunctionListRequest( ByteValue classfilter)
        {
            m_classfilter = classfilter;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public ByteValue Payload
        {
            get { return m_classfilter; }
            set { m_classfilter = value; }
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
            get { return "ReadFunctionList"; }
        }

        public override byte Level
        {
            get { return 50; }
        }

        public override UInt16Value Descriptor
        {
            // Descriptor 2 matches ReadFunctionListReply.
            get { return (UInt16Value)2; }
        }

        public override void Write(System.IO.BinaryWriter w)
        {
            try
            {
                m_classfilter.Write(w);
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
                // Only one byte value is read, mirroring Write.
                TypeCodes.ReadInstance(r, out m_classfilter);
                
                // Loaded means Payload now holds the value from the stream.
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
