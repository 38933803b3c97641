#region

using TorvaDor.DriverCommon.Interfaces.Gnss;

#endregion

namespace TorvaDor.Driver.MockGnss
{
	using System.Collections.Generic;

	using TorvaDor.Core;
	using TorvaDor.Driver.MockBase;
	using TorvaDor.Driver.MockBase.Features;
	using TorvaDor.Driver.MockGnss.Features;
	using TorvaDor.Driver.MockGnss.Scenarios;

	/// <summary>
	/// Driver for the Brimeto SSI Driver.MockGnss.
	/// </summary>
	[SensorDriver(typeof(MockGnssDriverInfo.MockDriverInformation))]
	public class MockDriver : MockDriverBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of Driver.MockGnss.
		/// Normal driver users should not use this constructor.
		/// </summary>
		/// <param name="license">The license for this driver.</param>
		private MockDriver(IApplicationLicense license) :base(license)
		{
		}

        #endregion

		#region Methods

		/// <summary>
		/// Supplies the same information type that the SensorDriver attribute registers for this
		/// driver.
		/// </summary>
		protected override IDriverInformation CreateDriverInformation()
		{
			return new MockGnssDriverInfo.MockDriverInformation();
		}

		/// <summary>
		/// Creates a ReceiverSensor for this Driver.MockGnss.
		/// </summary>
		/// <returns>A ReceiverSensor for this Driver.MockGnss.</returns>
		protected override ISensor CreateSensorInternal()
		{
			// Each sensor gets its own simulator, so sensors created by one driver never share
			// simulated state.
			return new MockSensor(this, new MockSimulator());
		}

	    #endregion
	}


		/// <summary>
		/// Adds interfaces to MockSensor.
		/// </summary>
		public class MockSensor:MockSensorBase
		{
			#region Internal Constructors

			/// <summary>
			/// Initializes a new instance of DeviceSensor.
			/// </summary>
			/// <param name="driver">The driver that owns this sensor.</param>
			/// <param name="gnsssimulator">The simulator that backs this sensor.</param>
			internal MockSensor(MockDriverBase driver, MockSimulator gnsssimulator)
				:base(driver, gnsssimulator)
			{
				// Kept as the concrete simulator type so this sensor can call Reset without a
				// cast.
				this.Simulator = gnsssimulator;
			}

			#endregion

			#region Publics

			protected override void OnConnected()
			{
				base.OnConnected();
				// The simulator is reset only after the base connect logic has run, so each
				// connection starts the simulated receiver from its initial state.
				this.Simulator.Reset();
			}

			/// <summary>
			/// Interfaces are produced lazily in this order; each call to the enumerator constructs
			/// new feature instances.
			/// </summary>
			protected override IEnumerable<ISsiInterface> CreateInterfaces()
			{
				// add sensor properties
				yield return new SsiSensorProperties(this);

				// attach the ssi feature of this device
				yield return new SsiPower(this);

				//attach the ssi feature of the device voltage
				yield return new SsiMockVoltage(this);

				yield return new SsiPositioning(this);

				yield return new SsiRtk(this);

				yield return new SsiSatellites(this);

				yield return new SsiElectronicBubble(this);

				yield return new SsiAntenna(this);

				yield return new SsiOptionCode(this);

				yield return new SsiCalibration(this);

				// Subscriptions are the only feature here built without a reference to the sensor.
				yield return new SsiSubscriptions();

			}


            public MockSimulator Simulator
			{
				get;
				private set;
			}

			#endregion
		}
}
