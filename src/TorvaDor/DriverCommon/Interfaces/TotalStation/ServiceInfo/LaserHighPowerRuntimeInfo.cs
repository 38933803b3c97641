using System;
using TorvaDor.Interfaces.ServiceInfo;
using TorvaDor.Interfaces.TotalStation.ServiceInfo;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    ///     Represents high power laser runtime information.
    /// </summary>
    /// <seealso cref="ILaserHighPowerRuntimeInfo" />
    public class LaserHighPowerRuntimeInfo : ILaserHighPowerRuntimeInfo
    {
        #region Fields

        private TimeSpan value;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">Service information value.</param>
        public LaserHighPowerRuntimeInfo(TimeSpan value)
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
        public ServiceInfoType ServiceInfoType => ServiceInfoTypeTotalStation.LaserHighPowerRuntime;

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
