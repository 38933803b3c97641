/*
 * Keeps two separate diagnostic outputs for one connector: a text trace fed by native trace
 * callbacks, and a binary traffic trace of device messages. EnableTrace opens the text file when a
 * name is set or a "wrapper.trace" file exists, then registers this object's delegates for one
 * link through SetClientTraceCallbacks. OnTraceEvent writes decoded text lines to that file and
 * passes events on to the callbacks set from outside. The Log methods hand raw bytes to the
 * raw-data callback, then wrap the message with device and connector details and append it through
 * WriteToTrafficLog. Changing either file-name property while its trace is running closes that
 * trace, so the matching Enable method must be called again.
 */
using System;
using System.IO;
using System.Text;

namespace Messages
{
	internal class ClientTraceHandler
	{
		public string TrafficTraceFile
		{
			get
			{
				return this.trafficTraceFile;
			}
			set
			{
				// Setting the same name keeps the open writer. A different name closes it and the
				// new file is not opened here.
				if (this.IsTrafficTraceActive() && this.trafficTraceFile != value)
				{
					this.DisableTrafficTrace();
				}
				this.trafficTraceFile = value;
			}
		}

		public bool AppendTraffic
		{
			get
			{
				return this.appendTraffic;
			}
			set
			{
				this.appendTraffic = value;
			}
		}

		public string TraceFile
		{
			get
			{
				return this.traceFile;
			}
			set
			{
				// DisableTrace also unregisters the native callbacks, so renaming the file while
				// the trace is active stops event delivery until EnableTrace runs again.
				if (this.IsClientTraceActive() && this.traceFile != value)
				{
					this.DisableTrace();
				}
				this.traceFile = value;
			}
		}

		public bool AppendTrace
		{
			get
			{
				return this.appendTrace;
			}
			set
			{
				this.appendTrace = value;
			}
		}

		public ClientTraceHandler(IConnector connector)
		{
			this.trafficTraceFile = string.Empty;
			this.traceFile = string.Empty;
			// The delegates live in readonly fields so they stay reachable while native code holds
			// the function pointers made from them.
			this.filterDelegate = new XnpNativeMethods.ConnectionFilterCallback(this.OnConnectionFilter);
			this.eventDelegate = new XnpNativeMethods.TraceCallback(this.OnTraceEvent);
			this.connector = connector;
			// Zero means no native callbacks are registered. IsClientTraceActive and
			// ClearTraceCallbacks both rely on this.
			this.traceLinkId = 0U;
		}

		public void EnableTrace(uint linkId)
		{
			// Resetting first means a repeated call does not leave an old writer or an old
			// registration behind.
			this.DisableTrace();
			if (string.IsNullOrEmpty(this.traceFile))
			{
				// With no name set, the marker file in the working directory turns tracing on,
				// using an appended per-address file. The setter does not close anything here
				// because DisableTrace has just run.
				if (File.Exists("wrapper.trace"))
				{
					this.AppendTrace = true;
					this.TraceFile = string.Format("XnpClientTrace_{0}.txt", this.connector.Address);
				}
			}
			// With no file but both forwarding callbacks set, the callbacks are still registered
			// and no writer is opened.
			if (!string.IsNullOrEmpty(this.traceFile) || (this.eventCallback != null && this.filterCallback != null))
			{
				try
				{
					if (!string.IsNullOrEmpty(this.traceFile))
					{
						this.traceWriter = new StreamWriter(this.traceFile, this.AppendTrace, Encoding.UTF8);
					}
					try
					{
						this.RegisterTraceCallbacks(linkId);
					}
					catch (System.Exception ex)
					{
						// The writer may already be open, so the failure is recorded in the file
						// before the rethrow. The outer catch then tears everything down, and the
						// caller never sees the exception.
						this.WriteTraceLine("XnpClientTraceHandler: SetClientTraceCallbacks failed, " + ex.Message);
						throw;
					}
					this.WriteTraceLine("XnpClientTraceHandler: Client trace enabled.");
				}
				catch (System.Exception ex2)
				{
					this.DisableTrace();
					System.Console.WriteLine("XnpClientTraceHandler: InitClientTrace failed, " + ex2.Message);
				}
			}
		}

