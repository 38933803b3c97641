/*
 * A message with code 39 whose body is one ItemList of ASCII strings. The list is stored as an
 * ItemList so that it can write and read itself, while the Items property exposes it as an array
 * through ItemList's explicit conversions. Read replaces the whole list from the stream and marks
 * the packet Loaded, or Faulted before rethrowing.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Sequence]
    internal class FwUpdateSubControllerList
        : ValueRecord<FwUpdateSubControllerList>
    {                
        private ItemList<AsciiStringValue> m_rsp;
        public const byte CommandCode = 39;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public FwUpdateSubControllerList()
        {
            // The default holds a fresh ItemList instance, so Write has a list object to call.
            m_rsp = new ItemList<AsciiStringValue>();
        }
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public FwUpdateSubControllerList( ItemList<AsciiStringValue> rsp)
        {
            m_rsp = rsp;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public AsciiStringValue[] Items
        {
            // Getting Items converts the stored list to an array, and setting it converts the
            // array back and replaces the stored list.
            get { return (AsciiStringValue[])m_rsp; }
            set { m_rsp = (ItemList<AsciiStringValue>)value; }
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
            get { return "FwUpdateSubController"; }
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
                // The list is the entire body, written in one call.
                m_rsp.Write(w);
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
                // The whole list is read as one value through ReadInstance, in the same form Write
                // emits it.
                TypeCodes.ReadInstance(r, out m_rsp);

                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // On failure the message is marked Faulted before the exception continues to the
                // caller.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
