using System;
using Brimeto.Types;
namespace Messages
{
    /// <summary>
    /// Settings message holding options, bounds and location. It is identified by the ushort TypeId
    /// 5001 rather than the byte Code used by the request and reply types.
    /// </summary>
    [Brimeto.Types.Data]
    class PanoramaSettingsMessage : SerializableValue
    {
        // ==================================================
        #region Fields
        ByteValue options;
        /// <summary>
        /// A 32-bit value; it is written between options and location.
        /// </summary>
        UInt32Value bounds;
        AsciiStringValue location;
        /// <summary>
        /// Message code value
        /// </summary>
        public const ushort Code = 5001;
        #endregion // Fields
        // ==================================================
        #region Constructor
        /// <summary>
        /// Instantiate a new instance of PanoramaSettingsMessage
        /// </summary>
        public PanoramaSettingsMessage()
        {
            // Defaults are empty value objects rather than null, so Equals and Write can call
            // their members on a fresh instance.
            options = new ByteValue();
            bounds = new UInt32Value();
            location = new AsciiStringValue();
        }
        /// <summary>
        /// Create an instance of PanoramaSettingsMessage
        /// </summary>
        public PanoramaSettingsMessage(ByteValue options,
                  UInt32Value bounds,
                  AsciiStringValue location)
        {
            // Arguments are stored without a null check, so a null field fails in Equals or Write.
            this.options = options;
            this.bounds = bounds;
            this.location = location;
        }
        #endregion
        // ==================================================
        #region Properties
        /// <summary>
        /// Get/Set the options
        /// </summary>
        public ByteValue Options
        {
            get
            {
                return options;
            }
            set
            {
                options = value;
            }
        }
        /// <summary>
        /// Get/Set the bounds
        /// </summary>
        public UInt32Value Bounds
        {
            get
            {
                return bounds;
            }
            set
            {
                bounds = value;
            }
        }
        /// <summary>
        /// Get/Set the location
        /// </summary>
        public AsciiStringValue Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
        #endregion // Properties
        #region Base properties
        /// <summary>
        /// Gets the unique numeric value that identifies this particular
        /// message type
        /// </summary>
        public override ushort TypeId
        {
            get { return Code; }
        }
        #endregion // Base properties
        #region Methods
        /// <summary>
        /// Provide a suitable default HashCode for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Every instance returns the same hash. That keeps equal instances' hashes equal, but
            // all instances fall into one hash bucket.
            return 0;
        }
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">Object to compare with the current object</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact type match compares field by field; a subclass instance goes to
            // base.Equals.
            if (obj.GetType() == typeof(PanoramaSettingsMessage))
            {
                PanoramaSettingsMessage casted = (PanoramaSettingsMessage)obj;
                // Each field's own Equals decides the result; the trailing true only ends the
                // chain.
                return
                    options.Equals(casted.options) && 
                    bounds.Equals(casted.bounds) && 
                    location.Equals(casted.location) && 
                    true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Compare instances to determine if they are equal
        /// </summary>
        /// <param name="lparm">Object instance to compare on the left-hand side of the conditional operator.</param>
        /// <param name="rparm">Object instance to compare on the right-hand side of the conditional operator</param>
        public static bool operator == (PanoramaSettingsMessage lparm, PanoramaSettingsMessage rparm)
        {
            // Both null counts as equal. The casts to object stop this operator from calling
            // itself.
            if ((object)lparm == null && (object)rparm == null)
                return true;
            if ((object)lparm == null || (object)rparm == null)
                return false;
            return lparm.Equals(rparm);
        }
        /// <summary>
        /// Compare instances to determine if they are not equal
        /// </summary>
        /// <param name="lparm">Object instance to compare on the left-hand side of the conditional operator.</param>
        /// <param name="rparm">Object instance to compare on the right-hand side of the conditional operator</param>
        public static bool operator != (PanoramaSettingsMessage lparm, PanoramaSettingsMessage rparm)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return !(lparm == rparm);
        }
        /// <summary>
        /// Serializes the content of this packet, so that it can be placed 
        /// directly into the body of a larger message.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // Write order is options, bounds, location, and Read must keep it.
                options.Write(writer);
                bounds.Write(writer);
                location.Write(writer);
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
                // msgLen is not used. A failure in any field sets Kind to Faulted and rethrows the
                // exception.
                TypeCodes.ReadInstance<ByteValue>(reader, out options);
                TypeCodes.ReadInstance<UInt32Value>(reader, out bounds);
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out location);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion // Methods
    } // end of PanoramaSettingsMessage

} // end of namespace Messages
