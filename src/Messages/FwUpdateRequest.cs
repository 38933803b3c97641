/*
 * A request with code 15 and descriptor 3 carrying ten fields: a FileArea enum, an ASCII string, a
 * bool, six UInt32 values and a trailing ASCII string. Every field has a public property, and the
 * default constructor starts from FileArea.None and fresh wrapper instances. Write and Read
 * traverse the fields in one fixed order with the enum first. Read marks the packet Loaded after
 * the last field, or Faulted if any step throws. FwUpdateReply uses the same code and descriptor
 * but has no body.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Sequence]
    internal class FwUpdateRequest
        : ValueRecord<FwUpdateRequest>
    {
        private Brimeto.Core.FileTransfer.FileArea m_area;
        private AsciiStringValue m_subctrl;
        private BoolValue m_filler;
        private UInt32Value m_lotnum;
        private UInt32Value m_productnum;
        private UInt32Value m_ispframepartnum;
        private UInt32Value m_ispinstrpartnum;
        private UInt32Value m_ispsnum;
        private UInt32Value m_blockd;
        private AsciiStringValue m_tail;
        public const byte CommandCode = 15;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public FwUpdateRequest()
        {
            // FileArea.None is the starting area, so a caller that never sets Area sends None as
            // the first value on the wire.
            m_area = Brimeto.Core.FileTransfer.FileArea.None;
            m_subctrl = new AsciiStringValue();
            m_filler = new BoolValue();
            m_lotnum = new UInt32Value();
            m_productnum = new UInt32Value();
            m_ispframepartnum = new UInt32Value();
            m_ispinstrpartnum = new UInt32Value();
            m_ispsnum = new UInt32Value();
            m_blockd = new UInt32Value();
            m_tail = new AsciiStringValue();
        }
		
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public FwUpdateRequest( Brimeto.Core.FileTransfer.FileArea area,  AsciiStringValue subctrl,  BoolValue filler,  UInt32Value lotnum,  UInt32Value productnum,  UInt32Value ispframepartnum,  UInt32Value ispinstrpartnum,  UInt32Value ispsnum,  UInt32Value blockd,  AsciiStringValue tail)
        {
            // Arguments are stored as given, and the parameter order matches the wire order used
            // by Write and Read.
            m_area = area;
            m_subctrl = subctrl;
            m_filler = filler;
            m_lotnum = lotnum;
            m_productnum = productnum;
            m_ispframepartnum = ispframepartnum;
            m_ispinstrpartnum = ispinstrpartnum;
            m_ispsnum = ispsnum;
            m_blockd = blockd;
            m_tail = tail;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public Brimeto.Core.FileTransfer.FileArea Area
        {
            get { return m_area; }
            set { m_area = value; }
        }

        public AsciiStringValue Data
        {
            get { return m_subctrl; }
            set { m_subctrl = value; }
        }

        public BoolValue Flags
        {
            get { return m_filler; }
            set { m_filler = value; }
        }

        /// <summary>
        /// Header and Footer map to the fourth and fifth wire fields, not to the start and end of
        /// the message. The last field written is Tail.
        /// </summary>
        public UInt32Value Header
        {
            get { return m_lotnum; }
            set { m_lotnum = value; }
        }

        public UInt32Value Footer
        {
            get { return m_productnum; }
            set { m_productnum = value; }
        }

        /// <summary>
        /// BlockA through BlockD are the sixth to ninth wire fields, in that order.
        /// </summary>
        public UInt32Value BlockA
        {
            get { return m_ispframepartnum; }
            set { m_ispframepartnum = value; }
        }

        public UInt32Value BlockB
        {
            get { return m_ispinstrpartnum; }
            set { m_ispinstrpartnum = value; }
        }

        public UInt32Value BlockC
        {
            get { return m_ispsnum; }
            set { m_ispsnum = value; }
        }

        public UInt32Value BlockD
        {
            get { return m_blockd; }
            set { m_blockd = value; }
        }

        public AsciiStringValue Tail
        {
            get { return m_tail; }
            set { m_tail = value; }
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
            get { return "FwUpdate"; }
        }

        public override byte Level
        {
            get { return 50; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)3; }
        }

        /// <summary>
        /// The enum is written first through WriteEnum, then each wrapper writes itself. Read must
        /// keep this exact order, or every field after a change is misread.
        /// </summary>
        public override void Write(System.IO.BinaryWriter w)
        {
            try
            {
                SerializableObject.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.m_area, w);
                m_subctrl.Write(w);
                m_filler.Write(w);
                m_lotnum.Write(w);
                m_productnum.Write(w);
                m_ispframepartnum.Write(w);
                m_ispinstrpartnum.Write(w);
                m_ispsnum.Write(w);
                m_blockd.Write(w);
                m_tail.Write(w);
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
                // The result of ReadEnum is cast back to FileArea, and reading it first matches
                // the order in Write.
                this.m_area = (Brimeto.Core.FileTransfer.FileArea)SerializableObject.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(r);
                TypeCodes.ReadInstance(r, out m_subctrl);
                TypeCodes.ReadInstance(r, out m_filler);
                TypeCodes.ReadInstance(r, out m_lotnum);
                TypeCodes.ReadInstance(r, out m_productnum);
                TypeCodes.ReadInstance(r, out m_ispframepartnum);
                TypeCodes.ReadInstance(r, out m_ispinstrpartnum);
                TypeCodes.ReadInstance(r, out m_ispsnum);
                TypeCodes.ReadInstance(r, out m_blockd);
                TypeCodes.ReadInstance(r, out m_tail);

                // Loaded is set only after all ten fields have been read.
                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // A failure midway leaves earlier fields replaced and later ones unchanged, marks
                // the request Faulted and rethrows.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
