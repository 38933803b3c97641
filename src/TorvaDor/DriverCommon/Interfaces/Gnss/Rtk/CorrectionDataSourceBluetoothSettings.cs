using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
	/// <summary>
	/// <see cref="ICorrectionDataSourceBluetoothSettings"/> for Bluetooth settings.
	/// </summary>
	public abstract class CorrectionDataSourceBluetoothSettings : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceBluetoothSettings
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="CorrectionDataSourceBluetoothSettings"/> class .
		/// </summary>
		/// <param name="correctionDataFormats">
		/// An <see cref="IEnumerable{T}"/> of <see cref="CorrectionDataFormat"/> that lists the 
		/// supported correction data formats.
		/// </param>
		protected CorrectionDataSourceBluetoothSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) : base(correctionDataFormats)
		{
		}
	}
}