		public void DisableTrace()
		{
			try
			{
				// Unregistering comes first. If it throws, the writer is still closed below.
				this.ClearTraceCallbacks();
			}
			catch (System.Exception ex)
			{
				this.WriteTraceLine("XnpClientTraceHandler: ClearClientTraceCallbacks failed, " + ex.Message);
			}
			if (this.traceWriter != null)
			{
				try
				{
					this.WriteTraceLine("XnpClientTraceHandler: Client trace disabled.");
					this.traceWriter.Close();
				}
				catch (System.Exception ex2)
				{
					System.Console.WriteLine("XnpClientTraceHandler: StreamWriter.Close() failed, " + ex2.Message);
				}
				finally
				{
					// The field is cleared even if Close threw, so the trace counts as inactive
					// afterwards.
					this.traceWriter = null;
				}
			}
		}

		public void EnableTrafficTrace()
		{
			// With no name and no marker file, any open traffic writer is closed and nothing new
			// is opened.
			if (string.IsNullOrEmpty(this.trafficTraceFile))
			{
				if (!File.Exists("wrapper.trace"))
				{
					this.DisableTrafficTrace();
					return;
				}
				this.AppendTraffic = true;
				this.TrafficTraceFile = string.Format("XnpClientTraffic_{0}.trace", this.connector.Address);
			}
			// An already open writer is kept as is. To switch files, change TrafficTraceFile
			// first, which closes the old writer.
			if (this.IsTrafficTraceActive())
			{
				return;
			}
			try
			{
				// AppendTraffic chooses between adding to an existing file and truncating it.
				this.trafficWriter = new BinaryWriter(new FileStream(this.trafficTraceFile, this.AppendTraffic ? FileMode.Append : FileMode.Create, FileAccess.Write));
			}
			catch (System.Exception ex)
			{
				this.DisableTrafficTrace();
				System.Console.WriteLine("XnpClientTraceHandler: InitClientTrafficTrace failed, " + ex.Message);
			}
		}

		public void DisableTrafficTrace()
		{
			if (this.trafficWriter != null)
			{
				this.trafficWriter.Close();
				this.trafficWriter = null;
			}
		}

		public void SetRawDataCallback(RawDataHandler callback)
		{
			this.rawDataCallback = callback;
		}

		public void SetFilterCallback(XnpNativeMethods.ConnectionFilterCallback callback)
		{
			this.filterCallback = callback;
		}

		public void SetEventCallback(XnpNativeMethods.TraceCallback callback)
		{
			this.eventCallback = callback;
		}

		/// <summary>
		/// The raw callback gets the bytes even when traffic tracing is off. The logged record
		/// holds the serialized value, not data. Status keeps only the low 16 bits of deviceId, so
		/// 70000 becomes 4464.
		/// </summary>
		public void LogDeviceMessage(uint deviceId, SessionRecord session, ValueWrapper value, int length, byte[] data)
		{
			TelemetryBundle bundle = null;
			if (this.rawDataCallback != null)
			{
				this.rawDataCallback(length, data);
			}
			if (this.IsTrafficTraceActive())
			{
				ControllerState controllerState = new ControllerState
				{
					Status = (UInt16Value)((ushort)deviceId),
					FileCheck = "Device [?:" + deviceId.ToString() + "]"
				};
				ReadingRecord readingRecord = new ReadingRecord
				{
					Reading = this.connector.LinkId,
					FileCheck = this.connector.Address
				};
				using (MemoryStream memoryStream = new MemoryStream())
				{
					using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
					{
						value.Write(binaryWriter);
						bundle = new TelemetryBundle(readingRecord, controllerState, new DeviceSettings(), session, new BlobValue(memoryStream.ToArray()));
						this.WriteToTrafficLog(bundle);
					}
				}
			}
		}

		public void LogIncomingBytes(uint deviceId, int length, byte[] data)
		{
			CompositeRecord record = null;
			if (this.rawDataCallback != null)
			{
				this.rawDataCallback(length, data);
			}
			if (this.IsTrafficTraceActive())
			{
				SessionRecord session = new SessionRecord();
				using (MemoryStream memoryStream = new MemoryStream(data))
				{
					using (BinaryReader binaryReader = new BinaryReader(memoryStream))
					{
						// The session header is read from the start of data, and the bytes after
						// it up to length become the payload. For example, with length 20 and an
						// 8-byte header, 12 bytes are copied.
						session.Read(binaryReader, 1);
						long num = length - memoryStream.Position;
						byte[] array = new byte[num];
						System.Array.Copy(data, (int)memoryStream.Position, array, 0, (int)num);
						ControllerState controllerState = new ControllerState
						{
							Status = (UInt16Value)((ushort)deviceId),
							FileCheck = "Device [?:" + deviceId.ToString() + "]"
						};
						ReadingRecord readingRecord = new ReadingRecord
						{
							Reading = this.connector.LinkId,
							FileCheck = this.connector.Address
						};
						// Unlike TelemetryBundle, CompositeRecord takes the controller state
						// before the reading record.
						record = new CompositeRecord(controllerState, readingRecord, new DeviceSettings(), session, new BlobValue(array));
						this.WriteToTrafficLog(record);
					}
				}
			}
		}

