/*
 * Wraps a TcpClient connection, optionally secured with SSL, and passes received bytes to a
 * caller-supplied handler. Connect opens the socket, wraps the stream and starts a background
 * thread that reads in a loop. PushMessage writes to the same stream on the caller's thread.
 * Disconnect clears the listener flag before it disposes the stream, so the reader's resulting
 * failure ends the loop as Disconnected rather than Error.
 */
using System;
using System.Net.Security;
using System.IO;
using System.Threading;
using System.Net.Sockets;
using TorvaDor.Connection;
using System.Security.Cryptography.X509Certificates;

namespace TorvaDor.DriverCommon.Connection
{
  public class TCPCommunicator : ITCPCommunicator
  {
    #region Data Members

    private readonly SensorBase _sensorBase;
    private EventHandler<MessageReceivedArgs> _MessageReceived;
    private ConnectionState _ConnectionState = ConnectionState.Disconnected;
    /// <summary>
    /// Written by Connect and Disconnect and read by the listener thread. When it is false a
    /// shutdown was requested, so read failures become Disconnected rather than Error.
    /// </summary>
    private volatile bool _TcpListenerIsActive = false;
    private string _IpAddress;
    private int _Port;
    private bool _UseSSL;

    /// <summary>
    /// Set only by CancelConnect and never cleared, so once it is set every later Connect returns
    /// false.
    /// </summary>
    private volatile bool _Canceled;

    private TcpClient _TcpClient;
    private Stream _TcpStream;
    private Thread _TcpListenerThread;

    #endregion

    #region Events
    /// <summary>
    /// This is a plain delegate property rather than an event, so assigning it replaces any earlier
    /// handler. The listener thread calls it with the read buffer and the count of valid bytes.
    /// </summary>
    public EventHandler<MessageReceivedArgs> MessageReceived
    {
      get => _MessageReceived;
      set => _MessageReceived = value;
    }

    public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;
    #endregion

    #region Properties
    public ConnectionState ConnectionState
    {
      get
      {
        return _ConnectionState;
      }
      // Raises ConnectionStateChanged on every assignment, even when the value is unchanged, on
      // whichever thread does the assigning.
      protected set
      {
        _ConnectionState = value;
        ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(null, value));
      }
    }

    public string IpAddress
    {
      get { return this._IpAddress; }
      set { this._IpAddress = value; }
    }

    public int Port
    {
      get { return this._Port; }
      set { this._Port = value; }
    }

    public bool UseSSL
    {
      get { return _UseSSL; }
      set { _UseSSL = value; }
    }

    /// <summary>
    /// Always false, so the SslStream below gets a null validation callback and the platform's
    /// default certificate checks apply.
    /// </summary>
    private bool _SkipCertificateValidation
    {
      get { return false; }
    }
    #endregion

    #region Trace Helpers
    private void TRACE_ERROR(string tag, Exception ex, string message, params object[] args)
    {
      _sensorBase?.ErrorLog(tag, ex, message, args);
    }

    private void DBG(string tag, string fmt, params object[] args)
    {
      _sensorBase?.DebugLog(tag, fmt, args);
    }

    #endregion

    #region Constructor/Destructor

    public TCPCommunicator(SensorBase sensorBase)
    {
      _sensorBase = sensorBase;
      DBG("TCPCommunication", "New TCPCommunicator {0}", GetHashCode());
    }

    public TCPCommunicator(
        string tcpIpAddress,
        int tcpIpPort,
        bool useSSL = false,
        SensorBase sensorBase = null)
    {
      _sensorBase = sensorBase;
      Port = tcpIpPort;
      UseSSL = useSSL;
      IpAddress = tcpIpAddress;
      DBG("TCPCommunication", "TCPCommunicator {0} - {1}:{2}:{3}", GetHashCode(), tcpIpAddress, tcpIpPort, useSSL ? "secure" : "insecure");
    }

    ~TCPCommunicator()
    {
      DBG("TCPCommunication", "~ Destruction");
    }
    #endregion

    #region Implementation of ICommunicator

    /// <summary>
    /// Returns true once the socket is connected and the listener thread is running; the listener
    /// thread sets the Connected state itself later. Every failure path returns false and leaves
    /// the state at Connecting.
    /// </summary>
    public virtual bool Connect()
    {
      bool result;
      DBG("TCPCommunicator", "connect()");

      try
      {
        ConnectionState = ConnectionState.Connecting;
        // Checked again after each slow step, so a CancelConnect from another thread stops the
        // attempt early.
        if (_Canceled)
        {
          return false;
        }

        DBG("TCPCommunicator", $"TcpClient {IpAddress}:{Port}");

        if (_Canceled)
        {
          return false;
        }

        _TcpClient = new TcpClient();

        // Waits at most 10 seconds. A refused connection surfaces as an exception from Wait and is
        // caught below.
        if (!_TcpClient.ConnectAsync(IpAddress, Port).Wait(10000))
        {
          return false;
        }

        if (_Canceled)
        {
          _TcpClient.Dispose();
          return false;
        }

        if (_TcpClient.Connected)
        {
          // Both timeouts are 15 seconds. A read that times out throws in the listener loop and
          // ends the connection with Error.
          _TcpClient.ReceiveTimeout = 15000;
          _TcpClient.SendTimeout = 15000;
          _TcpStream = _TcpClient.GetStream();

          if (UseSSL)
          {
            {
              DBG("TCPCommunicator", "Starting ssl authentication");
              SslStream sslStream = new SslStream(_TcpStream, false,
              _SkipCertificateValidation ? new RemoteCertificateValidationCallback(ValidateCertificate) : null,
              null);

              // Uses IpAddress as the target host name. A failed handshake throws, and Connect
              // then returns false.
              sslStream.AuthenticateAsClient(IpAddress);
              if (sslStream.IsAuthenticated)
              {
                DBG("TCPCommunicator", "Connection is ssl authenticated");
              }

              _TcpStream = sslStream;
            }
          }

          // Set before the thread starts, so the loop condition is already true when the thread
          // begins.
          _TcpListenerIsActive = true;
          _TcpListenerThread = new Thread(TcpListenerThread);
          _TcpListenerThread.Start();
          return true;
        }
      }
      catch (Exception ex)
      {
        DBG("TCPCommunicator", "Exception:{0}", ex.Message?? "");
        result = false;
        return result;
      }
      
      return false;
    }

