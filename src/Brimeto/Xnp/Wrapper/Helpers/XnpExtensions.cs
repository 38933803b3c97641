using System;
using Brimeto.AgriculturalCore.Common.Models;
using Brimeto.Core.Error;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Reflection;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper.Helpers
{
    /// <summary>
    /// Extensions class for the XNP.
    /// </summary>
    internal static class XnpExtensions
    {
        #region Public Methods

        /// <summary>
        /// Dump the headers values into a readable string.
        /// </summary>
        /// <param name="fiHead">The instance of the <see cref="FiHeader"/> being referenced by the extension method.</param>
        /// <returns>A formatted string containing all of the headers values.</returns>
        public static string Dump(this FiHeader fiHead)
        {
            return
                $"Status: {fiHead.RequestStatus}, Type: {fiHead.MessageType}, hdl: {fiHead.CommandHandle}, ifId: {fiHead.InterfaceId}, msgId: {fiHead.MessageId}, TimeOut: {fiHead.Timeout}, Off: {fiHead.DataOffset}";
        }

        /// <summary>
        /// Get the device function base for the specified <see cref="FiHeader"/> object.
        /// </summary>
        /// <param name="fiHeader">The instance of the <see cref="FiHeader"/> to get the <see cref="DeviceFuncBase"/> for.</param>
        /// <returns>The instance of a <see cref="DeviceFuncBase"/> object which matches the specified <see cref="FiHeader"/> object.</returns>
        public static DeviceFuncBase GetDeviceFuncBase(this FiHeader fiHeader)
        {
            DeviceFuncBase deviceFuncBase = null;
            // A null type means no handler is registered for this header, and the method then
            // returns null instead of throwing.
            Type deviceFuncBaseType = fiHeader.GetDeviceFuncBaseType();
            if(deviceFuncBaseType != null)
            {
                // Each call builds a fresh instance through the parameterless constructor, so the
                // registered entry is never handed out or changed by callers.
                deviceFuncBase = (DeviceFuncBase)Activator.CreateInstance(deviceFuncBaseType);
            }

            return deviceFuncBase;
        }

        /// <summary>
        /// Get the device function base type for the specified <see cref="FiHeader"/> object.
        /// </summary>
        /// <param name="fiHeader">The instance of the <see cref="FiHeader"/> to get the <see cref="Type"/> for.</param>
        /// <returns>The <see cref="Type"/> associated with the specified <see cref="FiHeader"/> object.</returns>
        public static Type GetDeviceFuncBaseType(this FiHeader fiHeader)
        {
            Type returnType = null;
            // A null header yields a null type, so GetDeviceFuncBase also returns null for it.
            if(fiHeader != null)
            {
                FiMessageType messageType = fiHeader.MessageType;
                bool result = false;
                DeviceFuncBase deviceFunc = null;
                // Message types other than these four leave result false, so the method returns
                // null for them.
                switch(messageType)
                {
                    // Ids are narrowed to byte before being packed, so only their low eight bits
                    // select the handler.
                    case FiMessageType.Request:
                        result =
                            DeviceSetupHelper.RequestFunctions.TryGetValue(
                                FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId),
                                out deviceFunc);
                        break;

                    case FiMessageType.Response:
                        result =
                            DeviceSetupHelper.ResponseFunctions.TryGetValue(
                                FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId),
                                out deviceFunc);
                        break;

                    case FiMessageType.DeviceEvent:
                        result =
                            DeviceSetupHelper.DeviceEventFunctions.TryGetValue(
                                FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId),
                                out deviceFunc);
                        break;

                    case FiMessageType.ClientEvent:
                        result =
                            DeviceSetupHelper.ClientEventFunctions.TryGetValue(
                                FunctionMap.GetKey((byte)fiHeader.InterfaceId, (byte)fiHeader.MessageId),
                                out deviceFunc);
                        break;
                }

                // deviceFunc is only read when TryGetValue found an entry, so it is not null here.
                if(result)
                {
                    // Only the runtime type of the registered entry is returned; callers create
                    // their own instance from it.
                    returnType = deviceFunc.GetType();
                }
            }

            return returnType;
        }

        /// <summary>
        /// Get the error code as a string that matches the <see cref="GenericError"/> within the specified <see cref="IRequestInfo"/> object.
        /// </summary>
        /// <param name="requestInfo">The instance of the <see cref="IRequestInfo"/> object to get the error code string for.</param>
        /// <returns>The error code as a string that matches the <see cref="GenericError"/> within the specified <see cref="IRequestInfo"/> object.</returns>
        public static string ErrorCodeToString(this IRequestInfo requestInfo)
        {
            // requestInfo must not be null here, because its members are read without a check.
            return ErrorCodeToString(requestInfo.Status, requestInfo.ErrorInfo);
        }

        /// <summary>
        /// Get the error code as a string that matches the <see cref="GenericError"/> within the specified <see cref="IRequestInfo"/> object.
        /// </summary>
        /// <param name="status">The instance of the <see cref="RequestStatus"/> enumeration that describes the error/exception.</param>
        /// <param name="error">The instance of the <see cref="GenericError"/> class that contains the error information.</param>
        /// <returns>The error code as a string that matches the <see cref="GenericError"/> within the specified <see cref="IRequestInfo"/> object.</returns>
        public static string ErrorCodeToString(RequestStatus status, GenericError error)
        {
            // A null error, or a status without its own code table, gives an empty string rather
            // than a code name.
            if(error != null)
            {
                switch(status)
                {
                    case RequestStatus.ClientSoftwareError:
                        // The code is cut to its low byte before the cast, so a value above 255
                        // names a different member. A byte with no matching member prints as its
                        // number.
                        ClientSwErrorCode clientSwErrorCode = (ClientSwErrorCode)(byte)error.ErrorCode;
                        return clientSwErrorCode.ToString();

                    case RequestStatus.CriticialExepctionError:
                        CriticalExceptionErrorCode criticalExceptionErrorCode =
                            (CriticalExceptionErrorCode)(byte)error.ErrorCode;
                        return criticalExceptionErrorCode.ToString();

                    case RequestStatus.ProtocolError:
                        ProtocolErrorCode protocolErrorCode = (ProtocolErrorCode)(byte)error.ErrorCode;
                        return protocolErrorCode.ToString();

                    case RequestStatus.RuntimeError:
                        RuntimeErrorCode runtimeErrorCode = (RuntimeErrorCode)(byte)error.ErrorCode;
                        return runtimeErrorCode.ToString();

                    case RequestStatus.XnpClientError:
                        XnpClientResult xnpClientResult = (XnpClientResult)(byte)error.ErrorCode;
                        return xnpClientResult.ToString();
                    default:
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Dump the RequestStatus or GenericError to a readable string.
        /// </summary>
        /// <param name="requestInfo">The instance of the <see cref="IRequestInfo"/> object that holds the <see cref="RequestStatus"/> and/or <see cref="GenericError"/> from the response.</param>
        /// <returns>A formatted string containing the Status and the values from the GenericError.</returns>
        public static string Dump(this IRequestInfo requestInfo)
        {
            IRequestInfo reqInfo = requestInfo;
            // A null request info dumps as an empty string instead of throwing.
            if(reqInfo == null)
            {
                return string.Empty;
            }

            // A successful request shows only its status; error details are added only when IsOk
            // is false.
            return requestInfo.IsOk
                ? $"RequestStatus: {requestInfo.Status}"
                : DumpError(requestInfo.Status, requestInfo.ErrorInfo);
        }

        /// <summary>
        /// Dump the RequestStatus or GenericError to a readable string.
        /// </summary>
        /// <param name="status">The request status of the IRequestInfo instance.</param>
        /// <param name="error">The generic error of the IRequestInfo instance.</param>
        /// <returns>A formatted string containing the Status and the values from the GenericError.</returns>
        public static string DumpError(RequestStatus status, GenericError error)
        {
            // A null error shows "Unknown" for the code and message, and the code name part is
            // then empty.
            return
                $"RequestStatus: {status}, ErrorCode: ({((error != null) ? error.ErrorCode.ToString() : "Unknown")}) {ErrorCodeToString(status, error)}, Message: {((error != null) ? error.ErrorString.ToString() : "Unknown")}";
        }

        #endregion Public Methods
    }
}
