namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// XNP Connection status class. This class contains current connection status and message.
    /// </summary>
    internal class XnpConnectionInfo
    {
        /// <summary>
        /// Plain backing fields. The one-argument constructor leaves _message null, while the
        /// default constructor sets it to an empty string.
        /// </summary>
        XnpConnectionState _connectionState;
        string _message;

        /// <summary>
        /// Default constructor    
        /// </summary>
        public XnpConnectionInfo()
            : this(XnpConnectionState.NotDefined, "")
        {
        }

        /// <summary>
        /// Constructor    
        /// </summary>
        /// <param name="state">Connection state</param>
        public XnpConnectionInfo(XnpConnectionState state)
        {
            // Message stays null here, so readers must handle a null message.
            ConnectionState = state;
        }

        /// <summary>
        /// Constructor    
        /// </summary>
        /// <param name="state">Connection state</param>
        /// <param name="message">Connection state message</param>
        public XnpConnectionInfo(XnpConnectionState state, string message)
        {
            // No validation is done; any state and message, including null, are accepted as given.
            ConnectionState = state;
            Message = message;
        }

        /// <summary>
        /// Get/Set connection state
        /// </summary>
        public XnpConnectionState ConnectionState
        {
            get { return _connectionState; }
            set { _connectionState = value; }
        }

        /// <summary>
        /// Get/Set connection state message
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
