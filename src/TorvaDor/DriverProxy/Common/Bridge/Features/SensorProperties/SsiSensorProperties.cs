/*
 * Takes a one-time snapshot of a sensor's properties while it is connected and exposes them as
 * property objects. The constructor fails with NotConnectedException unless the ProxySensor is
 * Connected. It then asks the properties proxy for each of nine property types in turn and
 * converts each one present into a matching property object held in a readonly field. The
 * Properties enumeration rechecks the connection and yields the non-null fields in a fixed order,
 * so later changes on the sensor are not reflected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.SensorProperties;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.SensorProperties
{
    using Connection = TorvaDor.Connection;

    public class SsiSensorProperties : SsiSensorPropertiesBase
    {
        private readonly ProxySensor proxySensor;

        /// <summary>
        /// Each of these fields stays null when the sensor does not report that property type, and
        /// Properties skips the nulls.
        /// </summary>
        private readonly ISensorFirmwareProperty firmAbstProp;
        private readonly ISensorNameProperty nameAbstProp;
        private readonly ISensorModelProperty modelAbstProp;
        private readonly ISensorSerialNumberProperty serialNumberAbstProp;
        private readonly ISensorInstalledMemoryProperty installedMemoryAbstProp;
        private readonly ISensorFirmwareWarrantyDateProperty firmwareWarrantyDateAbstProp;
        private readonly FirmwareUpdateRecommendedProperty updateRecommendedAbstProp;
        private readonly SensorLicensedProperty licensedAbstProp;
        private readonly SensorNeedsConfigurationProperty needsConfigurationAbstProp;

        /// <summary>
        /// Assigned only in the constructor; the protected Interface property below gives derived
        /// classes read access to it.
        /// </summary>
        private ISsiSensorPropertiesProxy v_Interface;
        protected ISsiSensorPropertiesProxy Interface
        {
            get
            {
                return v_Interface;
            }
        }

        public SsiSensorProperties(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.proxySensor = proxySensor;

            // Checked before any proxy call, so no property is read from a sensor that is not
            // connected.
            if (this.proxySensor.ConnectionState != Connection.ConnectionState.Connected)
                throw new NotConnectedException();

            v_Interface = ISsiSensorPropertiesProxy.getSsiSensorProperties(interfaceProxy);

            // The same variable is reused for every lookup, so each block must reassign it before
            // its null check.
            ISensorPropertyProxy thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_Firmware);
            // A null result means the sensor does not offer this property type, and the field is
            // left null.
            if (thisProp != null)
            {
                string fwVersion = ISensorPropertyProxy.getSensorFirmwareProperty(thisProp).getValue();
                firmAbstProp = new SensorFirmwareProperty() { Value = fwVersion };
            }

            thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_FirmwareWarrantyDate);
            if (thisProp != null)
            {
                // The value is in seconds since the Unix epoch; for example, 86400 gives
                // 1970-01-02 00:00:00. The DateTime has Unspecified kind, and a count outside
                // DateTime's range makes AddSeconds throw ArgumentOutOfRangeException, which fails
                // the whole constructor.
                Int64 warrantyDateSeconds = ISensorPropertyProxy.getSensorFirmwareWarrantyDateProperty(thisProp).getValue();
                firmwareWarrantyDateAbstProp = new SensorFirmwareWarrantyDateProperty() { Value = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(warrantyDateSeconds) };
            }

            thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_Name);
            if (thisProp != null)
            {
                string value = ISensorPropertyProxy.getSensorNameProperty(thisProp).getValue();
                nameAbstProp = new SensorNameProperty() { Value = value };
            }

            thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_Model);
            if (thisProp != null)
            {
                string value = ISensorPropertyProxy.getSensorModelProperty(thisProp).getValue();
                modelAbstProp = new SensorModelProperty() { Value = value };
            }

            thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_SerialNumber);
            if (thisProp != null)
            {
                string value = ISensorPropertyProxy.getSensorSerialNumberProperty(thisProp).getValue();
                serialNumberAbstProp = new SensorSerialNumberProperty() { Value = value };
            }

            thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_InstalledMemory);
            if (thisProp != null)
            {
                // Stored as the raw Int64 from the proxy, with no unit conversion.
                Int64 value = ISensorPropertyProxy.getInstalledMemoryProperty(thisProp).getValue();
                installedMemoryAbstProp = new SensorInstalledMemoryProperty() { Value = value };
            }

            thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_FirmwareUpdateRecommended);
            if (thisProp != null)
            {
                bool value = ISensorPropertyProxy.getFirmwareUpdateRecommendedProperty(thisProp).getValue();
                updateRecommendedAbstProp = new FirmwareUpdateRecommendedProperty() { Value = value };
            }

            thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_Licensed);
            if (thisProp != null)
            {
                bool value = ISensorPropertyProxy.getSensorLicensedProperty(thisProp).getValue();
                licensedAbstProp = new SensorLicensedProperty() { Value = value };
            }

            thisProp = Interface.getProperty(SensorPropertyTypeProxy.SPT_NeedsConfiguration);
            if (thisProp != null)
            {
                bool value = ISensorPropertyProxy.getSensorNeedsConfigurationProperty(thisProp).getValue();
                needsConfigurationAbstProp = new SensorNeedsConfigurationProperty() { Value = value };
            }
        }

        /// <summary>
        /// Yields in a fixed order (name, model, serial number, firmware, warranty date, installed
        /// memory, update recommended, licensed, needs configuration) that differs from the order
        /// the constructor reads them in.
        /// </summary>
        protected override IEnumerable<ISensorProperty> Properties
        {
            get
            {
                // Because this getter is an iterator, the check runs on the first MoveNext rather
                // than when the getter is called. An enumerable fetched while connected therefore
                // throws if it is enumerated after a disconnect.
                if (this.proxySensor.ConnectionState != Connection.ConnectionState.Connected)
                    throw new NotConnectedException();
                if (nameAbstProp != null)
                    yield return nameAbstProp;
                if (modelAbstProp != null)
                    yield return modelAbstProp;
                if (serialNumberAbstProp != null)
                    yield return serialNumberAbstProp;
                if (firmAbstProp != null)
                    yield return firmAbstProp;
                if (firmwareWarrantyDateAbstProp != null)
                    yield return firmwareWarrantyDateAbstProp;
                if (installedMemoryAbstProp != null)
                    yield return installedMemoryAbstProp;
                if (updateRecommendedAbstProp != null)
                    yield return updateRecommendedAbstProp;
                if (licensedAbstProp != null)
                    yield return licensedAbstProp;
                // Every field yielded here was filled by the constructor, and nothing is fetched
                // from the proxy again.
                if (needsConfigurationAbstProp != null)
                    yield return needsConfigurationAbstProp;
            }
        }
    }
}
