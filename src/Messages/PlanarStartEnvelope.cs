using System;
using Brimeto.Types;
using Brimeto.Core;
namespace Messages
{
    /// <summary>
    /// Reply to StartPanoramaPlanarFrame. It carries text and a file area, and shares Code 6 and
    /// the request's Label.
    /// </summary>
    [Mapping]
    class PlanarStartEnvelope : ReadableValue<PlanarStartEnvelope>
    {
        // ==================================================
        #region Fields
        AsciiStringValue frame;
        /// <summary>
        /// The file area is stored as an enum and goes on the wire through the enum helpers.
        /// </summary>
        Brimeto.Core.FileTransfer.FileArea area;
        /// <summary>
        /// Command sequence number
        /// </summary>
        public const byte Code = 6;
        #endregion // Fields
        // ==================================================
        #region Constructor
        /// <summary>
        /// Instantiate a new instance of PlanarStartEnvelope
        /// </summary>
        public PlanarStartEnvelope()
        {
            // A default reply has empty text and the area set to None.
            frame = new AsciiStringValue();
            area = Brimeto.Core.FileTransfer.FileArea.None;
        }
        /// <summary>
        /// Create an instance of PlanarStartEnvelope
        /// </summary>
        public PlanarStartEnvelope(AsciiStringValue frame,
                  Brimeto.Core.FileTransfer.FileArea area)
        {
            // Both values are stored as given. A null frame fails in Write, because frame.Write is
            // called on it.
            this.frame = frame;
            this.area = area;
        }
        #endregion
        // ==================================================
        #region Properties
        /// <summary>
        /// Get/Set the frame
        /// </summary>
        public AsciiStringValue Frame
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
        /// <summary>
        /// Get/Set the file area to use
        /// </summary>
        public Brimeto.Core.FileTransfer.FileArea Area
        {
            get
            {
                return area;
            }
            set
            {
                area = value;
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
            // This Label names the request it answers, not this class.
            get { return "StartPanoramaPlanarFrame"; }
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
                // The text is written before the area, and Read expects them in that order.
                frame.Write(writer);
                SerializableObject.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(area, writer);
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
                // The text is read first, then the area. A failure in either marks the instance
                // Faulted and rethrows the exception.
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out frame);
                // Any enum value read from the stream is cast without a range check, so a value
                // with no named member can end up in area.
                area = (Brimeto.Core.FileTransfer.FileArea)SerializableObject.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion // Methods
    } // end of PlanarStartEnvelope

} // end of namespace Messages
