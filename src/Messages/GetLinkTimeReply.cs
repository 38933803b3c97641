/*
 * A reply with code 42 whose body is one ASCII string, exposed as LinkTime. Write emits that
 * string, and Read replaces it from the stream and sets the packet to Loaded, or to Faulted before
 * rethrowing a read error. GetLinkTimeRequest shares the code, label and descriptor and carries no
 * body.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Mapping]
    internal class GetLinkTimeReply
        : ReadableValue<GetLinkTimeReply>
    {                
        private AsciiStringValue m_linktime;
        public const byte CommandCode = 42;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public GetLinkTimeReply()
        {
            // The default holds a fresh AsciiStringValue, so Write can be called before LinkTime
            // is set.
            m_linktime = new AsciiStringValue();
        }
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public GetLinkTimeReply( AsciiStringValue linktime)
        {
            m_linktime = linktime;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public AsciiStringValue LinkTime
        {
            get { return m_linktime; }
            set { m_linktime = value; }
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
            get { return "GetLinkTime"; }
        }

        public override byte Level {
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
                // The string is the only field, so it alone makes up the body.
                m_linktime.Write(w);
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
                // Reading the one string completes the body, mirroring Write.
                TypeCodes.ReadInstance(r, out m_linktime);

                // Loaded means LinkTime now holds the value read from the stream.
                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // On failure the state is Faulted and the exception continues to the caller.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
