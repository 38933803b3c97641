/*
 * Turns failure results from the XNP protocol layer into the exception types the rest of the
 * driver raises. The public MapToException overloads put a caller message in front of the
 * GenericError text, then pass control to the virtual InternalMapToException. That method switches
 * on RequestStatus and sends the protocol, runtime, critical, client-software and capability
 * statuses to private static helpers, which build the message and choose the exception type. A
 * separate overload maps XnpClientResult codes to ConnectionException. Concrete drivers supply the
 * connection metadata and name through the abstract members, and may override the status mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Brimeto.Core.Error;
using Brimeto.Core.XnpProtocol;
using TorvaDor.Connection;
using TorvaDor.Driver.CommonV2;
using TorvaDor.Driver.DriverCommon;
using TorvaDor.Interfaces;
using Brimeto.Xnp.XnpClient.Interop;

namespace TorvaDor.Driver.XNPCommon
{
    #region XnpDriverBase

    /// <summary>
    /// Windows driver base for XNP instruments: adds the shared error-to-exception mapping on top
    /// of the licensed core driver base.
    /// </summary>
    internal abstract class DriverBase : TorvaDor.DriverCommon.Core.Windows.DriverBase
    {

        /// <summary>
        /// Each concrete driver must describe its connection parameters, connection types,
        /// disconnect modes and name.
        /// </summary>
        public abstract IEnumerable<ConnectionParameterType> ListAllConnectionParameterTypes(
            ConnectionType connectionType);

        public abstract IEnumerable<ConnectionType> ListAllConnectionTypes();

        public abstract IEnumerable<DisconnectMode> ListAllDisconnectModes();

        public abstract string Name();


        protected DriverBase(IApplicationLicense license) : base(license)
        {
        }

        /// <summary>
        /// Changes the caller's GenericError in place, so mapping the same object twice wraps its
        /// text twice.
        /// </summary>
        public SsiException MapToException(RequestStatus status, GenericError genericError, String message, List<String> rootCauses)
        {
            // A missing error is replaced with an empty one so the message can still be written
            // into ErrorString below.
            if (genericError == null)
            {
                genericError = new GenericError();

            }
            // Example: message "Read" and ErrorString "E12" give "Read(E12) ", which ends in a
            // space; this prefixed text then appears in every mapped message that uses
            // ErrorString.
            genericError.ErrorString = $"{message}({genericError.ErrorString}) ";
            return this.InternalMapToException(status, genericError, rootCauses);

        }
        public SsiException MapToException(RequestStatus status, GenericError genericError, List<String> rootCauses)
        {
            // With an empty message the original error text is still wrapped, so "E12" becomes
            // "(E12) ".
            return MapToException(status, genericError, "", rootCauses);
        }
        /// <summary>
        /// Subclasses may override this to map statuses differently; rootCauses is used only for
        /// capability errors.
        /// </summary>
        protected virtual SsiException InternalMapToException(RequestStatus status, GenericError genericError, List<String> rootCauses)
        {
            // Repeats the null guard so the method also works when an override or subclass calls
            // it without going through MapToException.
            if (genericError == null)
            {
                genericError = new GenericError();

            }
            var errorString = genericError.ErrorString;
            switch (status)
            {
                case RequestStatus.Ok:
                    // Ok should not describe a failure, but it still produces an exception and
                    // keeps the original error code.
                    return new SsiException("Unexpected Exception, RequestStatus = OK " + errorString, genericError.ErrorCode);
                case RequestStatus.Failed:
                    // Failed, PermanentHardwareError, LinkDown and XnpClientError keep only the
                    // text and pass 0 instead of the error code.
                    return new SsiException("Operation failed " + errorString, 0);
                case RequestStatus.Busy:
                    // Busy ignores both the error text and the error code.
                    return new SensorBusyException();
                case RequestStatus.Aborted:
                    return new OperationCanceledException("Operation has been canceled" + errorString);
                case RequestStatus.Timeout:
                    return new OperationTimeoutException("Operation timed out " + errorString);
                case RequestStatus.ProtocolError:
                    // Protocol, runtime, critical, client-software and capability statuses get
                    // their own helpers, which keep genericError.ErrorCode.
                    return HandleProtocolError(genericError);
                case RequestStatus.RuntimeError:
                    return HandleRuntimeError(genericError);
                case RequestStatus.PermanentHardwareError:
                    return new SsiException("Permanent Hardware Error " + errorString, 0);
                case RequestStatus.CriticialExepctionError:
                    return HandleCriticialExepctionError(genericError);
                case RequestStatus.ClientSoftwareError:
                    return HandleClientSoftwareException(genericError);
                case RequestStatus.CapabilityError:
                    return HandleCapabilityError(genericError, rootCauses);
                case RequestStatus.LinkDown:
                    return new SsiException("Link Down " + errorString, 0);
                case RequestStatus.XnpClientError:
                    return new SsiException("Error in XNP-Client " + errorString, 0);
                default:
                    // Any RequestStatus not listed above gives null instead of an exception, so a
                    // caller that throws the result must check it first.
                    return null;
            }
        }
        private static SsiException HandleProtocolError(GenericError genericError)
        {
            // The raw ErrorCode is cast straight to ProtocolErrorCode, so a numeric code with no
            // named member goes to the default branch.
            var error = (ProtocolErrorCode)genericError.ErrorCode;
            var errorString = genericError.ErrorString;
            switch (error)
            {
                case ProtocolErrorCode.Timeout:
                    return new OperationTimeoutException("Operation timed out." + errorString);
                case ProtocolErrorCode.FunctionNotSupported:
                    return new OperationNotSupportedException("Requested operation is not supported." + errorString);
                case ProtocolErrorCode.UnknownFunction:
                    return new OperationNotSupportedException("Requested operation is not compatible with the current firmware." + errorString);
                case ProtocolErrorCode.SessionAlreadyCreated:
                    // Instrument-in-use and the two authorization cases drop the error text and
                    // pass code 0.
                    return new TorvaDor.Connection.InstrumentInUseException("Instrument already in use.", 0);
                case ProtocolErrorCode.InvalidPukCode:
                    // Both authorization cases share the text "Access denied" and differ only in
                    // the flag pattern passed, so callers can tell them apart only by those flags.
                    return new AuthorizationException("Access denied", 0, false, false, true, true);
                case ProtocolErrorCode.InstrumentPinPukLocked:
                    return new AuthorizationException("Access denied", 0, true, false, true, false);
                case ProtocolErrorCode.Failed:
                    // Only this protocol code becomes a ConnectionException; it keeps the original
                    // code.
                    return new ConnectionException("Failed to communicate." + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.Checksum:
                    return new SsiException("Checksum error in received data." + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.AccessDenied:
                    // A missing access level is reported as an unsupported operation, not as an
                    // authorization failure.
                    return new OperationNotSupportedException("Client has not the correct access-level for this request." + errorString);
                case ProtocolErrorCode.UnknownInterface:
                    return new SsiException("Interface not implemented in device" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.ParameterNotSupported:
                    return new SsiException("A parameter is not supported in this instrument type/configuration" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.ParameterOutOfRange:
                    return new SsiException("A parameter is out of range" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.InvalidParameterCombination:
                    return new SsiException("A combination of parameters is not valid" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.UnknownMessageType:
                    return new SsiException("Message type not implemented in device" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.InvalidDataOffset:
                    return new SsiException("Specified offset is not of valid size" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.StateNotSupported:
                    return new SsiException("Specified state is not supported by the state machine" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.IllegalStateChange:
                    return new SsiException("Change from the current state to the specified state not allowed" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.UpdatingInstrumentLocked:
                    return new SsiException(" While the instrument is in update state other clients are limited in their allowed actions. The client who sent the request to enter state update owns the instrument until state is changed or client disconnects." + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.SessionDoesNotExist:
                    return new SsiException("Trying to resume or join a session that is not currently active." + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.InstrumentAccessLocked:
                    return new SsiException("Request requires valid unlock first." + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.InvalidUnlockKey:
                    return new SsiException("Key does not match access level." + errorString, genericError.ErrorCode);

                case ProtocolErrorCode.LowestAllowedFwVersionFailure:
                    return new SsiException("Operating on LowestAllowedFwVersion generated a error" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.LowestAllowedFwVersionTagIsEmpty:
                    return new SsiException("Operation is trying to set a value with an empty Tag" + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.LowestAllowedFwVersionLowerThanCurrent:
                    return new SsiException("The LowestAllowedFwVersion value can not be set to a lower value than the current value." + errorString, genericError.ErrorCode);
                case ProtocolErrorCode.LowestAllowedFwVersionTagNotAllowed:
                    return new SsiException("Operation is trying to set a value with invalid Tag" + errorString, genericError.ErrorCode);
                // These named codes are grouped with any unknown value and get the generic
                // "Protocol error" message with the original code.
                case ProtocolErrorCode.None:
                case ProtocolErrorCode.DeviceNotRegistered:
                case ProtocolErrorCode.DeviceAlreadyRegistered:
                case ProtocolErrorCode.RegistrationAborted:
                case ProtocolErrorCode.ActorNotRegistered:
                case ProtocolErrorCode.WrongCounter:
                case ProtocolErrorCode.ResponseUnpackFailed:
                default: // Unhandled
                    return new SsiException("Protocol error " + errorString, genericError.ErrorCode);
            }
        }
        /// <summary>
        /// Maps a client specific <see cref="XnpClientResult"/> errorCode to a <see cref="SsiException"/> type.</summary>
        /// <param name="result">
        /// The client specific error type.</param>
        /// <returns>
        /// A specific <see cref="SsiException"/> based on the client specific error type.</returns>
        internal SsiException MapToException(XnpClientResult result)
        {
            // Every XnpClientResult becomes a ConnectionException with code 0, so the client
            // result survives only as message text.
            switch (result)
            {
                case XnpClientResult.NotConnected:
                    return new TorvaDor.Connection.ConnectionException("Not Connected", 0);
                case XnpClientResult.Error:
                    return new TorvaDor.Connection.ConnectionException("Error", 0);
                case XnpClientResult.InvalidPointer:
                    return new TorvaDor.Connection.ConnectionException("Invalid Pointer", 0);
                case XnpClientResult.InvalidLink:
                    return new TorvaDor.Connection.ConnectionException("Invalid Link", 0);
                case XnpClientResult.InvalidParameter:
                    return new TorvaDor.Connection.ConnectionException("Invalid parameter", 0);
                case XnpClientResult.Exception:
                    return new TorvaDor.Connection.ConnectionException("Exception", 0);
                case XnpClientResult.WrongAddress:
                    return new TorvaDor.Connection.ConnectionException("Wrong Address", 0);
                case XnpClientResult.AllocationError:
                    return new TorvaDor.Connection.ConnectionException("Allocation Error", 0);
                // Any value not listed, including a success value, gets the generic client-error
                // text.
                default: // Unhandled OK
                    return new TorvaDor.Connection.ConnectionException("Xnp Client Error ", 0);




            }

        }
        /// <summary>
        /// The helpers below use genericError without checking for null; InternalMapToException
        /// guarantees it is never null.
        /// </summary>
        private static SsiException HandleClientSoftwareException(GenericError genericError)
        {
            var errorString = genericError.ErrorString;

            return new SsiException("Client software error " + errorString, genericError.ErrorCode);



        }
        private static SsiException HandleRuntimeError(GenericError genericError)
        {
            var errorString = genericError.ErrorString;

            return new SsiException("Runtime error " + errorString, genericError.ErrorCode);


        }
        private static SsiException HandleCriticialExepctionError(GenericError genericError)
        {
            var errorString = genericError.ErrorString;

            return new SsiException("Critical exception " + errorString, genericError.ErrorCode);


        }

        /// <summary>
        /// Unlike the other helpers, this one adds the root causes that the caller reported with
        /// the capability error.
        /// </summary>
        private static SsiException HandleCapabilityError(GenericError genericError, List<string> rootCauses)
        {
            var errorString = genericError.ErrorString;
            // The label is added even when there are no causes, directly after the error text.
            // Example: ErrorString "X(E5) " and causes ["a","b"] give "Capability Error X(E5)
            // RootCauses: a, b".
            errorString += "RootCauses: ";
            // A null or empty list leaves the message ending in "RootCauses: ".
            if ((rootCauses != null) && (rootCauses.Count > 0))
            { // Add Root Causes to message
                errorString += string.Join(", ", rootCauses.ToArray());
            }
            return new SsiException("Capability Error " + errorString, genericError.ErrorCode);
        }
    }

    #endregion

}
