/*
 * Runs two separate traces for one XNP client: a text trace fed by native trace callbacks
 * registered on a link handle, and a binary traffic trace of requests, responses and events. Each
 * traffic handler first passes the raw buffer to an optional traffic callback. Only when a traffic
 * writer is open does it wrap the payload with client and device info and append a timestamped
 * Trace_Event record. InitClientTrace opens the text writer and registers callbacks, and
 * DisableClientTrace unregisters them before closing the writer. Changing a file name while that
 * trace is active closes it, so the matching Init method must be called again. A "wrapper.trace"
 * file in the working directory turns on default file names in append mode.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.CommonTypes;

using Brimeto.Types;
using Brimeto.Types.Devices;

using Brimeto.Xnp.Common;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.XnpClient.Interop;
using Brimeto.Core.SupervisorDiagnostic;

namespace Brimeto.Xnp.Wrapper
{
    internal class XnpClientTraceHandler
    {
        private readonly IXnpClientBase xnpClient;
        /// <summary>
        /// Zero means no callbacks are registered with native code. A non-zero value is the link
        /// they were registered on; unregistering uses it, and IsClientTraceEnabled checks it.
        /// </summary>
        private uint traceLinkHandle;
        private string clientTrafficTraceFile = string.Empty;
        private string clientTraceFile = string.Empty;
        /// <summary>
        /// Receives the raw buffer of every traffic handler call, even when no traffic trace file
        /// is open.
        /// </summary>
        private XnpTrafficCallback trafficCallback;
        private BinaryWriter trafficTraceWriter;
        private StreamWriter traceWriter;
        /// <summary>
        /// User-supplied consumers. Native trace events are forwarded to them only when both are
        /// set.
        /// </summary>
        private XnpClientApi.XnpClientIsTraceActiveCallback isTraceActiveCallback;
        private XnpClientApi.XnpClientTraceEventCallback traceEventCallback;
        /// <summary>
        /// Created once in the constructor and bound to IsTraceActive and OnTraceEvent. Holding
        /// them in fields keeps the delegates reachable for this object's lifetime while native
        /// code uses the function pointers taken from them.
        /// </summary>
        private readonly XnpClientApi.XnpClientIsTraceActiveCallback nativeIsTraceActiveCallback;
        private readonly XnpClientApi.XnpClientTraceEventCallback nativeTraceEventCallback;
        private bool appendClientTrafficTrace;
        private bool appendClientTrace;

        public string ClientTrafficTraceFile
        {
            get
            {
                return clientTrafficTraceFile;
            }
            set
            {
                // Setting a different name while the writer is open closes the current file;
                // setting the same name leaves it open. The new file is opened only by a later
                // InitClientTrafficTrace.
                if (IsClientTrafficTraceEnabled() && clientTrafficTraceFile != value) // Tracing mode change if needed
                {
                    DisableClientTrafficTrace(); // Disable tracing. Enable later if needed
                }

                clientTrafficTraceFile = value;
            }
        }

        /// <summary>
        /// Read only when InitClientTrafficTrace opens the file, where it chooses FileMode.Append
        /// over FileMode.Create.
        /// </summary>
        public bool AppendClientTrafficTrace
        {
            get
            {
                return appendClientTrafficTrace;
            }
            set
            {
                appendClientTrafficTrace = value;
            }
        }

        public string ClientTraceFile
        {
            get
            {
                return clientTraceFile;
            }
            set
            {
                // Setting a different name while text tracing is enabled unregisters the callbacks
                // and closes the writer. Tracing restarts only on the next InitClientTrace.
                if (IsClientTraceEnabled() && clientTraceFile != value) // Tracing mode change if needed
                {
                    DisableClientTrace(); // Disable tracing. Enable later if needed
                }

                clientTraceFile = value;
            }
        }

        /// <summary>
        /// Passed as the append flag to the StreamWriter in InitClientTrace; false truncates an
        /// existing file.
        /// </summary>
        public bool AppendClientTrace
        {
            get
            {
                return appendClientTrace;
            }
            set
            {
                appendClientTrace = value;
            }
        }

        public XnpClientTraceHandler(IXnpClientBase xnpClient)
        {
            nativeIsTraceActiveCallback = new XnpClientApi.XnpClientIsTraceActiveCallback(IsTraceActive);
            nativeTraceEventCallback = new XnpClientApi.XnpClientTraceEventCallback(OnTraceEvent);
            this.xnpClient = xnpClient;
            traceLinkHandle = 0u;
        }

        /// <summary>
        /// Always tears down any existing text trace first, so repeated calls re-register on the
        /// given link. Every exception is swallowed after cleanup, so the caller cannot tell
        /// whether tracing started.
        /// </summary>
        public void InitClientTrace(uint linkHandle)
        {
            DisableClientTrace();

            // The default name is built from the client name; for a client named "Main" it is
            // "XnpClientTrace_Main.txt". The setter does not close anything here because tracing
            // was just disabled.
            if (string.IsNullOrEmpty(clientTraceFile) && File.Exists("wrapper.trace"))
            {
                AppendClientTrace = true;
                ClientTraceFile = "XnpClientTrace_" + xnpClient.Name + ".txt";
            }
            // Tracing starts when there is a file name or both user callbacks. Otherwise it stays
            // off and nothing is registered.
            if (!string.IsNullOrEmpty(clientTraceFile) || (traceEventCallback != null && isTraceActiveCallback != null))
            {
                try
                {
                    if (!string.IsNullOrEmpty(clientTraceFile))
                    {
                        traceWriter = new StreamWriter(clientTraceFile, AppendClientTrace, Encoding.UTF8);
                    }

                    try
                    {
                        RegisterTraceCallbacks(linkHandle); // use xnp client trace delegates
                    }
                    catch(Exception e)
                    {
                        // Written before rethrowing so the failure reaches the just-opened file;
                        // the outer catch then closes it.
                        LogToTraceFile("XnpClientTraceHandler: SetClientTraceCallbacks failed, " + e.Message);
                        throw;
                    }

                    LogToTraceFile("XnpClientTraceHandler: Client trace enabled.");
                }
                catch (Exception)
                {
                    // Also covers a failure to open the file, which leaves text tracing fully off.
                    DisableClientTrace();
                }
            }
        }

        public void DisableClientTrace()
        {
            try
            {
                // If unregistering throws, traceLinkHandle keeps its value, but the writer below
                // is still closed.
                UnregisterTraceCallbacks(); // clear xnp client trace delegates
            }
            catch (Exception e)
            {
                LogToTraceFile("XnpClientTraceHandler: ClearClientTraceCallbacks failed, " + e.Message);
            }

            if (traceWriter != null)
            {
                // Logged before Close so the message lands in the file.
                LogToTraceFile("XnpClientTraceHandler: Client trace disabled.");
                traceWriter.Close();
                traceWriter = null;
            }
        }

        /// <summary>
        /// Unlike InitClientTrace, an already open writer is kept as it is rather than reopened.
        /// </summary>
        public void InitClientTrafficTrace()
        {
            if (string.IsNullOrEmpty(clientTrafficTraceFile) && File.Exists("wrapper.trace"))
            {
                AppendClientTrafficTrace = true;
                ClientTrafficTraceFile = "XnpClientTraffic_" + xnpClient.Name + ".trace";
            }
            // Without a file name, any open traffic writer is closed.
            if (string.IsNullOrEmpty(clientTrafficTraceFile))
            {
                DisableClientTrafficTrace();
                return;
            }

            if (!IsClientTrafficTraceEnabled())
            {
                try
                {
                    // FileMode.Create truncates an existing file when append is off.
                    trafficTraceWriter = new BinaryWriter(new FileStream(clientTrafficTraceFile, !AppendClientTrafficTrace ? FileMode.Create : FileMode.Append, FileAccess.Write));
                }
                catch (Exception)
                {
                    // An open failure leaves traffic tracing off and is not reported to the
                    // caller.
                    DisableClientTrafficTrace();
                }
            }
        }

        public void DisableClientTrafficTrace()
        {
            if (trafficTraceWriter != null)
            {
                trafficTraceWriter.Close();
                trafficTraceWriter = null;
            }
        }

        public void SetTrafficCallback(XnpTrafficCallback xnpTrafficCallback)
        {
            trafficCallback = xnpTrafficCallback;
        }

        /// <summary>
        /// Stored only. Registration reads it on the next InitClientTrace, while
        /// IsClientTraceEnabled and the native callbacks read it live.
        /// </summary>
        public void SetIsTraceActiveCallback(XnpClientApi.XnpClientIsTraceActiveCallback xnpClientIsTraceActiveCallback)
        {
            isTraceActiveCallback = xnpClientIsTraceActiveCallback;
        }

        public void SetTraceEventCallback(XnpClientApi.XnpClientTraceEventCallback xnpClientTraceEventCallback)
        {
            traceEventCallback = xnpClientTraceEventCallback;
        }

        /// <summary>
        /// The raw requestBuffer goes only to the traffic callback. The file record instead holds
        /// the serialized request object with an empty XnpHeader.
        /// </summary>
        public void HandleRequestSend(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase request, int requestBufferLength, byte[] requestBuffer)
        {
            TrafficLogClient trafficLogClient = null;

            XnpTrafficCallback xnpTrafficCallback = trafficCallback;
            if (xnpTrafficCallback != null)
            {
                trafficCallback.Invoke(requestBufferLength, requestBuffer);
            }
            if (!IsClientTrafficTraceEnabled())
            {
                return;
            }

            // The cast to ushort keeps only the low 16 bits in the default unchecked context, so
            // address 70000 is recorded as 4464. The device name is a placeholder built from the
            // address.
            DeviceInfo deviceInfo = new DeviceInfo
            {
                Address = (TU16)(ushort)deviceAddress,
                Name = (TStringA)("Device [?:" + deviceAddress.ToString() + "]")
            };
            ClientInfo clientInfo = new ClientInfo
            {
                Address = (TU16)xnpClient.Address,
                Name = (TStringA)xnpClient.Name
            };
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (BinaryWriter binaryStream = new BinaryWriter(memoryStream))
                {
                    // Logged as a TrafficLogClient, the client-to-device direction.
                    request.ToBinaryStream(binaryStream);
                    trafficLogClient = new TrafficLogClient(clientInfo, deviceInfo, new XnpHeader(), fiHeader, new TBlob(memoryStream.ToArray()));
                    LogToTrafficTraceLog(trafficLogClient);
                }
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one has no FiHeader or object to serialize. It parses
        /// the FiHeader out of the raw buffer itself and logs the rest as payload.
        /// </summary>
        public void HandleResponseReceive(uint deviceAddress, int responseBufferLength, byte[] responseBuffer)
        {
            TrafficLogDevice trafficLogDevice = null;

            XnpTrafficCallback xnpTrafficCallback = trafficCallback;
            if (xnpTrafficCallback != null)
            {
                trafficCallback.Invoke(responseBufferLength, responseBuffer);
            }
            if (!IsClientTrafficTraceEnabled())
            {
                return;
            }

            FiHeader fiHeader = new FiHeader();
            DeviceInfo deviceInfo = new DeviceInfo
            {
                Address = (TU16)(ushort)deviceAddress,
                Name = (TStringA)("Device [?:" + deviceAddress.ToString() + "]")
            };
            ClientInfo clientInfo = new ClientInfo
            {
                Address = (TU16)xnpClient.Address,
                Name = (TStringA)xnpClient.Name
            };
            using (MemoryStream memoryStream = new MemoryStream(responseBuffer))
            {
                using (BinaryReader binaryReader = new BinaryReader(memoryStream))
                {
                    // Parsed little-endian; the stream position afterwards marks where the payload
                    // starts.
                    fiHeader.ParseBinaryStream(binaryReader, true);
                    // The payload is the bytes after the header within the first
                    // responseBufferLength bytes. With length 40 and a 12-byte header, 28 bytes
                    // are copied from offset 12.
                    long num = (long)responseBufferLength - memoryStream.Position;
                    byte[] array = new byte[num];
                    Array.Copy(responseBuffer, (int)memoryStream.Position, array, 0, (int)num);
                    trafficLogDevice = new TrafficLogDevice(deviceInfo, clientInfo, new XnpHeader(), fiHeader, new TBlob(array));
                    LogToTrafficTraceLog(trafficLogDevice);
                }
            }
        }

        /// <summary>
        /// A server event is logged as a TrafficLogDevice, the device-to-client direction, with
        /// funcData serialized as the payload.
        /// </summary>
        public void HandleServerEventReceive(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase funcData, int eventBufferLength, byte[] eventBuffer)
        {
            TrafficLogDevice trafficLogDevice = null;

            XnpTrafficCallback xnpTrafficCallback = trafficCallback;
            if (xnpTrafficCallback != null)
            {
                trafficCallback.Invoke(eventBufferLength, eventBuffer);
            }
            if (!IsClientTrafficTraceEnabled())
            {
                return;
            }

            DeviceInfo deviceInfo = new DeviceInfo
            {
                Address = (TU16)(ushort)deviceAddress,
                Name = (TStringA)("Device [?:" + deviceAddress.ToString() + "]")
            };
            ClientInfo clientInfo = new ClientInfo
            {
                Address = (TU16)xnpClient.Address,
                Name = (TStringA)xnpClient.Name
            };
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (BinaryWriter binaryStream = new BinaryWriter(memoryStream))
                {
                    funcData.ToBinaryStream(binaryStream);
                    trafficLogDevice = new TrafficLogDevice(deviceInfo, clientInfo, new XnpHeader(), fiHeader, new TBlob(memoryStream.ToArray()));
                    LogToTrafficTraceLog(trafficLogDevice);
                }
            }
        }

        /// <summary>
        /// A client event is logged as a TrafficLogClient, the client-to-device direction, with
        /// funcData serialized as the payload.
        /// </summary>
        public void HandleClientEventSend(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase funcData, int eventBufferLength, byte[] eventBuffer)
        {
            TrafficLogClient trafficLogClient = null;

            XnpTrafficCallback xnpTrafficCallback = trafficCallback;
            if (xnpTrafficCallback != null)
            {
                trafficCallback.Invoke(eventBufferLength, eventBuffer);
            }
            if (!IsClientTrafficTraceEnabled())
            {
                return;
            }

            DeviceInfo deviceInfo = new DeviceInfo
            {
                Address = (TU16)(ushort)deviceAddress,
                Name = (TStringA)("Device [?:" + deviceAddress.ToString() + "]")
            };
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (BinaryWriter binaryStream = new BinaryWriter(memoryStream))
                {
                    ClientInfo clientInfo = new ClientInfo();
                    clientInfo.Address = (TU16)xnpClient.Address;
                    clientInfo.Name = (TStringA)xnpClient.Name;
                    funcData.ToBinaryStream(binaryStream);
                    trafficLogClient = new TrafficLogClient(clientInfo, deviceInfo, new XnpHeader(), fiHeader, new TBlob(memoryStream.ToArray()));
                    LogToTrafficTraceLog(trafficLogClient);
                }
            }
        }

        /// <summary>
        /// Any value that is not a TrafficLogClient or TrafficLogDevice is silently dropped.
        /// </summary>
        public void LogToTrafficTraceLog(DeviceValueType trafficLogData)
        {
            long num = 0L;
            TSyncTime timestamp = null;
            if (!IsClientTrafficTraceEnabled())
            {
                return;
            }
            if (!(trafficLogData is TrafficLogClient))
            {
                if (!(trafficLogData is TrafficLogDevice))
                {
                    return;
                }
            }

            DateTime now = DateTime.Now;
            // FILETIME ticks are 100 ns units since 1601 UTC. They are split into the low and high
            // 32-bit halves, so 0x01D0000000000001 becomes low 1 and high 0x01D00000.
            num = now.ToFileTimeUtc();
            timestamp = new TSyncTime((TU32)(uint)(num & 0xFFFFFFFF), (TU32)(uint)(num >> 32));
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (BinaryWriter binaryStream = new BinaryWriter(memoryStream))
                {
                    try
                    {
                        trafficLogData.ToBinaryStream(binaryStream);
                        // Each record is a TraceHeader with the timestamp and the value's Type_Id,
                        // followed by the serialized value as a blob. It is flushed per record so
                        // the file stays complete if the process stops.
                        new Trace_Event(new TraceHeader
                        {
                            Timestamp = timestamp,
                            DataTypeId = (TU16)trafficLogData.Type_Id
                        }, new TBlob(memoryStream.ToArray())).ToBinaryStream(trafficTraceWriter);
                        trafficTraceWriter.Flush();
                    }
                    catch (Exception)
                    {
                        // Assigning an empty name goes through the setter, which closes the
                        // writer. Traffic file tracing then stays off until a new name is set and
                        // InitClientTrafficTrace runs.
                        ClientTrafficTraceFile = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Each line carries a UTC timestamp with a two-digit year and milliseconds and is flushed
        /// at once. Without an open writer, messages are dropped.
        /// </summary>
        public void LogToTraceFile(string message)
        {
            if (traceWriter != null)
            {
                traceWriter.WriteLine("[{0}] {1}", DateTime.UtcNow.ToString("yy-MM-dd HH:mm:ss.fff"), message);
                traceWriter.Flush();
            }
        }

        /// <summary>
        /// Native code calls this through a function pointer to ask whether to produce an event.
        /// While text tracing is enabled it answers true for every mask and channel, and
        /// OnTraceEvent filters for the user callback. Otherwise it defers to the user filter only
        /// when an event consumer exists.
        /// </summary>
        private bool IsTraceActive(uint traceMask, ushort channel)
        {
            if (IsClientTraceEnabled())
            {
                return true;
            }

            if (traceEventCallback == null)
            {
                return false;
            }

            if (isTraceActiveCallback != null)
            {
                if (isTraceActiveCallback.Invoke(traceMask, channel))
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Native code calls this for each event. The event is first written to the file, then
        /// offered to the user callback.
        /// </summary>
        private void OnTraceEvent(uint traceMask, ushort channel, int traceEventLength, byte[] traceEventBuffer)
        {
            if (IsClientTraceEnabled())
            {
                try
                {
                    Trace_Event trace_Event = new Trace_Event();
                    Trace_Event trace_Event2 = trace_Event;
                    // Parse errors are swallowed so a malformed event never raises an exception
                    // back into the native caller.
                    BinaryReader stream = new BinaryReader(new MemoryStream(traceEventBuffer));
                    bool isLittleEndian = true;
                    trace_Event2.ParseBinaryStream(stream, isLittleEndian);
                    // Only events with DataTypeId 21 are decoded as a TStringA and written as a
                    // line. All others are skipped for the file.
                    if (trace_Event.TraceHeader.DataTypeId == (TU16)(ushort)21)
                    {
                        TStringA tStringA = new TStringA();
                        tStringA.ParseBinaryStream(new BinaryReader(new MemoryStream(trace_Event.TraceData.Data)), true);
                        LogToTraceFile((string)tStringA);
                    }
                }
                catch (Exception)
                {
                }
            }
            if (traceEventCallback == null || isTraceActiveCallback == null)
            {
                return;
            }
            // The user filter is applied again here because IsTraceActive may have answered true
            // only for the file's sake.
            if (isTraceActiveCallback.Invoke(traceMask, channel))
            {
                traceEventCallback.Invoke(traceMask, channel, traceEventLength, traceEventBuffer);
            }
        }

        /// <summary>
        /// A link already registered is unregistered first. traceLinkHandle is set only after the
        /// native call returns 0, so it stays zero after a failure.
        /// </summary>
        private void RegisterTraceCallbacks(uint linkHandle)
        {
            if (traceLinkHandle != 0)
            {
                UnregisterTraceCallbacks();
            }

            IntPtr isTraceActivePointer = Marshal.GetFunctionPointerForDelegate(nativeIsTraceActiveCallback);
            IntPtr traceEventPointer = Marshal.GetFunctionPointerForDelegate(nativeTraceEventCallback);
            // A non-zero result is turned into an exception carrying the parsed result text.
            int result = XnpClientApi.SetClientTraceCallbacks(linkHandle, isTraceActivePointer, traceEventPointer);
            if (result != 0)
            {
                throw new Exception(string.Format("{0} call failed: {1}", "XnpClientApi.SetClientTraceCallbacks", XnpClientApi.ParseXnpClientResult(result)));
            }

            traceLinkHandle = linkHandle;
        }

        /// <summary>
        /// Passing zero pointers on the registered link clears the native callbacks. On failure it
        /// throws and the handle is kept.
        /// </summary>
        private void UnregisterTraceCallbacks()
        {
            if (traceLinkHandle == 0)
            {
                return;
            }

            IntPtr isTraceActivePointer = IntPtr.Zero;
            IntPtr traceEventPointer = IntPtr.Zero;
            int result = XnpClientApi.SetClientTraceCallbacks(traceLinkHandle, isTraceActivePointer, traceEventPointer);
            if (result != 0)
            {
                throw new Exception(string.Format("{0} call failed: {1}", "XnpClientApi.SetClientTraceCallbacks", XnpClientApi.ParseXnpClientResult(result)));
            }

            traceLinkHandle = 0u;
        }

        /// <summary>
        /// Requires a registered link plus either an open text writer or both user callbacks. With
        /// only callbacks set, LogToTraceFile still writes nothing.
        /// </summary>
        private bool IsClientTraceEnabled()
        {
            if (traceLinkHandle == 0)
            {
                return false;
            }

            if (traceWriter != null)
            {
                return true;
            }

            if (traceEventCallback != null && isTraceActiveCallback != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Depends only on the open writer, not on the link handle.
        /// </summary>
        private bool IsClientTrafficTraceEnabled()
        {
            return trafficTraceWriter != null;
        }
    }
}
