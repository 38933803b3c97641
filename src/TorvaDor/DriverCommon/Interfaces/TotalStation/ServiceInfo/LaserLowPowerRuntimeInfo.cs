using System;
using TorvaDor.Interfaces.ServiceInfo;
using TorvaDor.Interfaces.TotalStation.ServiceInfo;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    ///     Represents low power laser runtime information.
    /// </summary>
    /// <seealso cref="ILaserLowPowerRuntimeInfo" />
    public class LaserLowPowerRuntimeInfo : ILaserLowPowerRuntimeInfo
    {
        #region Fields

        private TimeSpan value;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">Service information value.</param>
        public LaserLowPowerRuntimeInfo(TimeSpan value)
        {
            // Stored through the private setter; the value cannot be changed after construction,
            // so the object is read-only.
            this.Value = value;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the service information type.
        /// </summary>
        /// <value>
        ///     Service information type.
        /// </value>
        public ServiceInfoType ServiceInfoType => ServiceInfoTypeTotalStation.LaserLowPowerRuntime;

        /// <summary>
        ///     Gets the service information value.
        /// </summary>
        /// <value>
        ///     Service information value.
        /// </value>
        public TimeSpan Value
        {
            get { return value; }
            private set
            {
                // No check is made, so a negative TimeSpan is stored as given.
                this.value = value;
            }
        }

        #endregion
    }
}
