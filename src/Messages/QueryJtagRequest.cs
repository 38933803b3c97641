/*
 * A request with code 16 whose body is a single ASCII string, exposed as Data. Write emits the
 * string, and Read replaces it and marks the packet Loaded, or Faulted before rethrowing on error.
 * QueryJtagReply shares the code, label and descriptor, and its body is a list of FirmwareState
 * entries instead.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Sequence]
    internal class QueryJtagRequest
        : ValueRecord<QueryJtagRequest>
    {
        private AsciiStringValue m_mode;
        public const byte CommandCode = 16;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public QueryJtagRequest()
        {
            // The default is a fresh AsciiStringValue, so the request can be written without
            // setting Data.
            m_mode = new AsciiStringValue();
        }
		
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public QueryJtagRequest( AsciiStringValue mode)
        {
            m_mode = mode;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public AsciiStringValue Data
        {
            get { return m_mode; }
            set { m_mode = value; }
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
            get { return "QueryJtag"; }
        }

        public override byte Level
        {
            get { return 50; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(System.IO.BinaryWriter w)
        {
            try
            {
                // The string is the whole body, and nothing is written before or after it.
                m_mode.Write(w);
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
                // Read mirrors Write by reading one string and then setting Loaded.
                TypeCodes.ReadInstance(r, out m_mode);

                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // Faulted is recorded before the exception is rethrown, so the failure is also
                // visible on the object.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