		/// <summary>
		/// This builds the same fields as LogDeviceMessage but wraps them in a CompositeRecord.
		/// </summary>
		public void LogDeviceRecord(uint deviceId, SessionRecord session, ValueWrapper value, int length, byte[] data)
		{
			CompositeRecord record = null;
			if (this.rawDataCallback != null)
			{
				this.rawDataCallback(length, data);
			}
			if (this.IsTrafficTraceActive())
			{
				ControllerState controllerState = new ControllerState
				{
					Status = (UInt16Value)((ushort)deviceId),
					FileCheck = "Device [?:" + deviceId.ToString() + "]"
				};
				ReadingRecord readingRecord = new ReadingRecord
				{
					Reading = this.connector.LinkId,
					FileCheck = this.connector.Address
				};
				using (MemoryStream memoryStream = new MemoryStream())
				{
					using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
					{
						value.Write(binaryWriter);
						record = new CompositeRecord(controllerState, readingRecord, new DeviceSettings(), session, new BlobValue(memoryStream.ToArray()));
						this.WriteToTrafficLog(record);
					}
				}
			}
		}

		/// <summary>
		/// This produces the same TelemetryBundle form as LogDeviceMessage.
		/// </summary>
		public void LogDeviceEntry(uint deviceId, SessionRecord session, ValueWrapper value, int length, byte[] data)
		{
			TelemetryBundle bundle = null;
			if (this.rawDataCallback != null)
			{
				this.rawDataCallback(length, data);
			}
			if (this.IsTrafficTraceActive())
			{
				ControllerState controllerState = new ControllerState
				{
					Status = (UInt16Value)((ushort)deviceId),
					FileCheck = "Device [?:" + deviceId.ToString() + "]"
				};
				ReadingRecord readingRecord = new ReadingRecord
				{
					Reading = this.connector.LinkId,
					FileCheck = this.connector.Address
				};
				using (MemoryStream memoryStream = new MemoryStream())
				{
					using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
					{
						value.Write(binaryWriter);
						bundle = new TelemetryBundle(readingRecord, controllerState, new DeviceSettings(), session, new BlobValue(memoryStream.ToArray()));
						this.WriteToTrafficLog(bundle);
					}
				}
			}
		}

		public void WriteToTrafficLog(SerializableValue value)
		{
			if (this.IsTrafficTraceActive())
			{
				// Other value types are dropped without notice.
				if (value is TelemetryBundle || value is CompositeRecord)
				{
					DateTime now = DateTime.Now;
					long num = now.ToFileTimeUtc();
					// The 64-bit UTC file time is split into 32-bit halves: 0x01D0000012345678
					// gives low 0x12345678 and high 0x01D00000.
					DataPairRecord pair = new DataPairRecord((UInt32Value)(uint)(num & 0xFFFFFFFFL), (UInt32Value)(uint)(num >> 32));
					using (MemoryStream memoryStream = new MemoryStream())
					{
						try
						{
							using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
							{
								value.Write(binaryWriter);
							}
							// Each entry is a header carrying the timestamp pair and the value's
							// type id, followed by the serialized value as a blob.
							new TraceMessage(new CompositeStateRecord
							{
								Pair = pair,
								FirstSetting = (UInt16Value)value.TypeId
							}, new BlobValue(memoryStream.ToArray())).Write(this.trafficWriter);
							// Flushing after every entry keeps the file complete up to the last
							// message.
							this.trafficWriter.Flush();
						}
						catch (System.Exception ex)
						{
							// Clearing the name goes through the setter, which closes the writer,
							// so one failure stops traffic tracing until it is re-enabled.
							this.TrafficTraceFile = string.Empty;
							System.Console.WriteLine("LogToTrafficTraceLog: Caught exception, " + ex.Message);
						}
					}
				}
			}
		}

		/// <summary>
		/// Does nothing when no text trace file is open. Each line is stamped with UTC time to the
		/// millisecond and flushed at once.
		/// </summary>
		public void WriteTraceLine(string text)
		{
			if (this.traceWriter != null)
			{
				this.traceWriter.WriteLine("[{0}] {1}", System.DateTime.UtcNow.ToString("yy-MM-dd HH:mm:ss.fff"), text);
				this.traceWriter.Flush();
			}
		}

