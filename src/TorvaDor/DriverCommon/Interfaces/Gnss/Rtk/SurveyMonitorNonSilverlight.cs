using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using TorvaDor.Connection;
using DoubleExtension;
using Math = System.Math;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
	/// <summary>
	/// Connects to a EasyRTX Server and delivers an answer about the environment.
	/// </summary>
	public partial class SurveyMonitor : IDisposable
	{
		#region Member Variables
			
		/// <summary>
		/// Parent driver.
		/// </summary>
		private readonly SensorBase _parentDriver;

		/// <summary>
		/// Communicator
		/// </summary>
		private ITCPCommunicator _communicator;

		/// <summary>
		/// Line terminator of the request.
		/// </summary>
		private const string LineEnd = "\r\n";

		/// <summary>
		/// Timeout in milliseconds for the authenticated request.
		/// </summary>
		private const int LongTimeout = 10000;

		/// <summary>
		/// Timeout in milliseconds for the first request.
		/// </summary>
		private const int ShortTimeout = 5000;

		/// <summary>
		/// Non-ce for a digest authentification.
		/// </summary>
		private string _nonce;

		/// <summary>
		/// Contains received data.
		/// </summary>
		private byte[] _rxBuffer = new byte[0];

		/// <summary>
		/// Hostname to connect to.
		/// </summary>
		private string _hostName = "easyvrs.brimeto.com";

		/// <summary>
		/// Port to connect to.
		/// </summary>
		private int _port = 2101;

		/// <summary>
		/// Receiver state.
		/// </summary>
		private State _receiverState = State.HeaderStart;

		/// <summary>
		/// Signals that a response was received.
		/// </summary>
		readonly AutoResetEvent _responseReceived = new AutoResetEvent(false);

		/// <summary>
		/// Signals that the connection state changed.
		/// </summary>
		readonly AutoResetEvent _socketOpenedEvent = new AutoResetEvent(false);

		#endregion

		#region Properties

		/// <summary>
		/// Latitude.
		/// </summary>
		private double _latitude;

		/// <summary>
		/// Latitude.
		/// </summary>
		public double Latitude
		{
			get { return _latitude; }
			set { _latitude = value; }
		}

		/// <summary>
		/// Longitude.
		/// </summary>
		private double _longitude;

		/// <summary>
		/// Longitude.
		/// </summary>
		public double Longitude
		{
			get { return _longitude; }
			set { _longitude = value; }
		}

		#endregion

		/// <summary>
		/// Creates a survey monitor that uses a communicator from the given factory method.
		/// </summary>
		public SurveyMonitor(SensorBase sensorBase, Func<string,int,ITCPCommunicator> tcpCommunicatorFactoryMethod)
		{
			_parentDriver = sensorBase;

			_communicator = tcpCommunicatorFactoryMethod(_hostName, _port);
			_communicator.MessageReceived += OnMessageReceived;
			_communicator.ConnectionStateChanged += OnConnectionStateChanged;
		}

		/// <summary>
		/// Dispose method.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// With disposing false nothing is released, so a finalizer run leaves the event
			// subscriptions in place.
			if (!disposing)
			{
				return;
			}

			// Clean-up Communicator 
			_communicator.MessageReceived -= OnMessageReceived;
			_communicator.ConnectionStateChanged -= OnConnectionStateChanged;
			_communicator = null;

			// After this the communicator is null, so calling CheckEnvironment again throws.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Finalizer.
		/// </summary>
		~SurveyMonitor()
		{
			Dispose(false);
		}

		/// <summary>
		/// Check the Environment 
		/// Checks whether we can get RTX Data via Satellite or IP-Stream.
		/// <returns>Returns the suggested source for the correction data.</returns>
		/// </summary>
		public SurveyMonitorResult CheckEnvironment(string user, string pwd)
		{
			ResetState();

			var result = AutoConnect(user, pwd, "AutoConnect");

			// No connection or no response within the timeouts suggests corrections via satellite;
			// OTHER suggests a local base station; no stream suggests the IP stream.
			if (result == ErrorMsg.NO_CONN)
			{
				return SurveyMonitorResult.TryRtxViaSatellite; 
			}
			else if (result == ErrorMsg.OTHER)
			{
				return SurveyMonitorResult.TryRtk;
			}
			else
			{
				return SurveyMonitorResult.TryRtxViaIP;
			}
		}

		/// <summary>
		/// Connect to EasyRTX server, check 'Autoconnect' mountpoint
		/// </summary>
		/// <param name="user">username</param>
		/// <param name="pwd">password</param>
		/// <param name="mountpoint">mountpoint name</param>
		/// <returns></returns>
		private ErrorMsg AutoConnect(string user, string pwd, string mountpoint)
		{
			var connected = _communicator.Connect();

			if (!connected)
			{
				return ErrorMsg.NO_CONN;
			}

			string mountPointResponse = "";

			var ggaMessage = SuggestedGgaMessage();

			// First step no digest auth header is sent
			String sendBuffer = "";

			sendBuffer = "GET " + mountPointResponse + "/" + mountpoint + " HTTP/1.1\r\n";
			sendBuffer += "Host: " + _hostName + ":" + _port.ToString() + "\r\n";
			sendBuffer += "User-Agent: NTRIP TPSDK Client/2.0.0\r\n";
			sendBuffer += "Accept: */*\r\n";
			sendBuffer += "Ntrip-GGA: " + ggaMessage + "\r\n";
			sendBuffer += "Ntrip-Version: Ntrip/2.0\r\n";
			sendBuffer += "\r\n\r\n";

			_parentDriver.DebugLog("SurveyMonitor.Connect", "Sending: {0}", sendBuffer);
			_communicator.PushMessage(Encoding.ASCII.GetBytes(sendBuffer));

			// Wait maxmimal for 5 seconds
			if (!_responseReceived.WaitOne(ShortTimeout))
			{
				return ErrorMsg.NO_CONN;
			}

			// Connects again before the authenticated request; after the first exchange the
			// earlier connection cannot be relied on.
			var connectedAgain = _communicator.Connect();

			if (!connectedAgain)
			{
				return ErrorMsg.NO_CONN;
			}

			var digest = new Digest
			{
				Username = user,
				Realm = mountpoint,
				Qop = "auth",
				Algorithm = "MD5",
				Path = "/" + mountpoint,
				Nonce = _nonce,
				Nc = "00000001",
				Cnonce = DateTime.Now.Ticks.ToString(CultureInfo.InvariantCulture)
			};

			// The response must be computed after Nonce and Cnonce are set, since both go into the
			// final hash.
			digest.Response = DigestResponse(digest, pwd);
			
			// Second step we use the Digest
			sendBuffer = "GET " + mountPointResponse + "/" + mountpoint + " HTTP/1.1\r\n";
			sendBuffer += "Host: " + _hostName + ":" + _port.ToString() + "\r\n";
			sendBuffer += CreateDigestHeader(digest) + "\r\n";
			sendBuffer += "User-Agent: NTRIP TPSDK Client/2.0.0\r\n";
			sendBuffer += "Accept: */*\r\n";
			sendBuffer += "Ntrip-GGA: " + ggaMessage + "\r\n";
			sendBuffer += "Ntrip-Version: Ntrip/2.0\r\n";
			sendBuffer += "\r\n\r\n";

			_parentDriver.DebugLog("SurveyMonitor.Connect", "Sending: {0}", sendBuffer);
			_communicator.PushMessage(Encoding.ASCII.GetBytes(sendBuffer));

			// Wait maxmimal for 10 seconds
			if (!_responseReceived.WaitOne(LongTimeout))
			{
				_communicator.Disconnect();
				return ErrorMsg.NO_CONN;
			}

			// Reaching here means some complete header arrived; 503 or a second 401 count as no
			// stream, every other code, including 200 and 404, is reported as OTHER.
			if (_receiverState == State.HeaderStreamUnvailable || _receiverState == State.HeaderAuthentificationRequired)
			{
				_communicator.Disconnect();
				return ErrorMsg.NO_STREAM;
			}

			_communicator.Disconnect();
			return ErrorMsg.OTHER;           
		}

		/// <summary>
		/// Forgets what an earlier check received, so each check starts from an empty buffer.
		/// </summary>
		private void ResetState()
		{
			_rxBuffer = new byte[0];
			_receiverState = State.HeaderStart;
			_nonce = null;
			_responseReceived.Reset();
		}

		/// <summary>
		/// Calculates the checksum of a NMEA sentence.
		/// </summary>
		/// <param name="sentence"> [in] Sentence starting with '$' </param>
		/// <returns></returns>
		private static string NmeaChecksum(string sentence)
		{
			// The XOR covers everything after the first '$'; the caller appends '*' only after
			// computing it, so the separator is not included.
			string data_to_calc = sentence.Substring(sentence.IndexOf('$') + 1);

			byte[] asciiBytes = Encoding.ASCII.GetBytes(data_to_calc);

			byte checksum = 0;

			foreach (var b in asciiBytes)
			{
				checksum ^= b;
			}

			// Two uppercase hex digits, e.g. a running XOR of 0x4F gives "4F".
			return checksum.ToString("X2");
		}

		/// <summary>
		/// Creates a GGA-Message sentence.
		/// </summary>
		/// <returns></returns>
		private string SuggestedGgaMessage()
		{
			// Return empty string if latitude or longitude aren't a number.
			if (double.IsNaN(Latitude))
			{
				return "";
			}

			if (double.IsNaN(Longitude))
			{
				return "";
			}
			
			var sb = new StringBuilder();

			var latitude = Latitude.RadiansToDegreesMinutes();
			var longitude = Longitude.RadiansToDegreesMinutes();

			sb.AppendFormat(
				CultureInfo.InvariantCulture,
				"$GPGGA,{0:HHmmss}.00,{1:0000.#},{2},{3:00000.#},{4},1,12,0.78,100.0,M,0.0000,M,,",
				DateTime.UtcNow, Math.Abs(latitude), latitude > 0 ? "N" : "S", Math.Abs(longitude), longitude > 0 ? "E" : "W");

			// StringBuilder.ToString gives the sentence so far, so the checksum covers exactly the
			// text before '*'.
			sb.AppendFormat("*{0}", NmeaChecksum(sb.ToString()));

			return sb.ToString();
		}

		/// <summary>
		/// Creates the header for digest authentication.
		/// </summary>
		/// <param name="digest"> [in] Details about the digest to use </param>
		/// <returns></returns>
		private string CreateDigestHeader(Digest digest)
		{
			var content = "";
			
			content += "Authorization: Digest ";
			content += "username=\"" + digest.Username + "\", ";
			content += "realm=\"" + digest.Realm + "\", ";
			content += "qop=\"" + digest.Qop + "\", ";
			content += "algorithm=\"" + digest.Algorithm + "\", ";
			content += "uri=\"" + digest.Path + "\", ";
			content += "nonce=\"" + digest.Nonce + "\", ";
			content += "nc=" + digest.Nc + ", ";
			content += "cnonce=\"" + digest.Cnonce + "\", ";
			content += "response=\"" + digest.Response + "\"";

			return content;
		}

		/// <summary>
		/// Create the response for the digest authentication.
		/// </summary>
		/// <param name="digest"> [in] Details about the digest to use </param>
		/// <param name="password"> [in] Password </param>
		/// <returns></returns>
		private string DigestResponse(Digest digest, string password)
		{
			// Digest with qop "auth": HA1 = MD5(user:realm:password), HA2 = MD5(GET:uri), response
			// = MD5(HA1:nonce:nc:cnonce:qop:HA2), each as 32 lowercase hex digits.
			var content1 = string.Format(CultureInfo.InvariantCulture,
				"{0}:{1}:{2}", digest.Username, digest.Realm, password);

			var content2 = string.Format(CultureInfo.InvariantCulture,
				"{0}:{1}", "GET", digest.Path);

			var md5pwd = CreateMd5Hash(content1);
			var md5str2 = CreateMd5Hash(content2);

			var content = string.Format(CultureInfo.InvariantCulture,
				"{0}:{1}:{2}:{3}:{4}:{5}",
				md5pwd,digest.Nonce,digest.Nc,digest.Cnonce,digest.Qop,md5str2);

			var md5 = CreateMd5Hash(content);
			
			return md5;
		}

		/// <summary>
		/// Create an Md5 hash of a given input string.
		/// </summary>
		/// <param name="input"> [in] Any string </param>
		/// <returns></returns>
		private string CreateMd5Hash(string input)
		{
			using (var md5 = MD5.Create())
			{
				// ASCII encoding turns non-ASCII characters in user name or password into '?',
				// which changes the hash.
				var inputBytes = Encoding.ASCII.GetBytes(input);
				var hash = md5.ComputeHash(inputBytes);

				var sb = new StringBuilder();

				foreach (var t in hash)
				{
					sb.Append(t.ToString("x2", CultureInfo.InvariantCulture));
				}

				return sb.ToString();
			}
		}

		#region HTTP Message Handling

		/// <summary>
		/// Handler for MessageReceivedArgs. Adds bytes to buffer and calls the parser.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="messageReceived"></param>
		void OnMessageReceived(object sender, MessageReceivedArgs messageReceived)
		{
			_parentDriver.DebugLog("SurveyMonitor.OnMessageReceived", "Got {0} bytes", messageReceived.Length);

			var currentPackageLength = _rxBuffer.Length;

			// Append received Bytes to buffer
			Array.Resize(ref _rxBuffer, _rxBuffer.Length + messageReceived.Length);

			// Copy current message to buffer
			Array.Copy(messageReceived.Bytes, 0, _rxBuffer, currentPackageLength, messageReceived.Length);

			// Parse http-headerbuffer
			_receiverState = ParseHttpHeader(_rxBuffer, out int packageLength);

			// Any complete header other than 200 is logged as a warning, including the expected
			// 401 of the first request.
			if (_receiverState != State.HeaderStart && _receiverState != State.HeaderOK)
			{
				_parentDriver.WarnLog("SurveyMonitor.OnMessageReceived", "Header error: {0}", _receiverState);
			}

			// Only the header bytes are removed; any body bytes stay at the front of the buffer
			// for the next parse.
			if (packageLength > 0)
			{
				// Create a new array with all data behind the header
				var newBuffer = new byte[_rxBuffer.Length - packageLength];
				Array.Copy(_rxBuffer, packageLength, newBuffer, 0, newBuffer.Length);
				_rxBuffer = newBuffer;
			}

			// If we haven't found a complete response, wait for more data
			if (_receiverState != State.HeaderStart)
			{
				_responseReceived.Set();
			}
		}

		/// <summary>
		/// Search the given pattern in a stream of bytes.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="pattern"></param>
		/// <returns></returns>
		public static IEnumerable<int> PatternAt(byte[] source, byte[] pattern)
		{
			for (int i = 0; i < source.Length; i++)
			{
				// Each position re-walks the source through Skip, so the search cost grows with
				// buffer length times pattern length; near the end Take returns fewer bytes than
				// the pattern and cannot match.
				if (source.Skip(i).Take(pattern.Length).SequenceEqual(pattern))
				{
					yield return i;
				}
			}
		}

		/// <summary>
		/// Parser for http headers. This parser looks for a valid header and detects the bytes that belong to the header.
		/// </summary>
		/// <param name="input"> [in] Bytes to check for a valid http header </param>
		/// <param name="packageLength"> [out] Length of the complete header </param>
		/// <returns></returns>
		private State ParseHttpHeader(byte[] input, out int packageLength)
		{
			// Search a pattern in the buffered bytes
			byte[] pattern = Encoding.ASCII.GetBytes("\r\n\r\n");
			
			// PatternAt yields lazily, so First stops at the earliest blank-line match;
			// DefaultIfEmpty turns "no terminator yet" into -1 instead of an exception.
			int offset = PatternAt(input, pattern).DefaultIfEmpty(-1).First();
			if (offset == -1)
			{
				packageLength = 0;
				return State.HeaderStart;
			}
			
			// Get the header by encoding the bytes up to the first \r\n\r\n sequence
			var header = Encoding.ASCII.GetString(input, 0, offset);

			_parentDriver.DebugLog("SurveyMonitor.ParseHttpHeader", "Got Header: {0}", header);

			var headerLength = offset + pattern.Length;

			// The header is complete, indicate how many bytes the header has.
			packageLength = headerLength;

			State retVal = State.Busy;

			// A blank-line-terminated block without an HTTP/1.x status line is reported as Busy,
			// but packageLength is already set, so the caller still drops those bytes.
			if (!header.Contains("HTTP/1."))
			{
				return State.Busy;
			}

			// Is there a valid http header?
			var errorCodeMatchHeader = Regex.Match(header, @"HTTP/1\.[12]\s(?<errorCode>[0-9]+)");

			if (errorCodeMatchHeader.Success == true)
			{
				var errorCode = int.Parse(errorCodeMatchHeader.Groups["errorCode"].Value);

				// Http header tells us that all fine.
				if (errorCode == 200)
				{
					retVal = State.HeaderOK;
				}
				else if (errorCode == 401)
				{
					// Error code 401 means that we have to create a new Digest authentications that contains the Nonce.
					retVal = State.HeaderAuthentificationRequired;

					// The capture stops at the first closing quote after nonce=, so later quoted
					// fields on the header text are not included.
					var nonceMatch = Regex.Match(header, @"nonce=""(?<nonce>[^""]+)""");

					if (nonceMatch.Success == true)
					{
						// The nonce is used as the server sent it, whatever its length, in the
						// digest response and header.
						_nonce = nonceMatch.Groups["nonce"].Value;
					}
				}
				else if (errorCode == 404)
				{
					// Error code 404 means that the stream is not existing.
					retVal = State.HeaderStreamNotFound;
				}
				else if (errorCode == 503)
				{
					// Error code 503 means that no rtcm stream is available.
					retVal = State.HeaderStreamUnvailable;
				}
			}

			// Search the 'Content-Length' for how many bytes belong the body.
			var contentLenMatch = Regex.Match(header, @"Content-Length:\s(?<number>[0-9]+)");

			if (contentLenMatch.Success == false)
			{
				return retVal;
			}

			// Convert Content-Length to int.
			var contentLength = int.Parse(contentLenMatch.Groups["number"].Value);

			// The body counts as complete once at least header plus Content-Length bytes are
			// buffered; with fewer, the result is still HeaderStart and the header bytes stay
			// in the buffer.
			if (headerLength + contentLength > input.Length)
			{
				packageLength = 0;
				return State.HeaderStart;
			}

			return retVal;
		}
		
		enum ErrorMsg
		{
			NO_CONN = 0,
			NO_STREAM = 1,
			OTHER = 2
		};

		public enum SurveyMonitorResult
		{
			TryRtxViaSatellite = 0,
			TryRtxViaIP = 1,
			TryRtk = 2
		};

		struct Digest
		{
			public string Username;
			public string Realm;
			public string Algorithm;
			public string Path;
			public string Nc;
			public string Cnonce;
			public string Response;
			public string Nonce;
			public string Qop;
		};

		/// <summary>
		/// State of the Http Receiver
		/// </summary>
		private enum State
		{
			HeaderStart = -1,
			HeaderOK = 0,
			HeaderAuthentificationRequired = 1,
			HeaderStreamNotFound = 2,
			HeaderStreamUnvailable = 3,
			Busy = 4
		}

		#endregion

		/// <summary>
		/// Handler for ConnectionStateChanged event. When the socket gets opened or closed,
		/// an event is signalled.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="connectionStateChanged"></param>
		private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs connectionStateChanged)
		{
			switch (connectionStateChanged.ConnectionState)
			{
				// Clean-up
				case ConnectionState.Disconnected:
					// Clearing on disconnect keeps leftover bytes of one exchange from being
					// parsed into the next response.
					_rxBuffer = new byte[0];
					break;
			}

			// Set on every state change, not only when the socket opens.
			_socketOpenedEvent.Set();

			_parentDriver.DebugLog("SurveyMonitor.TCPCommunicator", "Connection changed to {0}", connectionStateChanged.ConnectionState);
		}
	}
}
