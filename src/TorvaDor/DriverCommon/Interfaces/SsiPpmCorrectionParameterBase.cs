using TorvaDor.Interfaces;

namespace TorvaDor.DriverCommon.Interfaces
{
	/// <summary>
	/// A base class to simplify the implementation 
	/// of the Ssi.DriverCore.Interfaces.ISsiPpmCorrectionParameter interface.
	/// </summary>
	/// <remarks>
	/// In your driver you can define a new class which is derived from this base class.
	/// </remarks>
	
	
	
	
	
	public abstract class SsiPpmCorrectionParameterBase : ISsiPpmCorrectionParameter
	{
		/// <summary>
		/// See Ssi.DriverCommon.Interfaces.ISsiPpmCorrectionParameter.CarrierWaveLength.
		/// </summary>
		public abstract double CarrierWaveLength { get; }

		/// <summary>
		/// See Ssi.DriverCommon.Interfaces.ISsiPpmCorrectionParameter.RefractiveIndex.
		/// </summary>
		public abstract double RefractiveIndex { get; }

        /// <summary>
        /// See Ssi.DriverCommon.Interfaces.ISsiPpmCorrectionParameter.InterfaceType.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed tag for the correction-parameter interface; only the two readings above
                // are left to the derived class.
                return TorvaDor.Interfaces.InterfaceType.PpmCorrectionParameter;
            }
        }

	};

}
