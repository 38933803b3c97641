using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Text.RegularExpressions;
using System.Linq;
using TorvaDor.Driver.MockBase;
using System.Diagnostics.CodeAnalysis;
using TorvaDor.DriverCommon.Interfaces.Gnss.Satellites;
using TorvaDor.Interfaces.Gnss.Satellites;
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Antenna;
using TorvaDor.Interfaces.Gnss.ElectronicBubble;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.Driver.MockGnss
{
    /// <summary>
    /// Represents a simulator for the positioning system.
    /// </summary>
    public class MockSimulator : MockSimulatorBase
    {
        #region Class Definition

        /// <summary>
        /// The satellite container implementation.
        /// </summary>
        public class SatelliteContainer : ISatelliteContainer
        {
            #region Fields

            private List<ISatellite> satellites = new List<ISatellite>();

            #endregion

            #region Methods

            #region Public

            /// <summary>
            /// Adds a new satellite to the collection.
            /// </summary>
            public void Add(ISatellite satellite)
            {
                this.satellites.Add(satellite);
            }

            #endregion

            #endregion

            #region Properties

            /// <summary>
            /// The enumeration of satellite instances. <see cref="ISatellite"/>
            /// </summary>
            public IEnumerable<ISatellite> Satellites
            {
                get { return this.satellites; }
            }

            #endregion
        }
        #endregion

        #region private fields

        /// <summary>
        /// The position coordinates. 
        /// </summary>
        private Coordinates position;

        /// <summary>
        /// Indicates the positioning has started. 
        /// </summary>
        private bool positioningStarted;

        /// <summary>
        /// Indicates the electronic bubble has been reset. 
        /// </summary>
        private bool electronicBubbleReset;

        /// <summary>
        /// Indicates the electronic bubble has been canceled by the user.
        /// </summary>
        private bool electronicBubbleCalibrationCanceled;

        /// <summary>
        /// Indicates electronic bubble calibration is on progress.
        /// </summary>
        private bool electronicBubbleCalibrationStarted = true;

        /// <summary>
        /// Indicates the RTK base setup has started.
        /// </summary>
        private bool baseSetupStarted;

        /// <summary>
        /// Indicates the RTK setup is active.
        /// </summary>
        private bool rcSetupStarted;

        /// <summary>
        /// The satellite elevation mask in degrees.
        /// </summary>
        private double elevationMask = 10;

        /// <summary>
        /// Indicates whether GPS satellite tracking is active.
        /// </summary>
        private bool gpsTrackingEnabled;

        /// <summary>
        /// Indicates whether Glonass satellite tracking is enabled.
        /// </summary>
        private bool glonassTrackingEnabled;

        /// <summary>
        /// Indicates whether Galileo satellite tracking is enabled.
        /// </summary>
        private bool galileoTrackingEnabled;

        /// <summary>
        /// Indicates whether QZSS satellite tracking is enabled.
        /// </summary>
        private bool qzssTrackingEnabled;

        /// <summary>
        /// Indicates whether Beidou satellite tracking is enabled.
        /// </summary>
        private bool beidouTrackingEnabled;

        /// <summary>
        /// The satellites collection. 
        /// </summary>
        private List<Satellite> satellites;

        /// <summary>
        /// List of satellites disabled on the mock.
        /// </summary>
        private readonly List<ISatellite> disabledSatellites;

        private const int TimerTickReadObsInMS = 10;

        /// <summary>
        /// Number of timer read events so far.
        /// </summary>
        private static int readingEventNumber;

        /// <summary>
        /// Field to store the requested antenna type for mock internal
        /// </summary>
        private int antennaTypeLastSet;

        /// <summary>
        /// Field to store the requested antenna S/N for mock internal
        /// </summary>
        private string antennaSnLastSet;

        /// <summary>
        /// The helper service calibration timeout in hours.
        /// </summary>
        private int helpersvcEBTimeoutHours;

        /// <summary>
        /// The name of the reference station of the base setup.
        /// </summary>
        private string baseReferenceName;

        /// <summary>
        /// The internal antenna height.
        /// </summary>
        private AntennaHeightConfiguration internalAntennaHeight;

        /// <summary>
        /// The antenna height.
        /// </summary>
        private AntennaHeightConfiguration antennaHeight;

        private readonly ManualResetEvent MockSimulatorResetEvent = new ManualResetEvent(false);
        private int randomSign = -1;

        #endregion private fields

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MockSimulator()
        {
            var randomPosition_Lon = this.Cut(Rnd, 0, 2 * Math.PI);
            // The latitude draw spans 0 to PI and anything above PI/2 is folded to PI/2 minus the
            // value, so the result lies between -PI/2 and PI/2; for example 2.0 becomes 1.5708 -
            // 2.0 = -0.429.
            var randompPosition_Lat = this.Cut(Rnd, 0, Math.PI);
            // The longitude draw spans 0 to 2*PI and anything above PI is folded to PI minus the
            // value, so the result lies between -PI and PI; for example 4.0 becomes 3.1416 - 4.0 =
            // -0.858.
            this.position = new Coordinates(randomPosition_Lon > (Math.PI) ? (Math.PI - randomPosition_Lon) : randomPosition_Lon,
                randompPosition_Lat > (Math.PI * 0.5) ? (Math.PI * 0.5 - randompPosition_Lat) : randompPosition_Lat, 91);

            this.gpsTrackingEnabled = true;
            this.glonassTrackingEnabled = true;
            this.galileoTrackingEnabled = true;
            this.qzssTrackingEnabled = true;
            this.beidouTrackingEnabled = true;
            this.CreateSatellites();

            this.disabledSatellites = new List<ISatellite>();
        }
        #endregion constructor

        #region Overrides

        /// <summary>
        /// Timing source for events. 
        /// </summary>
        protected override void OnInstrumentTimerTicks()
        {
            base.OnInstrumentTimerTicks();

            ObservationContainer observations = new ObservationContainer();            

            if (this.positioningStarted)
            {
                // rcSetupStarted is set only by StartBaseSetup, so the RTK fixed branch runs only
                // after a base setup has completed.
                if (!this.rcSetupStarted)
                {
                    var utcNow = DateTime.Now;
                    observations.Add(new SolutionTypeObservation(SolutionType.None));
                    observations.Add(this.GetRandomizedDilutionofPrecision());
                    // Without a base setup the precision values range from 0.5 to 2.5, ten times
                    // or more the 0.05 to 0.1 reported for an RTK fixed solution.
                    observations.Add(new PrecisionObservation(this.Cut(this.Rnd, 0.5, 2.5), 
                        this.Cut(this.Rnd, 0.5, 2.5)));                    
                    observations.Add(new CoordinateObservation(this.GetRandomizedCoordinates()));
                    observations.Add(new SatellitesObservation(this.satellites.Count));
                    observations.Add(new GpsTimeObservation(utcNow, 0));
                    // The event is raised without a null check, so a handler must be subscribed
                    // before positioning starts.
                    this.NewPositioningObservations(this, new PositioningObservationEventArgs(observations));
                }
                else
                {
                    var utcNow = DateTime.Now;
                    observations.Add(new SolutionTypeObservation(SolutionType.RtkFixed));
                    observations.Add(this.GetRandomizedDilutionofPrecision());
                    observations.Add(new PrecisionObservation(this.Cut(this.Rnd, 0.05, 0.1), 
                        this.Cut(this.Rnd, 0.05, 0.1)));                                      
                    observations.Add(new CoordinateObservation(this.GetRandomizedCoordinates()));
                    observations.Add(new SatellitesObservation(this.satellites.Count));
                    observations.Add(new GpsTimeObservation(utcNow, 0));

                    this.NewPositioningObservations(this, new PositioningObservationEventArgs(observations));
                }
            }


            if (this.baseSetupStarted)
            {
                this.NewReferenceStationUpdate(this, new ReferenceStationUpdateEventArgs(new ReferenceStation(new Coordinates(this.Rnd.NextDouble(), this.Rnd.NextDouble(), this.Rnd.NextDouble()), baseReferenceName, 1508, this.Rnd.NextDouble(), null)));
            }

            if (this.electronicBubbleReset)
            {
                // Tilt readings are sent on every tick from ResetElectronicBubble until
                // StopTiltCalibration clears the flag.
                this.NewTiltValues(this, new TiltValuesChangedEventArgs(this.GetTiltValues()));
            }

            //Creating a set of visible satellites
            if (!electronicBubbleCalibrationStarted)
            {                
                // A satellite list goes out on every fifth tick; tick 0 counts, so the first
                // qualifying tick sends one.
                if (readingEventNumber % 5 == 0)
                {
                    var container = new SatelliteContainer();
                    if (!this.electronicBubbleCalibrationStarted)
                    {
                        foreach (var sat in this.satellites)
                        {
                            // Satellite elevation is in radians and the mask is in degrees, so the
                            // mask is converted first; the default mask of 10 degrees becomes
                            // 0.1745 rad.
                            if (sat.Elevation < elevationMask * Math.PI / 180.0)
                            {
                                continue;
                            }

                            // Omnistar and Sbas satellites are added whatever the tracking flags
                            // say; the other types depend on their flag.
                            if ((sat.SatelliteType == SatelliteType.Galileo && this.galileoTrackingEnabled) ||
                                (sat.SatelliteType == SatelliteType.Glonass && this.glonassTrackingEnabled) ||
                                (sat.SatelliteType == SatelliteType.Gps && this.gpsTrackingEnabled) ||
                                (sat.SatelliteType == SatelliteType.Qzss && this.qzssTrackingEnabled) ||
                                (sat.SatelliteType == SatelliteType.Beidou && this.beidouTrackingEnabled) ||
                                (sat.SatelliteType == SatelliteType.Omnistar || sat.SatelliteType == SatelliteType.Sbas))
                            {
                                container.Add(sat);                                    
                            }
                        }
                        this.NewSatelliteValues(this, new SatelliteUpdateEventArgs(container));
                    }
                }

                // Every twentieth tick the list may gain or lose a satellite and each satellite's
                // Enabled state is refreshed; ticks that are multiples of 20 also fall on the
                // five-tick schedule.
                if (readingEventNumber % 20 == 0)
                {
                    this.AddOrRemoveSatellite();

                    foreach (var sat in this.satellites)
                    {
                        // A satellite is enabled only if no entry with the same number and type is
                        // in the disabled list that RegisterSatellite maintains.
                        if (this.disabledSatellites.Count(s => (s.Number == sat.Number) && s.SatelliteType == sat.SatelliteType) == 0)
                        {
                            sat.Enabled = true;
                        }
                        else
                        {
                            sat.Enabled = false;
                        }

                        // Azimuth drifts by less than 0.01 rad per twenty ticks.
                        sat.Azimuth += this.Rnd.NextDouble() / 100;
                    }
                }

                foreach (var sat in this.satellites)
                {
                    // Azimuth is wrapped back to 0 once it passes 6.28, roughly one full turn in
                    // radians, so it stays inside the range the satellites were created with.
                    if (sat.Azimuth > 6.28)
                    {
                        sat.Azimuth = 0;
                    }
                }
            }
            // The counter is static, so every simulator instance in the process advances and reads
            // the same count.
            readingEventNumber++;
        }
        #endregion

        /// <summary>
        /// Gets the number of antenna
        /// </summary>
        /// <returns>Number of the antenna</returns>
        public int GetAntennaTypeLastSet()
        {
            return this.antennaTypeLastSet;
        }

        /// <summary>
        /// Gets mocked internal antenna type
        /// </summary>
        /// <returns>System antenna type</returns>
        public int GetInternalAntennaType()
        {
            return 0x5A;
        }

        /// <summary>
        /// Gets antenna serial number
        /// </summary>
        public string GetAntennaSnLastSet()
        {
            return this.antennaSnLastSet;
        }

        /// <summary>
        /// Gets mocked antenna serial number
        /// </summary>
        public string GetInternalAntennaSn()
        {
            return "12345678";
        }

        /// <summary>
        /// Resets the field values to the initial values
        /// </summary>
        public void Reset()
        {
            this.antennaTypeLastSet = 0;            
            // Reset restores only the antenna settings; the positioning, base setup and
            // calibration flags are left untouched.
            this.internalAntennaHeight = new AntennaHeightConfiguration(0, default(MeasurementMethod));
            this.antennaHeight = new AntennaHeightConfiguration(0, default(MeasurementMethod));
            this.antennaSnLastSet = string.Empty;
        }

        /// <summary>
        /// For Test - antennaHeight.
        /// </summary>
        /// <param name="antennaHeight">New antenna height value.</param>        
        internal void SetInternalAntennaHeight(AntennaHeightConfiguration antennaHeight)
        {
            this.internalAntennaHeight = antennaHeight;
        }

        /// <summary>
        /// For Test - antennaHeight.
        /// </summary>
        /// <param name="antennaHeight">New antenna height value.</param>       
        internal void SetGPSAntennaHeight(AntennaHeightConfiguration antennaHeight)
        {
            this.antennaHeight = antennaHeight;            
        }


        /// <summary>
        /// Set Mocked Antenna
        /// </summary>
        /// <param name="newAntennaID">Mocked antenna ID</param>
        /// <param name="newAntennaSn">Mocked antenna S/N</param>
        internal void SetAntenna(int newAntennaID, string newAntennaSn)
        {
            this.antennaTypeLastSet = newAntennaID;

            // A null or empty serial number still updates the antenna type but leaves the stored
            // serial number as it was.
            if (string.IsNullOrEmpty(newAntennaSn))
            {
                return;
            }

            // Only the last eight characters are kept; for example "ABC123456789" is stored as
            // "23456789".
            if (newAntennaSn.Length > 8)
            {
                this.antennaSnLastSet = newAntennaSn.Substring(newAntennaSn.Length - 8, 8);
                return;
            }

            this.antennaSnLastSet = newAntennaSn;
        }

        #region EventHandler

        /// <summary>
        /// Fires the new tilt values are available.
        /// </summary>
        public event EventHandler<TiltValuesChangedEventArgs> NewTiltValues;

        /// <summary>
        /// Fires when the electronic bubble calibration state changes.
        /// </summary>
        public event EventHandler<ElectronicBubbleStateChangedEventArgs> NewElectronicBubbleState;
        #endregion

        internal void ResetElectronicBubble()
        {
            WaitTimeOut(200);
            this.electronicBubbleReset = true;
        }

        internal void PerformTiltCalibration(int hoursLimit)
        {
            WaitTimeOut(200); 
            
            // The cancel flag is cleared as the cancel ends this calibration, so a later
            // calibration runs.
            if (this.electronicBubbleCalibrationCanceled)
            {
                this.electronicBubbleCalibrationCanceled = false;
                throw new OperationCanceledException("Tilt calibration has been canceled.");
            }
            else
            {
                // The state event is raised without a null check, so a handler must be subscribed.
                this.NewElectronicBubbleState(this, new ElectronicBubbleStateChangedEventArgs(MotionSensorState.Ok));
            }
        }

        internal void StopTiltCalibration()
        {
            // The flag is cleared before the delay, so tilt updates stop straight away rather than
            // after the wait.
            this.electronicBubbleReset = false;            
            WaitTimeOut(200);
        }

        internal void CancelPerformTiltCalibration()
        {            
            this.CancelElectronicBubbleCalibration();
        }

        internal void SetHelperServiceCancelCalibrationTimeout(int hours)
        {
            this.helpersvcEBTimeoutHours = hours;
        }        

        internal int GetHelperServiceCancelCalibrationTimeout()
        {
            return this.helpersvcEBTimeoutHours;
        }

        internal DateTime GetSystemTime()
        {
            return DateTime.Now;
        }

        #region Internal Support Functions

        /// <summary>
        /// For MockSimulator.
        /// </summary>
        private void CancelElectronicBubbleCalibration()
        {
            this.electronicBubbleCalibrationCanceled = true;
        }

        /// <summary>
        /// Create TiltValues.
        /// </summary>   
        /// <returns>Current TiltVales.</returns>
        private TiltValues GetTiltValues()
        {
            return new TiltValues()
            {
                X = this.Rnd.NextDouble(),
                Y = this.Rnd.NextDouble()
            };
        }

        /// <summary>
        /// Reads TiltValues.
        /// </summary>        
        /// <returns>Current TiltValues</returns>
        internal TiltValues ReadTiltValues()
        {
            return new TiltValues()
            {
                X = this.Rnd.NextDouble(),
                Y = this.Rnd.NextDouble()
            };
        }

        /// <summary>
        /// To set position (coordinates by active base during simulation).
        /// </summary>
        /// <param name="code">code.</param>	
        internal void SetStartPosition(string code)
        {            
            if (null == code)
            {
                throw new ArgumentNullException("code");
            }

            // Each number needs at least one digit after any decimal point, and only the first
            // match is used. The first group is read as latitude and the second as longitude.
            var resRegex = Regex.Matches(code, @"initpos:([-+]?[0-9]*\.?[0-9]+),([-+]?[0-9]*\.?[0-9]+),([-+]?[0-9]*\.?[0-9]+);");

            if (resRegex.Count > 0)
            {
                // The invariant culture makes the point the decimal separator whatever the system
                // locale is.
                var latitude = double.Parse(resRegex[0].Groups[1].Value, CultureInfo.InvariantCulture);
                var longitude = double.Parse(resRegex[0].Groups[2].Value, CultureInfo.InvariantCulture);
                var height = double.Parse(resRegex[0].Groups[3].Value, CultureInfo.InvariantCulture);
                // Latitude and longitude are passed in the opposite order to how they appear in
                // the code string.
                this.position = new Coordinates(longitude, latitude, height);
            }
            else if ("{696C365F-3536-4538-A802-65AA0AF180CA}" == code)
            {
                //do nothing
            }
            else
            {
                // Any other non-null code is rejected with an error rather than being ignored.
                throw new SsiException("Option code unknown.", 1508);
            }
        }
        #endregion

        #region Positioning

        /// <summary>
        /// Fires to send a chunk of <see cref="IPositioningObservation"/>, see <see cref="PositioningObservationEventArgs"/>.
        /// </summary>
        public event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;
                
        /// <summary>
        /// Starts the positioning.
        /// </summary>
        public void StartPositioning()
        {
            // The flag is set only after the delay, which mimics a receiver that takes time to
            // start producing positions.
            WaitTimeOut(500);
            this.positioningStarted = true;
        }

        /// <summary>
        /// Stops the positioning.
        /// </summary>
        public void StopPositioning()
        {
            // Positioning is flagged off before the delay so that no further observations are sent
            // while the stop completes.
            this.positioningStarted = false;
            WaitTimeOut(500);
        }

        /// <summary>
        /// Starts the RTK base setup; it can be canceled while waiting.
        /// </summary>
        /// <param name="refstaName">refstaName.</param>
        internal void StartBaseSetup(string refstaName)
        {
            // The event is cleared first so that a Set left over from an earlier StopBaseSetup
            // does not cancel this setup at once.
            MockSimulatorResetEvent.Reset();

            int timeoutCounter = 10;
            // The wait is ten slices of 100 ms, about one second in total; a Set during any slice
            // ends the setup with a cancellation.
            while (timeoutCounter != 0)
            {
                timeoutCounter--;
                if (MockSimulatorResetEvent.WaitOne(100, false))
                {
                    throw new OperationCanceledException("Cancelled by user.");
                }
            }

            // The name and flags are stored only after the full wait, so a cancelled setup leaves
            // no reference station and no RTK state behind.
            this.baseReferenceName = refstaName;
            // Initiate RTK base setup.
            this.baseSetupStarted = true;
            this.rcSetupStarted = true;
        }

        /// <summary>
        /// Stops the base RTK communication. 
        /// </summary>
        internal void StopBaseSetup()
        {
            // The event is signalled before the flags are cleared, so a StartBaseSetup that is
            // still waiting sees the cancellation.
            MockSimulatorResetEvent.Set();
            if (this.baseSetupStarted)
            {
                this.baseSetupStarted = false;
                this.rcSetupStarted = false;
            }
        }

        #endregion

        #region Support functions

        /// <summary>
        /// Returns Randomized coordinates.
        /// </summary>
        protected Coordinates GetRandomizedCoordinates()
        {
            // The sign flips on every call, so consecutive positions land on opposite sides of the
            // stored position rather than drifting away from it.
            this.randomSign = this.randomSign == -1 ? 1 : -1;
            // The latitude and longitude offsets are at most 0.00034 and the height offset at most
            // 1, in the units of the stored position.
            return new Coordinates(this.position.Longitude + this.randomSign * this.Cut(this.Rnd, 0, 0.00034),
                            this.position.Latitude + this.randomSign * this.Cut(this.Rnd, 0, 0.00034),
                            this.position.Height + this.randomSign * this.Cut(this.Rnd, 0, 1)
                );
        }

        #endregion

        /// <summary>
        /// Returns a number in a given range.
        /// </summary>
        /// <param name="random">Random object.</param>
        /// <param name="min">minimum value.</param>
        /// <param name="max">maximum value.</param>
        private double Cut(Random random, double min, double max)
        {
            // This maps NextDouble's [0, 1) onto [min, max); for example a draw of 0.5 with min
            // 0.5 and max 2.5 gives 0.5 + 0.5 * 2.0 = 1.5.
            return min + random.NextDouble() * (max - min);
        }

        /// <summary>
        /// Returns randomized dilution of precision.
        /// </summary>
        protected DilutionOfPrecisionObservation GetRandomizedDilutionofPrecision()
        {
            return new DilutionOfPrecisionObservation(this.Cut(this.Rnd, 0.05, 0.5), this.Cut(this.Rnd, 0.05, 0.5), this.Cut(this.Rnd, 0.05, 0.5));                                    
        }

        /// <summary>
        /// Changes the base satellite elevation mask in subsequent positioning.
        /// </summary>
        /// <param name="elevation">elevation.</param>
        /// <param name="trackGPS">trackGPS.</param>
        /// <param name="trackGlonass">trackGlonass.</param>
        /// <param name="trackGalieo">trackGalieo.</param>
        /// <param name="trackQZSS">trackQZSS.</param>
        internal void EnableSatelliteTracking(double elevation, bool trackGPS, bool trackGlonass, bool trackGalieo, bool trackQZSS)
        {
            this.elevationMask = elevation;
            this.gpsTrackingEnabled = trackGPS;
            this.glonassTrackingEnabled = trackGlonass;
            this.galileoTrackingEnabled = trackGalieo;
            this.beidouTrackingEnabled = trackQZSS;
            this.qzssTrackingEnabled = trackQZSS;
        }

        /// <summary>
        /// Sets Electronic Bubble reading strategy.
        /// </summary>
        internal void SetElectronicBubbleReadingStrategy()
        {
            WaitTimeOut(200); 
            this.electronicBubbleCalibrationStarted = true;            
        }

        internal void StopElectronicBubbleReadingStrategy()
        {
            this.electronicBubbleCalibrationStarted = false;
            WaitTimeOut(200);
        }

        /// <summary>
        /// Fires to give out information about a corrections container.
        /// </summary>
        public event EventHandler<ReferenceStationUpdateEventArgs> NewReferenceStationUpdate;

        /// <summary>
        /// Fires if the satellite state changes.
        /// </summary>
        public event EventHandler<SatelliteUpdateEventArgs> NewSatelliteValues;

        protected void OnSatellitesUpdate(ISatelliteContainer container)
        {
            if (this.SatellitesUpdate != null)
            {
                this.SatellitesUpdate(this, new SatelliteUpdateEventArgs(container));
            }
        }

        internal void RegisterSatellite(ISatellite satellite, bool enabled)
        {
            if (!enabled)
            {
                // Disabling the same satellite again adds a duplicate entry; the RemoveAll used on
                // enable clears every duplicate at once.
                this.disabledSatellites.Add(satellite);
            }
            else
            {
                // Entries are matched by type and number, not by reference, so any instance
                // describing the same satellite re-enables it.
                this.disabledSatellites.RemoveAll(s => ((s.SatelliteType == satellite.SatelliteType) && (s.Number == satellite.Number)));
            }
        }

        /// <summary>
        /// Creates simulated satellites.
        /// </summary>
        private void CreateSatellites()
        {
            this.satellites = new List<Satellite>();

            int i = 0;
            while (i++ < 10)
            {
                // Only the first four SatelliteType values can be drawn here.
                SatelliteType type = (SatelliteType)Rnd.Next(0, 4);
                char val = this.GetSatelliteTypeChar(type);

                // Elevation ranges from 0 to 3.13 rad, azimuth from 0 to 6.17 rad, and the
                // satellite number from 1 to 99; numbers can repeat.
                this.satellites.Add(new Satellite { Elevation = (double)Rnd.Next(0, 314) / 100, 
                    Azimuth = (double)Rnd.Next(0, 618) / 100, Number = Rnd.Next(1, 100), 
                    Enabled = true, SatelliteType = type, SatelliteTypeChar = val });
            }
        }

        private void AddOrRemoveSatellite()
        {
            double draw = this.Rnd.NextDouble();

            // A single draw decides both changes: below 0.2 a satellite is added and above 0.8 one
            // is removed, so each has a 20% chance and they never happen together.
            if (draw < 0.2)
            {
                SatelliteType type = (SatelliteType)Rnd.Next(0, 4);
                char val = this.GetSatelliteTypeChar(type);

                this.satellites.Add(new Satellite
                    {
                        Elevation = (double)Rnd.Next(0, 314) / 100,
                        Azimuth = (double)Rnd.Next(0, 618) / 100,
                        Number = Rnd.Next(1, 100),
                        Enabled = true,
                        SatelliteType = type,
                        SatelliteTypeChar = val
                    });
            }

            // The removal always takes the element at index 1, so the first satellite is never
            // removed and at least one satellite is always left.
            if (draw > 0.8 && this.satellites.Count > 1)
            {
                this.satellites.RemoveRange(1, 1);
            }
        }

        /// <summary>
        /// Returns the identifying character of a satellite type.
        /// </summary>
        private char GetSatelliteTypeChar(SatelliteType type)
        {
            switch (type)
            {
                case SatelliteType.Gps: return 'G';
                case SatelliteType.Sbas: return 'S';
                case SatelliteType.Glonass: return 'R';
                case SatelliteType.Omnistar: return 'O';
                case SatelliteType.Galileo: return 'E';
                // Any type not listed, such as Qzss or Beidou, is given the GPS character.
                default: return 'G';
            }
        }

        /// <summary>
        /// Gets the internal antenna height.
        /// </summary>
        public AntennaHeightConfiguration GetInternalAntennaHeight()
        {
            return this.internalAntennaHeight;
        }

        /// <summary>
        /// Gets the antenna height.
        /// </summary>
        public AntennaHeightConfiguration GetAntennaHeight()
        {
            return this.antennaHeight;
        }

        /// <summary>
        /// Fires when satellite details are provided.
        /// </summary>
        public event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate;
    }
}
