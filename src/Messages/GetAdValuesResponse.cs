using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Reply to GetAdValuesRequest, matched on OpCode 2 with Level 32 and Descriptor 2.
    /// </summary>
    [Mapping]
    internal class GetAdValuesResponse : ReadableValue<GetAdValuesResponse>
    {
        #region Members
        /// <summary>
        /// Holds one TelemetryPayload per entry, each with its own header, text and readings.
        /// </summary>
        private ItemList<TelemetryPayload> adValues;
        public const byte OpCode = 2;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetAdValuesResponse()
        {
            // Empty list by default, so Write on a new instance succeeds before any Read.
            this.adValues = new ItemList<TelemetryPayload>();
        }

        /// <summary>
        /// parameter constructor
        /// </summary>
        /// <param name="aValues">adc values</param>
        public GetAdValuesResponse(ItemList<TelemetryPayload> aValues)
        {
            // Stores the caller's list as given, without a copy.
            this.adValues = aValues;
        }
        #endregion

        /// <summary>
        /// Specifies the Adc data
        /// </summary>
        public TelemetryPayload[] AdValues
        {
            // Each get builds an array from the list; changing its elements' slots needs a set to
            // take effect.
            get { return (TelemetryPayload[])adValues; }
            set { adValues = (ItemList<TelemetryPayload>)value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        /// <summary>
        /// Identifer applicable to this message (returns OpCode)
        /// </summary>
        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get
            {
                return "GetAdValues";
            }
        }


        public override byte Level
        {
            get { return 32; }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        #region Public_Methods

        /// <summary>
        /// Serialize to array of bytes.
        /// </summary>
        /// <param name="writer">Raw data sink for output.</param>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                adValues.Write(writer);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize from raw bytes.
        /// </summary>
        /// <param name="reader">binary data</param>
        /// <param name="size">Size of the data.</param>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                // The whole list, including each nested TelemetryPayload, is read in one call.
                TypeCodes.ReadInstance<ItemList<TelemetryPayload>>(reader, out adValues);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Faulted is set before rethrowing, so a failed read is visible through Kind.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