		private bool OnConnectionFilter(uint linkId, ushort connectionId)
		{
			// While this object traces, every connection is accepted. Otherwise the outside filter
			// decides, and only if both outside callbacks are set.
			return this.IsClientTraceActive() || (this.eventCallback != null && this.filterCallback != null && this.filterCallback(linkId, connectionId));
		}

		private void OnTraceEvent(uint linkId, ushort connectionId, int length, byte[] data)
		{
			if (this.IsClientTraceActive())
			{
				try
				{
					TraceMessage message = new TraceMessage();
					message.Read(new BinaryReader(new MemoryStream(data)), 1);
					// Only messages whose header FirstSetting equals 21 are decoded as ASCII text
					// and written. Other messages are ignored here.
					if (message.Header.FirstSetting == (UInt16Value)21)
					{
						AsciiStringValue text = new AsciiStringValue();
						text.Read(new BinaryReader(new MemoryStream(message.Payload.Data)), 1);
						this.WriteTraceLine((string)text);
					}
				}
				catch (System.Exception ex)
				{
					// Parse errors are only printed, so forwarding below still runs for the same
					// event.
					System.Console.WriteLine("TraceEventCallback called, Caught exception: {0}", ex.Message);
				}
			}
			// Forwarding does not depend on this object's own tracing, and exceptions from the
			// outside callbacks are not caught here.
			if (this.eventCallback != null && this.filterCallback != null && this.filterCallback(linkId, connectionId))
			{
				this.eventCallback(linkId, connectionId, length, data);
			}
		}

		private void RegisterTraceCallbacks(uint linkId)
		{
			// Only one link is registered at a time, so an earlier registration is removed first.
			if (this.traceLinkId != 0U)
			{
				this.ClearTraceCallbacks();
			}
			System.IntPtr functionPointerForDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<XnpNativeMethods.ConnectionFilterCallback>(this.filterDelegate);
			System.IntPtr functionPointerForDelegate2 = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate<XnpNativeMethods.TraceCallback>(this.eventDelegate);
			int num = XnpNativeMethods.SetClientTraceCallbacks(linkId, functionPointerForDelegate, functionPointerForDelegate2);
			// A nonzero result is a failure. traceLinkId is set only after success, so a failed
			// call leaves no registration recorded.
			if (0 != num)
			{
				throw new System.Exception(string.Format("XnpClientApi.SetClientTraceCallbacks call failed: {0}", XnpNativeMethods.GetResultText(num)));
			}
			this.traceLinkId = linkId;
		}

		private void ClearTraceCallbacks()
		{
			if (0U != this.traceLinkId)
			{
				System.IntPtr invalidIntPtr = System.IntPtr.Zero;
				System.IntPtr invalidIntPtr2 = System.IntPtr.Zero;
				// Passing zero pointers unregisters both callbacks. On failure traceLinkId stays
				// set, so a later Clear tries again.
				int num = XnpNativeMethods.SetClientTraceCallbacks(this.traceLinkId, invalidIntPtr, invalidIntPtr2);
				if (0 != num)
				{
					throw new System.Exception(string.Format("XnpClientApi.SetClientTraceCallbacks call failed: {0}", XnpNativeMethods.GetResultText(num)));
				}
				this.traceLinkId = 0U;
			}
		}

		/// <summary>
		/// Active needs a registration plus either an open writer or both outside callbacks, the
		/// same condition EnableTrace checks before registering.
		/// </summary>
		private bool IsClientTraceActive()
		{
			if (0U == this.traceLinkId)
			{
				return false;
			}
			if (this.traceWriter != null)
			{
				return true;
			}
			if (this.eventCallback != null)
			{
				if (this.filterCallback != null)
				{
					return true;
				}
			}
			return false;
		}

		private bool IsTrafficTraceActive()
		{
			return this.trafficWriter != null;
		}

		private readonly IConnector connector;

		private uint traceLinkId;

		private string trafficTraceFile;

		private string traceFile;

		/// <summary>
		/// Receives every buffer passed to the Log methods, whether or not traffic tracing is on.
		/// </summary>
		private RawDataHandler rawDataCallback;

		private BinaryWriter trafficWriter;

		private StreamWriter traceWriter;

		/// <summary>
		/// Filter and event callbacks set from outside. Events are forwarded only when both are
		/// set.
		/// </summary>
		private XnpNativeMethods.ConnectionFilterCallback filterCallback;

		private XnpNativeMethods.TraceCallback eventCallback;

		private readonly XnpNativeMethods.ConnectionFilterCallback filterDelegate;

		private readonly XnpNativeMethods.TraceCallback eventDelegate;

		private bool appendTraffic;

		private bool appendTrace;
	}
}
