/*
 * Holds the outcome of one XNP command request: a status, optional error details and a command
 * handle byte. Every constructor chains to the three-argument one, which defaults to status Ok, no
 * error info and handle 0. The FiHeader constructor takes both status and handle from the header.
 * IsOk and ToString only read these stored values.
 */
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// XNP command request information.
    /// </summary>
    internal class RequestInfo : IRequestInfo
    {
        public RequestStatus Status { get; protected set; }
        public GenericError ErrorInfo { get; protected set; }
        public byte CommandHandle { get; set; }

        /// <summary>
        /// Is this request reporting correct values
        /// </summary>
        public bool IsOk { get { return Status == RequestStatus.Ok; } }

        public RequestInfo()
            : this(RequestStatus.Ok, null, 0)
        {
        }

        /// <summary>
        /// Error info stays null here, so ToString prints the short form with the header's handle
        /// and status.
        /// </summary>
        public RequestInfo(FiHeader fiHeader)
            : this(fiHeader.RequestStatus, null, (byte)fiHeader.CommandHandle)
        {
        }

        public RequestInfo(RequestStatus requestStatus)
            : this(requestStatus, null, 0)
        {
        }

        public RequestInfo(RequestStatus requestStatus, GenericError errorInfo)
            : this(requestStatus, errorInfo, 0)
        {
        }

        public RequestInfo(RequestStatus status, GenericError errorInfo, byte commandHandle)
        {
            Status = status;
            ErrorInfo = errorInfo;
            CommandHandle = commandHandle;
        }

        /// <summary>
        /// Debug string version
        /// </summary>
        public override string ToString()
        {
            // With error info the result reads like "[3] [status, code, text]"; without it, "[3]
            // [status]".
            if (ErrorInfo != null)
                return string.Format("[{0}] [{1}, {2}, {3}]", CommandHandle, Status, ErrorInfo.ErrorCode, ErrorInfo.ErrorString);
            else
                return string.Format("[{0}] [{1}]", CommandHandle, Status);
        }
    }
}
