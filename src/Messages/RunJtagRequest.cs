/*
 * A request with code 43 carrying an ASCII string followed by a bool, exposed as Data and Flags.
 * Write emits the string and then the bool, and Read consumes them in that order. Read sets the
 * packet to Loaded after both fields, or to Faulted before rethrowing any error. RunJtagReply
 * shares the code and label but has no body.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Sequence]
    internal class RunJtagRequest
        : ValueRecord<RunJtagRequest>
    {
        private AsciiStringValue m_statemachine;
        private BoolValue m_mode;
        public const byte CommandCode = 43;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public RunJtagRequest()
        {
            // The string starts as a fresh wrapper, and the bool is explicitly constructed as
            // false, so Flags starts false.
            m_statemachine = new AsciiStringValue();
            m_mode = new BoolValue(false);
        }
		
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public RunJtagRequest( AsciiStringValue statemachine,  BoolValue mode)
        {
            // Both arguments are stored as given, in wire order.
            m_statemachine = statemachine;
            m_mode = mode;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public AsciiStringValue Data
        {
            get { return m_statemachine; }
            set { m_statemachine = value; }
        }

        public BoolValue Flags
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
            get { return "RunJtag"; }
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
                // The string goes first and the bool second, and Read depends on this order.
                m_statemachine.Write(w);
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
                TypeCodes.ReadInstance(r, out m_statemachine);
                TypeCodes.ReadInstance(r, out m_mode);

                // Loaded is set only once both fields have been read.
                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // If the bool fails to read, the string already holds its new value. The request
                // is then marked Faulted and the error is rethrown.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
