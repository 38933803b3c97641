/*
 * Translates failure reports from the device protocol and from the XNP client interop into
 * exception objects of the TorvaDor hierarchy. CreateException folds a caller-supplied context
 * string into the snapshot message body and then calls the virtual MapStatusToException. That
 * method picks an exception type from the request status, and for several statuses it delegates to
 * private helpers that reinterpret the message header byte as a sub-code, either a timeout reason
 * or a protocol error code. Every mapping returns the exception rather than throwing it, so the
 * caller decides when to throw. FromClientResult is a separate path for interop result codes and
 * does not read messages.
 */
using System.Collections.Generic;
using Brimeto.Core.Error;
using Brimeto.Core.XnpProtocol;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using Brimeto.Xnp.XnpClient.Interop;

namespace Messages
{
    internal abstract class ExceptionMappingDriver : DriverBase
    {
        /// <summary>
        /// The license is passed unchanged to DriverBase; this class keeps no state of its own.
        /// </summary>
        protected ExceptionMappingDriver(TorvaDor.IApplicationLicense license)
          : base(license)
        {
        }

        /// <summary>
        /// The four abstract members have no defaults here, so each concrete driver must supply its
        /// name, connection types, per-type parameter types and disconnect modes.
        /// </summary>
        public abstract IEnumerable<ConnectionParameterType> GetConnectionParameterTypes(ConnectionType connectionType);

        public abstract IEnumerable<ConnectionType> GetConnectionTypes();

        public abstract IEnumerable<DisconnectMode> GetDisconnectModes();

        public abstract string GetName();

        /// <summary>
        /// Returns null when the status is not one of the listed values, because
        /// MapStatusToException falls through to its default case.
        /// </summary>
        public SsiException CreateException(RequestStatus status, SnapshotMessage message, string context, List<string> rootCauses)
        {
            // A null message is replaced by an empty one, so the header and body reads further
            // down always have an object to work on.
            if (message == null)
                message = new SnapshotMessage();
            // The prefixed text is written back into the caller's message object, not into a copy.
            // A second call with the same message therefore wraps the body again. For example,
            // context "Move" with body "busy" becomes "Move(busy) ", including the trailing space.
            message.Body = (AsciiStringValue)string.Format("{0}({1}) ", context, message.Body);
            return this.MapStatusToException(status, message, rootCauses);
        }

        public SsiException CreateExceptionWithoutContext(RequestStatus status, SnapshotMessage message, List<string> rootCauses)
        {
            // The empty context still produces the parentheses. A body "x" becomes "(x) " before
            // mapping.
            return this.CreateException(status, message, "", rootCauses);
        }

        /// <summary>
        /// This method is protected and virtual, so subclasses can remap statuses. It repeats the
        /// null substitution because a subclass may call it directly without going through
        /// CreateException.
        /// </summary>
        protected virtual SsiException MapStatusToException(RequestStatus status, SnapshotMessage message, List<string> rootCauses)
        {
            if (message == null)
                message = new SnapshotMessage();
            AsciiStringValue details = message.Body;
            switch (status)
            {
                case RequestStatus.Ok:
                    // Even Ok is turned into an exception. Here the header byte becomes the error
                    // code, while the other plain statuses below pass 0.
                    return new TorvaDor.SsiException("Unexpected Exception, RequestStatus = OK " + (string)details, (byte)message.Header);
                case RequestStatus.Failed:
                    return new TorvaDor.SsiException("Operation failed " + (string)details, 0);
                case RequestStatus.Busy:
                    // Busy ignores the message entirely, so any context or details prepared by
                    // CreateException are lost.
                    return new TorvaDor.SensorBusyException();
                case RequestStatus.Aborted:
                    // No space separates the fixed text from the details. The "(…) " prefix from
                    // CreateException is what keeps the two apart in practice.
                    return new TorvaDor.OperationCanceledException("Operation has been canceled" + (string)details);
                case RequestStatus.Timeout:
                    return CreateTimeoutException(message);
                case RequestStatus.ProtocolError:
                    return CreateProtocolException(message);
                case RequestStatus.RuntimeError:
                    return CreateRuntimeException(message);
                case RequestStatus.PermanentHardwareError:
                    return new TorvaDor.SsiException("Permanent Hardware Error " + (string)details, 0);
                case RequestStatus.CriticialExepctionError:
                    return CreateCriticalException(message);
                case RequestStatus.ClientSoftwareError:
                    return CreateClientSoftwareException(message);
                case RequestStatus.CapabilityError:
                    // Only the capability path uses the root-cause list; every other status
                    // ignores it.
                    return CreateCapabilityException(message, rootCauses);
                case RequestStatus.LinkDown:
                    return new TorvaDor.SsiException("Link Down " + (string)details, 0);
                case RequestStatus.XnpClientError:
                    return new TorvaDor.SsiException("Error in XNP-Client " + (string)details, 0);
                default:
                    // Null, not an exception, is the result for any status value not listed.
                    // Callers must check before throwing.
                    return null;
            }
        }

