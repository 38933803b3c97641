/*
 * Holds the accuracy figures of a total station: horizontal and vertical angle accuracy, plus an
 * EDM addition constant and scale factor. The constructor sets all four values, and the private
 * setters keep them from changing afterwards.
 */
namespace TorvaDor.DriverCommon.Interfaces.InstrumentAccuracies
{
	public  class InstrumentAccuracyTotalStation : TorvaDor.Interfaces.InstrumentAccuracies.IInstrumentAccuracyTotalStation, TorvaDor.Interfaces.InstrumentAccuracies.IInstrumentAccuracy
	{
		public InstrumentAccuracyTotalStation(double horizontalAngleAccuracy, double verticalAngleAccuracy, double edmAccuracyConstant, double edmAccuracyScaleFactor)
		{
			HorizontalAngleAccuracy = horizontalAngleAccuracy;
			VerticalAngleAccuracy = verticalAngleAccuracy;
			// The edmAccuracyConstant argument is stored as the addition constant, and the scale
			// factor is kept separately; nothing here combines the two.
			EDMAccuracyAdditionConstant = edmAccuracyConstant;
			EDMAccuracyScaleFactor = edmAccuracyScaleFactor;
		}
	
		public double HorizontalAngleAccuracy { get; private set; }
	
		public double VerticalAngleAccuracy { get; private set; }
	
		public double EDMAccuracyAdditionConstant { get; private set; }
	
		public double EDMAccuracyScaleFactor { get; private set; }
	
	}
}
