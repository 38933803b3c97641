using System;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Class for handling generic FI_ErrorEvent
    /// </summary>
    internal class ErrorEvent : DeviceFuncBase, IEventData
    {
        /// <summary>
        /// Event FiHeader
        /// </summary>
        public FiHeader EventFiHeader { get; protected set; }

        /// <summary>
        /// Error information if applicable
        /// </summary>
        public GenericError ErrorInfo { get; protected set; }

        /// <summary>
        /// Is this event reporting correct values
        /// </summary>
        public bool IsOk { get { return EventFiHeader.RequestStatus == RequestStatus.Ok; } }

        /// <summary>
        /// Creates an event with empty data
        /// </summary>
        public ErrorEvent()
            : this(null, null)
        {
        }

        /// <summary>
        /// Creates an event with default error info
        /// </summary>
        public ErrorEvent(FiHeader fiHeader)
            : this(fiHeader, null)
        {
        }

        /// <summary>
        /// Creates an event with provided data
        /// </summary>
        public ErrorEvent(FiHeader fiHeader, GenericError errorInfo)
        {
            // Both arguments may be null through the shorter constructors. IsOk and ToString read
            // EventFiHeader without a check, so an event built with no header throws when either
            // is used.
            EventFiHeader = fiHeader;
            ErrorInfo = errorInfo;
        }

        /// <summary>
        /// Errors reported this way are device events that callers may see, so this never returns
        /// true.
        /// </summary>
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override CalrivoFIMessageType MessageType
        {
            get
            {
                return CalrivoFIMessageType.Event;
            }
        }

        /// <summary>
        /// String version of the event
        /// </summary>
        /// <returns>event as string</returns>
        public override string ToString()
        {
            // ErrorCode is cast to ushort so the number is printed rather than the enum name, for
            // example "[status, 12] text".
            if (ErrorInfo != null)
                return string.Format("[{0}, {1}] {2}", EventFiHeader.RequestStatus, (ushort)ErrorInfo.ErrorCode, ErrorInfo.ErrorString);
            else
                return string.Format("[{0}] No additional info.", EventFiHeader.RequestStatus);
        }
    }
}
