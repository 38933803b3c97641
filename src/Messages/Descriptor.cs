namespace Messages
{
	/// <summary>
	/// The link to connect over, with the PIN and PUK to answer the device with.
	/// </summary>
	internal class Descriptor
	{
		/// <summary>
		/// The PIN code.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// The PUK code.
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// The link, fixed at construction.
		/// </summary>
		public CommLink Source { get; private set; }

		public Descriptor(CommLink source, string pin, string puk)
		{
			this.Source = source;
			this.Title = pin;
			this.Code = puk;
		}
	}
}
