/*
 * A reply with code 16 holding a list of FirmwareState entries, exposed as the JtagDevices array.
 * The list is kept as an ItemList so that Write and Read can hand it to its own serialization. The
 * property converts between list and array through ItemList's explicit conversions. Read marks the
 * packet Loaded after the list is read, or Faulted before rethrowing.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Mapping]
    internal class QueryJtagReply
        : ReadableValue<QueryJtagReply>
    {                
        private ItemList<FirmwareState> m_status;
        /// <summary>
        /// This is the same value as QueryJtagRequest.CommandCode, and Port returns it.
        /// </summary>
        public const byte CommandCode = 16;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public QueryJtagReply()
        {
            m_status = new ItemList<FirmwareState>();
        }
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public QueryJtagReply( ItemList<FirmwareState> status)
        {
            m_status = status;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public FirmwareState[] JtagDevices
        {
            // Getting converts the stored list to an array, and setting converts an array back and
            // replaces the stored list.
            get { return (FirmwareState[])m_status; }
            set { m_status = (ItemList<FirmwareState>)value; }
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
                // The list is the entire body of the reply.
                m_status.Write(w);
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
                TypeCodes.ReadInstance(r, out m_status);

                // Loaded is set only after the full list has been read.
                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // On failure the reply is marked Faulted and the exception is rethrown.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
