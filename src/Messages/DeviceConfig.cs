/*
 * Holds a seven-field device configuration record, made of two BoolValue flags around five
 * Int32Value fields, and converts it to and from a binary stream. Write emits the fields in
 * declaration order, and Read takes them back in that same order through TypeCodes.ReadInstance.
 * Read marks the instance Loaded on success, or Faulted before rethrowing on failure. Equals
 * compares every field by value, and the == and != operators route through it after handling
 * nulls. TypeId reports the ProtocolCode constant for this type.
 */
using Brimeto.Types;
using System;
using System.IO;

namespace Messages
{
    #region Object Type
    /// <summary>
    /// A type used in XNP commands
    /// </summary>
    [Data]
    internal class DeviceConfig : SerializableValue
    {
        #region Member Variables
        private BoolValue m_oCapabilities;
        private Int32Value m_oHeader;
        private Int32Value m_oName;
        private Int32Value m_oLabel;
        private Int32Value m_oPayload;
        private Int32Value m_oTag;
        private BoolValue m_oOptions;

        /// <summary>
        /// Returned by TypeId as the type identifier of this record.
        /// </summary>
        public const ushort ProtocolCode = 13057;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance with default values
        /// </summary>
        public DeviceConfig()
            : base()
        {
            // The default constructor gives each field its own new value, so Write and Equals can
            // run without the caller setting any property first.
            m_oCapabilities = new BoolValue(true);
            m_oHeader = new Int32Value(100);
            m_oName = new Int32Value(35);
            m_oLabel = new Int32Value(40);
            m_oPayload = new Int32Value(25000);
            m_oTag = new Int32Value(35);
            m_oOptions = new BoolValue(true);
        }
        /// <summary>
        /// Creates a new instance with the given values
        /// </summary>
        public DeviceConfig(BoolValue Capabilities, Int32Value Header, Int32Value Name, Int32Value Label, Int32Value Payload, Int32Value Tag, BoolValue Options)
            : base()
        {
            // Arguments are stored as given, with no validation or null checks.
            m_oCapabilities = Capabilities;
            m_oHeader = Header;
            m_oName = Name;
            m_oLabel = Label;
            m_oPayload = Payload;
            m_oTag = Tag;
            m_oOptions = Options;
        }
        #endregion
        #region Member Properties
        /// <summary>
        /// Capabilities
        /// </summary>
        public BoolValue Capabilities
        {
            get { return m_oCapabilities; }
            set { m_oCapabilities = value; }
        }
        /// <summary>
        /// Header
        /// </summary>
        public Int32Value Header
        {
            get { return m_oHeader; }
            set { m_oHeader = value; }
        }
        /// <summary>
        /// Name
        /// </summary>
        public Int32Value Name
        {
            get { return m_oName; }
            set { m_oName = value; }
        }
        /// <summary>
        /// Label
        /// </summary>
        public Int32Value Label
        {
            get { return m_oLabel; }
            set { m_oLabel = value; }
        }
        /// <summary>
        /// Payload
        /// </summary>
        public Int32Value Payload
        {
            get { return m_oPayload; }
            set { m_oPayload = value; }
        }
        /// <summary>
        /// Tag
        /// </summary>
        public Int32Value Tag
        {
            get { return m_oTag; }
            set { m_oTag = value; }
        }
        /// <summary>
        /// Options
        /// </summary>
        public BoolValue Options
        {
            get { return m_oOptions; }
            set { m_oOptions = value; }
        }

        /// <summary>
        /// Type ID associated with this type
        /// </summary>
        public override ushort TypeId
        {
            get { return ProtocolCode; }
        }

        #endregion
        #region Hashcode, And Equals
        /// <summary>
        /// HashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The result is 0 for every instance whatever its field values, so two instances that
            // Equals treats as equal always share a hash code.
            int result = 0;

            return result;
        }
        /// <summary>
        /// Compares by value. All members are compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // The type is compared exactly, so an argument of any other type, including a subclass
            // of DeviceConfig, is handed to base.Equals rather than rejected outright.
            if (obj.GetType() != typeof(DeviceConfig)) return base.Equals(obj);

            DeviceConfig rObj = (DeviceConfig)obj;

            // Fields are checked in declaration order and the first mismatch returns false; the
            // two flags are compared with IsEqualTo, while the integers use Equals.
            if (!m_oCapabilities.IsEqualTo(rObj.m_oCapabilities)) return false;
            if (!m_oHeader.Equals(rObj.m_oHeader)) return false;
            if (!m_oName.Equals(rObj.m_oName)) return false;
            if (!m_oLabel.Equals(rObj.m_oLabel)) return false;
            if (!m_oPayload.Equals(rObj.m_oPayload)) return false;
            if (!m_oTag.Equals(rObj.m_oTag)) return false;
            if (!m_oOptions.IsEqualTo(rObj.m_oOptions)) return false;

            return true;
        }
        /// <summary>
        /// Overloaded Equality Operator
        /// </summary>
        public static bool operator ==(DeviceConfig a, DeviceConfig b)
        {
            // If both are null the result is true, and if only a is null it is false. With a
            // non-null and b null, the call reaches Equals, whose null check returns false.
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null) return false;
            return a.Equals(b);
        }
        /// <summary>
        /// Overloaded Inequality Operator
        /// </summary>
        public static bool operator !=(DeviceConfig a, DeviceConfig b)
        {
            // Defined as the negation of ==, so both operators share the same null handling.
            return (!(a == b));
        }
        #endregion

        /// <summary>
        /// Serializes this instance to the given writer
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // This order is the binary layout, and Read must take the fields in exactly this
                // sequence, so a change to one needs the same change to the other.
                m_oCapabilities.Write(writer);
                m_oHeader.Write(writer);
                m_oName.Write(writer);
                m_oLabel.Write(writer);
                m_oPayload.Write(writer);
                m_oTag.Write(writer);
                m_oOptions.Write(writer);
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
                // Each call reads one value and assigns it to its field through out, matching the
                // Write order field for field.
                TypeCodes.ReadInstance(reader, out m_oCapabilities);
                TypeCodes.ReadInstance(reader, out m_oHeader);
                TypeCodes.ReadInstance(reader, out m_oName);
                TypeCodes.ReadInstance(reader, out m_oLabel);
                TypeCodes.ReadInstance(reader, out m_oPayload);
                TypeCodes.ReadInstance(reader, out m_oTag);
                TypeCodes.ReadInstance(reader, out m_oOptions);
                // Kind becomes Loaded only after all seven fields have been read.
                Kind = PacketKind.Loaded;
            }
            catch(Exception)
            {
                // On any failure Kind is set to Faulted and the exception is rethrown, so callers
                // see both the state and the original error.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

    }
    #endregion
}