        /// <summary>
        /// Reads the header byte as a TimeoutReason. Any byte that matches none of the four named
        /// reasons falls to the generic "Operation timed out." message. Every branch returns
        /// OperationTimeoutException, so only the text varies.
        /// </summary>
        private static SsiException CreateTimeoutException(SnapshotMessage message)
        {
            AsciiStringValue details = message.Body;
            TimeoutReason reason = (TimeoutReason)(byte)message.Header;
            switch (reason)
            {
                case TimeoutReason.PositioningAccuracy:
                    return new TorvaDor.OperationTimeoutException("Positioning accuracy not reached. Ensure that you have a stable instrument setup. " + (string)details);
                case TimeoutReason.ImageCapture:
                    return new TorvaDor.OperationTimeoutException("Timeout when capturing image. " + (string)details);
                case TimeoutReason.PcsPositioning:
                    return new TorvaDor.OperationTimeoutException("Timeout when waiting for Pcs to complete positioning. " + (string)details);
                case TimeoutReason.TiltStabilization:
                    return new TorvaDor.OperationTimeoutException("Timeout when waiting for tilt sensor to stabilize. " + (string)details);
                default:
                    return new TorvaDor.OperationTimeoutException("Operation timed out. " + (string)details);
            }
        }

        /// <summary>
        /// Reads the header byte as a ProtocolErrorCode. Most branches keep that byte as the
        /// exception code, while the branches that build timeout, not-supported or authorization
        /// exceptions carry no header code.
        /// </summary>
        private static SsiException CreateProtocolException(SnapshotMessage message)
        {
            AsciiStringValue details = message.Body;
            Brimeto.Core.Error.ProtocolErrorCode protocolErrorCode = (Brimeto.Core.Error.ProtocolErrorCode)(byte)message.Header;
            switch (protocolErrorCode)
            {
                case Brimeto.Core.Error.ProtocolErrorCode.Failed:
                    // A general communication failure maps to ConnectionException rather than
                    // SsiException, so callers catching connection errors also see it.
                    return new TorvaDor.Connection.ConnectionException("Failed to communicate." + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.Timeout:
                    return new TorvaDor.OperationTimeoutException("Operation timed out." + (string)details);
                case Brimeto.Core.Error.ProtocolErrorCode.Checksum:
                    return new TorvaDor.SsiException("Checksum error in received data." + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.AccessDenied:
                    // AccessDenied, UnknownFunction and FunctionNotSupported all become
                    // OperationNotSupportedException and differ only in text.
                    return new TorvaDor.OperationNotSupportedException("Client has not the correct access-level for this request." + (string)details);
                case Brimeto.Core.Error.ProtocolErrorCode.UnknownInterface:
                    return new TorvaDor.SsiException("Interface not implemented in device" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.UnknownFunction:
                    return new TorvaDor.OperationNotSupportedException("Requested operation is not compatible with the current firmware." + (string)details);
                case Brimeto.Core.Error.ProtocolErrorCode.FunctionNotSupported:
                    return new TorvaDor.OperationNotSupportedException("Requested operation is not supported." + (string)details);
                case Brimeto.Core.Error.ProtocolErrorCode.ParameterNotSupported:
                    return new TorvaDor.SsiException("A parameter is not supported in this instrument type/configuration" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.ParameterOutOfRange:
                    return new TorvaDor.SsiException("A parameter is out of range" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.InvalidParameterCombination:
                    return new TorvaDor.SsiException("A combination of parameters is not valid" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.UnknownMessageType:
                    return new TorvaDor.SsiException("Message type not implemented in device" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.InvalidDataOffset:
                    return new TorvaDor.SsiException("Specified offset is not of valid size" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.StateNotSupported:
                    return new TorvaDor.SsiException("Specified state is not supported by the state machine" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.IllegalStateChange:
                    return new TorvaDor.SsiException("Change from the current state to the specified state not allowed" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.UpdatingInstrumentLocked:
                    return new TorvaDor.SsiException(" While the instrument is in update state other clients are limited in their allowed actions. The client who sent the request to enter state update owns the instrument until state is changed or client disconnects." + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.SessionAlreadyCreated:
                    // SessionAlreadyCreated drops the message details and uses code 0, so the
                    // context added by CreateException does not appear.
                    return new TorvaDor.Connection.InstrumentInUseException("Instrument already in use.", 0);
                case Brimeto.Core.Error.ProtocolErrorCode.SessionDoesNotExist:
                    return new TorvaDor.SsiException("Trying to resume or join a session that is not currently active." + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.InstrumentAccessLocked:
                    return new TorvaDor.SsiException("Request requires valid unlock first." + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.InvalidUnlockKey:
                    return new TorvaDor.SsiException("Key does not match access level." + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.InvalidPukCode:
                    // The two PIN/PUK cases both produce "Access denied" with code 0 and no
                    // details. They differ only in the pattern of the four boolean arguments.
                    return new TorvaDor.Connection.AuthorizationException("Access denied", 0, false, false, true, true);
                case Brimeto.Core.Error.ProtocolErrorCode.InstrumentPinPukLocked:
                    return new TorvaDor.Connection.AuthorizationException("Access denied", 0, true, false, true, false);
                case Brimeto.Core.Error.ProtocolErrorCode.LowestAllowedFwVersionFailure:
                    return new TorvaDor.SsiException("Operating on LowestAllowedFwVersion generated a error" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.LowestAllowedFwVersionTagIsEmpty:
                    return new TorvaDor.SsiException("Operation is trying to set a value with an empty Tag" + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.LowestAllowedFwVersionLowerThanCurrent:
                    return new TorvaDor.SsiException("The LowestAllowedFwVersion value can not be set to a lower value than the current value." + (string)details, (byte)message.Header);
                case Brimeto.Core.Error.ProtocolErrorCode.LowestAllowedFwVersionTagNotAllowed:
                    return new TorvaDor.SsiException("Operation is trying to set a value with invalid Tag" + (string)details, (byte)message.Header);
                default:
                    // Codes without a dedicated branch still keep the raw header byte as the
                    // exception code, so the original value is not lost.
                    return new TorvaDor.SsiException("Protocol error " + (string)details, (byte)message.Header);
            }
        }

        /// <summary>
        /// Maps interop result codes to ConnectionException, always with code 0. There is no case
        /// for a success value, so any code not listed, including success, yields the generic "Xnp
        /// Client Error " exception.
        /// </summary>
        internal SsiException FromClientResult(XnpClientResult result)
        {
            switch (result)
            {
                case Brimeto.Xnp.XnpClient.Interop.XnpClientResult.NotConnected:
                    return new TorvaDor.Connection.ConnectionException("Not Connected", 0);
                case Brimeto.Xnp.XnpClient.Interop.XnpClientResult.Error:
                    return new TorvaDor.Connection.ConnectionException("Error", 0);
                case Brimeto.Xnp.XnpClient.Interop.XnpClientResult.InvalidPointer:
                    return new TorvaDor.Connection.ConnectionException("Invalid Pointer", 0);
                case Brimeto.Xnp.XnpClient.Interop.XnpClientResult.InvalidLink:
                    return new TorvaDor.Connection.ConnectionException("Invalid Link", 0);
                case Brimeto.Xnp.XnpClient.Interop.XnpClientResult.InvalidParameter:
                    return new TorvaDor.Connection.ConnectionException("Invalid parameter", 0);
                case Brimeto.Xnp.XnpClient.Interop.XnpClientResult.Exception:
                    return new TorvaDor.Connection.ConnectionException("Exception", 0);
                case Brimeto.Xnp.XnpClient.Interop.XnpClientResult.WrongAddress:
                    return new TorvaDor.Connection.ConnectionException("Wrong Address", 0);
                case Brimeto.Xnp.XnpClient.Interop.XnpClientResult.AllocationError:
                    return new TorvaDor.Connection.ConnectionException("Allocation Error", 0);
                default:
                    return new TorvaDor.Connection.ConnectionException("Xnp Client Error ", 0);
            }
        }

        /// <summary>
        /// The client-software, runtime and critical helpers share one form: a fixed prefix, then
        /// the details, with the header byte as the code.
        /// </summary>
        private static SsiException CreateClientSoftwareException(SnapshotMessage message)
        {
            AsciiStringValue details = message.Body;
            return new SsiException("Client software error " + (string)details, (byte)message.Header);
        }

        private static SsiException CreateRuntimeException(SnapshotMessage message)
        {
            AsciiStringValue details = message.Body;
            return new SsiException("Runtime error " + (string)details, (byte)message.Header);
        }

        private static SsiException CreateCriticalException(SnapshotMessage message)
        {
            AsciiStringValue details = message.Body;
            return new SsiException("Critical exception " + (string)details, (byte)message.Header);
        }

        /// <summary>
        /// Appends root causes only when the list is non-null and non-empty; otherwise the details
        /// pass through unchanged.
        /// </summary>
        private static SsiException CreateCapabilityException(SnapshotMessage message, List<string> rootCauses)
        {
            AsciiStringValue details = message.Body;
            if (rootCauses != null && rootCauses.Count > 0)
            {
                // No separator is inserted before "RootCauses: ". With body "Move(x) " and causes
                // A and B, the message becomes "Capability Error Move(x) RootCauses: A, B".
                details = (AsciiStringValue)((string)details + "RootCauses: ");
                details = (AsciiStringValue)((string)details + string.Join(", ", rootCauses.ToArray()));
            }
            return new SsiException("Capability Error " + (string)details, (byte)message.Header);
        }
    }
}
