/*
 * Abstract base for drivers that expose instrument accuracy. A subclass supplies the current
 * accuracy, the profiles it supports, a support check and the accuracy for a chosen profile, while
 * the base fixes the reported interface type as InstrumentAccuracies.
 */
namespace TorvaDor.DriverCommon.Interfaces.InstrumentAccuracies
{
	public abstract class SsiInstrumentAccuraciesBase : TorvaDor.Interfaces.InstrumentAccuracies.ISsiInstrumentAccuracies, TorvaDor.ISsiInterface
	{
		protected SsiInstrumentAccuraciesBase()
		{
		}
	
		public abstract TorvaDor.Interfaces.InstrumentAccuracies.IInstrumentAccuracy GetAccuracy();
	
		public abstract System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile> ListSupportedProfile();
	
		/// <summary>
		/// Unlike the joystick base, this check is not derived from the list, so a subclass must
		/// keep it consistent with ListSupportedProfile itself.
		/// </summary>
		public abstract bool IsSupported(TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile profile);
	
		public abstract TorvaDor.Interfaces.InstrumentAccuracies.IInstrumentAccuracy GetAccuracyFromProfile(TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile profile);
	
		public TorvaDor.InterfaceType InterfaceType
		{
			get { return TorvaDor.InterfaceType.InstrumentAccuracies; }
		}
	}
}
