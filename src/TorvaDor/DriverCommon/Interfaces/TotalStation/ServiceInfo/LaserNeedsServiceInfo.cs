using TorvaDor.Interfaces.ServiceInfo;
using TorvaDor.Interfaces.TotalStation.ServiceInfo;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.ServiceInfo
{
    /// <summary>
    ///     Indicated whether the laser needs service.
    /// </summary>
    /// <seealso cref="ILaserNeedsServiceInfo" />
    public class LaserNeedsServiceInfo : ILaserNeedsServiceInfo
    {
        #region Fields

        private bool value;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">Service information value.</param>
        public LaserNeedsServiceInfo(bool value)
        {
            // Stored through the private setter; the flag cannot change after construction.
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
        public ServiceInfoType ServiceInfoType => ServiceInfoTypeTotalStation.LaserNeedsService;

        /// <summary>
        ///     Gets the service information value.
        /// </summary>
        /// <value>
        ///     Service information value.
        /// </value>
        public bool Value
        {
            get { return value; }
            private set
            {
                // The service information type is fixed by the class, so it always matches this
                // flag's meaning.
                this.value = value;
            }
        }

        #endregion
    }
}
