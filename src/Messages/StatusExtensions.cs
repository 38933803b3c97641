using System;
using Brimeto.Core;
using Brimeto.Core.Error;
using Brimeto.Core.XnpProtocol;
using Brimeto.Xnp.XnpClient.Interop;

namespace Messages
{
	internal static class StatusExtensions
	{
		public static string ToStatusString(this SessionRecord record)
		{
			return string.Format("Status: {0}, Type: {1}, hdl: {2}, ifId: {3}, msgId: {4}, TimeOut: {5}, Off: {6}", record.Status, record.Route, record.Extra, record.Payload, record.Body, record.Flags, record.Trailer);
		}

		public static ValueWrapper CreateMessage(this SessionRecord record)
		{
			ValueWrapper result = null;
			Type type = record.GetMessageType();
			if (type != null)
			{
				result = (ValueWrapper)Activator.CreateInstance(type);
			}
			return result;
		}

		public static Type GetMessageType(this SessionRecord record)
		{
			Type result = null;
			if (record != null)
			{
				ValueWrapper value = null;
				bool flag = false;
				switch (record.Route)
				{
				case RouteMode.Request:
					flag = TypeRegistry.SimpleTypeMap.TryGetValue(ComboKeyMap.Combine((byte)record.Payload, (byte)record.Body), out value);
					break;
				case RouteMode.Response:
					flag = TypeRegistry.StructTypeMap.TryGetValue(ComboKeyMap.Combine((byte)record.Payload, (byte)record.Body), out value);
					break;
				case RouteMode.DeviceEvent:
					flag = TypeRegistry.EnumTypeMap.TryGetValue(ComboKeyMap.Combine((byte)record.Payload, (byte)record.Body), out value);
					break;
				case RouteMode.ClientEvent:
					flag = TypeRegistry.FlagTypeMap.TryGetValue(ComboKeyMap.Combine((byte)record.Payload, (byte)record.Body), out value);
					break;
				}
				if (flag)
				{
					result = value.GetType();
				}
			}
			return result;
		}

		public static string GetErrorText(this IOperationResult result)
		{
			return GetErrorCodeText(result.Status, result.Outcome);
		}

		public static string GetErrorCodeText(RequestStatus status, SnapshotMessage message)
		{
			if (message != null)
			{
				switch (status)
				{
				case RequestStatus.ClientSoftwareError:
				{
					ClientSwErrorCode clientSwErrorCode = (ClientSwErrorCode)(byte)message.Header;
					return clientSwErrorCode.ToString();
				}
				case RequestStatus.CriticialExepctionError:
				{
					CriticalExceptionErrorCode criticalExceptionErrorCode = (CriticalExceptionErrorCode)(byte)message.Header;
					return criticalExceptionErrorCode.ToString();
				}
				case RequestStatus.XnpClientError:
				{
					XnpClientResult xnpClientResult = (XnpClientResult)(byte)message.Header;
					return xnpClientResult.ToString();
				}
				case RequestStatus.ProtocolError:
				{
					ProtocolErrorCode protocolErrorCode = (ProtocolErrorCode)(byte)message.Header;
					return protocolErrorCode.ToString();
				}
				case RequestStatus.RuntimeError:
				{
					RuntimeErrorCode runtimeErrorCode = (RuntimeErrorCode)(byte)message.Header;
					return runtimeErrorCode.ToString();
				}
				}
			}
			return string.Empty;
		}

		public static string GetStatusText(this IOperationResult result)
		{
			if (result == null)
			{
				return string.Empty;
			}
			if (result.Succeeded)
			{
				return string.Format("RequestStatus: {0}", result.Status);
			}
			return FormatStatus(result.Status, result.Outcome);
		}

		public static string FormatStatus(RequestStatus status, SnapshotMessage message)
		{
			return string.Format("RequestStatus: {0}, ErrorCode: ({1}) {2}, Message: {3}", status, (message != null) ? message.Header.ToString() : "Unknown", GetErrorCodeText(status, message), (message != null) ? message.Body.ToString() : "Unknown");
		}
	}
}
