using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
	/// <summary>
	/// <see cref="ICorrectionDataSourceAdvanced"/> for advanced settings.
	/// </summary>
	public abstract class CorrectionDataSourceAdvancedBase : ICorrectionDataSourceAdvanced
	{
		private readonly IEnumerable<CorrectionDataFormat> mSupportedCorrectionDataFormats;
		private CorrectionDataFormat mDataFormat;

		/// <summary>
		/// Initializes a new instance of the <see cref="CorrectionDataSourceAdvancedBase"/> class .
		/// </summary>
		/// <param name="supportedCorrectionDataFormats">
		/// An <see cref="IEnumerable{T}"/> of <see cref="CorrectionDataFormat"/> that lists the 
		/// supported correction data formats.
		/// </param>
		protected CorrectionDataSourceAdvancedBase(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
		{
			mSupportedCorrectionDataFormats = supportedCorrectionDataFormats;
			if (mSupportedCorrectionDataFormats != null && mSupportedCorrectionDataFormats.Any())
			{
				// The first listed format becomes the default. For a null or empty list,
				// DataFormat keeps the default value of CorrectionDataFormat.
				mDataFormat = mSupportedCorrectionDataFormats.ElementAt(0);
			}
		}

		/// <summary>
		/// Gets the <see cref="IEnumerable{T}"/> of <see cref="CorrectionDataFormat"/>.
		/// </summary>
		/// <returns>An <see cref="IEnumerable{T}"/> of <see cref="CorrectionDataFormat"/>.</returns>
		/// <inheritdoc/>
		public IEnumerable<CorrectionDataFormat> ListSupportedCorrectionDataFormats()
		{
			// The sequence supplied to the constructor is returned as is, and it may be null.
			return mSupportedCorrectionDataFormats;
		}

		/// <inheritdoc/>
		public virtual CorrectionDataFormat DataFormat
		{
			get
			{
				return mDataFormat;
			}

			set
			{
				// The value is not checked against the supported formats, so a format outside that
				// list is accepted.
				mDataFormat = value;
			}
		}

		/// <inheritdoc/>
		public abstract CorrectionDataSourceType Type { get; }
	}
}
