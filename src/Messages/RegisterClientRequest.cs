using System.ComponentModel;
using System.IO;
using System;
namespace Messages
{
    /// <summary>
    /// Command to register a client to a SX10/SXSeries scanner. Registered clients will get a notification about service requests sent
    /// by the scanner. After the register, the scanner will start sending notifications about various events.
    /// </summary>
    [MappingAttribute]
    internal class RegisterClientRequest : ReadableValue<RegisterClientRequest>
    {
        /// <summary>
        /// Field order here differs from the serialised order only by name; Write and Read both use
        /// clientID, clientName, versionInfo, and the two must stay in step or the peer will
        /// misparse the payload.
        /// </summary>
        private UInt16Value _clientID;
        private UInt32Value _clientName;
        private AsciiStringValue _versionInfo;
        public const byte CommandCode = 100;
        /// <summary>
        /// This constructor instantiates all structs and strings, which are used in the interface.
        /// When using this constructor the mandatory members need to be assigned before calling a service
        /// </summary>
        public RegisterClientRequest()
        {
            // The default constructor fills every field with an empty value so Write never meets a
            // null field even if the caller sets nothing.
            _clientID = new UInt16Value();
            _clientName = new UInt32Value();
            _versionInfo = new AsciiStringValue();
        }

        /// <summary>
        /// This constructor instantiates the service and assigns all mandatory members.
        /// </summary>
        public RegisterClientRequest(UInt16Value clientID, UInt32Value clientName, AsciiStringValue versionInfo)
        {
            // The arguments are stored as given, not checked; a null passed here makes Write throw
            // later.
            _clientID = clientID;
            _clientName = clientName;
            _versionInfo = versionInfo;
        }

        /// <summary>
        /// Unique ID of the client.
        /// This is a mandatory struct.
        /// </summary>
        public UInt16Value Header
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        /// <summary>
        /// Name of the client. It can be used for debugging purposes. It is a mandatory string.
        /// </summary>
        public UInt32Value ClientInfo
        {
            get { return _clientName; }
            set { _clientName = value; }
        }

        /// <summary>
        /// Information about the client version. It is a mandatory struct.
        /// </summary>
        public AsciiStringValue Options
        {
            get { return _versionInfo; }
            set { _versionInfo = value; }
        }

        /// <summary>
        /// Indicates if response data should be send as console buffer (text format)
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault => false;
        public override byte Port => RegisterClientRequest.CommandCode;
        public override string Label => "RegisterClient";
        public override byte Level => 1;
        public override UInt16Value Descriptor => (UInt16Value)2;
        /// <summary>
        /// Writes the three fields back to back in a fixed order with no length prefix added here,
        /// so the receiver depends on this exact sequence.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            // The catch only rethrows, so any writer exception reaches the caller unchanged.
            try
            {
                _clientID.Write(writer);
                _clientName.Write(writer);
                _versionInfo.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The length argument is not consulted; the fields are read in the same order Write emits
        /// them.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto(reader, out _clientID);
                TypeCodes.ReadInto(reader, out _clientName);
                TypeCodes.ReadInto(reader, out _versionInfo);
                // Kind is set to Loaded only after all three fields were read, so a partial read
                // never looks complete.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // A failed read marks the message Faulted before rethrowing, so callers can tell
                // it apart from one never read.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
