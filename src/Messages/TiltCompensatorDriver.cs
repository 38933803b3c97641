/*
 * Turns the instrument's tilt compensation on or off and reports whether it is on, through the
 * SsiTiltCompensatorBase contract. Enable and Disable both route through SetCompensator, and each
 * device call is bracketed by BeginOperation and ExitBusyState.
 */
using Brimeto.Contracts;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Tilt;

namespace Messages
{
    internal class TiltCompensatorDriver : TorvaDor.DriverCommon.Interfaces.Tilt.SsiTiltCompensatorBase
    {
        private readonly VisionDriver driver;

        public TiltCompensatorDriver(VisionDriver visionDriver)
        {
            driver = visionDriver;
        }

        /// <summary>
        /// The value is not cached: every read of this property queries the device inside its own
        /// busy bracket.
        /// </summary>
        public override bool IsCompensatorEnabled => GetCompensator();

        public override void EnableCompensator()
        {
            SetCompensator(enabled: true);
        }

        public override void DisableCompensator()
        {
            SetCompensator(enabled: false);
        }

        private bool GetCompensator()
        {
            driver.BeginOperation("GetCompensator");
            try
            {
                return driver.Device.IsTiltCompensationOn();
            }
            finally
            {
                // Releasing the busy state in finally keeps a failing device query from leaving
                // the driver busy.
                driver.ExitBusyState();
            }
        }

        private void SetCompensator(bool enabled)
        {
            driver.BeginOperation("SetCompensator");
            try
            {
                driver.Device.SetTiltCompensation(enabled);
            }
            finally
            {
                driver.ExitBusyState();
            }
        }
    }
}
