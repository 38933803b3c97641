/*
 * Abstract base for links: each subclass supplies a timeout, a description and three native calls,
 * Send, Exchange and Transmit, and keeps a fixed name.
 */
namespace Messages
{
	internal abstract class CommLink
	{
		public abstract uint TimeoutMs { get; }

		public string Name { get; private set; }

		public ushort Index { get; set; }

		public abstract string Description { get; }

		/// <summary>
		/// Blocks construction without a name.
		/// </summary>
		private CommLink()
		{
		}

		protected CommLink(string name)
		{
			Name = name;
		}

		public abstract int Send(uint connectionTimeOut, XnpNativeMethods.DataReceivedCallback dataReceived, XnpNativeMethods.LinkEventCallback linkEvent, ref uint xnpHandle, ref uint instrumentType, uint reserved);

		public abstract int Exchange(XnpNativeMethods.DataReceivedCallback dataReceived, XnpNativeMethods.LinkEventCallback linkEvent, ref uint xnpHandle, uint reserved);

		public abstract int Transmit(uint xnpHandle, uint timeout, uint reserved);
	}
}
