using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.Variables;

namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Generic, base header log entry for service log. All brimeto service log entries
	/// should start with this header.
	/// </summary>
	[Data]
	class ServiceLogHeader : DeviceValueType
	{
		// Device serial number
		private TU32 deviceSerial;
		// DateTime of the operation that occurred
		private TSyncTime timeStamp;
		// Device FW version
		private VersionNumber fwVersion;
		// Severity
		private Severity severity;
		// Enumeration for service log entry type.
		private TU16 serviceLogTypeId;
		// Enumeration for device type, can be either a capability or a XN. Service log reader needs to know this to which one is being represented.
		private TU8 deviceType;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ServiceLogHeader()
		{
			deviceSerial = new TU32();
			timeStamp = new TSyncTime();
			fwVersion = new VersionNumber();
			// default(Severity) is the enum member whose value is zero.
			severity = default(Severity);
			serviceLogTypeId = new TU16();
			deviceType = new TU8();
		}

		/// <summary>
		/// Overloaded constructor
		/// </summary>
		public ServiceLogHeader(TU32 deviceSerial, TSyncTime timeStamp, VersionNumber fwVersion, Severity severity, TU16 serviceLogTypeId, TU8 deviceType)
		{
			this.deviceSerial = deviceSerial;
			this.timeStamp = timeStamp;
			this.deviceType = deviceType;
			this.fwVersion = fwVersion;
			this.severity = severity;
			this.serviceLogTypeId = serviceLogTypeId;
		}

		/// <summary>
		/// Device serial number.
		/// </summary>
		public TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}

		/// <summary>
		/// TSyncTime of the operation that occurred.
		/// </summary>
		public TSyncTime TimeStamp
		{
			get { return timeStamp; }
			set { timeStamp = value; }
		}

		/// <summary>
		/// Device FW (or App) version number
		/// </summary>
		public VersionNumber FwVersion
		{
			get { return fwVersion; }
			set { fwVersion = value; }
		}

		/// <summary>
		/// Severity of the operation (Information, Warning, Error, etc.).
		/// </summary>
		public Severity Severity
		{
			get { return severity; }
			set { severity = value; }
		}

		/// <summary>
		/// Identifies which service log entry is being sent (changed variable, changed capability, etc.).
		/// </summary>
		public TU16 ServiceLogTypeId
		{
			get { return serviceLogTypeId; }
			set { serviceLogTypeId = value; }
		}

		/// <summary>
		/// Identifies if it is for a capability or XN. This is needed since both will have the same serial number.
		/// </summary>
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}

		/// <summary>
		/// Type id
		/// </summary>
		public new const ushort TypeId = 0xFC6F;
		/// <summary>
		/// Returns reference of type id for this instance.
		/// </summary>
		public override ushort Type_Id { get { return TypeId; } }

		/// <summary>
		/// A constant hash keeps equal records hashing alike even though Equals compares fields
		/// that the public setters can change. The cost is that every instance falls into the same
		/// hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			// Only an exact ServiceLogHeader is compared field by field. A derived type or any
			// other object is handed to base.Equals instead.
			if( obj != null && obj.GetType() == typeof( ServiceLogHeader ) )
			{
				ServiceLogHeader rhs = (ServiceLogHeader)obj;

				// Comparison stops at the first field that differs. Every field must match for the
				// records to be equal.
				if( this.deviceSerial.Equals(rhs.deviceSerial)	== false) { return false;}
				if( this.timeStamp.Equals(rhs.timeStamp)	== false) { return false;}
				if( this.fwVersion.Equals(rhs.fwVersion)	== false) { return false;}
				if( this.severity.Equals(rhs.severity)	== false) { return false;}
				if( this.serviceLogTypeId.Equals(rhs.serviceLogTypeId)	== false) { return false;}
				if( this.deviceType.Equals(rhs.deviceType)	== false) { return false;}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator==(ServiceLogHeader a, ServiceLogHeader b)
		{
			// Two nulls are equal, and a single null is unequal. The casts to object prevent this
			// operator from calling itself.
			if( (object)a == null && (object)b == null)
				return true;
			if( (object)a == null || (object)b == null)
				return false;

			return a.Equals(b);
		}
		public static bool operator!=(ServiceLogHeader a, ServiceLogHeader b)
		{
			// Defined as the exact negation of == so the two operators can never disagree.
			return !(a == b);
		}


		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// This write order defines the header layout and must stay in step with
				// ParseBinaryStream.
				deviceSerial.ToBinaryStream(writer);
				timeStamp.ToBinaryStream(writer);
				fwVersion.ToBinaryStream(writer);
				WriteEnum<Severity>(severity, writer);
				serviceLogTypeId.ToBinaryStream(writer);
				deviceType.ToBinaryStream(writer);
			}
			catch(System.Exception )
			{
				throw;
			}
		}
		
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// Fields are read in exactly the order ToBinaryStream writes them: serial, time
				// stamp, firmware version, severity, entry type, device type. Reordering either
				// side shifts every later field on the wire.
				Globals.UnPack(reader,out deviceSerial);
				Globals.UnPack(reader,out timeStamp);
				Globals.UnPack(reader,out fwVersion);
				// Severity is written with WriteEnum, so it must be read back with ReadEnum of the
				// same enum type to consume the same number of bytes.
				this.severity = (Severity)ReadEnum<Severity>(reader);
				Globals.UnPack(reader,out serviceLogTypeId);
				Globals.UnPack(reader,out deviceType);
				// Parsed becomes Complete only after the last field has been read, so a partial
				// record never reports Complete.
				Parsed = ParsedStatus.Complete;
			}
			catch(System.Exception)
			{
				// The record is marked Failed before the exception is rethrown. Fields read before
				// the failure keep their new values and later ones keep their old ones, so callers
				// should check Parsed and not trust the fields.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}

	/// <summary>
	/// Class that represents the service log entry for a capability change.
	/// When there is an error, the type of error and error code will be logged.
	/// </summary>
	[Data]
	class ServiceLogCapabilityChanged : DeviceValueType
	{
		private CapabilityType type;

		private TU16 capabilityId;

		private TStringA serial;

		private TStringA revision;

		// These two items can be logged when there is an error.
		// If there is no error, they will be ignored
		private RequestStatus	errorType;
		private TU16			errorCode;

		// Extra information to be logged
		private TStringA extraInfo;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ServiceLogCapabilityChanged()
		{
			// A new entry starts with no capability type and errorType Ok, which marks it as
			// carrying no error. errorCode is then ignored.
			type = CapabilityType.None;
			capabilityId = new TU16();
			serial = new TStringA();
			revision = new TStringA();
			errorType = RequestStatus.Ok;
			errorCode = new TU16();
			extraInfo = new TStringA();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ServiceLogCapabilityChanged(CapabilityType type, TU16 capabilityId, TStringA serial, TStringA revision, RequestStatus errorType, TU16 errorCode, TStringA extraInfo)
		{
			this.type = type;
			this.capabilityId = capabilityId;

			this.serial = serial;
			this.revision = revision;
			this.errorType = errorType;
			this.errorCode = errorCode;
			this.extraInfo = extraInfo;
		}

		/// <summary>
		/// Capability type
		/// </summary>
		public new CapabilityType Type
		{
			get { return type; }
			set { type = value; }
		}

		public TU16 CapabilityId
		{
			get { return capabilityId; }
			set { capabilityId = value; }
		}

		/// <summary>
		/// Capability serial
		/// </summary>
		public TStringA Serial
		{
			get { return serial; }
			set { serial = value; }
		}

		/// <summary>
		/// Capability rev
		/// </summary>
		public TStringA Revision
		{
			get { return revision; }
			set { revision = value; }
		}

		/// <summary>
		/// Error type
		/// </summary>
		public RequestStatus ErrorType
		{
			get { return errorType; }
			set { errorType = value; }
		}

		/// <summary>
		/// Error code, would be specific to the error type
		/// </summary>
		public TU16 ErrorCode
		{
			get { return errorCode; }
			set { errorCode = value; }
		}

		/// <summary>
		/// Extra info, that would be specific to the capability
		/// For example, for the XN GNSS module, the receiver ID may need to be logged.
		/// </summary>
		public TStringA ExtraInfo
		{
			get { return extraInfo; }
			set { extraInfo = value; }
		}

		/// <summary>
		/// Type id
		/// </summary>
		public new const ushort TypeId = 0xFC70;
		public override ushort Type_Id { get { return TypeId; } }

		/// <summary>
		/// Returns a constant for the same reason as the header: equality depends on mutable
		/// fields.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			// Only an exact ServiceLogCapabilityChanged is compared field by field. Any other type
			// is handed to base.Equals.
			if( obj != null && obj.GetType() == typeof( ServiceLogCapabilityChanged ) )
			{
				ServiceLogCapabilityChanged rhs = (ServiceLogCapabilityChanged)obj;

				// All seven fields, including the error fields and extraInfo, take part in
				// equality even when errorType is Ok.
				if( this.type.Equals(rhs.type)	== false) { return false;}
				if( this.capabilityId.Equals(rhs.capabilityId)	== false) { return false;}
				if( this.serial.Equals(rhs.serial)	== false) { return false;}
				if( this.revision.Equals(rhs.revision)	== false) { return false;}
				if( this.errorType.Equals(rhs.errorType)	== false) { return false;}
				if( this.errorCode.Equals(rhs.errorCode)	== false) { return false;}
				if( this.extraInfo.Equals(rhs.extraInfo)	== false) { return false;}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator==(ServiceLogCapabilityChanged a, ServiceLogCapabilityChanged b)
		{
			// Two nulls are equal, and one null is unequal. The object casts avoid recursing into
			// this operator.
			if( (object)a == null && (object)b == null)
				return true;
			if( (object)a == null || (object)b == null)
				return false;

			return a.Equals(b);
		}
		public static bool operator!=(ServiceLogCapabilityChanged a, ServiceLogCapabilityChanged b)
		{
			return !(a == b);
		}


		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// The read order is fixed: type, id, serial, revision, error type, error code,
				// extra info. Any writer of this record must emit the fields in the same order.
				type = (CapabilityType)ReadEnum<CapabilityType>(reader); 
				Globals.UnPack(reader, out capabilityId); 
				Globals.UnPack(reader, out serial); 
				Globals.UnPack(reader, out revision); 
				errorType = (RequestStatus)ReadEnum<RequestStatus>(reader); 
				Globals.UnPack(reader, out errorCode); 
				Globals.UnPack(reader, out extraInfo); 
				Parsed = ParsedStatus.Complete;
			}
			catch(System.Exception)
			{
				// The record is marked Failed and the exception is rethrown. Fields read before
				// the error keep their new values.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}

	/// <summary>
	/// Class that wraps the variable change
	/// </summary>
	[Data]
	class ServiceLogVariableChanged : DeviceValueType
	{
		// new as the inherited version is no longer to-spec
		private new TVariable variable;

		// Extra information to be logged
		private TStringA extraInfo;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ServiceLogVariableChanged()
		{
			// Both members are created here so that Equals and ToBinaryStream can dereference them
			// on a default-constructed instance.
			variable = new TVariable();
			this.extraInfo = new TStringA();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ServiceLogVariableChanged(TVariable variable, TStringA extraInfo)
		{
			// Both arguments are stored as given. If null is passed, the later Equals and
			// ToBinaryStream calls will dereference null.
			this.variable = variable;
			this.extraInfo = extraInfo;
		}

		/// <summary>
		/// Hides the inherited Variable so callers reach this class's own TVariable field.
		/// </summary>
		public new TVariable Variable
		{
			get { return variable; }
			set { variable = value; }
		}

		/// <summary>
		/// Extra info, that would be specific to the variable.
		/// For example, the capability type may need to be logged.
		/// </summary>
		public TStringA ExtraInfo
		{
			get { return extraInfo; }
			set { extraInfo = value; }
		}

		/// <summary>
		/// Type id
		/// </summary>
		public new const ushort TypeId = 0xFC71;
		public override ushort Type_Id { get { return TypeId; } }

		/// <summary>
		/// Hash
		/// </summary>
		public override int GetHashCode()
		{
			// Constant for the same reason as the other records: equality is field-based and the
			// fields are settable.
			return 0;
		}

		public override bool Equals(object obj)
		{
			// Only an exact ServiceLogVariableChanged is compared field by field. Any other type
			// is handed to base.Equals.
			if( obj != null && obj.GetType() == typeof( ServiceLogVariableChanged ) )
			{
				ServiceLogVariableChanged rhs = (ServiceLogVariableChanged)obj;

				if( this.variable.Equals(rhs.variable)	== false) { return false;}
				if( this.extraInfo.Equals(rhs.extraInfo)	== false) { return false;}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator==(ServiceLogVariableChanged a, ServiceLogVariableChanged b)
		{
			// Two nulls are equal, and one null is unequal. The object casts avoid recursing into
			// this operator.
			if( (object)a == null && (object)b == null)
				return true;
			if( (object)a == null || (object)b == null)
				return false;

			return a.Equals(b);
		}
		public static bool operator!=(ServiceLogVariableChanged a, ServiceLogVariableChanged b)
		{
			return !(a == b);
		}


		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
				// The variable is written first and the extra info second, matching the read order
				// in ParseBinaryStream.
				variable.ToBinaryStream(writer); 
				extraInfo.ToBinaryStream(writer); 
			}
			catch(System.Exception )
			{
				throw;
			}
		}
		
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
				// Reads in the same order as ToBinaryStream: variable, then extra info.
				Globals.UnPack(reader, out variable); 
				Globals.UnPack(reader, out extraInfo); 
				Parsed = ParsedStatus.Complete;
			}
			catch(System.Exception)
			{
				// The record is marked Failed before the exception is rethrown. Whatever was read
				// before the error stays in the fields.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
