using TorvaDor.Connection;

namespace Messages
{
	/// <summary>
	/// Watches the connection while one call runs; IsConnected is set once the connection state
	/// changes during that call.
	/// </summary>
	internal class ConnectionStateWatcher
	{
		public bool IsConnected { get; set; }

		public void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
		{
			IsConnected = true;
		}
	}
}
