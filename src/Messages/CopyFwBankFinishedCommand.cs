/*
 * Defines a two-field message with code 5 that carries a BoolValue followed by an
 * AsciiStringValue. Write emits the two fields in that order and Read takes them back in the same
 * order, so the two methods must change together. Read records success or failure in the inherited
 * Kind before any exception leaves the method.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Element]
    internal class CopyFwBankFinishedCommand        
        : ValueKindTwo<CopyFwBankFinishedCommand>
    {
        private BoolValue m_banksrc;
        private AsciiStringValue m_chksum;
                        
		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public CopyFwBankFinishedCommand()
        {
            m_banksrc = new BoolValue();
            m_chksum = new AsciiStringValue();
        }
		
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public CopyFwBankFinishedCommand( BoolValue banksrc, AsciiStringValue chksum)
        {
            m_banksrc = banksrc;
            m_chksum = chksum;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public BoolValue Flags
        {
            get { return m_banksrc; }
            set { m_banksrc = value; }
        }

        public AsciiStringValue Data
        {
            get { return m_chksum; }
            set { m_chksum = value; }
        }

        /// <summary>
        /// Port returns this value, and unlike the other messages in this folder the class does not
        /// override Descriptor.
        /// </summary>
        public const byte CommandCode = 5;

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
            get { return "CopyFwBankFinished"; }
        }

        public override byte Level
        {
            get { return 50; }
        }


        /// <summary>
        /// Writes the bool first and the string second, the order Read expects, and passes any
        /// exception to the caller unchanged.
        /// </summary>
        public override void Write(System.IO.BinaryWriter w)
        {
            try
            {
                m_banksrc.Write(w);
                m_chksum.Write(w);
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
                // Fields are read in the order Write emits them, so reordering one side alone
                // would misread every later field.
                TypeCodes.ReadInstance(r, out m_banksrc);
                TypeCodes.ReadInstance(r, out m_chksum);
                
                // Kind becomes Loaded only after both fields have been replaced from the stream.
                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // On any read failure the message is marked Faulted and the exception is rethrown,
                // so the caller sees both the state and the error. A field read before the failure
                // keeps its new value.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
