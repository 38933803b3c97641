/*
 * Abstract base for drivers that report an instrument's EDM range: a subclass supplies the range
 * object, and the base reports InstrumentEdmRange as the interface type.
 */
namespace TorvaDor.DriverCommon.Interfaces.InstrumentEdmRange
{
	public abstract class SsiInstrumentEdmRangeBase : TorvaDor.Interfaces.InstrumentEdmRange.ISsiInstrumentEdmRange, TorvaDor.ISsiInterface
	{
		protected SsiInstrumentEdmRangeBase()
		{
		}
	
		public abstract TorvaDor.Interfaces.InstrumentEdmRange.IInstrumentEdmRange GetInstrumentEdmRange();
	
		public TorvaDor.InterfaceType InterfaceType
		{
			get { return TorvaDor.InterfaceType.InstrumentEdmRange; }
		}
	}
}
