using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
	/// <summary>
	/// <see cref="ICorrectionDataSourceBluetoothBaseSettings"/> for Bluetooth base settings.
	/// </summary>
	public class CorrectionDataSourceBluetoothBaseSettings : CorrectionDataSourceBluetoothSettings, ICorrectionDataSourceBluetoothBaseSettings
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="CorrectionDataSourceBluetoothBaseSettings"/> class .
		/// </summary>
		/// <param name="supportedCorrectionDataFormats">
		/// An <see cref="IEnumerable{T}"/> of <see cref="CorrectionDataFormat"/> that lists the 
		/// supported correction data formats.
		/// </param>
		public CorrectionDataSourceBluetoothBaseSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
			: base(supportedCorrectionDataFormats)
		{
		}

		/// <inheritdoc/>
		public virtual Coordinates Coordinates { get; set; }

		/// <inheritdoc/>
		public virtual String Name { get; set; }

		/// <inheritdoc/>
		public virtual String Code { get; set; }

		/// <inheritdoc/>
		public virtual Int16 StationIndex { get; set; }

		/// <inheritdoc/>
		public override CorrectionDataSourceType Type
		{
			get
			{
				// This type always reports BluetoothBase.
				return CorrectionDataSourceType.BluetoothBase;
			}
		}
	}
}
