/*
 * Wraps a channel count as an integer sensor property that is read and written through Value.
 */
using TorvaDor.Interfaces.Gnss.SensorProperties;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.SensorProperties
{
    public class SensorNumberOfChannelsProperty : ISensorNumberOfChannelsProperty
    {
        #region Implementation of ISensorProperty<int>
        /// <summary>
        /// Starts at zero and accepts any int, including negatives, since the setter does no
        /// checks.
        /// </summary>
        private int _sensorNumberOfChannels;
        public int Value
        {
            get { return _sensorNumberOfChannels; }
            set { _sensorNumberOfChannels = value; }
        }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType
        {
            // Fixed regardless of Value.
            get { return SensorPropertyTypeGnss.NumberOfChannels; }
        }
        #endregion
    }
}
