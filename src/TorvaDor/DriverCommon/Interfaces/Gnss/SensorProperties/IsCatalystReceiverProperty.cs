/*
 * Wraps a single boolean receiver flag as a sensor property that is read and written through
 * Value.
 */
using TorvaDor.Interfaces.Gnss.SensorProperties;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.SensorProperties
{
    public class IsCatalystReceiverProperty : IIsCatalystReceiverProperty
    {
        #region Implementation of ISensorProperty<bool>
        /// <summary>
        /// Starts false and changes only through the Value setter.
        /// </summary>
        private bool _IsCatalystreceiver;

        public bool Value
        {
            get { return _IsCatalystreceiver; }
            set { _IsCatalystreceiver = value; }
        }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType
        {
            // Fixed regardless of Value, so the property kind is known before any value is set.
            get { return SensorPropertyTypeGnss.IsCatalystReceiver; }
        }
        #endregion
    }
}
