/*
 * Wraps a receiver identifier as an integer sensor property that is read and written through
 * Value.
 */
using TorvaDor.Interfaces.Gnss.SensorProperties;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.SensorProperties
{
    public class SensorReceiverIdProperty : ISensorReceiverIdProperty
    {
        #region Implementation of ISensorProperty<int>
        /// <summary>
        /// Starts at zero and changes only through the Value setter, which accepts any int.
        /// </summary>
        private int _oemReceiverId;

        public int Value
        {
            get { return _oemReceiverId; }
            set { _oemReceiverId = value; }
        }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType
        {
            // Fixed regardless of Value.
            get { return SensorPropertyTypeGnss.ReceiverId; }
        }
        #endregion
    }
}
