/*
 * Defines four request/response message pairs that share function interface 0x02: sending,
 * clearing and writing service log entries, and querying the status of an earlier request. Each
 * pair shares a function Id, a function name and a default timeout, so the matching response for a
 * request can be recognized by the same constants. Each class writes its payload fields to a
 * BinaryWriter in a fixed order and parses them back from a BinaryReader in that same order.
 * Parsing sets Parsed to Complete on success, or to Failed before rethrowing any exception.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using System.IO;
using System.Xml.Serialization;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Xnp.Common.Models;

#region Device Common

namespace Brimeto.Core.DeviceCommon 
{
    /// <summary>
    /// Request for service log entries in an index range; its payload is two TU32 values, start
    /// first and stop second.
    /// </summary>
    [Request]
    internal class SendServiceLogEntries_Request : DeviceRequest<SendServiceLogEntries_Request>
    {
        #region Const_Variables

        /// <summary>
        /// Function Id 0x02, also used by SendServiceLogEntries_Response; Func_Id returns this
        /// constant, so a request and its reply carry the same Id.
        /// </summary>
        public const byte Id = 0x02;

        #endregion Const_Variables

        #region Private_Variables



        /// <summary>
        /// Start and stop of the requested range, written and read in that order.
        /// </summary>
        private TU32 startIndex, stopIndex;

        #endregion Private_Variables

        #region Default_Construction

        /// <summary>
        /// Creates fresh TU32 values so both properties hold an object before any parse or
        /// assignment.
        /// </summary>
        public SendServiceLogEntries_Request()
        {
            startIndex = new TU32();
            stopIndex = new TU32();
        }

        #endregion Default_Construction

        #region Construction

        /// <summary>
        /// Stores the given range values as they are passed in.
        /// </summary>
        public SendServiceLogEntries_Request(TU32 startIndex, TU32 stopIndex)
        {
            this.startIndex = startIndex;
            this.stopIndex = stopIndex;
        }

        #endregion Construction

        #region Public_Properties

        public TU32 StartIndex
        {
            get { return startIndex; }
            set { startIndex = value; }
        }

        public TU32 StopIndex
        {
            get { return stopIndex; }
            set { stopIndex = value; }
        }

        #endregion Public_Properties

        #region Override_Base_Apis

        /// <summary>
        /// The DefaultValue attribute is metadata for designers and serializers; the getter decides
        /// the value, and here it returns false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SendServiceLogEntries";
            }
        }

        /// <summary>
        /// Every class in this document returns interface Id 0x02, so the function Id alone
        /// separates these messages within that interface.
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 0x02;
            }
        }

        /// <summary>
        /// The integer literal is converted to TU16 implicitly; request and response of this pair
        /// both use 2.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Writes startIndex then stopIndex; ParseBinaryStream reads them back in the same order,
        /// so swapping the two lines in one method only would exchange start and stop on the other
        /// side. For a range of 0 to 9, 0 is written first and 9 second.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                startIndex.ToBinaryStream(writer);
                stopIndex.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, stack trace included.
                throw;
            }
        }

        /// <summary>
        /// Reads the two TU32 fields in the order ToBinaryStream writes them; each UnPack replaces
        /// the field through its out parameter.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out startIndex);
                Globals.UnPack(reader, out stopIndex);

                // Marked Complete only after both reads succeed.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failed read leaves Parsed as Failed; the exception still reaches the caller,
                // and fields already unpacked keep their new values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }


        #endregion Override_Base_Apis
    }

    /// <summary>
    /// Reply to SendServiceLogEntries_Request, carrying a single TU32 count of log events.
    /// </summary>
    [Response]
    internal class SendServiceLogEntries_Response : DeviceResponse<SendServiceLogEntries_Response>
    {
        #region Const_Variables

        public const byte Id = 0x02;

        #endregion Const_Variables

        #region Private_Variables

        /// <summary>
        /// Count of log events reported by the reply; its only payload field.
        /// </summary>
        private TU32 numberOfLogEvents;

        #endregion Private_Variables

        #region Default_Construction

        public SendServiceLogEntries_Response()
        {
            // Starts with a fresh TU32 so NumberOfLogEvents holds an object before parsing.
            this.numberOfLogEvents = new TU32();
        }

        #endregion Default_Construction

        #region Construction

        public SendServiceLogEntries_Response(TU32 numberOfLogEvents)
        {
            this.numberOfLogEvents = numberOfLogEvents;
        }

        #endregion Construction

        #region Public_Properties

        public TU32 NumberOfLogEvents
        {
            get { return numberOfLogEvents; }
            set { numberOfLogEvents = value; }
        }

        #endregion Public_Properties

        #region Override_Base_Apis

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SendServiceLogEntries";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x02;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole payload is this one TU32, matching the single read in
                // ParseBinaryStream.
                numberOfLogEvents.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces numberOfLogEvents with the value read from the stream.
                Globals.UnPack(reader, out numberOfLogEvents);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion Override_Base_Apis

    }

    /// <summary>
    /// Request to clear the service log; it carries no payload fields.
    /// </summary>
    [Request]
    internal class ClearServiceLogEntries_Request : DeviceRequest<ClearServiceLogEntries_Request>
    {
        #region Const_Variables

        /// <summary>
        /// Function Id 0x03, shared with ClearServiceLogEntries_Response.
        /// </summary>
        public const byte Id = 0x03;

        #endregion Const_Variables

        #region Private_Variables

        #endregion Private_Variables

        #region Default_Construction

        public ClearServiceLogEntries_Request()
        {
        }

        #endregion Default_Construction

        #region Construction

        #endregion Construction

        #region Public_Properties

        #endregion Public_Properties

        #region Override_Base_Apis

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "ClearServiceLogEntries";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x02;
            }
        }

        /// <summary>
        /// This pair returns a default timeout of 0, unlike the other pairs in this document.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Writes nothing, because the message has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and marks the message Complete; the catch block can only run if setting
        /// Parsed itself throws.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion Override_Base_Apis

    }

    /// <summary>
    /// Reply to ClearServiceLogEntries_Request, also without payload; its arrival is the whole
    /// answer.
    /// </summary>
    [Response]
    internal class ClearServiceLogEntries_Response : DeviceResponse<ClearServiceLogEntries_Response>
    {
        #region Const_Variables

        public const byte Id = 0x03;

        #endregion Const_Variables

        #region Private_Variables

        #endregion Private_Variables

        #region Default_Construction

        public ClearServiceLogEntries_Response()
        {
        }

        #endregion Default_Construction

        #region Construction

        #endregion Construction

        #region Public_Properties

        #endregion Public_Properties

        #region Override_Base_Apis

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "ClearServiceLogEntries";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x02;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Empty payload, mirroring the empty parse below.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Marks the reply Complete without consuming any bytes from the reader.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion Override_Base_Apis

    }

    /// <summary>
    /// Request that carries one text entry for the service log as a TStringA.
    /// </summary>
    [Request]
    internal class WriteServiceLogEntry_Request : DeviceRequest<WriteServiceLogEntry_Request>
    {
        #region Const_Variables

        /// <summary>
        /// Function Id 0x04, shared with WriteServiceLogEntry_Response.
        /// </summary>
        public const byte Id = 0x04;

        #endregion Const_Variables

        #region Private_Variables

        /// <summary>
        /// Text of the log entry; its encoding on the wire is defined by TStringA.ToBinaryStream
        /// and Globals.UnPack.
        /// </summary>
        private TStringA entry;

        #endregion Private_Variables

        #region Default_Construction

        public WriteServiceLogEntry_Request()
        {
            // Starts with an empty TStringA so Entry holds an object before parsing.
            entry = new TStringA();
        }

        #endregion Default_Construction

        #region Construction

        public WriteServiceLogEntry_Request(TStringA entry)
        {
            this.entry = entry;
        }

        #endregion Construction

        #region Public_Properties

        public TStringA Entry
        {
            get { return entry; }
            set { entry = value; }
        }

        #endregion Public_Properties

        #region Override_Base_Apis

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "WriteServiceLogEntry";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x02;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The payload is the TStringA alone, written by its own ToBinaryStream.
                entry.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces entry with the string read from the stream; how many bytes it takes is
                // decided by UnPack for TStringA.
                Globals.UnPack(reader, out entry);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion Override_Base_Apis

    }

    /// <summary>
    /// Reply to WriteServiceLogEntry_Request with no payload fields.
    /// </summary>
    [Response]
    internal class WriteServiceLogEntry_Response : DeviceResponse<WriteServiceLogEntry_Response>
    {
        #region Const_Variables

        public const byte Id = 0x04;

        #endregion Const_Variables

        #region Private_Variables

        #endregion Private_Variables

        #region Default_Construction

        public WriteServiceLogEntry_Response()
        {
        }

        #endregion Default_Construction

        #region Construction

        #endregion Construction

        #region Public_Properties

        #endregion Public_Properties

        #region Override_Base_Apis

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "WriteServiceLogEntry";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x02;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Writes nothing, as the reply has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion Override_Base_Apis

    }

    /// <summary>
    /// Names an earlier request by message type, interface Id, message Id, command handle and
    /// source address so its status can be queried. The class overrides ParseBinaryStream, which
    /// reads those five fields in order.
    /// </summary>
    [Request]
    internal class QueryRequestStatus_Request : DeviceRequest<QueryRequestStatus_Request>
    {
        #region Const_Variables

        /// <summary>
        /// Function Id 0x05, shared with QueryRequestStatus_Response.
        /// </summary>
        public const byte Id = 0x05;

        #endregion Const_Variables

        #region Private_Variables

        /// <summary>
        /// Message type of the request being asked about; read first and encoded through
        /// CalrivoSerializeRoot as an enum.
        /// </summary>
        private FiMessageType requestMessageType;

        /// <summary>
        /// Interface Id of the request being asked about; read second.
        /// </summary>
        private TU8 requestInterfaceId;

        private TU8 requestMessageId;

        /// <summary>
        /// Command handle of the request being asked about; read fourth, after the message Id.
        /// </summary>
        private TU8 requestCommandHandle;

        /// <summary>
        /// Source address, the only 16-bit field and the last one read.
        /// </summary>
        private TU16 sourceAddress;

        #endregion Private_Variables

        #region Default_Construction

        /// <summary>
        /// Sets the message type to None and creates fresh integer wrappers for the other four
        /// fields.
        /// </summary>
        public QueryRequestStatus_Request()
        {
            requestMessageType = FiMessageType.None;
            requestInterfaceId = new TU8();
            requestMessageId = new TU8();
            requestCommandHandle = new TU8();
            sourceAddress = new TU16();
        }

        #endregion Default_Construction

        #region Construction

        /// <summary>
        /// Stores the five identifying values as given; the parameter order matches the read order
        /// of ParseBinaryStream.
        /// </summary>
        public QueryRequestStatus_Request(FiMessageType requestMessageType, TU8 requestInterfaceId, TU8 requestMessageId, TU8 requestCommandHandle, TU16 sourceAddress)
        {
            this.requestMessageType = requestMessageType;
            this.requestInterfaceId = requestInterfaceId;
            this.requestMessageId = requestMessageId;
            this.requestCommandHandle = requestCommandHandle;
            this.sourceAddress = sourceAddress;
        }

        #endregion Construction

        #region Public_Properties

        public FiMessageType RequestMessageType
        {
            get { return requestMessageType; }
            set { requestMessageType = value; }
        }

        public TU8 RequestInterfaceId
        {
            get { return requestInterfaceId; }
            set { requestInterfaceId = value; }
        }

        public TU8 RequestMessageId
        {
            get { return requestMessageId; }
            set { requestMessageId = value; }
        }

        public TU8 RequestCommandHandle
        {
            get { return requestCommandHandle; }
            set { requestCommandHandle = value; }
        }

        public TU16 SourceAddress
        {
            get { return sourceAddress; }
            set { sourceAddress = value; }
        }

        #endregion Public_Properties

        #region Override_Base_Apis

        /// <summary>
        /// Attribute aside, this getter returns true, so this pair is the only one in this document
        /// that reports itself as internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return true;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "QueryRequestStatus";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x02;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // Both classes of this pair use a default timeout of 3.
                return 3;
            }
        }

        /// <summary>
        /// The read order is message type, interface Id, message Id, command handle and source
        /// address; any sender must write the fields in this same sequence.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum decodes the enum from the stream, and the explicit cast converts its
                // result to FiMessageType before it is stored.
                requestMessageType = (FiMessageType)CalrivoSerializeRoot.ReadEnum<FiMessageType>(reader);

                Globals.UnPack(reader, out requestInterfaceId);
                Globals.UnPack(reader, out requestMessageId);
                Globals.UnPack(reader, out requestCommandHandle);
                // Reading the TU16 source address last means a stream that ends early fails here,
                // leaving Parsed as Failed with the earlier fields already replaced.
                Globals.UnPack(reader, out sourceAddress);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion Override_Base_Apis
    }

    /// <summary>
    /// Reply to QueryRequestStatus_Request holding a single QueryStatus value.
    /// </summary>
    [Response]
    internal class QueryRequestStatus_Response : DeviceResponse<QueryRequestStatus_Response>
    {
        #region Const_Variables

        public const byte Id = 0x05;

        #endregion Const_Variables

        #region Private_Variables

        /// <summary>
        /// Status reported for the queried request; None until it is parsed or assigned.
        /// </summary>
        private QueryStatus status;

        #endregion Private_Variables

        #region Default_Construction

        public QueryRequestStatus_Response()
        {
            status = QueryStatus.None;
        }

        #endregion Default_Construction

        #region Construction

        public QueryRequestStatus_Response(QueryStatus status)
        {
            this.status = status;
        }

        #endregion Construction

        #region Public_Properties

        public QueryStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        #endregion Public_Properties

        #region Override_Base_Apis

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return true;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "QueryRequestStatus";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 0x02;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 3;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the status through CalrivoSerializeRoot.WriteEnum, the counterpart of the
                // ReadEnum call in ParseBinaryStream, so both directions use one enum encoding.
                CalrivoSerializeRoot.WriteEnum<QueryStatus>(status, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The decoded value is cast back to QueryStatus before Parsed is set to Complete.
                status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion Override_Base_Apis

    }
}

#endregion
