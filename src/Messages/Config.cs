using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{

    /// <summary>
    /// Request sent to the instrument to write data, carrying port 3 at level 35. The body is
    /// written as Header, Payload, Trailer and then Kind14, and Read expects that same order, so
    /// both methods must be changed together or the fields after the change will be read from the
    /// wrong bytes.
    /// </summary>
    [Sequence]
    class WriteRequest : ValueRecord<WriteRequest>
    {
        #region fields
        /// <summary>
        /// Written first in the body; its own Write and ReadInto decide how many bytes it takes, so
        /// every field after it begins wherever the header ends.
        /// </summary>
        private BlobValue header;

        private UInt32Value payload;

        private UInt32Value trailer;

        /// <summary>
        /// Defaults to CursorKind.None and is sent through SerializableObject rather than a Write
        /// method of its own, unlike the three fields before it.
        /// </summary>
        private CursorKind kind;
        #endregion


        #region fields
        /// <summary>
        /// Identifier for the sub-message type within the message.
        /// </summary>
        public const byte WriteOpCode = 3;
        #endregion

        //=========================================================

        /// <summary>
        /// Default constructor.
        /// </summary>
        public WriteRequest()
        {
            // Each value field gets a fresh instance so that Write on a default-built request has
            // an object to call into for every member.
            this.header = new BlobValue();
            this.payload = new UInt32Value();
            this.trailer = new UInt32Value();
            kind = CursorKind.Cursor0;
        }
        /// <summary>
        /// Initializer constructor.
        /// </summary>
        public WriteRequest(BlobValue header, UInt32Value payload, UInt32Value trailer, CursorKind kind1)
        {
            // These are stored as passed and are not checked; a null field makes Write throw when
            // it reaches that member.
            this.header = header;
            this.payload = payload;
            this.trailer = trailer;
            kind = kind1;
        }

        #region Properties

        public BlobValue Header
        {
            get { return this.header; }
            set { this.header = value; }
        }

        public UInt32Value Payload
        {
            get { return this.payload; }
            set { this.payload = value; }
        }

        public UInt32Value Trailer
        {
            get { return this.trailer; }
            set { this.trailer = value; }
        }

        public CursorKind Kind14
        {
            get { return kind; }
            set { kind = value; }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Indicate whether this submessage must be sent as a "self routing" submessage.
        /// </summary>
        
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        /// <summary>
        /// Indicates the numeric type ID
        /// </summary>
        public override byte Port { get { return WriteOpCode; } }
        /// <summary>
        /// Gets the name of the type of sub-message.
        /// </summary>
        public override String Label { get { return "Write"; } }
        /// <summary>
        /// Returns the mask that represents the message in which this sub-message operates.
        /// </summary>
        public override byte Level { get { return 35; } }
        /// <summary>
        /// Returns the mask (or index) that identifies this sub-message within its associated message type/mask.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        #endregion

        #region methods
        /// <summary>
        /// Write the message body to the specified stream.
        /// </summary>
        /// 
        /// <param name="writer">
        /// The binary writer for the message payload or s/r wrapper stream.
        /// </param>
        public override void Write(BinaryWriter writer)
        {
            // The catch only rethrows, so a failure partway through still leaves the bytes already
            // written in the stream.
            try
            {
                // Write member 'Header' of type 'BlobValue'.
                header.Write(writer);

                // Write member 'Payload' of type 'UInt32Value'.
                payload.Write(writer);

                // Write member 'Trailer' of type 'UInt32Value'.
                trailer.Write(writer);

                // Write member 'Kind14' of type 'CursorKind'.
                SerializableObject.WriteObject<CursorKind>(kind, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the message type specific sub-message content from the provided data.
        /// </summary>
        /// 
        /// <param name="bin">
        /// The binary reader that provides access to the data.
        /// </param>
        /// <param name="Length">Length. This length remaining in the stream where the sub-message data should be read.</param>
        public override void Read(BinaryReader bin, int Length)
        {
            // Length is not used here; each member reads its own size, so a body shorter than
            // expected fails inside a ReadInto or ReadObject call instead of being caught by a
            // length check.
            try
            {
                // Read member 'Header' of type 'BlobValue'.
                TypeCodes.ReadInto(bin, out this.header);

                // Read member 'Payload' of type 'UInt32Value'.
                TypeCodes.ReadInto(bin, out this.payload);

                // Read member 'Trailer' of type 'UInt32Value'.
                TypeCodes.ReadInto(bin, out this.trailer);

                // Read member 'Kind14' of type 'CursorKind'.
                this.kind = (CursorKind)SerializableObject.ReadObject<CursorKind>(bin);

                // Marked Loaded only after all four members have been read, so a partial read
                // never reports success.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Records the failure before rethrowing, which lets a caller that catches the
                // exception still see that this instance did not load.
                Kind = PacketKind.Faulted;

                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Reply to the write request. It uses the same port, level and label and has an empty body, so
    /// it carries no data beyond its kind.
    /// </summary>
    [Mapping]
    class WriteMessage : ReadableValue<WriteMessage>
    {
        #region fields
        /// <summary>
        /// Identifier for the sub-message type within the message.
        /// </summary>
        public const byte WriteOpCode = 3;
        #endregion
        //=========================================================

        /// <summary>
        /// Default constructor.
        /// </summary>
        public WriteMessage()
        {
        }

        #region Properties

        #endregion

        #region Overrides
        /// <summary>
        /// Indicate whether this submessage must be sent as a "self routing" submessage.
        /// </summary>
        
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        /// <summary>
        /// Indicates the numeric type ID
        /// </summary>
        public override byte Port { get { return WriteOpCode; } }
        /// <summary>
        /// Gets the name of the type of sub-message.
        /// </summary>
        public override String Label { get { return "Write"; } }
        /// <summary>
        /// Returns the mask that represents the message in which this sub-message operates.
        /// </summary>
        public override byte Level { get { return 35; } }
        /// <summary>
        /// Returns the mask (or index) that identifies this sub-message within its associated message type/mask.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        #endregion

        #region methods
        /// <summary>
        /// Write the message body to the specified stream.
        /// </summary>
        /// 
        /// <param name="writer">
        /// The binary writer for the message payload or s/r wrapper stream.
        /// </param>
        public override void Write(BinaryWriter writer)
        {
            // Nothing is written, so the message takes no body bytes on the stream.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the message type specific sub-message content from the provided data.
        /// </summary>
        /// 
        /// <param name="bin">
        /// The binary reader that provides access to the data.
        /// </param>
        /// <param name="Length">Length. This length remaining in the stream where the sub-message data should be read.</param>
        public override void Read(BinaryReader bin, int Length)
        {
            try
            {
                // Read consumes no bytes and always ends as Loaded; the Faulted branch cannot be
                // reached because the try block does nothing that can throw.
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
    /// Request to reboot, on port 4 at level 35. It has no fields, so its body is empty in both
    /// directions.
    /// </summary>
    [Sequence]
    class RebootRequest : ValueRecord<RebootRequest>
    {
        #region fields
        /// <summary>
        /// Identifier for the sub-message type within the message.
        /// </summary>
        public const byte RebootOpCode = 4;
        #endregion

        //=========================================================

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RebootRequest()
        {
        }

        #region Overrides
        /// <summary>
        /// Indicate whether this submessage must be sent as a "self routing" submessage.
        /// </summary>
        
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        /// <summary>
        /// Indicates the numeric type ID
        /// </summary>
        public override byte Port { get { return RebootOpCode; } }
        /// <summary>
        /// Gets the name of the type of sub-message.
        /// </summary>
        public override String Label { get { return "Reboot"; } }
        /// <summary>
        /// Returns the mask that represents the message in which this sub-message operates.
        /// </summary>
        public override byte Level { get { return 35; } }
        /// <summary>
        /// Returns the mask (or index) that identifies this sub-message within its associated message type/mask.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        #endregion

        #region methods
        /// <summary>
        /// Write the message body to the specified stream.
        /// </summary>
        /// 
        /// <param name="writer">
        /// The binary writer for the message payload or s/r wrapper stream.
        /// </param>
        public override void Write(BinaryWriter writer)
        {
            // The body is empty, so only the surrounding framing goes out for this request.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the message type specific sub-message content from the provided data.
        /// </summary>
        /// 
        /// <param name="bin">
        /// The binary reader that provides access to the data.
        /// </param>
        /// <param name="Length">Length. This length remaining in the stream where the sub-message data should be read.</param>
        public override void Read(BinaryReader bin, int Length)
        {
            try
            {
                // No bytes are consumed and Length is ignored, so the instance is marked Loaded
                // whatever the stream holds.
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
    /// Reply matching RebootRequest, with the same port, level and label. Its body is also empty.
    /// </summary>
    [Mapping]
    class RebootMessage : ReadableValue<RebootMessage>
    {
        #region fields
        /// <summary>
        /// Identifier for the sub-message type within the message.
        /// </summary>
        public const byte RebootOpCode = 4;
        #endregion
        //=========================================================

        /// <summary>
        /// Default constructor.
        /// </summary>
        public RebootMessage()
        {
        }

        #region Overrides
        /// <summary>
        /// Indicate whether this submessage must be sent as a "self routing" submessage.
        /// </summary>
        
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        /// <summary>
        /// Indicates the numeric type ID
        /// </summary>
        public override byte Port { get { return RebootOpCode; } }
        /// <summary>
        /// Gets the name of the type of sub-message.
        /// </summary>
        public override String Label { get { return "Reboot"; } }
        /// <summary>
        /// Returns the mask that represents the message in which this sub-message operates.
        /// </summary>
        public override byte Level { get { return 35; } }
        /// <summary>
        /// Returns the mask (or index) that identifies this sub-message within its associated message type/mask.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        #endregion

        #region methods
        /// <summary>
        /// Write the message body to the specified stream.
        /// </summary>
        /// 
        /// <param name="writer">
        /// The binary writer for the message payload or s/r wrapper stream.
        /// </param>
        public override void Write(BinaryWriter writer)
        {
            // Nothing is written, so the reply body is zero bytes long.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the message type specific sub-message content from the provided data.
        /// </summary>
        /// 
        /// <param name="bin">
        /// The binary reader that provides access to the data.
        /// </param>
        /// <param name="Length">Length. This length remaining in the stream where the sub-message data should be read.</param>
        public override void Read(BinaryReader bin, int Length)
        {
            try
            {
                // Loaded is set without reading anything; any extra bytes counted by Length stay
                // in the stream.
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
    /// Request to delete and then reboot, on port 5 at level 35. Like the reboot request, it has no
    /// body.
    /// </summary>
    [Sequence]
    class DeleteAndRebootRequest : ValueRecord<DeleteAndRebootRequest>
    {
        #region fields
        /// <summary>
        /// Identifier for the sub-message type within the message.
        /// </summary>
        public const byte DeleteAndRebootOpCode = 5;
        #endregion

        //=========================================================

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DeleteAndRebootRequest()
        {
        }

        #region Overrides
        /// <summary>
        /// Indicate whether this submessage must be sent as a "self routing" submessage.
        /// </summary>
        
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        /// <summary>
        /// Indicates the numeric type ID
        /// </summary>
        public override byte Port { get { return DeleteAndRebootOpCode; } }
        /// <summary>
        /// Gets the name of the type of sub-message.
        /// </summary>
        public override String Label { get { return "DeleteAndReboot"; } }
        /// <summary>
        /// Returns the mask that represents the message in which this sub-message operates.
        /// </summary>
        public override byte Level { get { return 35; } }
        /// <summary>
        /// Returns the mask (or index) that identifies this sub-message within its associated message type/mask.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        #endregion

        #region methods
        /// <summary>
        /// Write the message body to the specified stream.
        /// </summary>
        /// 
        /// <param name="writer">
        /// The binary writer for the message payload or s/r wrapper stream.
        /// </param>
        public override void Write(BinaryWriter writer)
        {
            // The body is empty; only the port tells this request apart from the plain reboot.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the message type specific sub-message content from the provided data.
        /// </summary>
        /// 
        /// <param name="bin">
        /// The binary reader that provides access to the data.
        /// </param>
        /// <param name="Length">Length. This length remaining in the stream where the sub-message data should be read.</param>
        public override void Read(BinaryReader bin, int Length)
        {
            try
            {
                // Nothing is read and the instance always ends as Loaded.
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
    /// Reply matching DeleteAndRebootRequest; it has an empty body and the same port, level and
    /// label.
    /// </summary>
    [Mapping]
    class DeleteAndRebootMessage : ReadableValue<DeleteAndRebootMessage>
    {
        #region fields
        /// <summary>
        /// Identifier for the sub-message type within the message.
        /// </summary>
        public const byte DeleteAndRebootOpCode = 5;
        #endregion
        //=========================================================

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DeleteAndRebootMessage()
        {
        }

        #region Overrides
        /// <summary>
        /// Indicate whether this submessage must be sent as a "self routing" submessage.
        /// </summary>
        
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        /// <summary>
        /// Indicates the numeric type ID
        /// </summary>
        public override byte Port { get { return DeleteAndRebootOpCode; } }
        /// <summary>
        /// Gets the name of the type of sub-message.
        /// </summary>
        public override String Label { get { return "DeleteAndReboot"; } }
        /// <summary>
        /// Returns the mask that represents the message in which this sub-message operates.
        /// </summary>
        public override byte Level { get { return 35; } }
        /// <summary>
        /// Returns the mask (or index) that identifies this sub-message within its associated message type/mask.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        #endregion

        #region methods
        /// <summary>
        /// Write the message body to the specified stream.
        /// </summary>
        /// 
        /// <param name="writer">
        /// The binary writer for the message payload or s/r wrapper stream.
        /// </param>
        public override void Write(BinaryWriter writer)
        {
            // Zero body bytes are written.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the message type specific sub-message content from the provided data.
        /// </summary>
        /// 
        /// <param name="bin">
        /// The binary reader that provides access to the data.
        /// </param>
        /// <param name="Length">Length. This length remaining in the stream where the sub-message data should be read.</param>
        public override void Read(BinaryReader bin, int Length)
        {
            try
            {
                // No bytes are consumed and Length is ignored.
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
    /// Request for a checksum, on port 6 at level 35. Its only body member is Kind15, written
    /// through SerializableObject.
    /// </summary>
    [Sequence]
    class GetCheckSumRequest : ValueRecord<GetCheckSumRequest>
    {
        #region fields
        /// <summary>
        /// Defaults to CursorKind.None when the default constructor is used.
        /// </summary>
        private CursorKind kind;

        /// <summary>
        /// Identifier for the sub-message type within the message.
        /// </summary>
        public const byte GetCheckSumOpCode = 6;
        #endregion

        //=========================================================

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetCheckSumRequest()
        {
            kind = CursorKind.Cursor0;
        }
        /// <summary>
        /// Initializer constructor.
        /// </summary>
        public GetCheckSumRequest(CursorKind kind1)
        {
            kind = kind1;
        }

        #region Properties

        public CursorKind Kind15
        {
            get { return kind; }
            set { kind = value; }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Indicate whether this submessage must be sent as a "self routing" submessage.
        /// </summary>
        
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        /// <summary>
        /// Indicates the numeric type ID
        /// </summary>
        public override byte Port { get { return GetCheckSumOpCode; } }
        /// <summary>
        /// Gets the name of the type of sub-message.
        /// </summary>
        public override String Label { get { return "GetCheckSum"; } }
        /// <summary>
        /// Returns the mask that represents the message in which this sub-message operates.
        /// </summary>
        public override byte Level { get { return 35; } }
        /// <summary>
        /// Returns the mask (or index) that identifies this sub-message within its associated message type/mask.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        #endregion

        #region methods
        /// <summary>
        /// Write the message body to the specified stream.
        /// </summary>
        /// 
        /// <param name="writer">
        /// The binary writer for the message payload or s/r wrapper stream.
        /// </param>
        public override void Write(BinaryWriter writer)
        {
            // The body is the serialized Kind15 and nothing else, so its size depends entirely on
            // how SerializableObject encodes CursorKind.
            try
            {
                // Write member 'Kind15' of type 'CursorKind'.
                SerializableObject.WriteObject<CursorKind>(kind, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the message type specific sub-message content from the provided data.
        /// </summary>
        /// 
        /// <param name="bin">
        /// The binary reader that provides access to the data.
        /// </param>
        /// <param name="Length">Length. This length remaining in the stream where the sub-message data should be read.</param>
        public override void Read(BinaryReader bin, int Length)
        {
            try
            {
                // Read member 'Kind15' of type 'CursorKind'.
                this.kind = (CursorKind)SerializableObject.ReadObject<CursorKind>(bin);

                // Set only after Kind15 has been read without error.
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
    /// Reply to GetCheckSumRequest, sharing port 6 with it. The body is a single UInt32Value
    /// checksum.
    /// </summary>
    [Mapping]
    class GetCheckSumMessage : ReadableValue<GetCheckSumMessage>
    {
        #region fields
        /// <summary>
        /// The only body member; Write and Read handle this one field alone.
        /// </summary>
        private UInt32Value checksum;

        /// <summary>
        /// Identifier for the sub-message type within the message.
        /// </summary>
        public const byte GetCheckSumOpCode = 6;
        #endregion
        //=========================================================

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetCheckSumMessage()
        {
            // A new UInt32Value is created so that Write on a default-built reply does not meet a
            // null field.
            checksum = new UInt32Value();
        }
        /// <summary>
        /// Initializer constructor.
        /// </summary>
        public GetCheckSumMessage(UInt32Value checksum)
        {
            // Stored as passed; a null value makes Write throw.
            this.checksum = checksum;
        }

        #region Properties

        public UInt32Value Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Indicate whether this submessage must be sent as a "self routing" submessage.
        /// </summary>
        
        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        /// <summary>
        /// Indicates the numeric type ID
        /// </summary>
        public override byte Port { get { return GetCheckSumOpCode; } }
        /// <summary>
        /// Gets the name of the type of sub-message.
        /// </summary>
        public override String Label { get { return "GetCheckSum"; } }
        /// <summary>
        /// Returns the mask that represents the message in which this sub-message operates.
        /// </summary>
        public override byte Level { get { return 35; } }
        /// <summary>
        /// Returns the mask (or index) that identifies this sub-message within its associated message type/mask.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        #endregion

        #region methods
        /// <summary>
        /// Write the message body to the specified stream.
        /// </summary>
        /// 
        /// <param name="writer">
        /// The binary writer for the message payload or s/r wrapper stream.
        /// </param>
        public override void Write(BinaryWriter writer)
        {
            // The wire body is exactly the checksum field's own encoding.
            try
            {
                // Write member 'Checksum' of type 'UInt32Value'.
                checksum.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read the message type specific sub-message content from the provided data.
        /// </summary>
        /// 
        /// <param name="bin">
        /// The binary reader that provides access to the data.
        /// </param>
        /// <param name="Length">Length. This length remaining in the stream where the sub-message data should be read.</param>
        public override void Read(BinaryReader bin, int Length)
        {
            try
            {
                // Read member 'Checksum' of type 'UInt32Value'.
                TypeCodes.ReadInto(bin, out this.checksum);

                // The reply is marked Loaded only when the checksum has been read.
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
