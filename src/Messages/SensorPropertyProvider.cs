/*
 * Reports six sensor properties for the connected device. Four are read from the driver's device,
 * and two flags are captured at construction. The base class consumes the Properties sequence.
 * Because Properties is an iterator, no connection check or device call happens until enumeration
 * begins.
 */
using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.SensorProperties;
using TorvaDor.Interfaces.SensorProperties;

namespace Messages
{
    internal class SensorPropertyProvider : SsiSensorPropertiesBase
    {
        //===========================================================================
        // Member variables
        //===========================================================================
        private readonly VisionDriver m_DriverManager;
        /// <summary>
        /// The licensing and setup flags are fixed for the life of this provider, so a change in
        /// either needs a new instance.
        /// </summary>
        private readonly bool m_Licensed;
        private readonly bool m_NeedsSetup;

        //===========================================================================
        // Public methods
        //===========================================================================
        public SensorPropertyProvider(VisionDriver driverManager, bool licensed, bool needsSetup)
        {
            m_DriverManager = driverManager;
            m_Licensed = licensed;
            m_NeedsSetup = needsSetup;
        }

        //===========================================================================
        // Protected properties
        //===========================================================================
        protected override IEnumerable<ISensorProperty> Properties
        {
            get
            {
                // This runs on the first MoveNext rather than when the property is read, so every
                // new enumeration checks the connection again before any device query.
                m_DriverManager.EnsureConnected();
                // Device values are fetched lazily, one per yielded item, so a consumer that stops
                // early never makes the remaining device calls.
                yield return new SensorFirmwareProperty
                {
                    Value = m_DriverManager.Device.GetCode()
                };

                yield return new SensorModelProperty
                {
                    Value = m_DriverManager.Device.GetKey()
                };

                yield return new SensorNameProperty
                {
                    Value = m_DriverManager.Device.GetLabel()
                };

                yield return new SensorSerialNumberProperty
                {
                    Value = m_DriverManager.Device.GetSummary()
                };

                yield return new SensorLicensedProperty
                {
                    Value = m_Licensed
                };

                yield return new SensorNeedsConfigurationProperty
                {
                    Value = m_NeedsSetup
                };
            }
        }
    }
}
