using System;
using Brimeto.Types;
using Brimeto.Core;
namespace Messages
{
    /// <summary>
    /// Reply to the polygonal estimate request. It shares Code 5 and the Label
    /// "EstimatePanoramaPolygonalFrame" with the request, so the two are paired by those values.
    /// </summary>
    [Mapping]
    class PolygonalEstimateEnvelope : ReadableValue<PolygonalEstimateEnvelope>
    {
        // ==================================================
        #region Fields
        ConfigRecord2 frame;
        /// <summary>
        /// Command sequence number
        /// </summary>
        public const byte Code = 5;
        #endregion // Fields
        // ==================================================
        #region Constructor
        /// <summary>
        /// Instantiate a new instance of PolygonalEstimateEnvelope
        /// </summary>
        public PolygonalEstimateEnvelope()
        {
            // The default instance holds an empty record, so Write can run even before a result is
            // assigned.
            frame = new ConfigRecord2();
        }
        /// <summary>
        /// Create an instance of PolygonalEstimateEnvelope
        /// </summary>
        public PolygonalEstimateEnvelope(ConfigRecord2 frame)
        {
            // The record is stored as given, with no null check; a null record fails in Write.
            this.frame = frame;
        }
        #endregion
        // ==================================================
        #region Properties
        /// <summary>
        /// Get/Set the frame
        /// </summary>
        public ConfigRecord2 Frame
        {
            get
            {
                return frame;
            }
            set
            {
                frame = value;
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
            // This Label names the request, not this reply class, which keeps the reply matched to
            // its request by name.
            get { return "EstimatePanoramaPolygonalFrame"; }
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
                // The whole payload is this single record, so the wire layout is whatever
                // ConfigRecord2 writes.
                frame.Write(writer);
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
                // Kind becomes Loaded only after the record has been read in full; any failure
                // marks the instance Faulted and rethrows the exception.
                TypeCodes.ReadInstance<ConfigRecord2>(reader, out frame);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion // Methods
    } // end of PolygonalEstimateEnvelope

} // end of namespace Messages