    // ignore the certificate and return true
    private bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
      DBG("TCPCommunicator", "Got (and ignoring) SSL certificate: {0}", certificate != null? certificate.ToString() : "");
      return true;
    }

    public bool CancelConnect()
    {
      _Canceled = true;
      Disconnect();
      return true;
    }

    /// <summary>
    /// Clears the listener flag first. The listener's blocked read then fails on the disposed
    /// stream, and the loop reports Disconnected.
    /// </summary>
    public virtual bool Disconnect()
    {
      DBG("TCPCommunication", "disconnect()");
      ConnectionState = ConnectionState.Disconnecting;
      bool flag = false;
      _TcpListenerIsActive = false;

      try
      {
        if (_TcpStream != null)
          _TcpStream.Dispose();

        _TcpStream = null;

        if (_TcpClient != null)
          _TcpClient.Dispose();
        _TcpClient = null;
      }
      catch (Exception ex)
      {
        this.TRACE_ERROR("TCPCommunication", ex, "TCP socket shutdown");
      }

      try
      {
        // Waits up to 3 seconds and ignores the result of Join, so true is returned even if the
        // thread is still running.
        _TcpListenerThread.Join(3000);
        _TcpListenerThread = null;
        flag = true;
      }
      catch (Exception ex)
      {
        this.TRACE_ERROR("TCPCommunication", ex, "TCP waiting for listener thread to end");
      }

      return flag;
    }

    /// <summary>
    /// Writes the whole array synchronously and swallows any error. An error sets Error only while
    /// the listener is active, so writes that fail during Disconnect change no state.
    /// </summary>
    public void PushMessage(byte[] message)
    {
      try
      {
        if (_TcpStream != null && _TcpClient.Connected)
        {
          _TcpStream.Write(message, 0, message.Length);
        }
      }
      catch (Exception ex)
      {
        DBG("TCPCommunication", ex.Message);

        if (_TcpListenerIsActive)
        {
          DBG("TCPCommunicator", ex.StackTrace);

          ConnectionState = ConnectionState.Error;
        }
      }
    }

    #endregion Implementation of ICommunicator

    #region TCP Listener Thread

    /// <summary>
    /// Runs until the flag clears, the socket drops or a read fails; the first pass through the
    /// loop sets Connected.
    /// </summary>
    private void TcpListenerThread()
    {
      DBG("TCPCommunication", "TcpListenerThread()");
      bool stateChanged = true;
      // One 4096-byte buffer is reused for every read, so each handler call sees at most 4096
      // bytes.
      var buffer = new byte[4096];
      while (_TcpListenerIsActive)
      {

        if (stateChanged)
        {
          DBG("TCPCommunication", "Listener loop started.");
          stateChanged = false;
          ConnectionState = ConnectionState.Connected;
        }

        try
        {
          if (!_TcpClient.Connected)
          {
            break;
          }

          // Blocks until data arrives, the receive timeout passes, or Disconnect disposes the
          // stream.
          var bytesRead = _TcpStream.Read(buffer, 0, buffer.Length);
          if (bytesRead > 0)
          {
            if (MessageReceived != null)
            {
              // Handler exceptions are logged and swallowed, so they do not stop the reader.
              try
              {
                MessageReceived(this, new MessageReceivedArgs(buffer, bytesRead));
              }
              catch (Exception ex)
              {
                Console.WriteLine(ex.StackTrace);
                DBG("TCPCommunication", ex.Message);
              }
            }
          }
          else
          {
            // A zero-byte read means the remote side closed the connection.
            DBG("TCPCommunication", string.Format("_socket.Receive() == {0}", bytesRead));

            if (_TcpListenerIsActive)
            {
              ConnectionState = ConnectionState.Error;
            }
            break;
          }
        }
        catch (Exception ex)
        {
          DBG("TCPCommunication", "Exception:{0}", ex.Message);

          if (_TcpListenerIsActive)
          {
            ConnectionState = ConnectionState.Error;
          }
          break;
        }
      }

      // The final state depends on what ended the loop: Error if the flag is still set, as when
      // the peer closed, and Disconnected if Disconnect cleared it.
      if (_TcpListenerIsActive)
      {
        ConnectionState = ConnectionState.Error;
      }
      else
      {
        ConnectionState = ConnectionState.Disconnected;
      }
      DBG("TCPCommunication", "Listener loop exited.");
    }

    #endregion
  }
}
