using System;
using Brimeto.Types;
using Brimeto.Core;
namespace Messages
{
    /// <summary>
    /// Request that asks for a panorama frame estimate over a polygonal area. Its Write and Read
    /// must list the same fields in the same order, because nothing in the stream marks where one
    /// field ends and the next begins.
    /// </summary>
    [Sequence]
    class EstimatePanoramaPolygonalFrame : ValueRecord<EstimatePanoramaPolygonalFrame>
    {
        // ==================================================
        #region Fields
        ModeFlags state;
        /// <summary>
        /// Kept as an ItemList so it can write and read itself; the Points property converts to and
        /// from a plain array at the boundary.
        /// </summary>
        ItemList<PairContainer> points;
        ByteValue metadata;
        /// <summary>
        /// Command sequence number
        /// </summary>
        public const byte Code = 5;
        #endregion // Fields
        // ==================================================
        #region Constructor
        /// <summary>
        /// Instantiate a new instance of EstimatePanoramaPolygonalFrame
        /// </summary>
        public EstimatePanoramaPolygonalFrame()
        {
            state = default(ModeFlags);
            // Default instances start with an empty point list and empty metadata rather than
            // null, so Write on a fresh instance has something to call Write on.
            points = new ItemList<PairContainer>();
            metadata = new ByteValue();
        }
        /// <summary>
        /// Create an instance of EstimatePanoramaPolygonalFrame
        /// </summary>
        public EstimatePanoramaPolygonalFrame(ModeFlags ___State,
                  ItemList<PairContainer> ___Points,
                  ByteValue ___Metadata)
        {
            // The given objects are stored as they are, with no null check; a null here fails
            // later, inside Write.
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
                // Every get returns the result of a cast from the list, so callers see an array
                // rather than the list field itself.
                return (PairContainer[])points;
            }
            set
            {
                // The array is cast back to an ItemList; what a null array becomes is decided by
                // that cast.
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
            get { return "EstimatePanoramaPolygonalFrame"; }
        }
        /// <summary>
        /// Gets the directional register value for this command
        /// </summary>
        public override byte Level
        {
            // The same value appears on this request, its reply and the planar messages, so Level
            // alone does not tell them apart.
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
                // Write order is state, points, metadata. Read must keep this order, and a peer
                // that reads the fields in another order will see a shifted stream.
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
                // Any exception in these reads sets Kind to Faulted before it is rethrown, so a
                // partly read instance is never left marked as Loaded.
                state = (ModeFlags)SerializableObject.ReadEnum<ModeFlags>(reader);
                // The msgLen argument is not used; each field reads only as many bytes as its own
                // encoding says.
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
    } // end of EstimatePanoramaPolygonalFrame

} // end of namespace Messages
