/*
 * Builds a table of total-station accuracies, one per accuracy profile, from four device reads
 * made in the constructor, and answers lookups from that table. No later member calls
 * ReadMeasurementValues, so the values are those read at construction. GetAccuracy passes Normal
 * to GetAccuracyFromProfile, which checks the connection before the lookup. ListSupportedProfile
 * and IsSupported use only the table.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon.Interfaces.InstrumentAccuracies;
using TorvaDor.Interfaces.InstrumentAccuracies;

namespace Messages
{
	internal class AccuracyProvider : SsiInstrumentAccuraciesBase
	{
		private readonly VisionDriver driver;
		/// <summary>
		/// Written only in the constructor, which adds five profiles, and never changed afterwards.
		/// </summary>
		private readonly Dictionary<InstrumentAccuracyProfile, IInstrumentAccuracy> accuracies;

		public AccuracyProvider(VisionDriver driver)
		{
			this.driver = driver;
			this.accuracies = new Dictionary<InstrumentAccuracyProfile, IInstrumentAccuracy>();
			double value1, value2, value3, value4;
			// The (false, false) read is shared: Normal and HighPrecision get separate objects
			// built from the same four values.
			this.driver.Device.ReadMeasurementValues(false, false, out value1, out value2, out value3, out value4);
			this.accuracies.Add(InstrumentAccuracyProfile.Normal, new InstrumentAccuracyTotalStation(value1, value2, value3, value4));
			this.accuracies.Add(InstrumentAccuracyProfile.HighPrecision, new InstrumentAccuracyTotalStation(value1, value2, value3, value4));
			// Each remaining flag combination of ReadMeasurementValues feeds exactly one profile. Dictionary.Add
			// throws if a profile is added twice.
			this.driver.Device.ReadMeasurementValues(false, true, out value1, out value2, out value3, out value4);
			this.accuracies.Add(InstrumentAccuracyProfile.ListeningMode, new InstrumentAccuracyTotalStation(value1, value2, value3, value4));
			this.driver.Device.ReadMeasurementValues(true, false, out value1, out value2, out value3, out value4);
			this.accuracies.Add(InstrumentAccuracyProfile.LowPrecision, new InstrumentAccuracyTotalStation(value1, value2, value3, value4));
			this.driver.Device.ReadMeasurementValues(true, true, out value1, out value2, out value3, out value4);
			this.accuracies.Add(InstrumentAccuracyProfile.Reflectorless, new InstrumentAccuracyTotalStation(value1, value2, value3, value4));
		}

		public override IInstrumentAccuracy GetAccuracy()
		{
			// Normal is always added in the constructor, so the lookup finds an entry here.
			return this.GetAccuracyFromProfile(InstrumentAccuracyProfile.Normal);
		}

		public override IEnumerable<InstrumentAccuracyProfile> ListSupportedProfile()
		{
			// Returns the keys lazily in the dictionary's own enumeration order, which does not
			// rank the profiles.
			return this.accuracies.Select((KeyValuePair<InstrumentAccuracyProfile, IInstrumentAccuracy> entry) => entry.Key);
		}

		public override bool IsSupported(InstrumentAccuracyProfile instrumentAccuracyProfile)
		{
			// Unlike GetAccuracyFromProfile, this does not check the connection. For example,
			// Reflectorless gives true and any profile not added gives false.
			return this.accuracies.Where((KeyValuePair<InstrumentAccuracyProfile, IInstrumentAccuracy> entry) => entry.Key == instrumentAccuracyProfile).Any<KeyValuePair<InstrumentAccuracyProfile, IInstrumentAccuracy>>();
		}

		public override IInstrumentAccuracy GetAccuracyFromProfile(InstrumentAccuracyProfile instrumentAccuracyProfile)
		{
			// The connection check comes first, so it applies to both supported and unsupported
			// profiles.
			this.driver.EnsureConnected();
			IEnumerable<KeyValuePair<InstrumentAccuracyProfile, IInstrumentAccuracy>> enumerable = this.accuracies.Where((KeyValuePair<InstrumentAccuracyProfile, IInstrumentAccuracy> entry) => entry.Key == instrumentAccuracyProfile);
			if (enumerable.Any<KeyValuePair<InstrumentAccuracyProfile, IInstrumentAccuracy>>())
			{
				KeyValuePair<InstrumentAccuracyProfile, IInstrumentAccuracy> keyValuePair = enumerable.First<KeyValuePair<InstrumentAccuracyProfile, IInstrumentAccuracy>>();
				return keyValuePair.Value;
			}
			// An unknown profile gives null rather than an exception, so callers can test
			// IsSupported first.
			return null;
		}
	}
}
