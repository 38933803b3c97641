using System;
using Brimeto.Types;
using Brimeto.Core;
namespace Messages
{
    /// <summary>
    /// Reply to EstimatePanoramaPlanarFrame, paired with it by Code 7 and the request's Label. The
    /// payload is one ConfigRecord2, the same type as in the polygonal reply.
    /// </summary>
    [Mapping]
    class PlanarEstimateEnvelope : ReadableValue<PlanarEstimateEnvelope>
    {
        // ==================================================
        #region Fields
        ConfigRecord2 polygon;
        /// <summary>
        /// Command sequence number
        /// </summary>
        public const byte Code = 7;
        #endregion // Fields
        // ==================================================
        #region Constructor
        /// <summary>
        /// Instantiate a new instance of PlanarEstimateEnvelope
        /// </summary>
        public PlanarEstimateEnvelope()
        {
            // The default holds an empty record, so Write works on a fresh instance.
            polygon = new ConfigRecord2();
        }
        /// <summary>
        /// Create an instance of PlanarEstimateEnvelope
        /// </summary>
        public PlanarEstimateEnvelope(ConfigRecord2 polygon)
        {
            // The record is stored as given, with no null check.
            this.polygon = polygon;
        }
        #endregion
        // ==================================================
        #region Properties
        /// <summary>
        /// Get/Set the polygon record
        /// </summary>
        public ConfigRecord2 Polygon
        {
            get
            {
                return polygon;
            }
            set
            {
                polygon = value;
            }
        }
        #endregion // Properties
        #region Base properties
        /// <summary>
        /// Gets a boolean value that is always false for this packet.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        /// <summary>
        /// Gets the unique numeric value that identifies this particular
        /// message type
        /// </summary>
        public override byte Port
        {
            get { return Code; }
        }
        /// <summary>
        /// Gets the textual description of this message
        /// </summary>
        public override string Label
        {
            // This Label is the request's name, not the class name.
            get { return "EstimatePanoramaPlanarFrame"; }
        }
        /// <summary>
        /// Gets the directional register value for this command
        /// </summary>
        public override byte Level
        {
            get { return 49; }
        }
        /// <summary>
        /// Gets the descriptor value of this packet
        /// </summary>
        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }
        #endregion // Base properties
        #region Methods
        /// <summary>
        /// Serializes the content of this packet, so that it can be placed 
        /// directly into the body of a larger message.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The payload is only this record, so the wire layout is whatever ConfigRecord2
                // writes.
                polygon.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Construct this instance from the data contained in the input stream.
        /// <param name="msgLen">Number of bytes in the payload of the message</param>
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int msgLen)
        {
            try
            {
                // Kind becomes Loaded only after a full read; a failure sets it to Faulted and
                // rethrows the exception.
                TypeCodes.ReadInstance<ConfigRecord2>(reader, out polygon);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion // Methods
    } // end of PlanarEstimateEnvelope

} // end of namespace Messages
