/*
 * Maintains one TCP connection to a sensor, sending raw bytes and handing received bytes to a
 * callback from a background thread. Connect opens the socket, wraps its stream in a
 * BufferedStream and starts Listener, which loops on blocking reads until the peer closes, a read
 * fails or _requestDisconnect is set. Disconnect sets that flag before closing the client, so the
 * read that the close unblocks counts as a requested shutdown rather than a failure, and then
 * waits for the thread. State changes go out through ConnectionStateChanged on whichever thread
 * sets the state, including the listener thread.
 */
namespace TorvaDor.DriverCommon.Connection.Windows
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;
    using TorvaDor.Connection;

    /// <summary>
    /// TCPCommunicator for the Windows SSI drivers
    /// </summary>
    public class TCPCommunicator : ITCPCommunicator
    {
        private TcpClient _client;

        private readonly SensorBase _sensorBase;

        private string _ipAddress;

        private int _port;

        private Thread _listenerThread;

        /// <summary>
        /// Shared by the caller's thread and the listener thread; once true, Listener leaves its
        /// loop and does not report ConnectionFailed.
        /// </summary>
        private bool _requestDisconnect;

        private BufferedStream _stream;

        /// <summary>
        /// Single callback slot behind the MessageReceived property; assigning replaces any earlier
        /// handler rather than adding one.
        /// </summary>
        private EventHandler<MessageReceivedArgs> _messageReceived;

        private ConnectionState _connectionState;

        /// <summary>
        /// Gets ipAddress of the TCPCommunicator
        /// </summary>
        public string IpAddress
        {
            get
            {
                return _ipAddress;
            }
            
            set
            {
                _ipAddress = value;
            }
        }

        /// <summary>
        /// Gets the TCP port
        /// </summary>
        public int Port
        {
            get
            {
                return _port;
            }

            set
            {
                _port = value;
            }
        }

        /// <summary>
        /// Raised when the connection state changes
        /// </summary>
        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        /// <summary>
        /// Gets the connection state
        /// </summary>
        public ConnectionState ConnectionState
        {
            get
            {
                return _connectionState;
            }

            // Every assignment raises ConnectionStateChanged synchronously, even when the value is
            // unchanged, so handlers run on the setter's thread, which is the listener thread for
            // ConnectionFailed.
            private set
            {
                _connectionState = value;
                var handler = ConnectionStateChanged;
                if (handler != null)
                {
                    handler(this, new ConnectionStateChangedEventArgs(null, value));
                }
            }
        }

        /// <summary>
        /// Handler called with the received data
        /// </summary>
        public EventHandler<MessageReceivedArgs> MessageReceived
        {
            get
            {
                return _messageReceived;
            }

            set
            {
                _messageReceived = value;
            }
        }

        /// <summary>
        /// Constructs a new TCP communicator
        /// </summary>
        public TCPCommunicator(SensorBase sensorBase, string ipAddress, int port)
        {
            _sensorBase = sensorBase;
            IpAddress = ipAddress;
            _sensorBase.DebugLog("TCPCommunication", "TCPCommunicator {0} - {1}:{2}", new object[] { GetHashCode(), ipAddress, port });
            Port = port;
        }

        /// <summary>
        /// Constructs a new TCP communicator
        /// </summary>
        public TCPCommunicator(SensorBase sensorBase)
        {
            // With this constructor IpAddress and Port stay null and 0, so both must be assigned
            // before Connect.
            _sensorBase = sensorBase;
            _sensorBase.DebugLog("TCPCommunication", "New TCPCommunicator {0}", new object[] { GetHashCode() });
        }

        /// <summary>
        /// Connect to the TCP port and start the receive thread loop
        /// </summary>
        public bool Connect()
        {
            bool result = false;
            try
            {
                // A new TcpClient is created on each call, and the Connect below blocks until the
                // socket connects or throws.
                _client = new TcpClient();
                if (!_client.Connected)
                {
                    _sensorBase.DebugLog("TCPCommunication", "Connect TCPCommunicator {0} - {1}:{2}", new object[] { GetHashCode(), IpAddress, Port });
                    _client.Connect(IpAddress, Port);
                    _stream = new BufferedStream(_client.GetStream());
                    _requestDisconnect = true;
                    _listenerThread = new Thread(new ThreadStart(Listener));
                    _requestDisconnect = false;
                    // State becomes Connected before the thread starts, so ConnectionStateChanged
                    // handlers see Connected before any MessageReceived callback.
                    ConnectionState = ConnectionState.Connected;
                    _listenerThread.Start();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreachable host, is only logged and reported as false;
                // ConnectionState is left as it was.
                _sensorBase.DebugLog("TCPCommunication", "Connect Exception:{0}", new object[] { ex.Message });
            }

            return result;
        }

        /// <summary>
        /// Sends cancel to the connection and shuts downs the socket
        /// </summary>
        public bool CancelConnect()
        {
            _sensorBase.DebugLog("TCPCommunication", "CancelConnect");
            _requestDisconnect = true;
            return Disconnect();
        }

        /// <summary>
        /// Stops receiving messages, closing the connection
        /// </summary>
        public bool Disconnect()
        {
            _sensorBase.DebugLog("TCPCommunication", "Disconnect");
            bool result = false;

            // Close the port
            try
            {
                // Set before closing, so the exception or zero-length read that the close causes
                // in Listener is treated as requested and not reported as ConnectionFailed.
                _requestDisconnect = true;
                if (null != _client)
                {
                    _client.Close();
                }

                ConnectionState = ConnectionState.Disconnected;
                result = true;
            }
            catch (Exception ex)
            {
                _sensorBase.DebugLog("TCPCommunication", "Disconnect socket close exception:{0}", new object[] { ex.Message });
            }

            // Close the thread
            try
            {
                // Waits at most 3 seconds for Listener to exit; if it is still running, the
                // reference is dropped anyway and result stays true.
                _listenerThread.Join(3000);
                _listenerThread = null;
                result = true;
            }
            catch (Exception ex)
            {
                // Reached, for example, when _listenerThread is null because Connect never
                // succeeded; result then keeps the value from the close step.
                _sensorBase.DebugLog("TCPCommunication", "Disconnect Join thread exception:{0}", new object[] { ex.Message });
            }

            return result;
        }

        /// <summary>
        /// Pushes a message to the receiving port
        /// </summary>
        /// <param name="message"> message to send </param>
        public void PushMessage(byte[] message)
        {
            try
            {
                // Writes go straight to the NetworkStream rather than through _stream, which
                // Listener uses only for reading; when not connected, the message is dropped
                // without notice.
                if (null != _client && _client.Connected)
                {
                    NetworkStream networkStream = _client.GetStream();
                    networkStream.Write(message, 0, message.Length);
                    networkStream.Flush();
                }
            }
            catch (Exception ex)
            {
                // Write failures are only logged, so the caller gets no signal and ConnectionState
                // does not change.
                _sensorBase.DebugLog("TCPCommunication", "Write Stream Exception:{0}", new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Receive Thread loop
        /// </summary>
        private void Listener()
        {
            bool isFirstPass = true;
            // One 4096-byte array is filled again by every read and passed with the byte count, so
            // only the first read bytes are valid for each callback.
            byte[] readBuffer = new byte[4096];
            while (!_requestDisconnect)
            {
                if (isFirstPass)
                {
                    _sensorBase.DebugLog("TCPCommunication", "Listener Loop Start");
                    isFirstPass = false;
                }

                try
                {
                    if (null == _client || !_client.Connected)
                    {
                        break;
                    }

                    // Blocks until data arrives; TCP keeps no message boundaries, so a 6000-byte
                    // send can arrive as 4096 bytes and then 1904 bytes.
                    int read = _stream.Read(readBuffer, 0, 4096);
                    _stream.Flush();
                    // A zero-byte read means the remote side closed the connection.
                    if (0 >= read)
                    {
                        if (!_requestDisconnect)
                        {
                            ConnectionState = ConnectionState.ConnectionFailed;
                        }

                        break;
                    }

                    if (MessageReceived != null)
                    {
                        try
                        {
                            // Handler exceptions are caught here so that a throwing callback does
                            // not end the receive loop.
                            MessageReceived(this, new MessageReceivedArgs(readBuffer, read));
                        }
                        catch (Exception ex)
                        {
                            _sensorBase.DebugLog("TCPCommunication", "Message Received Exception:{0}", new object[] { ex.Message });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // During a requested disconnect, exceptions from the closed socket are
                    // expected, so they are not logged.
                    if (!_requestDisconnect)
                    {
                        _sensorBase.DebugLog("TCPCommunication", "Read stream Exception:{0}", new object[] { ex.Message });
                    }

                    break;
                }
            }

            // Runs after every exit path, including the connected check at the top of the loop, so
            // an unrequested end is reported as ConnectionFailed.
            if (!_requestDisconnect)
            {
                ConnectionState = ConnectionState.ConnectionFailed;
            }

            _sensorBase.DebugLog("TCPCommunication", "Listener Loop exit");
        }
    }
}
