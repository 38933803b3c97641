/*
 * Defines a mock scanner driver with fixed descriptive metadata and builds a sensor that exposes
 * simulated features. The driver creates a sensor backed by a new simulator. The sensor then lists
 * its feature interfaces, adding the spherical scanner only when the driver's license allows it.
 */
using System;
using TorvaDor;
using TorvaDor.Driver.MockBase;

namespace MockScanner
{
	internal class DriverInformation : IDriverInformation
	{
		public Guid UniqueId => new Guid("9D5B5BD5-0CF6-44d1-AC40-9652BD4BA485");

		public string DisplayName => "Brimeto Mock Scanner";

		public string Version => "2022.0.385.25072";

		public string Copyright => "Copyright (c) 2020, Brimeto Inc.";

		public string LicenseName => "BrimetoMockScanner";
	}

	[SensorDriver(typeof(DriverInformation))]
	internal class MockDriver : MockDriverBase
	{
		private MockDriver(IApplicationLicense license)
			: base(license)
		{
		}

		protected override IDriverInformation CreateDriverInformation()
		{
			return new DriverInformation();
		}

		protected override ISensor CreateSensorInternal()
		{
			// Each call pairs a new sensor with its own new simulator, so sensors share no
			// simulator state.
			return new MockSensor(this, new MockSimulator());
		}
	}
}
namespace MockScanner
{
	internal class MockSensor : MockSensorBase
	{
		internal MockSensor(MockDriverBase driver, MockSimulatorBase simulator)
			: base(driver, simulator)
		{
		}

		protected override global::System.Collections.Generic.IEnumerable<ISsiInterface> CreateInterfaces()
		{
			yield return new TorvaDor.Driver.MockBase.Features.SsiSensorProperties(this);
			yield return new TorvaDor.Driver.MockBase.Features.SsiPower(this);
			yield return new TorvaDor.Driver.MockBase.Features.SsiJoystick(this);
			yield return new TorvaDor.Driver.MockBase.Features.SsiTilt(this);
			// The license is checked lazily, when the sequence is enumerated; a null license skips
			// the scanner instead of throwing.
			if (((MockDriverBase)base.Driver).License != null && ((MockDriverBase)base.Driver).License.IsTotalStationAdvancedAllowed())
			{
				yield return new SphericalScanner(this);
			}
		}
	}
}
