using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request half of message 32, with three fields sent in order: Header, Capabilities,
    /// PayloadKinds.
    /// </summary>
    [Sequence]
    internal class GetCapabilitiesExRequest : ValueRecord<GetCapabilitiesExRequest>
    {
        #region Fields
        private BoolValue m_oHeader;
        private CapabilitySet m_oCapabilities;
        private ItemList<UInt16Value> m_oPayloadKinds;

        /// <summary>
        /// Must match GetCapabilitiesExResponse.MessageId.
        /// </summary>
        public const byte MessageId = 32;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GetCapabilitiesExRequest()
        {
            m_oHeader = new BoolValue();
            // The defaults are a new BoolValue, CapabilitySet.None and an empty list, so a request
            // sent unchanged asks for no capability flags.
            m_oCapabilities = CapabilitySet.None;
            m_oPayloadKinds = new ItemList<UInt16Value>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetCapabilitiesExRequest(BoolValue Header, CapabilitySet Capabilities, ItemList<UInt16Value> PayloadKinds)
        {
            m_oHeader = Header;
            m_oCapabilities = Capabilities;
            m_oPayloadKinds = PayloadKinds;
        }
        #endregion

        #region Public properties

        public BoolValue Header { get { return m_oHeader; } set { m_oHeader = value; } }

        public CapabilitySet Capabilities { get { return m_oCapabilities; } set { m_oCapabilities = value; } }

        /// <summary>
        /// The property converts between ItemList and array on every get and set, so keep a
        /// returned array rather than calling the getter in a loop.
        /// </summary>
        public UInt16Value[] PayloadKinds { get { return (UInt16Value[])m_oPayloadKinds; } set { m_oPayloadKinds = (ItemList<UInt16Value>)value; } }

        #endregion
        #region CommonMessage Methods
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        /// <summary>
        /// Indicates the message ID
        /// </summary>
        public override byte Port { get { return MessageId; } }

        /// <summary>
        /// Indicates the message name
        /// </summary>
        public override string Label { get { return "GetCapabilitiesEx"; } }

        public override byte Level { get { return 0xFF; } }

        /// <summary>
        /// Descriptor 3, the same as the other session messages.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        /// <summary>
        /// Serializes the message
        /// </summary>
        public override void Write(BinaryWriter itsmsg)
        {
            try
            {
                // Serialize content
                m_oHeader.Write(itsmsg);
                // CapabilitySet is an enum and is written through SerializableObject, between the
                // two value fields.
                SerializableObject.WriteObject<CapabilitySet>(m_oCapabilities, itsmsg);
                // The list is written last, so its length must be recoverable from the stream by
                // ItemList itself.
                m_oPayloadKinds.Write(itsmsg);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DeSerializes the message
        /// </summary>
        public override void Read(BinaryReader itsmsg, int size)
        {
            try
            {
                TypeCodes.ReadInto<BoolValue>(itsmsg, out m_oHeader);
                // The cast from ReadObject must match the CapabilitySet type written at this
                // position; a mismatch throws and marks Kind Faulted.
                m_oCapabilities = (CapabilitySet)SerializableObject.ReadObject<CapabilitySet>(itsmsg);
                // The size argument is ignored; the list reader decides how many items to read.
                TypeCodes.ReadInto<ItemList<UInt16Value>>(itsmsg, out m_oPayloadKinds);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response to message 32; its capabilities arrive as a list of WorkspaceState, not as a
    /// CapabilitySet.
    /// </summary>
    [Mapping]
    internal class GetCapabilitiesExResponse : ReadableValue<GetCapabilitiesExResponse>
    {
        #region Fields
        private ItemList<WorkspaceState> m_oCapabilities;

        public const byte MessageId = 32;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public GetCapabilitiesExResponse()
        {
            m_oCapabilities = new ItemList<WorkspaceState>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public GetCapabilitiesExResponse(ItemList<WorkspaceState> Capabilities)
        {
            m_oCapabilities = Capabilities;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Each get or set converts between ItemList and array.
        /// </summary>
        public WorkspaceState[] Capabilities { get { return (WorkspaceState[])m_oCapabilities; } set { m_oCapabilities = (ItemList<WorkspaceState>)value; } }

        #endregion
        #region CommonMessage Methods
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        /// <summary>
        /// Indicates the message ID
        /// </summary>
        public override byte Port { get { return MessageId; } }

        /// <summary>
        /// Indicates the message name
        /// </summary>
        public override string Label { get { return "GetCapabilitiesEx"; } }

        public override byte Level { get { return 0xFF; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

        /// <summary>
        /// Serializes the message
        /// </summary>
        public override void Write(BinaryWriter itsmsg)
        {
            try
            {
                // Serialize content
                m_oCapabilities.Write(itsmsg);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DeSerializes the message
        /// </summary>
        public override void Read(BinaryReader itsmsg, int size)
        {
            try
            {
                // The size argument is ignored; the list reader decides how many items to read.
                TypeCodes.ReadInto<ItemList<WorkspaceState>>(itsmsg, out m_oCapabilities);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
