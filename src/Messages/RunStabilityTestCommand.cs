using Brimeto.Types;
using Messages;
using System;

namespace Messages
{
    /// <summary>
    /// The stability test command writes two enums followed by a 32-bit count, in that order.
    /// </summary>
    [Sequence]
    internal class RunStabilityTestCommand : ValueRecord<RunStabilityTestCommand>
    {
        #region Member Variables
        /// <summary>
        /// The prefixes on these field names do not match their types: m_iTarget is an enum and
        /// m_oOptions is an enum.
        /// </summary>
        private TransferMode m_iTarget;
        private ShutdownMode m_oOptions;
        private UInt32Value m_iMeasurement;

        public const byte CommandCode = 4;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public RunStabilityTestCommand()
            : base()
        {
            m_iTarget = TransferMode.Idle;
            m_oOptions = ShutdownMode.Immediate;
            // The parameterless constructor sets the measurement to 1.
            m_iMeasurement = new UInt32Value(1u);
        }
        /// <summary>
        /// Creates a new instance with the given values
        /// </summary>
        public RunStabilityTestCommand(TransferMode Target, ShutdownMode Options, UInt32Value Measurement)
            : base()
        {
            m_iTarget = Target;
            m_oOptions = Options;
            // Measurement is stored without a null check, so a null value makes Write throw.
            m_iMeasurement = Measurement;

        }
        #endregion
        #region Member Properties
        /// <summary>
        /// Target
        /// </summary>
        public TransferMode Target
        {
            get { return m_iTarget; }
            set { m_iTarget = value; }
        }
        /// <summary>
        /// Options
        /// </summary>
        public ShutdownMode Options
        {
            get { return m_oOptions; }
            set { m_oOptions = value; }
        }
        /// <summary>
        /// Measurement
        /// </summary>
        public UInt32Value Measurement
        {
            get { return m_iMeasurement; }
            set { m_iMeasurement = value; }
        }

        /// <summary>
        /// Command ID associated with this Command
        /// </summary>
        public override byte Port
        {
            get { return CommandCode; }
        }
        /// <summary>
        /// Whether or Not to pass along the EventID of this Command to the Module
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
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
            // Descriptor 120 is shared with RunStabilityTestReply.
            get { return (UInt16Value)120; }
        }
        #endregion
        #region Hashcode, And Overloads
        /// <summary>
        /// Serializes this instance to the given writer
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The two enums are written before the measurement, and Read follows the same
                // order.
                SerializableObject.WriteEnum<TransferMode>(m_iTarget, writer);
                SerializableObject.WriteEnum<ShutdownMode>(m_oOptions, writer);
                m_iMeasurement.Write(writer);
            }
            catch (Exception)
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
                // Fields are read in Write's order: target, options, then measurement.
                m_iTarget = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                m_oOptions = (ShutdownMode)SerializableObject.ReadEnum<ShutdownMode>(reader);
                TypeCodes.ReadInstance(reader, out m_iMeasurement);

                // Kind is set to Loaded only after all three fields are read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
