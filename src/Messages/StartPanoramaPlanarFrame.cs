using System;
using Brimeto.Types;
using Brimeto.Core;
namespace Messages
{
    /// <summary>
    /// Request that starts a planar panorama frame. It has the same first three fields as the
    /// estimate requests, followed by an extra mode value. Code 6 pairs it with
    /// PlanarStartEnvelope.
    /// </summary>
    [Sequence]
    class StartPanoramaPlanarFrame : ValueRecord<StartPanoramaPlanarFrame>
    {
        // ==================================================
        #region Fields
        ModeFlags state;
        /// <summary>
        /// Kept as an ItemList so it can serialize itself; the Points property converts to and from
        /// an array.
        /// </summary>
        ItemList<PairContainer> points;
        ByteValue metadata;
        /// <summary>
        /// The mode is written last, so an older reader that stops after the metadata would not see
        /// it.
        /// </summary>
        ToggleState2 mode;
        /// <summary>
        /// Command sequence number
        /// </summary>
        public const byte Code = 6;
        #endregion // Fields
        // ==================================================
        #region Constructor
        /// <summary>
        /// Instantiate a new instance of StartPanoramaPlanarFrame
        /// </summary>
        public StartPanoramaPlanarFrame()
        {
            state = default(ModeFlags);
            points = new ItemList<PairContainer>();
            metadata = new ByteValue();
            // A new instance uses ToggleState2.a for the mode, while state takes the enum default.
            mode = ToggleState2.Off;
        }
        /// <summary>
        /// Create an instance of StartPanoramaPlanarFrame
        /// </summary>
        public StartPanoramaPlanarFrame(ModeFlags state,
                  ItemList<PairContainer> points,
                  ByteValue metadata,
                  ToggleState2 mode)
        {
            // The given objects are stored as they are, with no null check. A null points list or
            // metadata fails later, in Write.
            this.state = state;
            this.points = points;
            this.metadata = metadata;
            this.mode = mode;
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
                // The getter returns the cast result, so callers see an array rather than the
                // internal list.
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
        /// <summary>
        /// Get/Set the mode
        /// </summary>
        public ToggleState2 Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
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
            get { return "StartPanoramaPlanarFrame"; }
        }
        /// <summary>
        /// Gets the directional register value for this command
        /// </summary>
        public override byte Level
        {
            // This is the same Level as all the other panorama messages; Code is what separates
            // them.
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
                // Write order is state, points, metadata, mode. Read below must keep exactly this
                // order.
                SerializableObject.WriteEnum<ModeFlags>(state, writer);
                points.Write(writer);
                metadata.Write(writer);
                // The mode goes out as an enum through the same helper used for state, so its
                // width matches what ReadEnum expects.
                SerializableObject.WriteEnum<ToggleState2>(mode, writer);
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
                // The msgLen argument is ignored. Reading depends only on each field's own
                // encoding.
                state = (ModeFlags)SerializableObject.ReadEnum<ModeFlags>(reader);
                TypeCodes.ReadInstance<ItemList<PairContainer>>(reader, out points);
                TypeCodes.ReadInstance<ByteValue>(reader, out metadata);
                // The mode is read last to match Write. If the stream ends early, the read throws
                // and Kind becomes Faulted.
                mode = (ToggleState2)SerializableObject.ReadEnum<ToggleState2>(reader);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion // Methods
    } // end of StartPanoramaPlanarFrame

} // end of namespace Messages
