/*
 * Carries a reply with code 24 made of twelve fields: nine UInt32Value wrappers and three enums
 * (BoolMode, SizeClass, PriorityLevel) at the second, fourth and sixth positions. Each private
 * field has one public property. Write and Read walk the fields in one fixed order, using each
 * wrapper's own Write with TypeCodes.ReadInstance, and SerializableObject's WriteEnum and ReadEnum
 * for the enums. Read sets the inherited packet state to Loaded after the last field, or to
 * Faulted on any exception. FirmwareBankInfoRequest shares the code, label and descriptor.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    // Get information about the firmware currently loaded in each of the banks
    [Mapping]
    internal class FirmwareBankInfoReply
        : ReadableValue<FirmwareBankInfoReply>
    {                
        private UInt32Value m_stsvernum;
        private BoolMode m_stspartnum;
        private UInt32Value m_execsvernum;
        private SizeClass m_activefw;
        private UInt32Value m_execpartnum;
        private PriorityLevel m_fwidres;
        private UInt32Value m_execframe;
        private UInt32Value m_execinstr;
        private UInt32Value m_execsns;
        private UInt32Value m_stsframe;
        private UInt32Value m_stsinstr;
        private UInt32Value m_stssns;
        /// <summary>
        /// This is the same value as FirmwareBankInfoRequest.CommandCode, and Port returns it.
        /// </summary>
        public const byte CommandCode = 24;

		/// <summary>
		/// Construct new object setting default values
		/// </summary>
        public FirmwareBankInfoReply()
        {
            // Wrapper fields get fresh instances and enum fields get Off or the enum's zero value,
            // so Write can run on a newly built reply without setting anything first.
            m_stsvernum = new UInt32Value();
            m_stspartnum = BoolMode.Off;
            m_execsvernum = new UInt32Value();
            m_activefw = default(SizeClass);
            m_execpartnum = new UInt32Value();
            m_fwidres = default(PriorityLevel);
            m_execframe = new UInt32Value();
            m_execinstr = new UInt32Value();
            m_execsns = new UInt32Value();
            m_stsframe = new UInt32Value();
            m_stsinstr = new UInt32Value();
            m_stssns = new UInt32Value();
        }
		
		
		/// <summary>
		/// Construct new object from specified values
		/// </summary>
        public FirmwareBankInfoReply( UInt32Value stsvernum,  BoolMode stspartnum,  UInt32Value execsvernum,  SizeClass activefw,  UInt32Value execpartnum,  PriorityLevel fwidres,  UInt32Value execframe,  UInt32Value execinstr,  UInt32Value execsns,  UInt32Value stsframe,  UInt32Value stsinstr,  UInt32Value stssns)
        {
            // Assigns each argument to its field in declaration order, which is also the wire
            // order, with no validation.
            m_stsvernum = stsvernum;
            m_stspartnum = stspartnum;
            m_execsvernum = execsvernum;
            m_activefw = activefw;
            m_execpartnum = execpartnum;
            m_fwidres = fwidres;
            m_execframe = execframe;
            m_execinstr = execinstr;
            m_execsns = execsns;
            m_stsframe = stsframe;
            m_stsinstr = stsinstr;
            m_stssns = stssns;
        }

        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------
        public UInt32Value Header
        {
            get { return m_stsvernum; }
            set { m_stsvernum = value; }
        }

        public BoolMode BankState
        {
            get { return m_stspartnum; }
            set { m_stspartnum = value; }
        }

        public UInt32Value Size
        {
            get { return m_execsvernum; }
            set { m_execsvernum = value; }
        }

        public SizeClass BankType
        {
            get { return m_activefw; }
            set { m_activefw = value; }
        }

        public UInt32Value Checksum
        {
            get { return m_execpartnum; }
            set { m_execpartnum = value; }
        }

        public PriorityLevel BankStatus
        {
            get { return m_fwidres; }
            set { m_fwidres = value; }
        }

        public UInt32Value Version
        {
            get { return m_execframe; }
            set { m_execframe = value; }
        }

        public UInt32Value Crc
        {
            get { return m_execinstr; }
            set { m_execinstr = value; }
        }

        public UInt32Value Timestamp
        {
            get { return m_execsns; }
            set { m_execsns = value; }
        }

        public UInt32Value Address4
        {
            get { return m_stsframe; }
            set { m_stsframe = value; }
        }

        public UInt32Value Length
        {
            get { return m_stsinstr; }
            set { m_stsinstr = value; }
        }

        /// <summary>
        /// This Kind property is a UInt32Value, separate from the inherited packet state, which
        /// Read reaches through base.Kind.
        /// </summary>
        public UInt32Value Kind
        {
            get { return m_stssns; }
            set { m_stssns = value; }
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

        public override byte Level {
            get { return 50; }
        }

        /// <summary>
        /// Descriptor is 0 here, the same as in FirmwareBankInfoRequest.
        /// </summary>
        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        /// <summary>
        /// The wire order is fixed as UInt32, BoolMode, UInt32, SizeClass, UInt32, PriorityLevel,
        /// then six UInt32 values, and Read must mirror it exactly. The enums go through WriteEnum
        /// rather than a wrapper's Write.
        /// </summary>
        public override void Write(System.IO.BinaryWriter w)
        {
            try
            {
                m_stsvernum.Write(w);
                SerializableObject.WriteEnum<BoolMode>(m_stspartnum, w);
                m_execsvernum.Write(w);
                SerializableObject.WriteEnum<SizeClass>(m_activefw, w);
                m_execpartnum.Write(w);
                SerializableObject.WriteEnum<PriorityLevel>(m_fwidres, w);
                m_execframe.Write(w);
                m_execinstr.Write(w);
                m_execsns.Write(w);
                m_stsframe.Write(w);
                m_stsinstr.Write(w);
                m_stssns.Write(w);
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
                TypeCodes.ReadInstance(r, out m_stsvernum);
                // The result of ReadEnum is cast back to the enum type before it is stored, and
                // the SizeClass and PriorityLevel fields below follow the same pattern.
                m_stspartnum = (BoolMode)SerializableObject.ReadEnum<BoolMode>(r);
                TypeCodes.ReadInstance(r, out m_execsvernum);
                m_activefw = (SizeClass)SerializableObject.ReadEnum<SizeClass>(r);
                TypeCodes.ReadInstance(r, out m_execpartnum);
                m_fwidres = (PriorityLevel)SerializableObject.ReadEnum<PriorityLevel>(r);
                TypeCodes.ReadInstance(r, out m_execframe);
                TypeCodes.ReadInstance(r, out m_execinstr);
                TypeCodes.ReadInstance(r, out m_execsns);
                TypeCodes.ReadInstance(r, out m_stsframe);
                TypeCodes.ReadInstance(r, out m_stsinstr);
                TypeCodes.ReadInstance(r, out m_stssns);

                // The base prefix is needed because this class declares its own Kind property of
                // type UInt32Value. The state becomes Loaded only after all twelve fields are
                // read.
                base.Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                // Any failure marks the reply Faulted and rethrows. Fields already read keep their
                // new values, and later fields keep their old ones.
                base.Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
