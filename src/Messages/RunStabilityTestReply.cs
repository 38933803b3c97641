using Brimeto.Types;
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region Object Type
    /// <summary>
    /// A type used in XNP commands
    /// </summary>
    [Mapping]
    internal class RunStabilityTestReply : ReadableValue<RunStabilityTestReply>
    {
        #region Member Variables
        /// <summary>
        /// The reply carries five 32-bit values, A through E, which are written and read in that
        /// order.
        /// </summary>
        private UInt32Value m_oSampleA;
        private UInt32Value m_oSampleB;
        private UInt32Value m_oSampleC;
        private UInt32Value m_oSampleD;
        private UInt32Value m_oSampleE;

        /// <summary>
        /// This is equal to RunStabilityTestCommand.CommandCode.
        /// </summary>
        public const byte CommandCode = 4;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public RunStabilityTestReply()
            : base()
        {
            // All five samples default to zero only in the parameterless constructor.
            m_oSampleA = new UInt32Value(0u);
            m_oSampleB = new UInt32Value(0u);
            m_oSampleC = new UInt32Value(0u);
            m_oSampleD = new UInt32Value(0u);
            m_oSampleE = new UInt32Value(0u);
        }
        /// <summary>
        /// Creates a new instance with the given values
        /// </summary>
        public RunStabilityTestReply(UInt32Value SampleA, UInt32Value SampleB, UInt32Value SampleC, UInt32Value SampleD, UInt32Value SampleE)
            : base()
        {
            // The arguments are stored as given, and a null one throws in Write.
            m_oSampleA = SampleA;
            m_oSampleB = SampleB;
            m_oSampleC = SampleC;
            m_oSampleD = SampleD;
            m_oSampleE = SampleE;
        }
        #endregion
        #region Member Properties
        /// <summary>
        /// SampleA
        /// </summary>
        public UInt32Value SampleA
        {
            get { return m_oSampleA; }
            set { m_oSampleA = value; }
        }
        /// <summary>
        /// SampleB
        /// </summary>
        public UInt32Value SampleB
        {
            get { return m_oSampleB; }
            set { m_oSampleB = value; }
        }
        /// <summary>
        /// SampleC
        /// </summary>
        public UInt32Value SampleC
        {
            get { return m_oSampleC; }
            set { m_oSampleC = value; }
        }
        /// <summary>
        /// SampleD
        /// </summary>
        public UInt32Value SampleD
        {
            get { return m_oSampleD; }
            set { m_oSampleD = value; }
        }
        /// <summary>
        /// SampleE
        /// </summary>
        public UInt32Value SampleE
        {
            get { return m_oSampleE; }
            set { m_oSampleE = value; }
        }

        /// <summary>
        /// Whether or Not to pass along the EventID of this Command to the Module
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        /// <summary>
        /// Command ID associated with this Command
        /// </summary>
        public override byte Port
        {
            get { return CommandCode; }
        }
        /// <summary>
        /// Name associated with this Command
        /// </summary>
        public override string Label
        {
            get { return "RunStabilityTest"; }
        }
        /// <summary>
        /// Subsystem ID associated with this Command
        /// </summary>
        public override byte Level
        {
            get { return 51; }
        }
        /// <summary>
        /// Target associated with this Command
        /// </summary>
        public override UInt16Value Descriptor
        {
            // This must stay equal to the command's descriptor of 120.
            get { return (UInt16Value)120; }
        }

        #endregion

        /// <summary>
        /// Serializes this instance to the given writer
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The order A to E is the wire layout and must match Read.
                m_oSampleA.Write(writer);
                m_oSampleB.Write(writer);
                m_oSampleC.Write(writer);
                m_oSampleD.Write(writer);
                m_oSampleE.Write(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Deserializes from the given reader into this instance
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int NumBytes)
        {
            try
            {
                // Each sample is replaced in turn. A failure part way leaves the earlier samples
                // already overwritten, sets Faulted and rethrows.
                TypeCodes.ReadInstance(reader, out m_oSampleA);
                TypeCodes.ReadInstance(reader, out m_oSampleB);
                TypeCodes.ReadInstance(reader, out m_oSampleC);
                TypeCodes.ReadInstance(reader, out m_oSampleD);
                TypeCodes.ReadInstance(reader, out m_oSampleE);
                Kind = PacketKind.Loaded;
            }
            catch(Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }

    }
    #endregion
}
