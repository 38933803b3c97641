/*
 * Simulates a total station on top of MockSimulatorBase by producing randomized angle and distance
 * observations, running stepwise target searches and raising events on each instrument timer tick.
 * Measuring, joystick moves, face changes and searches each stop tracking if it was on, do their
 * work and then start it again. The cancel flag is set by StopSearch and cleared only by
 * ResetSearch, so ResetSearch must run before a new search, or that search ends after its first
 * position. Each timer tick publishes the idle angles, then tracking observations only while
 * tracking is on, then a plain tick.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Search;
using TorvaDor.Driver.MockBase;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Search;

#endregion

namespace TorvaDor.Driver.MockTotalStation
{
    public class MockSimulator : MockSimulatorBase
    {
        #region Fields

        public event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

        public event EventHandler<TrackingObservationsEventArgs> TrackingObservations;

        public event EventHandler<EventArgs> TimerTicks;

        /// <summary>
        /// Set by StopSearch and cleared only by ResetSearch; both search loops read it after the
        /// wait at each position.
        /// </summary>
        private bool cancel;

        /// <summary>
        /// While true, each timer tick also raises TrackingObservations with an angle and a
        /// distance.
        /// </summary>
        private bool tracking;

        #endregion

        #region Public Methods

        /// <summary>
        /// Always returns one angle observation from the randomized idle angles, plus a distance
        /// observation only for MeasurementType.AngleDistance, so the container holds one or two
        /// entries.
        /// </summary>
        public IObservationContainer Measure(MeasurementSettings settings)
        {
            AngleObservation tempAngleObs;
            DistanceObservation tempDistObs = null;
            var observations = new List<IObservation>();

            bool wasTracking = tracking;

            if (wasTracking)
            {
                StopTracking();
            }

            IsBusy = true;

            tempAngleObs = new AngleObservation(GetRandomizedIdleAngles());
            observations.Add(tempAngleObs);

            if (settings.MeasurementType == MeasurementType.AngleDistance)
            {
                // The instrument timer is paused while the distance is produced, so no tick events
                // are raised in the middle of a measurement.
                SuspendInstrumentTimer();

                tempDistObs = new DistanceObservation(GetRandomizedDistance());
                observations.Add(tempDistObs);
            }

            IsBusy = false;

            ResumeInstrumentTimer();

            if (wasTracking)
            {
                StartTracking();
            }

            return new ObservationContainer(observations.ToArray());
        }

        /// <summary>
        /// Pauses tracking around the base joystick start, as the other instrument actions do.
        /// </summary>
        public override void StartJoystick(DirectionPreset turn, int speed)
        {
            bool wasTracking = tracking;

            if (wasTracking)
            {
                StopTracking();
            }

            base.StartJoystick(turn, speed);

            if (wasTracking)
            {
                StartTracking();
            }
        }

        public override void StartJoystick(
            double horizontalSpeed,
            double verticalSpeed)
        {
            bool wasTracking = tracking;

            if (wasTracking)
            {
                StopTracking();
            }

            base.StartJoystick(horizontalSpeed, verticalSpeed);

            if (wasTracking)
            {
                StartTracking();
            }
        }

        public void ChangeFace()
        {
            bool wasTracking = tracking;

            if (wasTracking)
            {
                StopTracking();
            }

            // Example: an idle H of 1.0 and V of 1.4 give a target of H = 4.1416 and V = 4.8832. H
            // is not wrapped, so it can go above 2π.
            SphericalAngles idleAngles = GetRandomizedIdleAngles();

            double hAngle = idleAngles.HorizontalAngle + Math.PI;
            double vAngle = (2 * Math.PI) - idleAngles.VerticalAngle;

            base.TurnTo(new SphericalAngles(hAngle, vAngle), null);

            if (wasTracking)
            {
                StartTracking();
            }
        }

        /// <summary>
        /// The flag is set only after the wait, so tracking events begin one wait after this call.
        /// </summary>
        public void StartTracking()
        {
            MockSimulatorBase.WaitTimeOut(200);
            tracking = true;
        }

        public void StopTracking()
        {
            // The flag is cleared before the wait, so tracking events stop at once.
            tracking = false;
            MockSimulatorBase.WaitTimeOut(200);
        }

        /// <summary>
        /// Scans a grid centered on the current randomized angles, covering ±parameter on each axis
        /// in ten steps per span. It returns an empty string when the scan completes and "Search
        /// canceled" when it is stopped. If either parameter is negative, the start is past the end
        /// and the scan visits no positions.
        /// </summary>
        public string Search(SearchParameterRelativeAngles searchParameter)
        {
            bool wasTracking = tracking;
            if (wasTracking)
            {
                StopTracking();
            }

            IsBusy = true;

            SphericalAngles angles = GetRandomizedIdleAngles();

            double hStart = angles.HorizontalAngle - searchParameter.HorizontalAngle;
            double vStart = angles.VerticalAngle - searchParameter.VerticalAngle;

            double hEnd = angles.HorizontalAngle + searchParameter.HorizontalAngle;

            double vEnd = angles.VerticalAngle + searchParameter.VerticalAngle;

            double hDelta = (2 * searchParameter.HorizontalAngle) / 10;
            // Example: an H parameter of 0.5 gives a step of 0.1 across a span of 1.0, which is up
            // to 11 columns, depending on float rounding at the end. A parameter of 0 would give a
            // zero step, so the floor of 0.01 keeps the loop finite with one position.
            hDelta = Math.Max(0.01, hDelta);

            double vDelta = (2 * searchParameter.VerticalAngle) / 10;
            vDelta = Math.Max(0.01, vDelta);

            for (double h = hStart; h <= hEnd; h += hDelta)
            {
                for (double v = vStart; v <= vEnd; v += vDelta)
                {
                    IdleAngles = (new SphericalAngles(h, v));
                    MockSimulatorBase.WaitTimeOut(200);
                    // Cancellation is only seen after the current position's wait, so a stop takes
                    // effect one position late at most.
                    if (this.cancel)
                    {
                        IsBusy = false;
                        // This path restarts tracking before returning.
                        if (wasTracking)
                        {
                            StartTracking();
                        }

                        return "Search canceled";
                    }
                }
            }

            IsBusy = false;

            if (wasTracking)
            {
                StartTracking();
            }

            return string.Empty;
        }

        /// <summary>
        /// Scans the horizontal axis only, with the same span, step and cancel rules as Search.
        /// </summary>
        public string SearchHorizontal(SearchParameterHorizontalAngle searchParameter)
        {
            bool wasTracking = tracking;
            if (wasTracking)
            {
                StopTracking();
            }

            IsBusy = true;

            SphericalAngles angles = GetRandomizedIdleAngles();

            double hStart = angles.HorizontalAngle - searchParameter.HorizontalAngle;
            double hEnd = angles.HorizontalAngle + searchParameter.HorizontalAngle;

            double hDelta = (2 * searchParameter.HorizontalAngle) / 10;
            hDelta = Math.Max(0.01, hDelta);

            for (double h = hStart; h <= hEnd; h += hDelta)
            {
                // The horizontal search keeps the current vertical angle at every position.
                IdleAngles = new SphericalAngles(h, angles.VerticalAngle);
                MockSimulatorBase.WaitTimeOut(200);
                if (this.cancel)
                {
                    IsBusy = false;
                    if (wasTracking)
                    {
                        StartTracking();
                    }

                    return "Search canceled";
                }
            }

            IsBusy = false;

            if (wasTracking)
            {
                StartTracking();
            }

            return string.Empty;
        }

        public void ResetSearch()
        {
            this.cancel = false;
        }

        public void StopSearch()
        {
            this.cancel = true;
        }

        #endregion

        #region Overrides inherited from MockSimulatorBase

        /// <summary>
        /// The base tick runs first. The single angle observation is then shared by the idle-angle
        /// event and the tracking event.
        /// </summary>
        protected override void OnInstrumentTimerTicks()
        {
            base.OnInstrumentTimerTicks();

            var tempAngleObs = new AngleObservation(GetRandomizedIdleAngles());

            if (IdleAnglesChanged != null)
            {
                IdleAnglesChanged(this, new IdleAnglesEventArgs(tempAngleObs.Angles));
            }

            if (tracking && TrackingObservations != null)
            {
                // The simulated distance lies in [100, 110), because NextDouble returns a value in
                // [0, 1).
                var tempDistObs = new DistanceObservation(100 + (Rnd.NextDouble() * 10));

                TrackingObservations(
                    this,
                    new TrackingObservationsEventArgs(
                        new ObservationContainer(new IObservation[] { tempAngleObs, tempDistObs }),
                        null));
            }
        
            if (TimerTicks != null)
            {
                // Subscribers receive null rather than EventArgs.Empty.
                TimerTicks(this, null);
            }
        }

        #endregion
    }
}
