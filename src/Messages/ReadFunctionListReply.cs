/*
 * A reply with code 101 and descriptor 2 whose body is a ByteValue followed by an ItemList of
 * PanoramaSettingsMessage entries. The byte is exposed as Header, and the list is exposed as the
 * Functions array through ItemList's explicit conversions. Write emits the byte and then the list,
 * and Read consumes them in that order. Read marks the packet Loaded at the end, or Faulted before
 * rethrowing.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    // Read Function list Responses
    [Mapping]
    internal class ReadFunctionListReply
        : ReadableValue<ReadFunctionListReply>
    {                
        private ByteValue m_classfilter;
        private ItemList<PanoramaSettingsMessage> m_flist;
        /// <summary>
        /// This value is shared with ReadFunctionListRequest, along with descriptor 2.
        /// </summary>
        public const byte CommandCode = 101;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public ReadFunctionListReply()
        {
            m_classfilter = new ByteValue();
            m_flist = new ItemList<PanoramaSettingsMessage>();
        }
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public ReadFunctionListReply( ByteValue classfilter,  ItemList<PanoramaSettingsMessage> flist)
        {
            // The byte and the list are stored as passed, in wire order.
            m_classfilter = classfilter;
            m_flist = flist;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public ByteValue Header
        {
            get { return m_classfilter; }
            set { m_classfilter = value; }
        }

        public PanoramaSettingsMessage[] Functions
        {
            // Functions returns an array converted from the stored list, and assigning it replaces
            // the list with one converted from the array.
            get { return (PanoramaSettingsMessage[])m_flist; }
            set { m_flist = (ItemList<PanoramaSettingsMessage>)value; }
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

        public override byte Level {
            get { return 50; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)2; }
        }

        public override void Write(System.IO.BinaryWriter w)
        {
            try
            {
                // The byte must come before the list, because Read expects exactly this order.
                m_classfilter.Write(w);
                m_flist.Write(w);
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
                TypeCodes.ReadInstance(r, out m_classfilter);
                TypeCodes.ReadInstance(r, out m_flist);

                // Loaded is set only after both the byte and the whole list have been read.
                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // A failure while reading the list leaves the byte already replaced, then marks
                // the reply Faulted and rethrows.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
