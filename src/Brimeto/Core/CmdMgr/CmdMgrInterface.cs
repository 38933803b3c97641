/*
 * Defines the wire messages of one command interface, each reporting Func_InterfaceId 0xFB: an
 * IssueComplete client event, plus request and response pairs for OpenCommand, CloseCommand and
 * QueryCommand with function ids 1, 2 and 3. Each class keeps its fields as typed values.
 * ToBinaryStream writes them to a BinaryWriter in a fixed order, and ParseBinaryStream reads them
 * back in that same order through Globals.UnPack and the enum helpers. Parsing sets the instance's
 * Parsed status to Complete once every field is read, or to Failed before passing the exception
 * on. Every class has a 32-bit commandId as its first serialized field, and only the Close and
 * Query messages add a QueryStatus or a Payload.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.CmdMgr
{
    /// <summary>
    /// IssueComplete_Event
    /// </summary>
    [ClientEvent]
    internal class IssueComplete_Event : DeviceEventFromClient<IssueComplete_Event>
    {
	#region Fields
		/// <summary>
		/// Command id carried by the event; it is the only field this event writes or reads.
		/// </summary>
		private TU32 commandId;
	#endregion Fields

	#region Constructors
		/// <summary>
		/// Starts commandId as a fresh TU32 so ToBinaryStream on a default-built event has an
		/// object to call instead of a null field.
		/// </summary>
		public IssueComplete_Event()
		{
			commandId = new TU32();
		}
		/// <summary>
		/// Stores the given TU32 reference as is, with no null check; a null argument makes
		/// ToBinaryStream throw later.
		/// </summary>
		public IssueComplete_Event(TU32 commandId)
		{
			this.commandId = commandId;
		}
	#endregion Constructors

	#region Properties

		public TU32 CommandId
		{
			get { return this.commandId; }
			set { this.commandId = value; }
		}

		/// <summary>
		/// The same value as Func_Id, exposed as a constant so it can be read without an instance;
		/// OpenCommand_Request and OpenCommand_Response also use 0x01.
		/// </summary>
		public const byte Id = 0x01;

		public override byte Func_Id
		{
			get { return 0x01; }
		}

		/// <summary>
		/// The attribute and the getter both give false, so the declared default matches what the
		/// override actually returns.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override string Func_Name
		{
			get { return "IssueComplete"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 0xFB;}
		}
	#endregion Properties

	#region Public Methods

		/// <summary>
		/// CmdMgr::IssueComplete event
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                commandId.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// CmdMgr::IssueComplete event
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                // The out argument replaces the commandId field outright, so the TU32 created by
                // the constructor is discarded on a successful read.
                Globals.UnPack(reader, out this.commandId);
				// Set only after the read returns, so Complete means the whole body was consumed.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// The status is recorded before the rethrow, so a caller that catches the
				// exception can still see that the instance holds no valid data.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	#endregion Public Methods

	}

	/// <summary>
    /// OpenCommand Request
    /// </summary>
    [Request]
    internal class OpenCommand_Request : DeviceRequest<OpenCommand_Request>
    {

	#region Fields

		/// <summary>
		/// The constructor parameters and both stream methods keep this field order: commandId,
		/// then flags, then payload.
		/// </summary>
		private TU32 commandId;
		private TU32 flags;
		private Payload payload;
	#endregion Fields

	#region Constructors
		/// <summary>
		/// Creates all three fields so that a request built with no arguments can be serialized
		/// without null references.
		/// </summary>
		public OpenCommand_Request()
		{
			commandId = new TU32();
			flags = new TU32();
			payload = new Payload();
		}
		/// <summary>
		/// Keeps the caller's objects without copying or checking them; a null argument surfaces as
		/// an exception in ToBinaryStream.
		/// </summary>
		public OpenCommand_Request(TU32 commandId, TU32 flags, Payload payload)
		{
			this.commandId = commandId;
			this.flags = flags;
			this.payload = payload;
		}
	#endregion Constructors

	#region Properties

		public TU32 CommandId
		{
			get { return this.commandId; }
			set { this.commandId = value; }
		}

		public TU32 Flags
		{
			get { return this.flags; }
			set { this.flags = value; }
		}

		public Payload Payload
		{
			get { return this.payload; }
			set { this.payload = value; }
		}

	#endregion Properties

        
		/// <summary>
		/// Matches Func_Id; Close and Query use 0x02 and 0x03, so the function id tells the three
		/// operations apart within interface 0xFB.
		/// </summary>
		public const byte Id = 0x01;

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		public override byte Func_Id
		{
			get { return 0x01; }
		}

		public override string Func_Name
		{
			get { return "OpenCommand"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 0xFB; }
		}

		/// <summary>
		/// The literal 3 is turned into a TU16 by conversion; all six request and response classes
		/// here return the same value.
		/// </summary>
		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}
	#region Public Methods

		/// <summary>
		/// CmdMgr::OpenCommand req
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // Field order on the wire must match ParseBinaryStream: for example, a stream
                // carries the command id bytes, then the flags bytes, then the payload, and
                // swapping any two writes would shift every later field on read.
                this.commandId.ToBinaryStream(writer);
                this.flags.ToBinaryStream(writer);
                this.payload.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// CmdMgr::OpenCommand req
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads in the exact order ToBinaryStream writes, so one class can round-trip its
				// own output.
				Globals.UnPack(reader, out this.commandId);
                Globals.UnPack(reader, out this.flags);
                Globals.UnPack(reader, out this.payload);
				// Complete is set only after payload has also been read, so a stream cut short
				// inside the payload leaves the status at Failed.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	#endregion Public Methods
	}

	/// <summary>
    /// OpenCommand Response
    /// </summary>
    [Response]
    internal class OpenCommand_Response : DeviceResponse<OpenCommand_Response>
    {

	#region Fields
		/// <summary>
		/// The only field of this response, the same TU32 type as the request's commandId.
		/// </summary>
		private TU32 commandId;
	#endregion Fields

	#region Constructors
		public OpenCommand_Response()
		{
			commandId = new TU32();
		}
		public OpenCommand_Response(TU32 commandId)
		{
			this.commandId = commandId;
		}
	#endregion Constructors

	#region Properties

		public TU32 CommandId
		{
			get { return this.commandId; }
			set { this.commandId = value; }
		}

	#endregion Properties

        
		/// <summary>
		/// Shares the value 0x01 with OpenCommand_Request, and Func_InterfaceId is also the same.
		/// </summary>
		public const byte Id = 0x01;

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		public override byte Func_Id
		{
			get { return 0x01; }
		}

		public override string Func_Name
		{
			get { return "OpenCommand"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 0xFB; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}

	#region Public Methods

		/// <summary>
		/// CmdMgr::OpenCommand res
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // Writes just the command id; this response carries no flags or payload.
                this.commandId.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// CmdMgr::OpenCommand res
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// UnPack assigns the field through out, replacing the default TU32 built by the
				// constructor.
				Globals.UnPack(reader, out this.commandId);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	#endregion Public Methods

    }

	/// <summary>
    /// CloseCommand Request
    /// </summary>
    [Request]
    internal class CloseCommand_Request : DeviceRequest<CloseCommand_Request>
    {

	#region Fields

		/// <summary>
		/// Close requests send only the command id, with no flags or payload.
		/// </summary>
		private TU32 commandId;
	#endregion Fields

	#region Constructors
		public CloseCommand_Request()
		{
			commandId = new TU32();
		}
		public CloseCommand_Request(TU32 commandId)
		{
			this.commandId = commandId;
		}
	#endregion Constructors

	#region Properties

		public TU32 CommandId
		{
			get { return this.commandId; }
			set { this.commandId = value; }
		}

	#endregion Properties

        
		/// <summary>
		/// Function id 2, the same in CloseCommand_Request and CloseCommand_Response.
		/// </summary>
		public const byte Id = 0x02;

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		public override byte Func_Id
		{
			get { return 0x02; }
		}

		public override string Func_Name
		{
			get { return "CloseCommand"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 0xFB; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}
	#region Public Methods

		/// <summary>
		/// CmdMgr::CloseCommand req
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // The whole request body is the serialized command id.
                this.commandId.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// CmdMgr::CloseCommand req
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the single field; any failure sets Failed and rethrows.
				Globals.UnPack(reader, out this.commandId);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	#endregion Public Methods

    }

	/// <summary>
    /// CloseCommand Response
    /// </summary>
    [Response]
    internal class CloseCommand_Response : DeviceResponse<CloseCommand_Response>
    {

	#region Fields

		/// <summary>
		/// Serialized first, ahead of status and payload.
		/// </summary>
		private TU32 commandId;
		/// <summary>
		/// Written as an enum in the middle of the body, so its encoded width sets where the
		/// payload begins on read.
		/// </summary>
		private QueryStatus status;
		/// <summary>
		/// Comes last on the wire, after the status.
		/// </summary>
		private Payload payload;
	#endregion Fields

	#region Constructors
		/// <summary>
		/// Status starts as QueryStatus.None and the other fields as empty objects, so a
		/// default-built response still serializes.
		/// </summary>
		public CloseCommand_Response()
		{
			commandId = new TU32();
			status = QueryStatus.None;
			payload = new Payload();
		}
		/// <summary>
		/// Stores all three values directly, with no null check on commandId or payload.
		/// </summary>
		public CloseCommand_Response(TU32 commandId, QueryStatus status, Payload payload)
		{
			this.commandId = commandId;
			this.status = status;
			this.payload = payload;
		}
	#endregion Constructors

	#region Properties

		public TU32 CommandId
		{
			get { return this.commandId; }
			set { this.commandId = value; }
		}

		public QueryStatus Status
		{
			get { return this.status; }
			set { this.status = value; }
		}

		public Payload Payload
		{
			get { return this.payload; }
			set { this.payload = value; }
		}

	#endregion Properties

        
		/// <summary>
		/// Function id 2; this pairs with the Close request through its matching Func_Id and
		/// Func_InterfaceId.
		/// </summary>
		public const byte Id = 0x02;

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		public override byte Func_Id
		{
			get { return 0x02; }
		}

		public override string Func_Name
		{
			get { return "CloseCommand"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 0xFB; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}

	#region Public Methods
		/// <summary>
		/// CmdMgr::CloseCommand res
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                this.commandId.ToBinaryStream(writer);
                // The status goes through the generic enum writer, while the two other fields
                // serialize themselves; ParseBinaryStream reads it back with ReadEnum of the same
                // type.
                CalrivoSerializeRoot.WriteEnum<QueryStatus>(this.status, writer);
                this.payload.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// CmdMgr::CloseCommand res
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out this.commandId);
                // The result of ReadEnum is cast to QueryStatus here, and it must be read between
                // the command id and the payload to match the write order.
                this.status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader);
                // The payload is read last, taking the bytes that follow the status.
                Globals.UnPack(reader, out this.payload);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// The status is set to Failed on any exception from the three reads, and the
				// exception is then rethrown unchanged.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	#endregion Public Methods

    }

	/// <summary>
    /// QueryCommand Request
    /// </summary>
    [Request]
    internal class QueryCommand_Request : DeviceRequest<QueryCommand_Request>
    {

	#region Fields

		/// <summary>
		/// Same field set and order as OpenCommand_Request: commandId, flags, payload.
		/// </summary>
		private TU32 commandId;
		private TU32 flags;
		private Payload payload;
	#endregion Fields

	#region Constructors
		public QueryCommand_Request()
		{
			commandId = new TU32();
			flags = new TU32();
			payload = new Payload();
		}
		/// <summary>
		/// Keeps the references passed in; null values make serialization throw.
		/// </summary>
		public QueryCommand_Request(TU32 commandId, TU32 flags, Payload payload)
		{
			this.commandId = commandId;
			this.flags = flags;
			this.payload = payload;
		}
	#endregion Constructors

	#region Properties

		public TU32 CommandId
		{
			get { return this.commandId; }
			set { this.commandId = value; }
		}

		public TU32 Flags
		{
			get { return this.flags; }
			set { this.flags = value; }
		}

		public Payload Payload
		{
			get { return this.payload; }
			set { this.payload = value; }
		}

	#endregion Properties

        
		/// <summary>
		/// Function id 3, used by both QueryCommand classes.
		/// </summary>
		public const byte Id = 0x03;

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		public override byte Func_Id
		{
			get { return 0x03; }
		}

		public override string Func_Name
		{
			get { return "QueryCommand"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 0xFB; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}
	#region Public Methods

		/// <summary>
		/// CmdMgr::QueryCommand req
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // Writes commandId, flags and payload in that order; ParseBinaryStream depends on
                // the same order.
                this.commandId.ToBinaryStream(writer);
                this.flags.ToBinaryStream(writer);
                this.payload.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// CmdMgr::QueryCommand req
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads back the three fields in write order, each replacing the constructor's
				// default through out.
				Globals.UnPack(reader, out this.commandId);
                Globals.UnPack(reader, out this.flags);
                Globals.UnPack(reader, out this.payload);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	#endregion Public Methods

    }

	/// <summary>
    /// QueryCommand Response
    /// </summary>
    [Response]
    internal class QueryCommand_Response : DeviceResponse<QueryCommand_Response>
    {

	#region Fields

		/// <summary>
		/// Same layout as CloseCommand_Response: a command id, a status and a payload.
		/// </summary>
		private TU32 commandId;
		private QueryStatus status;
		private Payload payload;
	#endregion Fields

	#region Constructors
		public QueryCommand_Response()
		{
			commandId = new TU32();
			// None is the starting status until a parse or a caller sets one.
			status = QueryStatus.None;
			payload = new Payload();
		}
		public QueryCommand_Response(TU32 commandId, QueryStatus status, Payload payload)
		{
			this.commandId = commandId;
			this.status = status;
			this.payload = payload;
		}
	#endregion Constructors

	#region Properties

		public TU32 CommandId
		{
			get { return this.commandId; }
			set { this.commandId = value; }
		}

		public QueryStatus Status
		{
			get { return this.status; }
			set { this.status = value; }
		}

		public Payload Payload
		{
			get { return this.payload; }
			set { this.payload = value; }
		}

	#endregion Properties

        
		/// <summary>
		/// Function id 3, matching QueryCommand_Request.
		/// </summary>
		public const byte Id = 0x03;

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}
		public override byte Func_Id
		{
			get { return 0x03; }
		}

		public override string Func_Name
		{
			get { return "QueryCommand"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 0xFB; }
		}

		public override TU16 DefaultTimeOut
		{
			get { return 3; }
		}

	#region Public Methods

		/// <summary>
		/// CmdMgr::QueryCommand res
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out this.commandId);
                // The enum is read between the command id and the payload, in the same position
                // that CloseCommand_Response writes its status.
                this.status = (QueryStatus)CalrivoSerializeRoot.ReadEnum<QueryStatus>(reader);
                Globals.UnPack(reader, out this.payload);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	#endregion Public Methods
    }
}
