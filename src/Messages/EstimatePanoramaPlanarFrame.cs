using System;
using Brimeto.Types;
using Brimeto.Core;
namespace Messages
{
    /// <summary>
    /// Request for a planar panorama frame estimate. Its fields and layout are the same as the
    /// polygonal estimate request; only Code 7 and the Label differ.
    /// </summary>
    [Sequence]
    class EstimatePanoramaPlanarFrame : ValueRecord<EstimatePanoramaPlanarFrame>
    {
        // ==================================================
        #region Fields
        ModeFlags state;
        /// <summary>
        /// Kept as an ItemList for self-serialization; the Points property converts to and from an
        /// array.
        /// </summary>
        ItemList<PairContainer> points;
        ByteValue metadata;
        /// <summary>
        /// Command sequence number
        /// </summary>
        public const byte Code = 7;
        #endregion // Fields
        // ==================================================
        #region Constructor
        /// <summary>
        /// Instantiate a new instance of EstimatePanoramaPlanarFrame
        /// </summary>
        public EstimatePanoramaPlanarFrame()
        {
            state = default(ModeFlags);
            // Default instances use an empty list and empty metadata, so Write never calls a
            // method on null after default construction.
            points = new ItemList<PairContainer>();
            metadata = new ByteValue();
        }
        /// <summary>
        /// Create an instance of EstimatePanoramaPlanarFrame
        /// </summary>
        public EstimatePanoramaPlanarFrame(ModeFlags ___State,
                  ItemList<PairContainer> ___Points,
                  ByteValue ___Metadata)
        {
            // Arguments are stored without a null check, so a null value fails in Write.
            state = ___State;
            points = ___Points;
            metadata = ___Metadata;
        }
        #endregion
        // ==================================================
        #region Properties
        /// <summary>
        /// Get/Set the state
        /// </summary>
        public ModeFlags State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        /// <summary>
        /// Get/Set the points
        /// </summary>
        public PairContainer[] Points
        {
            get
            {
                // The getter returns the result of a cast from the list rather than the list
                // field.
                return (PairContainer[])points;
            }
            set
            {
                this.points = (ItemList<PairContainer>)value;
            }
        }
        /// <summary>
        /// Get/Set the metadata
        /// </summary>
        public ByteValue Metadata
        {
            get
            {
                return metadata;
            }
            set
            {
                metadata = value;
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
            get { return "EstimatePanoramaPlanarFrame"; }
        }
        /// <summary>
        /// Gets the directional register value for this command
        /// </summary>
        public override byte Level
        {
            // The same Level is shared by all the panorama messages, so only Code tells them
            // apart.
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
                // Order: state, points, metadata. This must match Read below and the polygonal
                // request's layout.
                SerializableObject.WriteEnum<ModeFlags>(state, writer);
                points.Write(writer);
                metadata.Write(writer);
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
                // msgLen is not used. Any exception sets Kind to Faulted and is rethrown.
                state = (ModeFlags)SerializableObject.ReadEnum<ModeFlags>(reader);
                TypeCodes.ReadInstance<ItemList<PairContainer>>(reader, out points);
                TypeCodes.ReadInstance<ByteValue>(reader, out metadata);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion // Methods
    } // end of EstimatePanoramaPlanarFrame

} // end of namespace Messages
