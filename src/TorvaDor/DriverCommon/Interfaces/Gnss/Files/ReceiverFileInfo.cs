using System;
using TorvaDor.Interfaces.Gnss.ReceiverFiles;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Files
{
	/// <summary>
	/// File information for a file on the receiver.
	/// </summary>
	public class ReceiverFileInfo : IReceiverFileInfo
	{
		/// <summary>
		/// The name of the file on the receiver.
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// The date when the file was created on the receiver.
		/// </summary>
		public DateTime Created { get; set; }

		/// <summary>
		/// The size of the file on the receiver.
		/// </summary>
		public uint Size { get; set; }
	}
}
